/*
 * Contract that maps an owner Type and a property name to a category name.
 */
using System;

namespace Siemens.Welrator.Hmi.Utah.Globalization.TextCategory
{
    public interface ITextCategoryProvider
    {
        string GetTextCategoryName(Type propertyOwner, string propertyName);
    }
}
