using System.Drawing;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Sizes of a multilingual object per language. MaxSize returns Size.Empty when nothing is set,
    /// so check for that before using its width or height.
    /// </summary>
    public interface ISize
    {
        /// <summary>
        /// Returns the biggest size used for the given image.
        /// </summary>
        /// <returns>Returns the biggest size used for this image or Size.Empty is not set</returns>
        Size MaxSize();

        /// <summary>
        /// Gets the size for the current standard language.
        /// </summary>
        /// <returns>The size in the standard language.</returns>
        Size CurrentSize();

        /// <summary>
        /// Gets the size for a given language.
        /// </summary>
        /// <param name="languageName">"The language in which to get the size."</param>
        /// <returns>The size in the given language.</returns>
        Size GetSize(string languageName);
    }
}
