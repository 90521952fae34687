using FENSALIX.Framework;
namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Defines the properties used for phonetic comparisons on objects where the word being compared is a single word
    /// </summary>
    public interface IPhoneticComparable
    {
        /// <summary>
        /// A single word, unlike the first and last name pair in IPhoneticNameComparable.
        /// </summary>
        string Word { get; }
       
        /// <summary>
        /// Phonetic matching compares this identifier with another object's.
        /// </summary>
        MetaphoneIdentifier WordMetaphoneID { get; }
    }
}
