namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Names the property that owns a runtime text, plus an optional parent subtype that may be
    /// null.
    /// </summary>
    public interface IRuntimeTextParentDataProvider
    {
        /// <summary>
        /// Gets the name of the parent property.
        /// </summary>
        string ParentPropertyName { get; }

        /// <summary>
        /// Gets the parent's subtype if the parent has one (e.g for a property holding an <see cref="IHmiText"/> of type <see cref="HmiBackColorText"/> the parent subtype would be BackColor).
        /// Can be <code>null</code> if the parent has no subtypes.
        /// </summary>
        string ParentSubtype { get; }
    }
}
