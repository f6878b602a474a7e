// Stand-in for the host engineering system: types of the host's business logic, alarm, device,
// graphics and collection namespaces that appear in the globalization library's signatures.
// Not the host's code.
namespace Siemens.Welrator.Hmi.BL.Common.Base
{
	public interface IHmiMultilanguageObjectHandle<T, V> { }
	public interface ISelectableTextObjectHandle { }
}

namespace Siemens.Welrator.Hmi.BL.Common.DataAccess
{
	public interface IObjectDataAccess { }
}

namespace Siemens.Welrator.Hmi.BL.Meta.Chrom.ResourceLibrary
{
	public enum BinaryResourceContentTypes { }
	public enum HmiBinaryResourceItemType { }
}

namespace Siemens.Welrator.Hmi.BL.Es2Il.DataAccess
{
	public interface IChromDataAccess { }
}

namespace Siemens.Welrator.Hmi.BL.Es2Il.Identity
{
	public interface IChromIdentity { }
}

namespace Siemens.Welrator.Hmi.BL.Es2Il.Navigation
{
	public interface IChromNavigator { }
	public interface IChromReference { }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base.Collections
{
	public interface IGetHmiCollection { }
}

namespace Siemens.Welrator.Hmi.Utah.Device
{
	public interface IHmiDevice { }
}

namespace Siemens.Welrator.Hmi.Utah.GraphX
{
	public enum AutoSizingType
	{
		None
	}
}

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	public enum DomainType
	{
		UnknownDomain,
		ProcessValue1, ProcessValue2, ProcessValue3, ProcessValue4, ProcessValue5,
		ProcessValue6, ProcessValue7, ProcessValue8, ProcessValue9, ProcessValue10,
		ProcessValueXTag1, ProcessValueXTag2, ProcessValueXTag3, ProcessValueXTag4, ProcessValueXTag5,
		ProcessValueXTag6, ProcessValueXTag7, ProcessValueXTag8, ProcessValueXTag9, ProcessValueXTag10,
		TextListDEXForPV1, TextListDEXForPV2, TextListDEXForPV3, TextListDEXForPV4, TextListDEXForPV5,
		TextListDEXForPV6, TextListDEXForPV7, TextListDEXForPV8, TextListDEXForPV9, TextListDEXForPV10
	}

	public enum AlarmTextBlockIds
	{
		TextListDEXFORPV1, TextListDEXFORPV2, TextListDEXFORPV3, TextListDEXFORPV4, TextListDEXFORPV5,
		TextListDEXFORPV6, TextListDEXFORPV7, TextListDEXFORPV8, TextListDEXFORPV9, TextListDEXFORPV10
	}
}
