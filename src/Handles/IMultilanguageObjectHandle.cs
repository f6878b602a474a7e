/*
 * Generic handle over a T data object, reading and writing its editing-language entry as V.
 */
using Siemens.Welrator.Hmi.Utah.Globalization.Chrom;

namespace Siemens.Welrator.Hmi.Utah.Globalization.Handles
{
    public interface IMultilanguageObjectHandle<T, V> : IChromRef
    {
        T PrepareDataObject();
        V GetEditingLanguageEntry();
        void SetEditingLanguageEntry(V value);
    }
}
