using System.ComponentModel;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Globalization.Handles
{
    /// <summary>
    /// Both methods return false and fill invalidReason with a multilingual message when validation
    /// fails. reason must not be Unspecified.
    /// </summary>
    public interface IHmiTextObjectHandleValidator
    {
        /// <summary>
        /// Validates the editing language text length.
        /// </summary>
        /// <param name="invalidReason">The invalid reason.</param>
        /// <param name="reason">The validate reason cannot be Unspecified.</param>
        bool ValidateEditingLanguageTextLength( PropertyDescriptor descriptor, IHmiTextObjectHandle valueToValidate, out HmiMultiLanguageString invalidReason, ValidationScenario reason );

        /// <summary>
        /// Validates the editing language text length.
        /// </summary>
        /// <param name="invalidReason">The invalid reason.</param>
        /// <param name="reason">The validate reason cannot be Unspecified.</param>
        bool ValidateTextLength( PropertyDescriptor descriptor, string valueToValidate, out HmiMultiLanguageString invalidReason, ValidationScenario reason );
    }
}
