/*
 * Describes one stored image as object data, exposing a file extension and two byte arrays: the
 * stored content and a PNG form.
 */
using Siemens.Welrator.Hmi.BL.Common.DataAccess;
using Siemens.Welrator.Hmi.BL.Meta.Chrom;

namespace Siemens.Welrator.Hmi.Utah.Globalization.DataAccess
{
    public interface IInternalImageDataAccess : IObjectDataAccess
    {
        string FileExtension { get; }
        byte[] GenuineContent { get; }
        byte[] PngImage { get; }

    }
}
