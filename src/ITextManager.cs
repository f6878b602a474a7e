/*
 * Creates HMI texts for a named property of a parent handle; the overloads add a default text, a
 * category given by name or as a core object, and initial content.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    public interface ITextManager
    {
        IHmiText CreateHmiText( HmiObjectHandle parent, string propName );

        IHmiText CreateHmiText( HmiObjectHandle parent, string propName, string defaultText );

        IHmiText CreateHmiText( HmiObjectHandle parent, string propName, string defaultText, string textCategory );

        /// <summary>
        /// Takes the initial content as a multilanguage string.
        /// </summary>
        IHmiText CreateHmiText( HmiObjectHandle parent, string propName, string defaultText, string textCategory, MultiLanguageString multiLanguageString );

        /// <summary>
        /// Takes the initial content as one string for the named culture.
        /// </summary>
        IHmiText CreateHmiText( HmiObjectHandle parent, string propName, string defaultText, ICoreObject textCategory, string text, string cultureName );

        IHmiText CreateHmiText( HmiObjectHandle parent, string propName, string defaultText, ICoreObject textCategory );
    }
}
