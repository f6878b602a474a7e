using Siemens.Welrator.Hmi.Utah.Common.Services;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// Receives the parts of a formatted text from <see cref="FormattedTextParser"/> in document
    /// order. The strings returned are joined into the parser's result.
    /// </summary>
    public interface IFormattedTextGenerator
    {
        /// <summary>
        /// Handles a plain text fragment.
        /// </summary>
        string GenerateFragment(IFormatStyle format, string plainText);

        /// <summary>
        /// Handles a field.
        /// </summary>
        string GenerateFieldInfo(IFormatStyle format, IFieldInfo fieldInfo);
    }
}
