/*
 * Creates text object handles for one named property of a core text parent, either writable or
 * read-only. Every variant takes the browsable, the parent, the property name, the text data
 * object and an identifier.
 */
using System;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Globalization.LanguageAndFontSettings;

namespace Siemens.Welrator.Hmi.Utah.Globalization.Handles
{
    public interface IHmiTextObjectHandleFactory
    {
        /// <summary>
        /// Only the writable variant takes the parent business logic type.
        /// </summary>
        IHmiTextObjectHandle CreateWritable( IBrowsable browsable, ICoreObject textParent, string propertyName, ICoreTextDataAccess textDataObject, Guid identifier, Type parentBusinessLogicType );

        IHmiTextObjectHandle CreateReadOnly( IBrowsable browsable, ICoreObject textParent, string propertyName, ICoreTextDataAccess textDataObject, Guid identifier );

        /// <summary>
        /// Same as the read-only variant above, with a device handle added.
        /// </summary>
        IHmiTextObjectHandle CreateReadOnly( IHmiObjectHandle deviceHandle, IBrowsable browsable, ICoreObject textParent, string propertyName, ICoreTextDataAccess textDataObject, Guid identifier );
    }
}
