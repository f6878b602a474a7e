using System;
using System.Reflection;

namespace Siemens.Welrator.Hmi.Utah.Globalization.TextCategory
{
    /// <summary>
    /// Provider implementation for HmiTextCategoryAttribute.
    /// </summary>
    public class DefaultTextCategoryProvider : ITextCategoryProvider
    {
        #region ITextCategoryProvider Members

        /// <summary>
        /// Returns the text category name for given property
        /// </summary>
        /// <param name="propertyOwner">The System type where the property is defined</param>
        /// <param name="propertyName">Name of the property</param>
        /// <returns>Text category appropriate to given property</returns>
        public string GetTextCategoryName(Type propertyOwner, string propertyName)
        {
            // The property must exist on the owner type, or GetProperty returns null and the next
            // call throws a NullReferenceException rather than an ArgumentException.
            var attribute = propertyOwner.GetProperty(propertyName).GetCustomAttribute<HmiTextCategoryAttribute>();
            // A property without the attribute is a caller error, not a null result.
            if (attribute == null)
                throw new ArgumentException("given property doesn't have HmiTextCategoryAttribute", "propertyName");
            return attribute.TextCategory;
        }

		#endregion
	}
}
