using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Services;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// Counts the usings of references in FormattedCoreText
    /// </summary>
    public class CountOfUsingsGenerator : IFormattedTextGenerator
    {
        /// <summary>
        /// Object that references are resolved against; it is only read.
        /// </summary>
        private readonly ICoreObject m_CoreText;

        /// <summary>
        /// Ctor.
        /// </summary>
        public CountOfUsingsGenerator(ICoreObject coreText)
        {
            m_CoreText = coreText;
            CountOfUsings = new Dictionary<ICoreObject, int>();
        }

        /// <summary>
        /// Returns a dictionary containing all ICoreObjects referenced by the formatted text and their amount of references.
        /// </summary>
        public IDictionary<ICoreObject, int> CountOfUsings { get; private set; }

        #region IFormattedTextGenerator Members

        /// <summary>
        /// Handle fragment.
        /// </summary>
        /// <param name="format">format attached to this text fragment.</param>
        /// <param name="plainText">text fragment</param>
        public string GenerateFragment(IFormatStyle format, string plainText)
        {
            // Plain text holds no references, so fragments count nothing and output is unused.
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

            if (null != fieldInfo.Link)
            {
                if (null != fieldInfo.Link.Reference)
                {
                    // A reference and a subreference in the same field each add to the count.
                    var o = fieldInfo.Link.Reference.GetObject(m_CoreText);
                    CountReference(o);
                }

                if (null != fieldInfo.Link.Subreference)
                {
                    var o = fieldInfo.Link.Subreference.GetObject(m_CoreText);
                    CountReference(o);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Counts a ICoreObject as part of the formatted text references.
        /// </summary>
        /// <param name="referencedObject">The ICoreObject that is referenced by the formatted text.</param>
        private void CountReference(ICoreObject referencedObject)
        {
            // References that resolve to nothing are skipped and never appear in the dictionary.
            if(referencedObject == null)
            {
                return;
            }

            // Keys use the dictionary's default equality for ICoreObject, so the same object
            // reached twice adds up, for example 2 after two fields.
            if (CountOfUsings.TryGetValue(referencedObject, out var refCount))
            {
                CountOfUsings[referencedObject] = ++refCount;
            }
            else
            {
                CountOfUsings[referencedObject] = 1;
            }
        }

        #endregion
    }
}
