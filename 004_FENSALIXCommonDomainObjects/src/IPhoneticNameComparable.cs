using FENSALIX.Framework;
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Defines the properties used for phonetic comparisons on objects 
    /// where the word being compared is made up of a first and last name.
    /// </summary>
    public interface IPhoneticNameComparable
    {
        /// <summary>
        /// Each name pairs with its own metaphone identifier below.
        /// </summary>
        string FirstName { get; }
        string LastName { get;  }

        /// <summary>
        /// Phonetic matching compares these identifiers, not the raw name strings.
        /// </summary>
        MetaphoneIdentifier FirstNameMetaphoneID { get; }
        MetaphoneIdentifier LastNameMetaphoneID { get; }
    }
}
