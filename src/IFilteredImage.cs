using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Siemens.Welrator.Hmi.Utah.Common.Services;

namespace Siemens.Welrator.Hmi.Utah.Globalization {
    /// <summary>
    /// Interface defining a filtered image.
    /// </summary>
    public interface IFilteredImage
    {
        /// <summary>
        /// The image itself
        /// </summary>
        Image Image { get; set; }

        /// <summary>
        /// Settings for dither modes
        /// </summary>
        DitherMode DitherMode { get; set; }

        /// <summary>
        /// true if it is filtered with an Antialias filter
        /// </summary>
        bool AntiAliasFilter { get; }

        /// <summary>
        /// The image converted to a stream
        /// </summary>
        Stream ImageStream { get; }

        /// <summary>
        /// ImageFormat of the imagestream
        /// </summary>
        ImageFormat ImageFormat { get; }

        /// <summary>
        /// The size of the image
        /// </summary>
        Size ImageSize { get; }
    }
}
