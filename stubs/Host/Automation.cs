// Stand-in for the host engineering system: the Siemens.Automation framework types that the
// globalization library names, with a plain in-memory core object model. Not the host's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Siemens.Automation.Basics.Xml;

namespace Siemens.Automation.ObjectFrame
{
	public interface ICoreObject
	{
		object GetCoreService(Type serviceType);
		object GetAttributeSet(Type attributeSetType);
		/// <summary>The objects of a named relation, in order; an unknown relation is empty.</summary>
		IList<ICoreObject> GetRelation(string relationName);
	}

	public interface ICoreText
	{
		ICoreObject Category { get; }
		string FormattedDefaultText { get; }
	}

	public interface ICoreTextCategory
	{
		bool IsFormatted { get; }
	}

	public interface ICoreTextDataAccess { }
	public interface IBusinessLogicManagedObject { }
	public class ObjectId { }
	public class CoreBlob { }
	public class CoreTextAttribute { }

	public class CoreObject : ICoreObject
	{
		private readonly Dictionary<Type, object> m_AttributeSets = new Dictionary<Type, object>();
		private readonly Dictionary<Type, object> m_CoreServices = new Dictionary<Type, object>();
		private readonly Dictionary<string, IList<ICoreObject>> m_Relations = new Dictionary<string, IList<ICoreObject>>();

		public void AddAttributeSet(Type attributeSetType, object attributeSet) => m_AttributeSets[attributeSetType] = attributeSet;
		public void AddCoreService(Type serviceType, object service) => m_CoreServices[serviceType] = service;

		public object GetAttributeSet(Type attributeSetType) => m_AttributeSets.TryGetValue(attributeSetType, out var set) ? set : null;
		public object GetCoreService(Type serviceType) => m_CoreServices.TryGetValue(serviceType, out var service) ? service : null;

		public IList<ICoreObject> GetRelation(string relationName)
		{
			if (!m_Relations.TryGetValue(relationName, out var related))
				m_Relations[relationName] = related = new List<ICoreObject>();
			return related;
		}
	}

	public class CoreTextCategory : CoreObject, ICoreTextCategory
	{
		public CoreTextCategory(bool isFormatted)
		{
			IsFormatted = isFormatted;
			AddAttributeSet(typeof(ICoreTextCategory), this);
		}

		public bool IsFormatted { get; }
	}

	public class CoreText : CoreObject, ICoreText
	{
		public CoreText(ICoreObject category, string formattedDefaultText)
		{
			Category = category;
			FormattedDefaultText = formattedDefaultText;
		}

		public ICoreObject Category { get; }
		public string FormattedDefaultText { get; }
	}
}

namespace Siemens.Automation.Basics
{
	public interface IDlcManager
	{
		object Load(string dlcId);
	}

	public interface IWorkingContext
	{
		IDlcManager DlcManager { get; }
	}

	public interface IWorkingContextProvider
	{
		IWorkingContext WorkingContext { get; }
	}

	public class MultiLanguageString { }

	/// <summary>Loads the services registered under their ids.</summary>
	public class DlcManager : IDlcManager
	{
		private readonly Dictionary<string, object> m_Dlcs = new Dictionary<string, object>();

		public void Register(string dlcId, object dlc) => m_Dlcs[dlcId] = dlc;
		public object Load(string dlcId) => m_Dlcs.TryGetValue(dlcId, out var dlc) ? dlc : null;
	}

	public class WorkingContext : IWorkingContext, IWorkingContextProvider
	{
		public DlcManager Dlcs { get; } = new DlcManager();
		public IDlcManager DlcManager => Dlcs;
		IWorkingContext IWorkingContextProvider.WorkingContext => this;
	}
}

namespace Siemens.Automation.Basics.Browsing
{
	public interface IBrowsable { }
}

namespace Siemens.Automation.Basics.DataBinding
{
	public interface IPropertyAdapter { }
}

namespace Siemens.Automation.DataExchange
{
	public interface IMassDataHandlerLogging { }
}

namespace Siemens.Automation.Basics.Xml
{
	public static class SecureXmlReaderSettings
	{
		/// <summary>Prohibits DTDs and resolves nothing.</summary>
		public static XmlReaderSettings CreateXmlReaderSettings()
		{
			return new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
		}
	}
}

namespace Siemens.Automation.Basics.FormattedText.Compression
{
	public interface IFtmlCompressionStrategy
	{
		XmlDocument Unpack(string ftml);
	}

	public static class FtmlCompressionFactory
	{
		/// <summary>Every version stores FTML as plain text here.</summary>
		public static IFtmlCompressionStrategy GetStrategy(Version projectCompatibilityVersion) => new PlainFtmlStrategy();

		private sealed class PlainFtmlStrategy : IFtmlCompressionStrategy
		{
			public XmlDocument Unpack(string ftml)
			{
				var document = new XmlDocument { XmlResolver = null };
				using (var reader = XmlReader.Create(new StringReader(ftml), SecureXmlReaderSettings.CreateXmlReaderSettings()))
					document.Load(reader);
				return document;
			}
		}
	}
}

namespace Siemens.Automation.CommonServices.ReleaseManagement
{
	public interface IReleaseManagementService
	{
		Version ProjectCompatibilityVersion { get; }
	}

	public class ReleaseManagementService : IReleaseManagementService
	{
		public Version ProjectCompatibilityVersion { get; } = new Version(1, 0);
	}
}
