namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// How a field of a formatted text displays its tag value.
    /// </summary>
    public enum DisplayType
    {
        Automatic,
        Default,
        Numeric,
        Int16,
        Int32,
        TimeOfDay,
        Float,
        Double,
        String,
        Date,
        Time,
        DateTime
    }
}
