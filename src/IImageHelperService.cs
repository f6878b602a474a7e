using Siemens.Welrator.Hmi.Utah.Common.Base;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Provides methods for creating <see cref="IHmiImage"/> instances.
    /// </summary>
    public interface IImageHelperService
    {
        /// <summary>
        /// Create an instance of <see cref="IHmiImage"/> using the image located at the given <see cref="System.IO.File"/> path.
        /// </summary>
        /// <param name="file">The <see cref="System.IO.File"/> path.</param>
        /// <returns>An initialized instance of <see cref="IHmiImage"/>.</returns>
        IHmiImage CreateHmiImage(string file);

        /// <summary>
        /// Create an instance of <see cref="IHmiImage"/> using the given <see cref="Image"/>.
        /// </summary>
        /// <param name="image">An <see cref="Image"/>.</param>
        /// <returns>An initialized instance of <see cref="IHmiImage"/>.</returns>
        IHmiImage CreateHmiImage(Image image);

        /// <summary>
        /// Create an instance of <see cref="IHmiImage"/> using the given svg data.
        /// </summary>
        /// <param name="svgData">The svg data.</param>
        /// <returns>An initialized instance of <see cref="IHmiImage"/>.</returns>
        IHmiImage CreateHmiImageFromSvgData(byte[] svgData);

        /// <summary>
        /// Create an instance of <see cref="IHmiImage"/>.
        /// </summary>
        /// <returns>An initialized instance of <see cref="IHmiImage"/>.</returns>
        IHmiImage CreateHmiImage();

        /// <summary>
        /// Edits the given image. Keep the returned instance, because it may differ from the one
        /// passed in.
        /// </summary>
        IHmiImage EditHmiImage(IHmiImage hmiImage);
    }

    /// <summary>
    /// Internal clipboard helpers. Each Is... check pairs with a Get... method for the same format;
    /// call the check first, then read the same IDataObject with the matching getter.
    /// </summary>
    internal interface IImageHelperServiceInternal : IImageHelperService
    {
        bool IsImageOnClipboard( IDataObject dataObject );
        bool IsSvgDataOnClipboard( IDataObject dataObject );
        Image GetImageFromClipboard( IDataObject dataObject );
        byte[] GetSvgDataFromClipboard( IDataObject dataObject );
        bool IsFileLinkOnClipboard( IDataObject dataObject );
        /// <summary>
        /// A file link can carry several paths, so the result is a list.
        /// </summary>
        IList<string> GetFileLinkFromClipboard( IDataObject dataObject );
    }
}
