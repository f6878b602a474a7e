/*
 * Style transformer contract that is initialized with XML, processes style nodes under a root
 * XElement, and turns style or class attribute values into string-keyed ValueWithPrio
 * dictionaries.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Siemens.Welrator.Hmi.Utah.Globalization.XmlTransformation
{
    public interface IXmlStyleTransformer
    {
        void Initialize(string xml);

        void ProcessStyleNodes(XElement rootNode);

        IDictionary<string, ValueWithPrio> ProcessStyleAttribute(string styleAttributeValue);

        IDictionary<string, ValueWithPrio> ProcessClassAttribute(string classAttributeValue);
    }
}
