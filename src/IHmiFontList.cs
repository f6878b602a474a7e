using System.Globalization;
using System.Drawing;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// A font list holds one font per project culture. The indexers read the font for a culture or
    /// a language name, while Font and ModernFont follow the current editing language. SetFont
    /// resets IsSetAfterUseSameFont. GetDefaultModernFont ignores per-culture overrides and that
    /// flag, so GetModernFont and GetDefaultModernFont can return different fonts for the same
    /// culture.
    /// </summary>
    public interface IHmiFontList
    {
        /// <summary>
        /// Is set after the <see cref="IFontListManager.SetHmiFontList"/>
        /// method has been used to set the value of the font list.
        /// </summary>
        bool IsSetAfterUseSameFont { get; set; }

        /// <summary>
        /// Gets an indexer to access the font for the specified culture for the font list
        /// object that it belongs to.
        /// </summary>
        /// <value>The indexer instance accessing the font for the specified culture.</value>
        Font this[CultureInfo culture] { get; }

        /// <summary>
        /// Gets an indexer to access the font for the specified language name for the font list
        /// object that it belongs to.
        /// </summary>
        /// <value>The indexer instance accessing the font for the specified language name.</value>
        Font this[string name] { get; }

        /// <summary>
        /// Gets the font that should be used in the current editing language.
        /// </summary>
        /// <value>The font.</value>
        Font Font { get; }

        /// <summary>
        /// Gets the modern font that should be used in the current editing language.
        /// </summary>
        /// <value>The modern font.</value>
        IModernFont ModernFont { get; }

        /// <summary>
        /// Sets the font. Can also be used to set the same font on
        /// all cultures. This also resets the "IsSetAfterUseSameFont"
        /// to false.
        /// </summary>
        /// <param name="value">The font to set.</param>
        /// <param name="culture">The culture to set the font for.</param>
        /// <remarks>Setting the font list with the IHmiFont/Font way will create: new Font, 
        /// supported style from the client(VS), ModernFont representison and finally modify the used by this FontList fonts in the project to USE_SAME_FONT</remarks>
        void SetFont(Font value, CultureInfo culture);

        /// <summary>
        /// Gets the HmiFont that matches the specified culture.
        /// </summary>
        /// <param name="language">The culture to get the font for.</param>
        /// <returns>The font that matches the given culture or the global default font, if no direct match is found.</returns>
        IModernFont GetModernFont(CultureInfo language);

        /// <summary>
        /// Returns a string containing all fonts and their languages belonging to the FontList for Porkchop export.
        /// </summary>
        /// <param name="culture">The culture to retrieve the language specific font for the current cultures.</param>
        /// <returns>A font string like ARIAL;9.75;Normal;False;False;0;400;+ARIAL;8.25;Normal;False;False;0;400;-ARIAL;8.25;Normal;False;False;0;400;-##//ARIAL;8.25;Normal;False;False;0;400##</returns>
        string GetFontString(CultureInfo culture);


        /// <summary>
        /// Returns the default HmiFont for this cultue
        /// </summary>
        /// <remarks>This method ignores overrides of the font for a specific culture. This also means, that the
        /// "IsSetAfterUseSameFont" will not have any effect on the results.</remarks>
        /// <param name="culture">The culture to retrieve the language dependent font.</param>
        /// <returns>Language dependent default modern font.</returns>
        IModernFont GetDefaultModernFont(CultureInfo culture);
    }
}
