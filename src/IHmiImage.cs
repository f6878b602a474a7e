using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// A multilingual image. It can hold a separate image per language, and through ISize it
    /// exposes a size per language as well as the largest size. The load methods accept a file path
    /// (PNG or SVG), an Image or SVG text, and they report failure through their bool result, which
    /// callers should check. Every GetRuntimeImage overload can return null when none of the
    /// configurations loaded a valid image, so callers must test for null before drawing. For the
    /// overloads with isReportContext, the default of false selects the screen context, so report
    /// printing has to pass true explicitly. The ES-to-runtime and report getters return an untyped
    /// IDictionary, which callers have to cast entry by entry. GetFileExtension and GetImageContent
    /// are marked as always returning null. Language tokens are keyed by int, and
    /// GetSignificantLanguageCount gives the count of defined languages for a device.
    /// SetInternalImage replaces the image of only the given language and leaves the others
    /// unchanged.
    /// </summary>
    public interface IHmiImage : IHmiObject, IHmiBusinessLogicObject, ISize
    {
        /// <summary>
        /// Similar to <see cref="Image"/> but the runtime returns empty size for non-configured languages.
        /// This allows us to convert the runtime image with the base language size. 
        /// </summary>
        Size ImageSize
        {
            // Use ImageSize rather than Image.Size when scaling a runtime image. A zero width and
            // height marks a language with no image of its own, and the base language size should
            // be used instead.
            get;
        }

        /// <summary>
        /// Gets the thumbnail of the Image.
        /// </summary>
        /// <value>The thumbnail.</value>
        Image Thumbnail
        {
            get;
        }

        /// <summary>
        /// Gets the image.
        /// </summary>
        /// <value>The image.</value>
        Image Image
        {
            // This image is not tied to a device. For device-specific rendering use
            // GetRuntimeImage, which can return null.
            get;
        }

        /// <summary>
        /// Loads the image or svg data from a .png file.
        /// Also works for SVG.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns><c>true</c> if successful <c>false</c> otherwize.</returns>
        bool LoadImageFromFile(string filePath);

        /// <summary>
        /// Loads the image data from a .png file.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <returns><c>true</c> if successful <c>false</c> otherwize.</returns>
        bool LoadImageFromImage(Image image);

        /// <summary>
        /// Loads the image from SVG text.
        /// </summary>
        /// <param name="xmlText">The XML text.</param>
        bool LoadImageFromSvgText(string xmlText);

        /// <summary>
        /// Gets the runtime image scaled to the given size.
        /// No transparent color
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="backColor">The backColor.</param>
        /// <returns>Returns the runtime image or null if the object or none of the configurations loaded a valid png.</returns>
        Image GetRuntimeImage(IHmiObject device, Color backColor);

        /// <summary>
        /// Gets the runtime image scaled to the given size.
        /// No transparent color
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="requestedSize">The required size of the image.</param>
        /// <param name="backColor">The color of the background in the used image format.</param>
        /// <returns>Returns the runtime image or null if the object or none of the configurations loaded a valid png.</returns>
        Image GetRuntimeImage(IHmiObject device, Size requestedSize, Color backColor);


        /// <summary>
        /// Gets the runtime image scaled to the given size.
        /// </summary>
        /// <param name="device">The device used to find the correct image in current engineering language.</param>
        /// <param name="requestedSize">Size of the requested.</param>
        /// <param name="color">The color.</param>
        /// <param name="isTransparentColor">The color is transparent.</param>
        /// <param name="isReportContext">This flag indicates the RTImage getter context: for Report print or regular RT usage(screen)</param>
        /// <returns>Returns the runtime image or null if the object or none of the configurations loaded a valid png.</returns>
        Image GetRuntimeImage(IHmiObject device, Size requestedSize, Color color, bool isTransparentColor, bool isReportContext = false);

        /// <summary>
        /// Gets the runtime image scaled to the current size.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="color">The color.</param>
        /// <param name="isTransparentColor">if set to <c>true</c>, the image is created with a transparent color.</param>
        /// <param name="isReportContext">This flag indicates the RTImage getter context: for Report print or regular RT usage(screen)</param>
        /// <returns>Returns the runtime image or null if the object or none of the configurations loaded a valid png.</returns>
        Image GetRuntimeImage(IHmiObject device, Color color, bool isTransparentColor, bool isReportContext = false);


        /// <summary>
        /// Gets the runtime image scaled to the thumbnails size.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>Returns the runtime image or null if the object or none of the configurations loaded a valid png.</returns>
        Image GetRuntimeThumbnailImage(IHmiDevice device);

        /// <summary>
        /// Gets the RT images for the given <see cref="Device.IHmiDevice"/> Object.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <param name="imageSize">Size of the image.</param>
        /// <returns>A collection of air colors and rt images. Format confirmed with ES.</returns>
        IDictionary GetRTImagesForEs2rt( ObjectId deviceId, Size imageSize );

        /// <summary>
        /// Gets the RT images for the given <see cref="Device.IHmiDevice"/> Object.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <param name="imageSize">Size of the image.</param>
        /// <param name="backColor">The backColor.</param>
        /// <returns>A collection of air colors and rt images. Format confirmed with ES.</returns>
        IDictionary GetRTImagesForEs2rtSmart( ObjectId deviceId, Size imageSize, Color backColor );

        /// <summary>
        /// Gets the RT images for the given <see cref="Device.IHmiDevice"/> Object.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <param name="imageSize">Size of the image.</param>
        /// <returns>A collection of air colors and rt images. Format confirmed with ES.</returns>
        IDictionary GetRuntimeImage4RdpReports( ObjectId deviceId, Size imageSize );

        /// <summary>
        /// Gets significant language count from the take over image.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <returns>Defined language count</returns>
        int GetSignificantLanguageCount( ObjectId deviceId );

        /// <summary>
        /// Gets the significant language tokens from the take over image.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <returns>The defined language tokens.</returns>
        IDictionary<int, string> GetSignificantLanguageTokens( ObjectId deviceId );

        /// <summary>
        /// Gets the file extension of the take over image.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <returns>Returns the file extension or null if the object or none of the configurations loaded a valid png.</returns>
        [System.Obsolete( "Always returns null" )]
        string GetFileExtension( ObjectId deviceId );

        /// <summary>
        /// Gets the OLE stream of the image.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <returns>Returns the OLE stream or null if the object or none of the configurations loaded a valid png.</returns>
        string GetOLEStream(ObjectId deviceId);

        /// <summary>
        /// Determines whether the image content is OLE stream or not.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <returns>
        /// 	<c>true</c>  if [is OLE stream] [the specified device id]; otherwise, <c>false</c> .
        /// </returns>
        bool IsOLEStream( ObjectId deviceId );

        /// <summary>
        /// Gets the image content of the take over images.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <returns>Returns the image content or null if the object or none of the configurations loaded a valid png.</returns>
        [System.Obsolete( "Always returns null" )]
        byte[] GetImageContent(ObjectId deviceId);

        /// <summary>
        /// Gets the image for menu toolbar in PC Runtime.
        /// </summary>
        /// <param name="size">Size of the image.</param>
        /// <returns>Returns the image or null if the object or none of the configurations loaded a valid png.</returns>
        Image GetImage4MenuToolbar(Size size);

        /// <summary>
        /// Gets the file extension for scripting.
        /// </summary>
        /// <param name="device">The used device.</param>
        /// <returns>The file extension with the file type.</returns>
        string GetFileExtension4Scripting(IHmiDevice device);

        /// <summary>
        /// Sets the image for the given language
        /// </summary>
        /// <param name="language">The language of the image to be set.</param>
        /// <param name="image">The image.</param>
        void SetInternalImage(System.Globalization.CultureInfo language, Image image);
    }
}
