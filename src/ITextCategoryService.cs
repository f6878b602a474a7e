/*
 * Looks up or creates text categories under a core object parent, either directly by category name
 * or from a property owner type and property name.
 */
using System.Runtime.CompilerServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    public interface ITextCategoryService
    {
        string GetTextCategoryNameForProperty( System.Type propertyOwner, string propertyName, ICoreObject parent );

        ICoreObject GetOrCreateTextCategory( string category, ICoreObject parent );

        ICoreObject GetOrCreateTextCategoryForProperty( System.Type propertyOwner, string propertyName, ICoreObject parent );

        /// <summary>
        /// propertyName is filled by CallerMemberName, so calling this from a property setter
        /// supplies that property's name.
        /// </summary>
        void EnsureTextCategoryForTextPropertyValue( ICoreObject textParent, CoreTextAttribute coreTextAttribute, System.Type propertyOwner, [CallerMemberName] string propertyName = "" );
    }
}
