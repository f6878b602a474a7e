using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Globalization.FormattedText;
using Siemens.Welrator.Hmi.Utah.Globalization.LanguageAndFontSettings;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Multilingual text of one property. Each language entry can be read and written by language
    /// name, LCID or CultureInfo.
    /// </summary>
    public interface IHmiText
    {
        // sql compare not language independant text
        string Text { get; set; }

        /// <summary>
        /// Text in the reference language. It is read-only here; change it through an indexer.
        /// </summary>
        string ReferenceText { get; }

        /// <summary>
        /// Get or sets the default text.
        /// </summary>
        /// <value>The default text.</value>
        string DefaultText { get; set; }

        string this[string languageName] { get; set; }

        /// <summary>
        /// LCID is a Windows locale number, for example 1033 for en-US.
        /// </summary>
        string this[int LCID] { get; set; }

        string this[CultureInfo cultureInfo] { get; set; }

        IDictionary TextHashtableForES2RT { get; }

        IGetHmiCollection LinkedObjectsForES2RT { get; }

        int MaxLength { get; }

        HmiTextCharacterRestrictionAttribute HmiTextCharacterRestriction { get; }

        IDictionary<CultureInfo, string> TextDictionary { get; }

        /// <summary>
        /// Returns the Name of the Website Property
        /// </summary>
        string ParentHmiPropertyName { get; }

        /// <summary>
        /// Checks only the named language; other languages may still hold text.
        /// </summary>
        bool IsEmpty(string languageName);
        bool CompareHmiTextContent(IHmiText other);

        /// <summary>
        /// Indicates if current text is constructed from FormattedText or is a simple string.
        /// </summary>
        bool IsFormatted { get; }

        /// <summary>
        /// Gets the number of runtime field infos.
        /// </summary>
        int FieldInfoCount { get; }

        /// <summary>
        /// Parse the xml data to get FieldInfo objects and then prepare the result string with FormattedText.
        /// </summary>
        string FormattedTextForPrinting { get; }

        /// <summary>
        /// Gets the formatted text for the given language.
        /// </summary>
        IPropertyAdapter GetFtmlPropertyAdapter(CultureInfo culture);

        /// <summary>
        /// Adds a runtime field to the text; FieldInfoCount reports how many fields are held.
        /// </summary>
        void AddFieldInfo (IFieldInfo fieldInfo);
        /// <summary>
        /// Sets value of a specific language (identified by cultureInfo) to a given value.
        /// No PropertyAdapter is created in the process!
        /// </summary>
        /// <param name="value">The value to set</param>
        /// <param name="cultureInfo">The culture in which to set value.</param>
        void SetValueWithoutFtmlPropertyAdapter( string value, CultureInfo cultureInfo );
    }
}
