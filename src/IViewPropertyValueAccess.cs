/*
 * Exposes one untyped view property value through a single getter.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    public interface IViewPropertyValueAccess
    {
        object GetViewPropertyValue();
    }
}
