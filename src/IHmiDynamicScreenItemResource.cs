using System.IO;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.BL.Meta.Chrom;
using Siemens.Welrator.Hmi.BL.Meta.Chrom.ResourceLibrary;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// An interface for a dynamic screen item resources
    /// </summary>
    public interface IHmiDynamicScreenItemResource : IHmiBusinessLogicObject
    {
        /// <summary>
        /// Gets the name of the resource.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; }
        /// <summary>
        /// Gets the <see cref="HmiDynamicScreenItemType"/> of the resource.
        /// </summary>
        HmiDynamicScreenItemType ContentType { get; }
        /// <summary>
        /// Gets the type(PNG or SVG) of the resource.
        /// </summary>
        HmiBinaryResourceItemType BinaryType { get; }
        /// <summary>
        /// Gets the file path to the resource.
        /// </summary>
        string FilePath { get; }
        /// <summary>
        /// Gets the hash code of the image content.
        /// </summary>
        string HashCode { get; }
        /// <summary>
        /// Gets the resource content.
        /// </summary>
        CoreBlob Content { get; }
        /// <summary>
        /// Gets the absolute file path to the resource.
        /// </summary>
        string AbsoluteFileName { get; }
        /// <summary>
        /// Gets the resource content.
        /// </summary>
        Stream ResourceStream { get; }
    }
}
