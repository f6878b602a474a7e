using System.Drawing;


namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// An interface to a hmi font item for which the modern font can be returned.
    /// </summary>
    public interface IHmiFontItem
    {
        /// <summary>
        /// Gets the modern font.
        /// </summary>
        /// <value>The modern font.</value>
        IModernFont ModernFont { get; }

        /// <summary>
        /// Gets the font.
        /// </summary>
        /// <value>The font.</value>
        Font Font { get; }

        /// <summary>
        /// The font size as a float, which keeps fractional sizes such as 9.75.
        /// </summary>
        float FontFloatSize { get; }
    }
}
