using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Alarm;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// Mapping HMI domain type with supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/>
    /// </summary>
    public static class HmiDiscreteAlarmFieldInfoMapping
    {
        /// <summary>
        /// Each domain type and each text block ID maps one-to-one, so the reverse searches below
        /// find at most one match.
        /// </summary>
        private static readonly IDictionary<DomainType, AlarmTextBlockIds> s_DomainTypeToProcessValueMapping = new Dictionary<DomainType, AlarmTextBlockIds>
        {
            { DomainType.ProcessValue1, AlarmTextBlockIds.TextListDEXFORPV1 },
            { DomainType.ProcessValue2, AlarmTextBlockIds.TextListDEXFORPV2 },
            { DomainType.ProcessValue3, AlarmTextBlockIds.TextListDEXFORPV3 },
            { DomainType.ProcessValue4, AlarmTextBlockIds.TextListDEXFORPV4 },
            { DomainType.ProcessValue5, AlarmTextBlockIds.TextListDEXFORPV5 },
            { DomainType.ProcessValue6, AlarmTextBlockIds.TextListDEXFORPV6 },
            { DomainType.ProcessValue7, AlarmTextBlockIds.TextListDEXFORPV7 },
            { DomainType.ProcessValue8, AlarmTextBlockIds.TextListDEXFORPV8 },
            { DomainType.ProcessValue9, AlarmTextBlockIds.TextListDEXFORPV9 },
            { DomainType.ProcessValue10, AlarmTextBlockIds.TextListDEXFORPV10 }
        };

        /// <summary>
        /// Indices are zero-based: PV1 is 0 and PV10 is 9.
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

        private static readonly IDictionary<string, DomainType> s_ProcessValueNameToDomainTypeMapping = new Dictionary<string, DomainType>
        {
            { "ProcessValueTag1", DomainType.ProcessValue1 },
            { "ProcessValueTag2", DomainType.ProcessValue2 },
            { "ProcessValueTag3", DomainType.ProcessValue3 },
            { "ProcessValueTag4", DomainType.ProcessValue4 },
            { "ProcessValueTag5", DomainType.ProcessValue5 },
            { "ProcessValueTag6", DomainType.ProcessValue6 },
            { "ProcessValueTag7", DomainType.ProcessValue7 },
            { "ProcessValueTag8", DomainType.ProcessValue8 },
            { "ProcessValueTag9", DomainType.ProcessValue9 },
            { "ProcessValueTag10", DomainType.ProcessValue10 }
        };

        /// <summary>
        /// Get HMI domain type <see cref="DomainType">DomainType</see> with supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/>
        /// </summary>
        /// <param name="index">index<br/></param><list type="table">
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
        /// <returns>HMI domain type <see cref="DomainType">DomainType</see> with supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/></returns>
        public static DomainType GetDomainTypeFromIndex(int index)
        {
            // Index 4 leads to TextListDEXFORPV5 and then to ProcessValue5; any index outside 0-9
            // gives UnknownDomain.
            foreach (var kvp in s_ProcessValueToIndexMapping)
            {
                if (kvp.Value == index)
                {
                    return GetDomainTypeFromProcessValue(kvp.Key);
                }
            }
            return DomainType.UnknownDomain;
        }

        /// <summary>
        /// Get HMI domain type <see cref="DomainType">DomainType</see> With supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/>
        /// </summary>
        /// <param name="processValue">With supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/>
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
        /// <returns>HMI domain type <see cref="DomainType">DomainType</see> with supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see><br/></returns>
        public static DomainType GetDomainTypeFromProcessValue(AlarmTextBlockIds processValue)
        {
            // A linear reverse search, which works only because no text block ID appears twice in
            // the table.
            foreach(var kvp in s_DomainTypeToProcessValueMapping)
            {
                if (kvp.Value == processValue)
                {
                    return kvp.Key;
                }
            }
            return DomainType.UnknownDomain;
        }

        /// <summary>
        /// Get the Index From <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see><br/>
        /// </summary>
        /// <param name="processValue">Process Value <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see><br/></param>
        /// <returns>Process Value <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see><br/></returns>
        public static int GetIndexFromProcessValue(AlarmTextBlockIds processValue)
        {
            // -1 marks a block ID that is not in the table.
            if (s_ProcessValueToIndexMapping.TryGetValue(processValue, out var index))
            {
                return index;
            }
            return -1;
        }

        /// <summary>
        /// Get the index from the HMI domain type<br/>
        /// </summary>
        /// <param name="domainType"> HMI domain type <see cref="DomainType">DomainType</see> With supported <see cref="AlarmTextBlockIds">AlarmTextBlockIds</see>.<br/></param>
        /// <returns>Index</returns>
        public static int GetIndexFromDomainType(DomainType domainType)
        {
            if (s_DomainTypeToProcessValueMapping.TryGetValue(domainType, out var processValue))
            {
                // Every value in the first table is a key here, so this indexer cannot miss; a new
                // pair needs entries in both tables.
                return s_ProcessValueToIndexMapping[processValue];
            }
            return -1;
        }

        /// <summary>
        ///  Get HMI domain type<br/>
        /// </summary>
        /// <param name="processValueName">Domain type<br/><list type="table">
        /// <item>
        /// <term>ProcessValueTag1</term>
        /// <description>AlarmMessage1</description></item><item>
        /// <term>ProcessValueTag2</term>
        /// <description>AlarmMessage2</description></item><item>
        /// <term>ProcessValueTag3</term>
        /// <description>AlarmMessage3</description></item><item>
        /// <term>ProcessValueTag4</term>
        /// <description>AlarmMessage4</description></item><item>
        /// <term>ProcessValueTag5</term>
        /// <description>AlarmMessage5</description></item><item>
        /// <term>ProcessValueTag6</term>
        /// <description>AlarmMessage6</description></item><item>
        /// <term>ProcessValueTag7</term>
        /// <description>AlarmMessage7</description></item><item>
        /// <term>ProcessValueTag8</term>
        /// <description>AlarmMessage8</description></item><item>
        /// <term>ProcessValueTag9</term>
        /// <description>AlarmMessage9</description></item><item>
        /// <term>ProcessValueTag10</term>
        /// <description>AlarmMessage10</description></item></list><br/></param>
        /// <returns>HMI domain type.<br/></returns>
        public static DomainType GetDomainTypeFromProcessValueName(string processValueName)
        {
            // A null name throws an ArgumentNullException from the dictionary; an unknown name
            // gives UnknownDomain.
            if (s_ProcessValueNameToDomainTypeMapping.TryGetValue(processValueName, out var domainType))
            {
                return domainType;
            }
            return DomainType.UnknownDomain;
        }

        /// <summary>
        /// Get the domain type from the ProcessValue name <br/>
        /// </summary>
        /// <param name="domainType">HMI Domain type.<br/></param>
        /// <returns>Process Value name<br/></returns>
        public static string GetProcessValueNameFromDomainType(DomainType domainType)
        {
            // Returns the first name whose domain type matches; names are unique per type, so it
            // is the only one.
            foreach(var kvp in s_ProcessValueNameToDomainTypeMapping)
            {
                if(kvp.Value == domainType)
                {
                    return kvp.Key;
                }
            }
            // Null is returned for a domain type with no process value name, and the counting
            // generator skips it.
            return null;
        }
    }
}
