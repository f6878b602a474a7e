/*
 * Contract to validate XML given as a string or file path, returning a ValidationResult; two
 * overloads also output the transformed XML.
 */
using System.IO;

namespace Siemens.Welrator.Hmi.Utah.Globalization.XmlTransformation
{
    public interface IXmlContentValidator
    {
        ValidationResult ValidateXml(string xmlStream, out Stream transformedXml);

        ValidationResult ValidateXml(string xmlFilePath);

        ValidationResult ValidateXml(string xmlFilePath, out string transformedXmlContent);
    }
}
