/*
 * Chooses which tag data types suit a formatted-text display type, and checks whether a tag
 * reference is valid on its device. Each group starts as one base group from IDataTypeGroupHelper,
 * and further groups are merged into it with Add.
 */
using System;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Globalization.FormattedText;
using Siemens.Welrator.Hmi.Utah.Tag;
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	public static class FormattedTextTagDataTypeHelper
	{
		private const string s_DataTypePropertyName = "DataType";
		private const string s_HmiDataTypePropertyName = "HmiDataType";
		/// <summary>
		/// Validation is handed to the tag's manager when it implements IValidateReference;
		/// otherwise the tag counts as valid. The error message is thrown away.
		/// </summary>
		public static bool IsDataTypeValidOnDevice(IHmiObject hmiTag)
		{
			if (hmiTag == null)
			{
				throw new ArgumentNullException("hmiTag");
			}
			IValidateReference validateReference = hmiTag.Manager as IValidateReference;
			bool result = true;
			if (validateReference != null)
			{
				HmiMultiLanguageString errorMsg = null;
				result = validateReference.Validate(hmiTag, null, hmiTag.Handle, out errorMsg, ValidationScenario.ReferenceChanged);
			}
			return result;
		}
		/// <summary>
		/// Display types that the switch does not list return null. The first group returned by the
		/// helper becomes the result, so every later Add goes into that same object.
		/// </summary>
		public static IDataTypeGroup GetTagDataTypesForDisplayType(IDataTypeGroupHelper helper, DisplayType displayType)
		{
			if (helper == null)
			{
				throw new ArgumentNullException("helper");
			}
			IDataTypeGroup dataTypeGroup = null;
			switch (displayType)
			{
				case DisplayType.Automatic:
					dataTypeGroup = helper.GetAllDataTypes();
					break;
				case DisplayType.Numeric:
					dataTypeGroup = helper.GetNumericDataTypes();
					dataTypeGroup.Add(helper.GetBitDataTypes());
					break;
				case DisplayType.DateTime:
				case DisplayType.Time:
				case DisplayType.Date:
					dataTypeGroup = helper.GetDateTimeDataTypes();
					break;
				case DisplayType.String:
					dataTypeGroup = helper.GetStringDataTypes();
					break;
				case DisplayType.Default:
					// Default takes every integer code from GetIntegerDataTypes. Adding code 34
					// again at the end repeats an entry that is already present.
					dataTypeGroup = GetIntegerDataTypes(helper);
					dataTypeGroup.Add(helper.GetBitDataTypes());
					dataTypeGroup.Add(helper.GetFloatingPointDataTypes(4u));
					dataTypeGroup.Add(helper.GetFloatingPointDataTypes(8u));
					dataTypeGroup.Add(helper.GetDateTimeDataTypes(512u));
					dataTypeGroup.Add(helper.GetTimeOfDayDataType());
					dataTypeGroup.Add(helper.GetIntegerDataTypes(34u));
					break;
				// Int16 takes only codes 17, 18, 20 and 24 of the eight integer codes that Default
				// uses. It adds the same further groups as Default, except the repeated code 34.
				case DisplayType.Int16:
					dataTypeGroup = helper.GetIntegerDataTypes(17u);
					dataTypeGroup.Add(helper.GetIntegerDataTypes(18u));
					dataTypeGroup.Add(helper.GetIntegerDataTypes(20u));
					dataTypeGroup.Add(helper.GetIntegerDataTypes(24u));
					dataTypeGroup.Add(helper.GetBitDataTypes());
					dataTypeGroup.Add(helper.GetFloatingPointDataTypes(4u));
					dataTypeGroup.Add(helper.GetFloatingPointDataTypes(8u));
					dataTypeGroup.Add(helper.GetDateTimeDataTypes(512u));
					dataTypeGroup.Add(helper.GetTimeOfDayDataType());
					break;
				// Int32 and TimeOfDay share one set: the numeric and bit groups that Numeric uses,
				// plus the date-time group for 512 and the time-of-day group.
				case DisplayType.Int32:
				case DisplayType.TimeOfDay:
					dataTypeGroup = helper.GetNumericDataTypes();
					dataTypeGroup.Add(helper.GetBitDataTypes());
					dataTypeGroup.Add(helper.GetDateTimeDataTypes(512u));
					dataTypeGroup.Add(helper.GetTimeOfDayDataType());
					break;
				case DisplayType.Float:
					dataTypeGroup = helper.GetFloatingPointDataTypes(4u);
					break;
				case DisplayType.Double:
					dataTypeGroup = helper.GetFloatingPointDataTypes(8u);
					break;
			}
			return dataTypeGroup;
		}
		/// <summary>
		/// Builds the integer group from eight codes in a fixed order, starting from the group for
		/// code 17.
		/// </summary>
		private static IDataTypeGroup GetIntegerDataTypes(IDataTypeGroupHelper helper)
		{
			IDataTypeGroup dataTypeGroup = helper.GetIntegerDataTypes(17u);
			dataTypeGroup.Add(helper.GetIntegerDataTypes(33u));
			dataTypeGroup.Add(helper.GetIntegerDataTypes(18u));
			dataTypeGroup.Add(helper.GetIntegerDataTypes(34u));
			dataTypeGroup.Add(helper.GetIntegerDataTypes(20u));
			dataTypeGroup.Add(helper.GetIntegerDataTypes(36u));
			dataTypeGroup.Add(helper.GetIntegerDataTypes(24u));
			dataTypeGroup.Add(helper.GetIntegerDataTypes(40u));
			return dataTypeGroup;
		}
		/// <summary>
		/// Asks the HmiTag manager for the proxy type of the tag's device. Returns "HmiDataType"
		/// when that type has such a property, and "DataType" otherwise.
		/// </summary>
		private static string GetDataTypePropertyName(IHmiObject hmiTag)
		{
			if (hmiTag.ManagerHost["Siemens.Welrator.Hmi.Utah.Tag.HmiTag"].GetDeviceProxyType(hmiTag.Device, null).GetProperty(s_HmiDataTypePropertyName) != null)
			{
				return s_HmiDataTypePropertyName;
			}
			return s_DataTypePropertyName;
		}
	}
}
