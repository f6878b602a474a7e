using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Interface for the <see cref="IHmiDynamicScreenItemResource"/> manager
    /// </summary>
    public interface IHmiDynamicScreenItemResourceManager
    {
        /// <summary>
        /// Resource changed event handler
        /// </summary>
        event EventHandler ResourceChanged;

        /// <summary>
        /// Gets or creates a new <see cref="IHmiDynamicScreenItemResource"/> instance
        /// </summary>
        /// <param name="coreDevice">The core device.</param>
        /// <param name="arguments">The arguments related to the dynamic screen item creation.</param>
        IHmiDynamicScreenItemResource GetOrCreateHmiDynamicScreenItemResourceObject(ICoreObject coreDevice, Dictionary<string, object> arguments);

        /// <summary>
        /// updates the <see cref="IHmiDynamicScreenItemResource"/> with the given hash code and byte array.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="hashCode">The hash code.</param>
        /// <param name="content">The content.</param>
        bool UpdateHmiDynamicResourceObject(IHmiDynamicScreenItemResource resource, string hashCode, byte[] content);

        /// <summary>
        /// Deletes the hmi dynamic screen item object.
        /// </summary>
        /// <param name="coreDevice">The coreDevice.</param>
        /// <param name="resourceName">Name of the resource.</param>
        bool DeleteHmiDynamicScreenItemObject(ICoreObject coreDevice, string resourceName);

        /// <summary>
        /// Gets all <see cref="IHmiDynamicScreenItemResource"/> in the active CoreObject container
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        /// <param name="isDevice">Indicates if the given core object is a device</param>
        /// <param name="useDependency">if set to <c>true</c>, dependency lookup algorithm is used.</param>
        IEnumerable<IHmiDynamicScreenItemResource> GetHmiDynamicScreenItemResources(ICoreObject coreObject, bool isDevice = false, bool useDependency = false);

        /// <summary>
        /// Gets the <see cref="IHmiDynamicScreenItemResource"/> from the the given CoreObject
        /// </summary>
        /// <param name="existingResource">The existing resource.</param>
        IHmiDynamicScreenItemResource GetHmiDynamicScreenItemResource(ICoreObject existingResource);
    }
}
