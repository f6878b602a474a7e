/*
 * Read-only view of a binary resource: its name, format, value as a string, content type and
 * binary item type.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.BL.Meta.Chrom.ResourceLibrary;


namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    public interface IHmiBinaryResource
    {
        string Name { get; }
        string Format { get; }
        string BinaryResourceValue { get; }
        BinaryResourceContentTypes BinaryResourceContentTypeValue { get; }
        HmiBinaryResourceItemType BinaryType { get; }
    }
}
