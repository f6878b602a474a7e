using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Globalization.FormattedText;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Text held by runtime objects. Call InitNonConfiguredEntries on texts created dynamically,
    /// for example by a screen template, so that every existing language gets an entry.
    /// </summary>
    public interface IHmiRuntimeText : IHmiText
    {
        /// <summary>
        /// Initializes the this HmiText after its creation with <see cref="IInitializeCompletedListener.InitializeCompletedListenerInternal" />.
        /// In case e.g. a screen template dynamicaly creates new objects with texts, we have to ensure, that all entries for existing languages are created and not only the ones, that exist for our master screen [WinCC 6.2].
        /// </summary>
        bool InitNonConfiguredEntries();
    }
}
