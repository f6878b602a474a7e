/*
 * Converts between three forms of the ten process-value slots: two families of DomainType values
 * (TextListDEXForPV and ProcessValueXTag), AlarmTextBlockIds, and zero-based indices 0 to 9. Both
 * families share one set of block ids and one index table, so the block id is the pivot for every
 * conversion. Going from an index or block id to a domain type, the caller's flag picks the
 * family. Going from a domain type to an index, IsTextlistDomain picks it. Unmatched inputs give
 * DomainType.UnknownDomain or -1 rather than throwing, and the static tables are only read after
 * initialization.
 */
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Alarm;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
	/// <summary>
	/// Mapping HMI domain type <see cref="DomainType">DomainType</see> with supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see><br/>
	/// </summary>
	public static class HmiDiscreteAlarmWithTextlistFieldInfoMapping
	{
		#region private fields
		/// <summary>
		/// Textlist family: each TextListDEXForPV n maps to block id TextListDEXFORPV n, and no two
		/// entries share a value, so a reverse scan by value finds at most one key.
		/// </summary>
		private static readonly IDictionary<DomainType, AlarmTextBlockIds> s_DomainTypeToProcessValueMapping = new Dictionary<DomainType, AlarmTextBlockIds>
		{
			{ DomainType.TextListDEXForPV1, AlarmTextBlockIds.TextListDEXFORPV1 },
			{ DomainType.TextListDEXForPV2, AlarmTextBlockIds.TextListDEXFORPV2 },
			{ DomainType.TextListDEXForPV3, AlarmTextBlockIds.TextListDEXFORPV3 },
			{ DomainType.TextListDEXForPV4, AlarmTextBlockIds.TextListDEXFORPV4 },
			{ DomainType.TextListDEXForPV5, AlarmTextBlockIds.TextListDEXFORPV5 },
			{ DomainType.TextListDEXForPV6, AlarmTextBlockIds.TextListDEXFORPV6 },
			{ DomainType.TextListDEXForPV7, AlarmTextBlockIds.TextListDEXFORPV7 },
			{ DomainType.TextListDEXForPV8, AlarmTextBlockIds.TextListDEXFORPV8 },
			{ DomainType.TextListDEXForPV9, AlarmTextBlockIds.TextListDEXFORPV9 },
			{ DomainType.TextListDEXForPV10, AlarmTextBlockIds.TextListDEXFORPV10 }
		};

		/// <summary>
		/// Non-textlist family: ProcessValueXTag n maps to the same block ids as the textlist
		/// table, so one block id resolves to a different domain type depending on which table is
		/// scanned.
		/// </summary>
		private static readonly IDictionary<DomainType, AlarmTextBlockIds> s_DomainTypeToProcessValueMappingForNoTextlist = new Dictionary<DomainType, AlarmTextBlockIds>
		{
			{ DomainType.ProcessValueXTag1, AlarmTextBlockIds.TextListDEXFORPV1 },
			{ DomainType.ProcessValueXTag2, AlarmTextBlockIds.TextListDEXFORPV2 },
			{ DomainType.ProcessValueXTag3, AlarmTextBlockIds.TextListDEXFORPV3 },
			{ DomainType.ProcessValueXTag4, AlarmTextBlockIds.TextListDEXFORPV4 },
			{ DomainType.ProcessValueXTag5, AlarmTextBlockIds.TextListDEXFORPV5 },
			{ DomainType.ProcessValueXTag6, AlarmTextBlockIds.TextListDEXFORPV6 },
			{ DomainType.ProcessValueXTag7, AlarmTextBlockIds.TextListDEXFORPV7 },
			{ DomainType.ProcessValueXTag8, AlarmTextBlockIds.TextListDEXFORPV8 },
			{ DomainType.ProcessValueXTag9, AlarmTextBlockIds.TextListDEXFORPV9 },
			{ DomainType.ProcessValueXTag10, AlarmTextBlockIds.TextListDEXFORPV10 }
		};

		/// <summary>
		/// Shared by both families and keyed by block id. Every block id that appears as a value in
		/// either domain table is a key here, which keeps the direct indexer lookups in
		/// GetIndexFromDomainType from throwing.
		/// </summary>
		private static readonly IDictionary<AlarmTextBlockIds, int> s_ProcessValueToIndexMapping = new Dictionary<AlarmTextBlockIds, int>
		{
			// 0-9 are for AlarmMessage1-10.
			{ AlarmTextBlockIds.TextListDEXFORPV1, 0 },
			{ AlarmTextBlockIds.TextListDEXFORPV2, 1 },
			{ AlarmTextBlockIds.TextListDEXFORPV3, 2 },
			{ AlarmTextBlockIds.TextListDEXFORPV4, 3 },
			{ AlarmTextBlockIds.TextListDEXFORPV5, 4 },
			{ AlarmTextBlockIds.TextListDEXFORPV6, 5 },
			{ AlarmTextBlockIds.TextListDEXFORPV7, 6 },
			{ AlarmTextBlockIds.TextListDEXFORPV8, 7 },
			{ AlarmTextBlockIds.TextListDEXFORPV9, 8 },
			{ AlarmTextBlockIds.TextListDEXFORPV10, 9 }
		};

		/// <summary>
		/// Holds the same name keys as the table below, but resolves them to the ProcessValueXTag
		/// family instead of TextListDEXForPV.
		/// </summary>
		private static readonly IDictionary<string, DomainType> s_ProcessValueNameToDomainTypeMappingForNoTextlist = new Dictionary<string, DomainType>
		{
			{ "ProcessValueTag1", DomainType.ProcessValueXTag1 },
			{ "ProcessValueTag2", DomainType.ProcessValueXTag2 },
			{ "ProcessValueTag3", DomainType.ProcessValueXTag3 },
			{ "ProcessValueTag4", DomainType.ProcessValueXTag4 },
			{ "ProcessValueTag5", DomainType.ProcessValueXTag5 },
			{ "ProcessValueTag6", DomainType.ProcessValueXTag6 },
			{ "ProcessValueTag7", DomainType.ProcessValueXTag7 },
			{ "ProcessValueTag8", DomainType.ProcessValueXTag8 },
			{ "ProcessValueTag9", DomainType.ProcessValueXTag9 },
			{ "ProcessValueTag10", DomainType.ProcessValueXTag10 }
		};

		private static readonly IDictionary<string, DomainType> s_ProcessValueNameToDomainTypeMapping = new Dictionary<string, DomainType>
		{
			{ "ProcessValueTag1", DomainType.TextListDEXForPV1 },
			{ "ProcessValueTag2", DomainType.TextListDEXForPV2 },
			{ "ProcessValueTag3", DomainType.TextListDEXForPV3 },
			{ "ProcessValueTag4", DomainType.TextListDEXForPV4 },
			{ "ProcessValueTag5", DomainType.TextListDEXForPV5 },
			{ "ProcessValueTag6", DomainType.TextListDEXForPV6 },
			{ "ProcessValueTag7", DomainType.TextListDEXForPV7 },
			{ "ProcessValueTag8", DomainType.TextListDEXForPV8 },
			{ "ProcessValueTag9", DomainType.TextListDEXForPV9 },
			{ "ProcessValueTag10", DomainType.TextListDEXForPV10 }
		};
		#endregion //private fields

		/// <summary>
		/// Get HMI domain type <see cref="DomainType">DomainType</see> With supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/>
		/// </summary>
		/// <param name="index">index<br/>
		/// 
		/// **Note that the list depends upon HMI/runtime feature (i.e. textlist domain)**<br/>
		/// 
		/// list type="table">
		/// <item>
		/// <term>TextListDEXForPV1</term>
		/// <description>AlarmMessage1</description></item><item>
		/// <term>TextListDEXForPV2</term>
		/// <description>AlarmMessage2</description></item><item>
		/// <term>TextListDEXForPV3</term>
		/// <description>AlarmMessage3</description></item><item>
		/// <term>TextListDEXForPV4</term>
		/// <description>AlarmMessage4</description></item><item>
		/// <term>TextListDEXForPV5</term>
		/// <description>AlarmMessage5</description></item><item>
		/// <term>TextListDEXForPV6</term>
		/// <description>AlarmMessage6</description></item><item>
		/// <term>TextListDEXForPV7</term>
		/// <description>AlarmMessage7</description></item><item>
		/// <term>TextListDEXForPV8</term>
		/// <description>AlarmMessage8</description></item><item>
		/// <term>TextListDEXForPV9</term>
		/// <description>AlarmMessage9</description></item><item>
		/// <term>TextListDEXForPV10</term>
		/// <description>AlarmMessage10</description></item></list>     
		/// 
		/// </param>
		/// <param name="isTextlistDomain">Is this TextList domain or not (i.e. Process Value Tag domain)?.<br/></param>
		/// <returns> <see cref="DomainType">DomainType</see> With supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/>  
		/// </returns>
		public static DomainType GetDomainTypeFromIndex(int index, bool isTextlistDomain)
		{
			// Linear reverse lookup over the index table. For index 3 it stops at
			// TextListDEXFORPV4, and the flag then gives TextListDEXForPV4 when true or
			// ProcessValueXTag4 when false.
			foreach (var kvp in s_ProcessValueToIndexMapping)
			{
				if (kvp.Value == index)
				{
					return GetDomainTypeFromProcessValue(kvp.Key, isTextlistDomain);
				}
			}
			// Reached for any index outside 0 to 9, such as -1 or 10, because no entry of the
			// index table holds that value.
			return DomainType.UnknownDomain;
		}

		/// <summary>
		/// Get HMI domain type<br/>
		/// </summary>
		/// <param name="processValue">Supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/>
		/// <list type="table">
		/// <item>
		/// <term>TextListDEXForPV1</term>
		/// <description>AlarmMessage1</description></item><item>
		/// <term>TextListDEXForPV2</term>
		/// <description>AlarmMessage2</description></item><item>
		/// <term>TextListDEXForPV3</term>
		/// <description>AlarmMessage3</description></item><item>
		/// <term>TextListDEXForPV4</term>
		/// <description>AlarmMessage4</description></item><item>
		/// <term>TextListDEXForPV5</term>
		/// <description>AlarmMessage5</description></item><item>
		/// <term>TextListDEXForPV6</term>
		/// <description>AlarmMessage6</description></item><item>
		/// <term>TextListDEXForPV7</term>
		/// <description>AlarmMessage7</description></item><item>
		/// <term>TextListDEXForPV8</term>
		/// <description>AlarmMessage8</description></item><item>
		/// <term>TextListDEXForPV9</term>
		/// <description>AlarmMessage9</description></item><item>
		/// <term>TextListDEXForPV10</term>
		/// <description>AlarmMessage10</description></item></list><br/></param>
		/// <param name="isTextlistDomain">Is this TextList domain or not (i.e. Process Value Tag domain)?.<br/></param>
		/// <returns>HMI domain type <see cref="DomainType">DomainType</see> with supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/></returns>
		public static DomainType GetDomainTypeFromProcessValue(AlarmTextBlockIds processValue, bool isTextlistDomain)
		{
			// The flag alone selects the table, since the block id is the same for both families:
			// TextListDEXFORPV2 yields TextListDEXForPV2 when true and ProcessValueXTag2 when
			// false.
			if (isTextlistDomain)
			{
				foreach (var kvp in s_DomainTypeToProcessValueMapping)
				{
					if (kvp.Value == processValue)
					{
						return kvp.Key;
					}
				}
			}
			else
			{
				// Scanned by value because the table is keyed by domain type; the first match is
				// the only one, since values are distinct.
				foreach (var kvp in s_DomainTypeToProcessValueMappingForNoTextlist)
				{
					if (kvp.Value == processValue)
					{
						return kvp.Key;
					}
				}
			}
			// Reached only for block ids that have no entry in the selected table.
			return DomainType.UnknownDomain;
		}

		/// <summary>
		/// Get the Index From <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/>
		/// </summary>
		/// <param name="processValue">Process Value <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see><br/></param>
		/// <returns>Process Value <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see></returns>
		public static int GetIndexFromProcessValue(AlarmTextBlockIds processValue)
		{
			// Works for either family because this table is keyed by block id rather than by
			// domain type; TextListDEXFORPV10 gives 9.
			if (s_ProcessValueToIndexMapping.TryGetValue(processValue, out var index))
			{
				return index;
			}
			// -1 marks a block id outside the ten process-value entries, matching the -1 that
			// GetIndexFromDomainType returns for unknown domain types.
			return -1;
		}

		/// <summary>
		/// Get the index From the <see cref="DomainType">DomainType</see><br/>
		/// </summary>
		/// <param name="domainType">HMI domain type.<br/></param>
		/// <returns>The index.</returns>
		public static int GetIndexFromDomainType(DomainType domainType)
		{
			//For detect the Runtime Feature is Textlist or Domain
			if (IsTextlistDomain(domainType))
			{
				// The indexer that follows cannot miss, because every value in this table is also
				// a key of the index table.
				if (s_DomainTypeToProcessValueMapping.TryGetValue(domainType, out var processValue))
				{
					return s_ProcessValueToIndexMapping[processValue];
				}
			}
			else
			{
				// ProcessValueXTag4 gives TextListDEXFORPV4 and then 3. Domain types of neither
				// family, such as UnknownDomain, fail this lookup and fall through to -1.
				if (s_DomainTypeToProcessValueMappingForNoTextlist.TryGetValue(domainType, out var processValueForNoTextList))
				{
					return s_ProcessValueToIndexMapping[processValueForNoTextList];
				}
			}
			return -1;

		}
		/// <summary>
		/// Decides the family by comparing against the ten textlist values. Every other domain
		/// type, the ProcessValueXTag ones and UnknownDomain included, counts as non-textlist and
		/// is routed to the non-textlist table.
		/// </summary>
		private static bool IsTextlistDomain(DomainType domainType)
		{
			return (domainType == DomainType.TextListDEXForPV1 ||
					domainType == DomainType.TextListDEXForPV2 ||
					domainType == DomainType.TextListDEXForPV3 ||
					domainType == DomainType.TextListDEXForPV4 ||
					domainType == DomainType.TextListDEXForPV5 ||
					domainType == DomainType.TextListDEXForPV6 ||
					domainType == DomainType.TextListDEXForPV7 ||
					domainType == DomainType.TextListDEXForPV8 ||
					domainType == DomainType.TextListDEXForPV9 ||
					domainType == DomainType.TextListDEXForPV10);
		}
	}
}
