namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Interface to access the methods to create different modern fonts.
    /// </summary>
    public interface IModernFontCreator
    {
        /// <summary>
        /// Creates a IModernFont from its string version.
        /// </summary>
        /// <param name="fontString">The font in string format.</param>
        /// <returns>An instance of IHmiModernFont class.</returns>
        IModernFont CreateModernFont(string fontString);

        /// <summary>
        /// Create an instance of <see cref="IModernFont"/>.
        /// </summary>
        /// <param name="name">Name of the font.</param>
        /// <param name="size">The size of the font.</param>
        /// <param name="italic">Italic.</param>
        /// <param name="underline">Underline.</param>
        /// <param name="strikeout">Strikeout.</param>
        /// <param name="weight">Weight.</param>
        /// <returns>An instance of <see cref="IModernFont"/>.</returns>
        IModernFont CreateModernFont(string name, float size, bool italic = false, bool underline = false, int strikeout = 0, int weight = 400);
    }
}
