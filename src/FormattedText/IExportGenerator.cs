/*
 * Extends the formatted-text generator with two string results: field info lines and formatted
 * text.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    public interface IExportGenerator : IFormattedTextGenerator
    {
        string FieldInfoLines { get; }

        string FormattedText { get; }
    }
}
