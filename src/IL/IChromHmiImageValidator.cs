using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Globalization.IL
{
    /// <summary>
    /// Interface to a ChromImage validator
    /// </summary>
    public interface IChromHmiImageValidator
    {
        /// <summary>
        /// Validates the ChromImage / the given ICoreObject.
        /// </summary>
        /// <param name="reason">The reason.</param>
        /// <returns>true if valid, false for invalid</returns>
        bool Validate(out HmiMultiLanguageString reason);
    }
}
