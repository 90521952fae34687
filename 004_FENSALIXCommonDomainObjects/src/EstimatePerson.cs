using System;
using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This class is used to hold the values necessary to represent a Person.
    /// </summary>
    public class EstimatePerson
    {
        private string _firstName;
        private string _lastName;
        private string _email;
        private string _title;

        #region Properties

        /// <summary>
        /// Gets/sets FirstName value. 
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        /// <summary>
        /// Gets/sets LastName value. 
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        /// <summary>
        /// Gets/sets Email value.
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        /// <summary>
        /// Gets/sets Title value. 
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        #endregion

        /// <summary>
        /// converts the name to "First Last" format
        /// </summary>
        public string ToShortName()
        {
            return ToShortName(_firstName, _lastName);
        }

        /// <summary>
        /// converts the name to "Last, First" format
        /// </summary>
        public string ToReverseShortName()
        {
            return ToReverseShortName(_firstName, _lastName);
        }

        /// <summary>
        /// converts the name to "First Last" format
        /// </summary>
        public static string ToShortName(string first, string last)
        {
            // Trim removes the space left by a missing part. For example, first null and last
            // "Smith" gives "Smith", and both null gives "".
            return string.Concat(first + " " + last).Trim();
        }

        /// <summary>
        /// converts the name to "First Middle Last" format
        /// </summary>
        public static string ToLongName(string first, string middle, string last)
        {
            // The inner Trim drops the gap when middle is missing. For example, "Ann", null, "Lee"
            // gives "Ann Lee", not "Ann  Lee".
            return string.Concat(string.Concat(first + " " + middle).Trim() + " " + last).Trim();
        }

        /// <summary>
        /// converts the name to "Last, First" format
        /// </summary>
        public static string ToReverseShortName(string first, string last)
        {
            // The comma form is used only when both parts are non-empty. For example, "Ann" and
            // "Lee" give "Lee, Ann".
            if (last != null && last.Length > 0 && first != null && first.Length > 0)
            {
                return last + ", " + first;
            }
            else if (!string.IsNullOrEmpty(last))
            {
                return last;
            }
            else
            {
                return first;
            }
        }
    }
}
