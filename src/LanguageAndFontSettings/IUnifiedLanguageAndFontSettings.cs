using System.Globalization;

namespace Siemens.Welrator.Hmi.Utah.Globalization.LanguageAndFontSettings
{
    /// <summary>
    /// Extensions interface to the <see cref="ILanguageAndFontSettings"/> with methods to make properties aware of the (unified) font settings.
    /// </summary>
    internal interface IUnifiedLanguageAndFontSettings
    {
        /// <summary>
        /// Returns the base modern font that the unified settings give for a culture.
        /// </summary>
        IModernFont GetBaseModernFontByCulture(CultureInfo culture);
    }
}
