using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Alarm;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>
    /// A field of a formatted text: its link to the referenced objects and its domain type.
    /// </summary>
    public interface IFieldInfo
    {
        /// <summary>
        /// The referenced objects, or null when the field refers to none.
        /// </summary>
        FieldLink Link { get; }

        DomainType FieldInfoDomainType { get; }
    }

    /// <summary>
    /// The reference and subreference of a field; either may be null.
    /// </summary>
    public class FieldLink
    {
        public FieldLink(FieldReference reference, FieldReference subreference)
        {
            Reference = reference;
            Subreference = subreference;
        }

        public FieldReference Reference { get; }

        public FieldReference Subreference { get; }
    }

    /// <summary>
    /// Points at an entry of the text's references relation by its index.
    /// </summary>
    public class FieldReference
    {
        public FieldReference(int index)
        {
            Index = index;
        }

        public int Index { get; }

        /// <summary>
        /// Returns the object at Index in the text's references relation, or null when there is
        /// none.
        /// </summary>
        public ICoreObject GetObject(ICoreObject coreText)
        {
            var references = coreText.GetRelation(GlobalizationConstants.CoreTextRelation);
            return Index >= 0 && Index < references.Count ? references[Index] : null;
        }
    }
}
