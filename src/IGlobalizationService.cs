using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Globalization.Dlc;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Central access to project languages and device fonts. Language members marked Obsolete have
    /// a counterpart on LanguageDlc. Font lookups take the device as a plain IHmiObject, so the
    /// type system does not stop a non-device object from being passed. Fonts available on a device
    /// can differ per culture, which is why many members have a culture overload.
    /// </summary>
    public interface IGlobalizationService
    {
        /// <summary>
        /// Gets the Language dlc. Providing basic language methods to be used by dlc code.
        /// </summary>
        /// <value>The language dlc.</value>
        ILanguageDlc LanguageDlc { get; }

        /// <summary>
        /// Gets the name of the editing language.
        /// </summary>
        /// <value>The name of the editing language.</value>
        [Obsolete("Please use EditingLanguage property of LanguageDlc instead")]
        string EditingLanguageName { get; }

        /// <summary>
        /// Gets the LCID of the editing language.
        /// </summary>
        /// <value>The editing language LCID.</value>
        [Obsolete("Please use EditingLanguage property of LanguageDlc instead")]
        int EditingLanguageLCID { get; }

        /// <summary>
        /// CultureInfo form of the editing language, which is also exposed by name and by LCID
        /// above.
        /// </summary>
        [Obsolete("Please use EditingLanguage property of LanguageDlc instead")]
        CultureInfo EditingLanguage { get; }

        /// <summary>
        /// Name of the reference language. The CultureInfo form follows.
        /// </summary>
        [Obsolete("Please use ReferenceLanguage property of LanguageDlc instead")]
        string ReferenceLanguageName { get; }

        /// <summary>
        /// CultureInfo form of the reference language named above.
        /// </summary>
        [Obsolete("Please use ReferenceLanguage property of LanguageDlc instead")]
        CultureInfo ReferenceLanguage { get; }

        /// <summary>
        /// All cultures defined for the project
        /// </summary>
        [Obsolete("Please use ProjectLanguages property of LanguageDlc instead")]
        IList<CultureInfo> ProjectCultureInfos { get; }

        /// <summary>
        /// All culture names defined for the project
        /// </summary>
        [Obsolete("Please use ProjectLanguageNames property of LanguageDlc instead")]
        IList<string> ProjectCultureInfoNames { get; }

        /// <summary>
        /// All culture LCIDs defined for the project
        /// </summary>
        [Obsolete("Please use ProjectLanguages property of LanguageDlc instead")]
        IList<string> ProjectCultureInfoLCIDs { get; }

        /// <summary>
        /// Check if culture name is contains in global culture list.
        /// </summary>
        /// <param name="languageName">The language name.</param>
        [Obsolete("Please use IsProjectLanguage method of LanguageDlc instead")]
        bool IsCultureName(string languageName);

        /// <summary>
        /// Method which returns the display string according to the dlc.
        /// It should return a unified language name or a project language name depending on the dlc. 
        /// This method should not be used for Globalization project, because this is based on SL (Process) specific text settings, 
        /// instead of the project settings.
        /// </summary>
        /// <param name="languageName">Name of the language.</param>
        [Obsolete("Please use GetLanguageDisplayName method of LanguageDlc instead")]
        string GetLanguageDisplayName(string languageName);

        /// <summary>
        /// Gets the fonts that can be used on device with the cpecified culture.
        /// </summary>
        /// <param name="device">The IHmiDevice object to get the fonts.</param>
        IList<string> GetAvailableFontFamilies(IHmiObject device);


        /// <summary>
        /// Gets the fonts that can be used on device with the cpecified culture. Including the Styled Text allowed fonts.
        /// </summary>
        /// <param name="device">The IHmiDevice object to get the fonts.</param>
        /// <param name="culture">The cutlure to define the fonts needed.</param>
        IList<string> GetAvailableFontFamilies(IHmiObject device, CultureInfo culture);

        /// <summary>
        /// Gets the fonts that can be used in Alarms Control & IO Controlas Runtime font with the cpecified culture. Including the Styled Text allowed fonts.
        /// </summary>
        /// <param name="device">The IHmiDevice object to get the fonts.</param>
        /// <param name="culture">The culture of the device.</param>
        IList<string> GetAvailableFixedFontFamilies(IHmiObject device, CultureInfo culture);

        /// <summary>
        /// Gets the fonts that can be used in Alarm Control & IO Control, including the Styled Text allowed fonts, but excluding fixed fonts.
        /// </summary>
        /// <param name="device">The IHmiDevice object to get the fonts.</param>
        /// <param name="culture">The culture of the device.</param>
        IList<string> GetAvailableFontFamiliesWithoutFixedFonts(Device.IHmiDevice device, CultureInfo culture);

        /// <summary>
        /// Gets a list of font families, which are used in configuration.
        /// </summary>
        /// <param name="device">The device containing the used fonts.</param>
        /// <returns>A list of font families, which are used in configuration.</returns>
        IList<string> GetAvailableFontFamiliesForConfig(IHmiObject device);
        /// <summary>
        /// Gets a list of font families, which are used in configuration.
        /// </summary>
        /// <param name="device">The device containing the used fonts.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>A list of font families, which are used in configuration.</returns>
        IList<string> GetAvailableFontFamiliesForConfig(IHmiObject device, CultureInfo culture);

        /// <summary>
        /// Answers whether the given <see cref="System.Drawing.FontFamily"/> is installed on the local computer.
        /// It should also be available when deploying to the device.
        /// </summary>
        /// <param name="fontFamilyName">Name of the font family to test.</param>
        /// <returns>
        /// 	<c>true</c> if the font family is installed on the local computer; otherwise, <c>false</c>.
        /// </returns>
        bool IsFontFamilyInstalled(string fontFamilyName);

        /// <summary>
        /// Adds the font family to the list, if it is not already inside.
        /// </summary>
        /// <param name="fontFamilyList">The list to add to.</param>
        /// <param name="fontFamilyName">Name of the FontFamily to add.</param>
        void AddFontFamily(List<FontFamily> fontFamilyList, string fontFamilyName);

        /// <summary>
        /// Removes the font family from the list, if it is contained in there.
        /// </summary>
        /// <param name="fontFamilyList">The list to remove from.</param>
        /// <param name="fontFamilyName">Name of the FontFamily to remove.</param>
        void RemoveFontFamily(List<FontFamily> fontFamilyList, string fontFamilyName);

        /// <summary>
        /// Returns the default Font for the given device in the setting <see cref="Dlc.ILanguageDlc.EditingLanguage"/> language.
        /// </summary>
        /// <param name="device">The device to get the default font for.</param>
        /// <returns>The default font for the given device in the editing language.</returns>
        [Obsolete("Please use GetDefaultFont(CultureInfo culture) method of IHmiDevice instead! The culture should be the Editing language.")]
        Font GetLanguageDefaultFont(IHmiObject device);

        /// <summary>
        /// Returns the default Font for the given device in the given culture.
        /// </summary>
        /// <param name="device">The device to get the default font for.</param>
        /// <param name="culture">The set culture of the returned font.</param>
        /// <returns>The default font for the given device in the given culture.</returns>
        [Obsolete("Please use GetDefaultFont(CultureInfo culture) method of IHmiDevice instead!")]
        Font GetLanguageDefaultFont(IHmiObject device, CultureInfo culture);

        /// <summary>
        /// Gets the default font height.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>Defulat font height of the device</returns>
        [Obsolete("Please use DefaultFontSize property of IHmiDevice instead!")]
        int GetDefaultFontHeight(IHmiObject device);

        /// <summary>
        /// Gets the device font styles.
        /// </summary>
        /// <param name="hmiObject">The hmi object.</param>
        [Obsolete("Please use AvailableFontStyles property of IHmiDevice instead!")]
        FontStyle GetDeviceFontStyles(IHmiObject hmiObject);

        /// <summary>
        /// Gets the supported font style of the font family.
        /// </summary>
        /// <param name="family">The family.</param>
        /// <param name="askedFontStyle">Font style.</param>
        /// <returns>FontStyle supported by Font Family.</returns>
        FontStyle GetSupportedFontStyle(FontFamily family, FontStyle askedFontStyle);
        /// <summary>
        /// Adds restrictionStyle next to the requested inputStyle. FontStyle is a flags enum, so
        /// both arguments can combine several styles, for example Bold | Italic.
        /// </summary>
        FontStyle GetSupportedFontStyle(FontFamily family, FontStyle inputStyle, FontStyle restrictionStyle);

        /// <summary>
        /// Gets the nearest font for the given device.
        /// </summary>
        /// <param name="hmiObject">The device used for the font.</param>
        /// <param name="inputFont">The input font.</param>
        /// <returns>Returns the nearest normalized font to the fontstring in a language
        /// only if fonts exists on device.</returns>
        Font GetNearestFont(IHmiObject hmiObject, Font inputFont);
        /// <summary>
        /// supportedStyleByClient is a FontStyle flag set that limits the nearest font to styles
        /// the client can show.
        /// </summary>
        Font GetNearestFont(IHmiObject hmiObject, Font inputFont, FontStyle supportedStyleByClient);
        /// <summary>
        /// Finds the nearest font for the given culture, because the device fonts can differ per
        /// culture.
        /// </summary>
        Font GetNearestFont(IHmiObject hmiObject, Font inputFont, CultureInfo culture);
        /// <summary>
        /// isDefaultFont tells the lookup whether inputFont is the default font.
        /// </summary>
        Font GetNearestFont(IHmiObject hmiObject, Font inputFont, CultureInfo culture, bool isDefaultFont);
        /// <summary>
        /// Fullest overload, combining culture, isDefaultFont and the client-supported style.
        /// </summary>
        Font GetNearestFont(IHmiObject hmiObject, Font inputFont, CultureInfo culture, bool isDefaultFont, FontStyle supportedStyleByClient);

        /// <summary>
        /// Drops cached font data for one device and language name. Call it after the fonts of that
        /// language change so that later lookups do not return stale entries.
        /// </summary>
        void ClearFontCache(IHmiObject device, string languageName);

        /// <summary>
        /// Returns the cultures the device reports as online cultures.
        /// </summary>
        IList<CultureInfo> OnlineCultures(IHmiObject device);
    }
}
