namespace Siemens.Welrator.Hmi.Utah.Globalization.Dlc
{
    /// <summary>
    /// Basic language methods for DLC code, reached through IGlobalizationService.LanguageDlc.
    /// </summary>
    public interface ILanguageDlc
    {
    }
}
