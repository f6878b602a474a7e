/*
 * Factory contract that creates ITextHandleAccess objects, either writable for a given owner Type
 * or read-only.
 */
using System;

namespace Siemens.Welrator.Hmi.Utah.Globalization.Text
{
    public interface ITextHandleAccessFactory
    {
        ITextHandleAccess CreateWritableTextHandleAccess(Type blPropertyOwnerType);
        ITextHandleAccess CreateReadOnlyTextHandleAccess();
    }
}
