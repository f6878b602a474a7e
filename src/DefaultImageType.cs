namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Defines the types of images available through an image manager
    /// </summary>
    public enum DefaultImageType
    {
        /// <summary>An image indicating an invalid image</summary>
        Invalid = 0
    }
}
