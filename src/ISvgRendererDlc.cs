using System.Drawing;
using System.IO;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Renders SVG streams into bitmaps. Bitmap is IDisposable, so whoever keeps the result must
    /// dispose it.
    /// </summary>
    public interface ISvgRendererDlc
    {
        /// <summary>
        /// This method is used by USER methods.
        /// SVG rendering extension - render SVG file into Bitmap.
        /// The proportion of the SVG image is kept, adding transparent margins where x,y = 0 (top-left).
        /// </summary>
        /// <param name="imageStream">SVG File to be rendered.</param>
        /// <param name="imageSize">Size of the bitmap.</param>
        /// <returns>Rendered bitmap.</returns>
        Bitmap V8GetSVGBitmap( Stream imageStream, Size imageSize );

    }
}
