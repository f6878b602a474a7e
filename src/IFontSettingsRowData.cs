/*
 * One row of font settings that can show a font dialog per column.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    public interface IFontSettingsRowData
    {
        string ShowFontDialog(string columnId);

    }
}
