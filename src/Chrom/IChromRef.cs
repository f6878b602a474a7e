using System;

namespace Siemens.Welrator.Hmi.Utah.Globalization.Chrom
{
    /// <summary>
    /// Entry point to the Chrom interfaces of an object. As an IServiceProvider, it can also supply
    /// services requested by type.
    /// </summary>
    public interface IChromRef : IServiceProvider
    {
        /// <summary>
        /// This serivce is for getting IChromIdentity from the member object on demand.
        /// Calling GetChromIdentity() will return an null object when 
        /// i. The object is not ChromObject
        /// ii. The object is a temporary object
        /// <code>
        /// IChromIdentity chromIdentity = hmiObjectWithReferenceHandle.GetChromInterfaceProvider().GetChromIdentity();
        /// if (chromIdentity != null)
        /// {
        /// }
        /// </code>
        /// </summary>
        /// <returns>IChromInterfaceProvider</returns>
        IChromInterfaceProvider GetChromInterfaceProvider();
    }
}
