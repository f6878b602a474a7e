/*
 * Combines the multilanguage handle contract over core text data with string entries, the Chrom
 * reference, HMI object handle and selectable text contracts, and adds an identifier and a
 * settable default text.
 */
using System;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.BL.Common.Base;
using Siemens.Welrator.Hmi.Utah.Globalization.Chrom;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Globalization.Handles
{
    public interface IHmiTextObjectHandle : IHmiMultilanguageObjectHandle<ICoreTextDataAccess, string>, IMultilanguageObjectHandle<ICoreTextDataAccess, string>, IChromRef, IHmiObjectHandle, ISelectableTextObjectHandle
    {
        Guid Identifier { get; }

        string DefaultText { get; set; }
    }
}
