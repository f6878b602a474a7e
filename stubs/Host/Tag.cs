// Stand-in for the host engineering system: the tag data type catalogue and a tag manager that
// validates a tag's data type against its device. Not the host's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Tag
{
	public interface IDataTypeGroup
	{
		void Add(IDataTypeGroup group);
	}

	public interface IDataTypeGroupHelper
	{
		IDataTypeGroup GetAllDataTypes();
		IDataTypeGroup GetNumericDataTypes();
		IDataTypeGroup GetBitDataTypes();
		IDataTypeGroup GetStringDataTypes();
		IDataTypeGroup GetDateTimeDataTypes();
		IDataTypeGroup GetDateTimeDataTypes(uint code);
		IDataTypeGroup GetFloatingPointDataTypes(uint code);
		IDataTypeGroup GetIntegerDataTypes(uint code);
		IDataTypeGroup GetTimeOfDayDataType();
	}

	/// <summary>An ordered list of data type names.</summary>
	public class DataTypeGroup : IDataTypeGroup
	{
		public DataTypeGroup(params string[] names)
		{
			Names = new List<string>(names);
		}

		public List<string> Names { get; }

		public void Add(IDataTypeGroup group) => Names.AddRange(((DataTypeGroup)group).Names);
	}

	/// <summary>Names each data type after its kind and the code it was asked with.</summary>
	public class DataTypeGroupHelper : IDataTypeGroupHelper
	{
		private static readonly uint[] s_IntegerCodes = { 17, 18, 20, 24, 33, 34, 36, 40 };
		private static readonly uint[] s_FloatingPointCodes = { 4, 8 };

		public IDataTypeGroup GetIntegerDataTypes(uint code) => new DataTypeGroup("Int" + code);
		public IDataTypeGroup GetFloatingPointDataTypes(uint code) => new DataTypeGroup("Real" + code);
		public IDataTypeGroup GetDateTimeDataTypes(uint code) => new DataTypeGroup("DateTime" + code);
		public IDataTypeGroup GetDateTimeDataTypes() => new DataTypeGroup("Date", "Time", "DateTime");
		public IDataTypeGroup GetBitDataTypes() => new DataTypeGroup("Bool");
		public IDataTypeGroup GetStringDataTypes() => new DataTypeGroup("String");
		public IDataTypeGroup GetTimeOfDayDataType() => new DataTypeGroup("TimeOfDay");

		public IDataTypeGroup GetNumericDataTypes()
		{
			return new DataTypeGroup(s_IntegerCodes.Select(c => "Int" + c).Concat(s_FloatingPointCodes.Select(c => "Real" + c)).ToArray());
		}

		public IDataTypeGroup GetAllDataTypes()
		{
			var all = GetNumericDataTypes();
			all.Add(GetBitDataTypes());
			all.Add(GetStringDataTypes());
			all.Add(GetDateTimeDataTypes());
			all.Add(GetTimeOfDayDataType());
			return all;
		}
	}

	/// <summary>
	/// Accepts a tag whose DataType is among the device's SupportedDataTypes.
	/// </summary>
	public class HmiTagManager : IHmiManager, IValidateReference
	{
		public bool Validate(IHmiObject hmiObject, PropertyDescriptor descriptor, HmiObjectHandle reference, out HmiMultiLanguageString reason, ValidationScenario scenario)
		{
			var dataType = ((IPropertyTable)hmiObject)["DataType"] as string;
			var supported = (hmiObject.Device as IPropertyTable)?["SupportedDataTypes"] as ICollection<string>;
			if (supported != null && supported.Contains(dataType))
			{
				reason = null;
				return true;
			}
			reason = new HmiMultiLanguageString("The data type '" + dataType + "' is not supported on the device.");
			return false;
		}

		public Type GetDeviceProxyType(IHmiObject device, string subType) => throw new NotSupportedException();
	}
}
