using System.Drawing;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// A font description independent of System.Drawing. Weight uses the usual 100 to 900 scale,
    /// where 400 is regular, and 400 is the default in IModernFontCreator. Strikeout is an int, not
    /// a bool. GetFont converts the description to a System.Drawing font.
    /// </summary>
    public interface IModernFont
    {
        /// <summary>
        /// Gets the name of the font.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; }

        /// <summary>
        /// Gets the size of the font.
        /// </summary>
        /// <value>The size.</value>
        float Size { get; }

        /// <summary>
        /// Gets a value indicating whether the font is italic.
        /// </summary>
        /// <value><c>true</c> if italic; otherwise, <c>false</c>.</value>
        bool Italic { get; }

        /// <summary>
        /// Gets a value indicating whether the font is underlined.
        /// </summary>
        /// <value><c>true</c> if underline; otherwise, <c>false</c>.</value>
        bool Underline { get; }

        /// <summary>
        /// Gets a value indicating whether the font is crossed out.
        /// </summary>
        /// <value>The strikeout value.</value>
        int Strikeout { get; }

        /// <summary>
        /// Gets the weight.
        /// </summary>
        /// <value>The weight.</value>
        int Weight { get; }

        /// <summary>
        /// Gets the actual windows font string of this modern font incl. GDI+ localization patch for the supported languages.
        /// </summary>
        /// <value>The font string.</value>
        string FontString { get; }

        /// <summary>
        /// Gets an HmiFont from the modern font.
        /// </summary>
        /// <returns>The font.</returns>
        Font GetFont();
    }
}
