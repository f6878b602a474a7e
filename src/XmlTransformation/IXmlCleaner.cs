/*
 * Contract that takes an XML string and returns the transformed XML as a string.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization.XmlTransformation
{
    public interface IXmlCleaner
    {
         string ExecuteTransformationOfXml(string inputXml);
    }
}
