/*
 * Measures text extents with a Graphics object, against either a font list handle or a single
 * Font. The text comes either as a plain string or as a text object handle. The GetMaxSize
 * variants add Windows CE and multi-line flags.
 */
using System.Drawing;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Provides several methods to get the size for a specific
    /// string and font.
    /// </summary>
    public interface ITextSizeXService
    {
        /// <summary>
        /// Measures a plain string; the handle-based overloads below measure a text object instead.
        /// </summary>
        Size GetSize(string text, System.Drawing.Graphics graphics, HmiObjectHandle hmiFontListHandle);

        Size GetMaxSize(string text, System.Drawing.Graphics graphics, HmiObjectHandle hmiFontListHandle);

        Size GetMaxSize(string text, System.Drawing.Graphics graphics, HmiObjectHandle hmiFontListHandle, bool windowsCE);

        Size GetSize(HmiObjectHandle hmiTextHandle, System.Drawing.Graphics graphics, HmiObjectHandle hmiFontListHandle);

        /// <summary>
        /// This is the only overload that names the language to measure in.
        /// </summary>
        Size GetSize(HmiObjectHandle hmiTextHandle, System.Drawing.Graphics graphics, HmiObjectHandle hmiFontListHandle, string languageName);

        Size GetMaxSize(HmiObjectHandle hmiTextHandle, System.Drawing.Graphics graphics, HmiObjectHandle hmiFontListHandle);

        Size GetMaxSize(HmiObjectHandle hmiTextHandle, System.Drawing.Graphics graphics, HmiObjectHandle hmiFontListHandle, bool windowsCE);

        Size GetMaxSize(HmiObjectHandle hmiTextHandle, System.Drawing.Graphics graphics, HmiObjectHandle hmiFontListHandle, bool windowsCE, bool isMultiLine);

        /// <summary>
        /// From here on, a single Font replaces the font list handle.
        /// </summary>
        Size GetMaxSize(HmiObjectHandle hmiTextHandle, System.Drawing.Graphics graphics, Font font, bool windowsCE, bool isMultiLine);

        Size GetMaxSize(HmiObjectHandle hmiTextHandle, System.Drawing.Graphics graphics, Font font, bool windowsCE);
    }
}
