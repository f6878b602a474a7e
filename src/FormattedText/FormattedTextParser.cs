using System;
using System.Globalization;
using System.Text;
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Utah.Alarm;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// Walks an FTML document in document order. Each text node is a fragment and each field
    /// element is a field, whose children are not walked. A field's ref and subref attributes give
    /// the indexes of its reference and subreference, and its domain attribute names its DomainType.
    /// </summary>
    public class FormattedTextParser
    {
        private const string s_FieldElement = "field";
        private const string s_ReferenceAttribute = "ref";
        private const string s_SubreferenceAttribute = "subref";
        private const string s_DomainAttribute = "domain";

        /// <summary>
        /// Plain FTML needs nothing from the working context.
        /// </summary>
        public FormattedTextParser(IWorkingContext workingContext)
        {
        }

        /// <summary>
        /// Hands each fragment and field to the generator and returns its results joined together.
        /// No generator reads a format style, so none is passed.
        /// </summary>
        public string Parse(XmlDocument ftml, IFormattedTextGenerator generator)
        {
            var result = new StringBuilder();
            Walk(ftml, generator, result);
            return result.ToString();
        }

        private static void Walk(XmlNode node, IFormattedTextGenerator generator, StringBuilder result)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child is XmlElement element)
                {
                    if (element.LocalName == s_FieldElement)
                        result.Append(generator.GenerateFieldInfo(null, new FieldInfo(element)));
                    else
                        Walk(element, generator, result);
                }
                else if (child is XmlCharacterData && !(child is XmlComment))
                {
                    result.Append(generator.GenerateFragment(null, child.Value));
                }
            }
        }

        private sealed class FieldInfo : IFieldInfo
        {
            public FieldInfo(XmlElement field)
            {
                var reference = GetReference(field, s_ReferenceAttribute);
                var subreference = GetReference(field, s_SubreferenceAttribute);
                if (reference != null || subreference != null)
                    Link = new FieldLink(reference, subreference);

                // A missing domain, or anything but the name of a DomainType, is unknown.
                var domain = field.GetAttribute(s_DomainAttribute);
                FieldInfoDomainType = Enum.IsDefined(typeof(DomainType), domain) ? (DomainType)Enum.Parse(typeof(DomainType), domain) : DomainType.UnknownDomain;
            }

            public FieldLink Link { get; }

            public DomainType FieldInfoDomainType { get; }

            private static FieldReference GetReference(XmlElement field, string attributeName)
            {
                if (!field.HasAttribute(attributeName))
                    return null;
                return new FieldReference(int.Parse(field.GetAttribute(attributeName), CultureInfo.InvariantCulture));
            }
        }
    }
}
