using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.Common.Services;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// Counts the usings of process values in alarm domain texts via FormattedText
    /// </summary>
    public class CountOfUsingsProcessValuesGenerator : IFormattedTextGenerator
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public CountOfUsingsProcessValuesGenerator()
        {
            CountOfUsings = new Dictionary<string, int>();
        }

        /// <summary>
        /// Returns a dictionary containing all process value names usings and their count in corresponding alarm domain
        /// </summary>
        public IDictionary<string, int> CountOfUsings { get; private set; }

        #region IFormattedTextGenerator Members

        /// <summary>
        /// Handle fragment.
        /// </summary>
        /// <param name="format">format attached to this text fragment.</param>
        /// <param name="plainText">text fragment</param>
        public string GenerateFragment(IFormatStyle format, string plainText)
        {
            return string.Empty;
        }

        /// <summary>
        /// Handle field.
        /// </summary>
        /// <param name="format">format style attached to this field.</param>
        /// <param name="fieldInfo">Contains all informations of a field.</param>
        public string GenerateFieldInfo(IFormatStyle format, IFieldInfo fieldInfo)
        {
            if (fieldInfo == null)
                throw new ArgumentNullException("fieldInfo");

            // An index of -1 marks a reference that is not counted; only the field's domain type
            // decides which name is counted.
            if (null != fieldInfo.Link && null != fieldInfo.Link.Reference && fieldInfo.Link.Reference.Index != -1)
            {
                var processValueName = HmiDiscreteAlarmFieldInfoMapping.GetProcessValueNameFromDomainType(fieldInfo.FieldInfoDomainType);
                // Domain types outside ProcessValue1-10 map to a null name and are dropped inside.
                CountProcessValue(processValueName);
            }
            return string.Empty;
        }

        /// <summary>
        /// Counts a process value as part of the formatted text references.
        /// </summary>
        /// <param name="processValueName">The process value name. E.g.: ProcessValueTag1</param>
        private void CountProcessValue(string processValueName)
        {
            // Null or empty names are ignored, so unknown domain types never become keys.
            if (string.IsNullOrEmpty(processValueName))
            {
                return;
            }

            if (CountOfUsings.TryGetValue(processValueName, out var refCount))
            {
                // A second field for ProcessValueTag3, for example, takes its count from 1 to 2.
                CountOfUsings[processValueName] = ++refCount;
            }
            else
            {
                CountOfUsings[processValueName] = 1;
            }
        }

        #endregion
    }
}
