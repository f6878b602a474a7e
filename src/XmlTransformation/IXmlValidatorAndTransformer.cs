/*
 * Contract to validate and transform a file's XML, fetch the transformed result by path, and
 * reset.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization.XmlTransformation
{
    public interface IXmlValidatorAndTransformer
    {
        bool ValidateAndTransformXml(string filePath);

        string GetTransformedXml(string filePath);

        void Reset();
    }
}
