using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Creates and deletes binary resources on a core device. Creation takes a loosely typed
    /// argument dictionary, so wrong keys or value types only show up at run time. Deletion reports
    /// success through its bool result.
    /// </summary>
    public interface IHmiBinaryResourceManager
    {
        /// <summary>
        /// Creates the hmi binary resource object.
        /// </summary>
        /// <param name="coreDevice">The core device.</param>
        /// <param name="arguments">The arguments related to the dynamic screen item creation.</param>
        IHmiBinaryResource CreateHmiBinaryResourceObject(ICoreObject coreDevice, Dictionary<string, object> arguments);
        /// <summary>
        /// Deletes the hmi binary resource object.
        /// </summary>
        /// <param name="coreDevice">The core device containing the resource.</param>
        /// <param name="binaryResourceName">Name of the binary resource to remove.</param>
        /// <returns>True if the removal was successful.</returns>
        bool DeleteHmiBinaryResourceObject(ICoreObject coreDevice, string binaryResourceName);
    }
}
