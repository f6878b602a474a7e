/*
 * Collects names shared across the globalization code: service and property names, settings and
 * feedback file names, option keys, event names and two numeric tables. Five members are public:
 * TextPropName, the SVG data format name, LanguageFontForEs2rtPropName,
 * FontSettings_OnOnlineLanguageOrderChangedOnServer and CScriptCustomLanguageLCIDs. The public
 * const strings are compiled into calling assemblies, so changing one requires rebuilding those
 * callers.
 */
using System.Collections.Generic;
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	public static class GlobalizationConstants
	{
		internal const string PESettingsService = "Siemens.Automation.CommonServices.SettingsService";
		internal const string PEReleaseManagementService = "Siemens.Automation.CommonServices.ReleaseManagement.ReleaseManagementService";
		internal const string CoreTextRelation = "References";
		internal const string CoreTextAttributeSet = "Siemens.Automation.ObjectFrame.ICoreText.";
		internal const string CoreTextTextAttribute = "Text";
		internal const string FormattedTextPropName = "FormattedText";
		internal const string FormattedSuffix = "_Formatted";
		/// <summary>
		/// This value equals CoreTextAttributeSet followed by CoreTextTextAttribute, and the next
		/// constant is built the same way from FormattedTextPropName. Keep them in step when either
		/// part changes.
		/// </summary>
		internal const string CoreTextTextFullName = "Siemens.Automation.ObjectFrame.ICoreText.Text";
		internal const string CoreTextFormattedTextFullName = "Siemens.Automation.ObjectFrame.ICoreText.FormattedText";
		public const string TextPropName = "Text";
		internal const string SmoothnessPropName = "Smoothness";
		internal const string GenuineContentPropName = "GenuineContent";
		internal const string DitheringModePropName = "DitheringMode";
		internal const string ImageNamePropName = "Name";
		internal const string ImageTypePropName = "ImageType";
		internal const string ImagePropName = "Image";
		internal const string FileExtensionPropName = "FileExtension";
		internal const string ImageForPreviewPropName = "ImageForPreview";
		internal const string DefaultImage = "DefaultInternalImageHandle";
		internal const string ImageSettingsXml = "Welrator-Hmi-Globalization-Settings.xml";
		/// <summary>
		/// A relative path that climbs one directory and then descends into meta\FeedbackService.
		/// </summary>
		internal const string ImageFeedbackXml = "..\\meta\\FeedbackService\\Welrator-Hmi-Globalization-HmiImage-Feedback.xml";
		internal const string ImageFeedbackServiceId = "HmiImageFeedback";
		internal const string DeviceTypeSettingsId = "Welrator-Hmi-Utah/Globalization/DeviceType";
		/// <summary>
		/// DropImageHelper.GetSvgDataFromDataObject uses this data format name to look up raw SVG
		/// bytes on a data object.
		/// </summary>
		public const string SiemensSvgData = "Siemens.Welrator.Hmi.Utah.Globalization.SvgData";
		public const string LanguageFontForEs2rtPropName = "LanguageFontForEs2rt";
		/// <summary>
		/// readonly fixes only the reference. This list and the LCID array below can still be
		/// changed in place, and any such change is seen by every user of the shared static.
		/// </summary>
		internal static readonly List<byte> AsianFonts = new List<byte>
		{
			128,
			129,
			134,
			136,
			163,
			222
		};
		public static readonly int[] CScriptCustomLanguageLCIDs = new int[2]
		{
			33280,
			33281
		};
		/// <summary>
		/// Screen size constants, with 1024 as the width and 768 as the height.
		/// </summary>
		internal const int ScreenHeight = 768;
		internal const int ScreenWidth = 1024;
		internal const string UseSameFontOptionKey = "Welrator/ScreenServices/UseSameFont";
		internal const string FitScreenOptionKey = "Welrator/ScreenServices/FitScreen";
		internal const string MetaDataFile = "Welrator-Hmi-GraphX-Screen-Settings.xml";
		internal const string CustomFontNoneValue = "<None>";
		internal const string HmiSetFontItemDataCache = "FontItemDataCache";
		public const string FontSettings_OnOnlineLanguageOrderChangedOnServer = "FontSettings_OnOnlineLanguageOrderChangedOnServer";
		internal const string FontSettings_OnCultureAdded = "FontSettings_OnCultureAdded";
		internal const string FontSettings_OnCultureRemoved = "FontSettings_OnCultureRemoved";
		internal const string FontSettings_OnServerChange = "FontSettings_OnServerChange";
		internal const string FontSettings_OnDeviceTypeChanged = "FontSettings_OnDeviceTypeChanged";
	}
}
