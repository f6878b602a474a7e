using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Creates, reuses and scales font lists, which hold one font per project culture for HMI
    /// objects. IsUseSameFontBehaviourRequired tells callers that GetHmiFontListWithSameFonts has
    /// to follow a change so the fonts of all cultures stay consistent. IgnoreUseSameFontOption is
    /// settable, so switching it affects every later call on this manager. Per their docs, some
    /// SetHmiFontList overloads return null instead of a font list, and callers must handle that.
    /// </summary>
    public interface IFontListManager
    {
        /// <summary>
        /// Indicating whether to ignore the UseSame font behaviour of font list
        /// </summary>
        bool IgnoreUseSameFontOption { get; set; }

        /// <summary>
        /// Indicates that the set font behaviour is changed and we need to modify all other font properties to be consistent.
        /// It means the functions like GetHmiFontListWithSameFonts should be called subsequently.
        /// </summary>
        bool IsUseSameFontBehaviourRequired { get; }

        /// <summary>
        /// Sets the font list for the device default font. It takes the same device, font and
        /// culture arguments as SetMenuFontList.
        /// </summary>
        IHmiObject SetDefaultHmiFontList(HmiObjectHandle deviceHandle, string font, CultureInfo culture);

        /// <summary>
        /// Create the F11 HmiFonList
        /// </summary>
        /// <param name="deviceHandle">The device reference.</param>
        /// <param name="font">The Fon</param>
        /// <returns>The created FontList</returns>
        IHmiObject SetMenuFontList(HmiObjectHandle deviceHandle, string font, CultureInfo culture);

        /// <summary>
        /// The target list is passed as customFontListHandle, separate from the device handle, so
        /// the two handles must not be swapped. fontFamily and culture give the entry to set.
        /// </summary>
        IHmiObject SetCustomHmiFontList(HmiObjectHandle device, HmiObjectHandle customFontListHandle, string fontFamily, CultureInfo culture);

        /// <summary>
        /// This is comfort function, for those cases where you need to create a FontList based on specific properties
        /// If the "Container" property is not set / is null, then a call to this method will have no effect. 
        /// This can be useful for objects  which are Configless and / or not added to a device, to avoid unnecessary exceptions.
        /// </summary>
        /// <returns>If manager is able to create/change a font list an IHmiFont is returned otherwise null.</returns>
        IHmiObject SetHmiFontList();

        /// <summary>
        /// Tries to find a parent HmiFont, or use the current parent device and creates the HmiFontList that is appropriate for this device
        /// </summary>
        IHmiObject SetHmiFontList(HmiObjectHandle container);

        /// <summary>
        /// Tries to find a parent HmiFont. If the parent is not found, it will be created and set to be a parent of the container.
        /// </summary>
        IHmiObject SetHmiFontList(HmiObjectHandle container, Font font);

        /// <summary>
        /// Tries to find a parent HmiFont. If the parent is not found, it will be created and set to be a parent of the container.
        /// </summary>
        IHmiObject SetHmiFontList(HmiObjectHandle container, string font);

        /// <summary>
        /// Tries to find a parent IModernFont. If the parent is not found, it will be created and set to be a 
        /// parent of the fonts container.
        /// </summary>
        /// <remarks>During the conversion to the HmiFont, we use the default version of the global FontList.
        /// Either way, we have to create a Clone of the HmiFontList (except when the HmiFontList is container,
        /// or a child of the same modern font), because we want to change the FontListEntryChangedBehaviour to CheckForMissingLanguages.</remarks>
        IHmiObject SetHmiFontList(HmiObjectHandle container, HmiObjectHandle oldFontlistHandle, Font font);

        /// <summary>
        /// Tries to find a parent IModernFont. If the parent is not found, it will be created and set to be a 
        /// parent of the fonts container.
        /// </summary>
        /// <remarks>During the conversion to the HmiFont, we use the default version of the global FontList.
        /// Either way, we have to create a Clone of the HmiFontList (except when the HmiFontList is container,
        /// or a child of the same modern font), because we want to change the FontListEntryChangedBehaviour to CheckForMissingLanguages.</remarks>
        IHmiObject SetHmiFontList(HmiObjectHandle container, HmiObjectHandle oldFontlistHandle, string font);

        /// <summary>
        /// Tries to find a parent IModernFont. If the parent is not found, it will be created and set to be a 
        /// parent of the fonts container.
        /// </summary>
        /// <remarks>During the conversion to the HmiFont, we use the default version of the global FontList.
        /// Either way, we have to create a Clone of the HmiFontList (except when the HmiFontList is container,
        /// or a child of the same modern font), because we want to change the FontListEntryChangedBehaviour to CheckForMissingLanguages.</remarks>        
        IHmiObject SetHmiFontList(HmiObjectHandle container, HmiObjectHandle oldFontlistHandle, string font, CultureInfo culture);

        /// <summary>
        /// Create a IHmiFontList that has the same size as the given <c>oldSize</c> but a different
        /// scale factor. This is used to scale only the size of a <see cref="IHmiFontList"/>.
        /// </summary>
        /// <param name="fontList">The <see cref="IHmiFontList"/> to scale.</param>
        /// <param name="oldSize">The old <see cref="HmiObject"/> size.</param>
        /// <param name="newSize">The new <see cref="HmiObject"/> size.</param>
        /// <returns>An unmodifiable scaled copy of the given <see cref="IHmiFontList"/> if the
        /// new and old sizes are different, or the given <c>fontList</c> if the sizes are the same.</returns>
        IHmiObject GetScaledFontList(HmiObjectHandle fontList, Size oldSize, Size newSize);

        /// <summary>
        /// Call this after a change that raises IsUseSameFontBehaviourRequired. It returns a font
        /// list for container whose cultures all use the given font.
        /// </summary>
        IHmiObject GetHmiFontListWithSameFonts(HmiObjectHandle container, Font font);

        /// <summary>
        /// Same as the Font overload, except that font is a string, as in the string overloads of
        /// SetHmiFontList.
        /// </summary>
        IHmiObject GetHmiFontListWithSameFonts(HmiObjectHandle container, string font);

        /// <summary>
        /// Creates a font list for the StyleItem that will contain as less entries as possible.
        /// This method will first remove all excess entries from the original font list, and then
        /// change the culture of the remaining entries to parents if possible. Finally it will create 
        /// a new IHmiFontList with the processed list and set all the parents for every column, that are not set in the GlobalFontList
        /// (which cannot be a parent of this arrangement because of different parent resolve strategy among different HmiObjects (uniformly fixed size)) as themselvers.
        /// This is performed, so that the font list can be properly resolved on every device.
        /// </summary>
        /// <param name="originalFontList">The original font list.</param>
        /// <param name="containerHandle">The container handle.</param>
        /// <param name="font">The style item font.</param>
        IHmiObject CreateStyleItemOptimizedHmiFontList(ICoreObject originalFontList, HmiObjectHandle containerHandle, Font font);

        /// <summary>
        /// Creates a font list for an html style sheet property.
        /// The created fontlist will have the requested styleSheetFont for the HTML.Default column and parents set for all the other PD languages.
        /// </summary>
        /// <param name="styleSheetHandle">The style sheet handle.</param>
        /// <param name="propertyName">Name of the property.</param>
        IHmiObject CreateStyleSheetHmiFontList(HmiObjectHandle styleSheetHandle, string propertyName);

        /// <summary>
        /// Returns the fixed font for any given device.
        /// </summary>
        /// <param name="culture">The culture.</param>
        /// <param name="font">The font that has to be mapped to the system fixed font.</param>
        /// <returns>System assigned fixed font for any given device</returns>
        string GetFixedFontForAnyDevice(CultureInfo culture, string font);

        /// <summary>
        /// Gets the default modern font strings for device.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>Language-sensitive Default modern font strings for the given device</returns>
        Dictionary<CultureInfo, string> GetDefaultModernFontStringsForDevice(Device.IHmiDevice device);
    }
}
