using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.BL.Es2Il.Navigation;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Globalization.IL
{
    /// <summary>
    /// Creates Chrom references and HMI handles for images. Both methods take the device that
    /// contains the object, not the object itself.
    /// </summary>
    public interface IChromHmiImageProvider
    {
        /// <summary>
        /// Create a chrom identity object for a <see cref="ICoreObject" /> 
        /// </summary>
        /// <param name="device">The device containing this <see cref="ICoreObject"/>.</param>
        IChromReference Create(ICoreObject device);

        /// <summary>
        /// Creates a hmi object handle for a <see cref="ICoreObject" /> 
        /// </summary>
        /// <param name="device">The device containing this <see cref="ICoreObject"/>.</param>
        IHmiObjectHandle CreateHandle(ICoreObject device);
    }
}
