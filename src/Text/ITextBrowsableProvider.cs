/*
 * Contract that returns an IBrowsable for a named property of a parent core object.
 */
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;


namespace Siemens.Welrator.Hmi.Utah.Globalization.Text
{
    public interface ITextBrowsableProvider
    {
        IBrowsable GetBrowsable(ICoreObject parent, string propertyName);
    }
}
