using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Holds a person's first and last name along with phonetic spellings. This class is used when using a phonetic search.
    /// </summary>
    public sealed class PhoneticName : IPhoneticNameComparable
    {
        /// <summary>
        /// Plain storage with no trimming or validation, unlike PathwaysPersonName; the metaphone
        /// ids are not recomputed when a name changes.
        /// </summary>
        private string _firstName;
        private string _lastName;
        private MetaphoneIdentifier _firstNameMetaphoneID;
        private MetaphoneIdentifier _lastNameMetaphoneID;

        /// <summary>
        /// The first name
        /// </summary>
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                _firstName = value;
            }
        }

        /// <summary>
        /// The last name
        /// </summary>
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                _lastName = value;
            }
        }

        /// <summary>
        /// The first name's metaphone identifier.
        /// </summary>
        public MetaphoneIdentifier FirstNameMetaphoneID
        {
            get
            {
                return _firstNameMetaphoneID;
            }
            // Setting a name does not refresh this id, so callers must keep the two consistent for
            // phonetic comparison.
            set
            {
                _firstNameMetaphoneID = value;
            }
        }

        /// <summary>
        /// The last name's metaphone identifier.
        /// </summary>
        public MetaphoneIdentifier LastNameMetaphoneID
        {
            get
            {
                return _lastNameMetaphoneID;
            }
            set
            {
                _lastNameMetaphoneID = value;
            }
        }

    } // End of class - PhoneticName
}
