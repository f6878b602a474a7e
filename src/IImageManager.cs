using System.Collections.Generic;
using System.Drawing;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Creates images and supplies default images. RuntimeImageCachingEnabled switches the
    /// RuntimeImageCache strategy on or off for later lookups through this manager.
    /// </summary>
    public interface IImageManager
    {
        /// <summary>
        /// Represent if use RuntimeImageCache caching strategy.
        /// </summary>
        bool RuntimeImageCachingEnabled { get; set; }

        /// <summary>
        /// Creates a new <see cref="IHmiImage"/>.
        /// </summary>
        IHmiImage CreateHmiImage();

        /// <summary>
        /// Gets the default image.
        /// </summary>
        /// <param name="defaultImageType">The default image type.</param>
        Image GetDefaultImage(DefaultImageType defaultImageType);

        /// <summary>
        /// Update the Configured User selected images on Faceplate change of IO Field, Date and Time, Numeric I/O fields
        /// </summary>
        void UpdateUserSelectedImages4Faceplate(IHmiDevice device, IList<IHmiObject> faceplateImages);
    }
}
