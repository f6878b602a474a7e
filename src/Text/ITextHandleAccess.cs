/*
 * Contract to get or set IHmiObjectHandle values by property name, with a lookup variant that also
 * takes a device handle.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Globalization.Text
{
    public interface ITextHandleAccess
    {
        IHmiObjectHandle GetHandle(string propertyName);

        IHmiObjectHandle GetHandleByDevice(IHmiObjectHandle deviceHandle, string propertyName);

        void SetHandle(string propertyName, IHmiObjectHandle handle);
    }
}
