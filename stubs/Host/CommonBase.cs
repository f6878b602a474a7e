// Stand-in for the host engineering system: its HMI object model, kept in memory. HMI objects are
// property tables reached through handles; their InstanceProxy shows the table to TypeDescriptor.
// Not the host's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Siemens.Welrator.Hmi.Utah.Common.Services;

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
	public interface IHmiObjectHandle { }
	public interface IHmiBusinessLogicObject { }

	public enum ValidationScenario
	{
		ReferenceChanged
	}

	public class HmiMultiLanguageString
	{
		private readonly string m_Text;

		public HmiMultiLanguageString(string text)
		{
			m_Text = text;
		}

		public override string ToString() => m_Text;
	}

	public interface IPropertyTable
	{
		object this[string propertyName] { get; set; }
	}

	public interface IHmiObjectState
	{
		bool IsDeleted { get; }
	}

	public interface IPropertyAccess
	{
		bool IsReadonly(string propertyName);
	}

	public interface IUtahSite : ISite
	{
		IHmiObject HmiObject { get; }
	}

	/// <summary>A manager of one HMI type, kept in the ManagerHost under the type's name.</summary>
	public interface IHmiManager
	{
		Type GetDeviceProxyType(IHmiObject device, string subType);
	}

	public class ManagerHost
	{
		private readonly Dictionary<string, IHmiManager> m_Managers = new Dictionary<string, IHmiManager>();

		public IHmiManager this[string typeName]
		{
			get => m_Managers.TryGetValue(typeName, out var manager) ? manager : null;
			set => m_Managers[typeName] = value;
		}
	}

	public interface IExtendedServiceProvider : IServiceProvider
	{
		ManagerHost ManagerHost { get; }
	}

	public interface IValidateReference
	{
		bool Validate(IHmiObject hmiObject, PropertyDescriptor descriptor, HmiObjectHandle reference, out HmiMultiLanguageString reason, ValidationScenario scenario);
	}

	public interface IHmiObject
	{
		HmiObjectHandle Handle { get; }
		string Name { get; }
		string HmiType { get; }
		string PeSubType { get; }
		IHmiObject Device { get; }
		IContext Context { get; }
		object Manager { get; }
		ManagerHost ManagerHost { get; }
		object InstanceProxy { get; }
	}

	public static class TypeResolver
	{
		public const string Image = "HmiImage";
		public const string Screen = "HmiScreen";
		public const string ScreenItem = "HmiScreenItem";
	}

	public class HmiObject : IHmiObject, IPropertyTable, IHmiObjectState, IPropertyAccess
	{
		private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
		private readonly Dictionary<string, Type> m_Types = new Dictionary<string, Type>();
		private readonly HashSet<string> m_ReadonlyProperties = new HashSet<string>();

		public HmiObject(string hmiType)
		{
			HmiType = hmiType;
			Handle = new HmiObjectHandle(this);
			InstanceProxy = new InstanceProxy(this);
		}

		public HmiObjectHandle Handle { get; }
		public string HmiType { get; }
		public string PeSubType { get; set; }
		public IHmiObject Device { get; set; }
		public IContext Context { get; set; }
		public object Manager { get; set; }
		public ManagerHost ManagerHost => (Context as IExtendedServiceProvider)?.ManagerHost;
		public object InstanceProxy { get; }
		public bool IsDeleted { get; set; }

		public string Name
		{
			get => this["Name"] as string;
			set => this["Name"] = value;
		}

		/// <summary>Declares a property of the given type, so that it is known while it holds null.</summary>
		public void DefineProperty(string propertyName, Type propertyType, object value = null, bool isReadonly = false)
		{
			m_Types[propertyName] = propertyType;
			m_Values[propertyName] = value;
			if (isReadonly)
				m_ReadonlyProperties.Add(propertyName);
		}

		public object this[string propertyName]
		{
			get => m_Values.TryGetValue(propertyName, out var value) ? value : null;
			set
			{
				if (!m_Types.ContainsKey(propertyName))
					m_Types[propertyName] = value?.GetType() ?? typeof(object);
				m_Values[propertyName] = value;
			}
		}

		public bool IsReadonly(string propertyName) => m_ReadonlyProperties.Contains(propertyName);

		internal IEnumerable<KeyValuePair<string, Type>> PropertyTypes => m_Types;
	}

	/// <summary>Shows an HMI object's property table to TypeDescriptor.</summary>
	public class InstanceProxy : CustomTypeDescriptor
	{
		public InstanceProxy(HmiObject owner)
		{
			Owner = owner;
		}

		public HmiObject Owner { get; }

		public override PropertyDescriptorCollection GetProperties() => GetProperties(null);

		public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return new PropertyDescriptorCollection(Owner.PropertyTypes.Select(p => (PropertyDescriptor)new TablePropertyDescriptor(p.Key, p.Value, Owner.IsReadonly(p.Key))).ToArray());
		}

		private sealed class TablePropertyDescriptor : PropertyDescriptor
		{
			private readonly Type m_PropertyType;
			private readonly bool m_IsReadOnly;

			public TablePropertyDescriptor(string name, Type propertyType, bool isReadOnly) : base(name, null)
			{
				m_PropertyType = propertyType;
				m_IsReadOnly = isReadOnly;
			}

			public override Type ComponentType => typeof(InstanceProxy);
			public override bool IsReadOnly => m_IsReadOnly;
			public override Type PropertyType => m_PropertyType;
			public override object GetValue(object component) => ((InstanceProxy)component).Owner[Name];
			public override void SetValue(object component, object value) => ((InstanceProxy)component).Owner[Name] = value;
			public override bool CanResetValue(object component) => false;
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) => false;
		}
	}

	/// <summary>Resolves to its object; the empty handle resolves to nothing.</summary>
	public class HmiObjectHandle : IHmiObjectHandle
	{
		public static readonly HmiObjectHandle Empty = new HmiObjectHandle(null);

		private readonly IHmiObject m_HmiObject;

		public HmiObjectHandle(IHmiObject hmiObject)
		{
			m_HmiObject = hmiObject;
		}

		public bool IsEmpty => m_HmiObject == null;
		public bool IsDeleted => m_HmiObject is IHmiObjectState state && state.IsDeleted;
		public string HmiType => m_HmiObject?.HmiType;

		public IHmiObject GetHmiBaseObject() => m_HmiObject;

		public static bool IsNullOrEmpty(HmiObjectHandle handle) => handle == null || handle.IsEmpty;
	}

	public static class HmiObjectConstants
	{
		/// <summary>The handle of a handle, an HMI object or its InstanceProxy; otherwise the empty handle.</summary>
		public static HmiObjectHandle GetHmiObjectHandleFromObject(object o)
		{
			switch (o)
			{
				case HmiObjectHandle handle:
					return handle;
				case IHmiObject hmiObject:
					return hmiObject.Handle;
				case InstanceProxy proxy:
					return proxy.Owner.Handle;
				default:
					return HmiObjectHandle.Empty;
			}
		}

		public static HmiObjectHandle GetHandleFromObject(IHmiObject hmiObject) => GetHmiObjectHandleFromObject(hmiObject);

		public static IHmiObject GetHmiObjectFromObject(object o) => GetHmiObjectHandleFromObject(o).GetHmiBaseObject();
	}

	public class HmiObjectHandleTypeConverter : TypeConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			return DoConvertFrom(context, culture, value, out _);
		}

		protected virtual object DoConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value, out HmiMultiLanguageString invalidReason)
		{
			invalidReason = null;
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>The text shown for no value.</summary>
		protected string GetUndefinedString(ITypeDescriptorContext context, CultureInfo culture) => "<Undefined>";
	}
}
