/*
 * Holds a customer's contact fields and offers comparisons on them: first-name equality, a single
 * preferred phone number, and a check for any shared phone number across the three phone fields.
 * CustomerReadDto adds the CustomerNumber.
 */
using System;

namespace ELVIREN.MeldaZa.Application.Appointment.ValueObjects
{
    public class CustomerCreateDto
    {
        #region Properties
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerState { get; set; }
        public string CustomerPostalCode { get; set; }
        public string CustomerDayPhone { get; set; }
        public string CustomerNightPhone { get; set; }
        public string CustomerOtherPhone { get; set; }
        public string CustomerEmailAddress { get; set; }
        public string CompanyNumber { get; set; }
        public string MemberNumber { get; set; }
        public bool HasError { get; set; } = false;
        #endregion
        #region Methods
        /// <summary>
        /// Compares only CustomerFirstName, ordinally and case-sensitively; two null names count as
        /// equal. other must not be null.
        /// </summary>
        public bool IsIdentical(CustomerCreateDto other)
        {
            return string.Equals(CustomerFirstName, other.CustomerFirstName);
        }

        /// <summary>
        /// Picks the first non-empty phone in the order day, night, other. For example, with an
        /// empty day phone and a night phone of "12345", it returns "12345". A whitespace-only
        /// value still counts as present. Returns "" when all three are null or empty.
        /// </summary>
        public string GetPhoneNumber()
        {
            if (!string.IsNullOrEmpty(CustomerDayPhone))
            {
                return CustomerDayPhone;
            }

            if (!string.IsNullOrEmpty(CustomerNightPhone))
            {
                return CustomerNightPhone;
            }

            if (!string.IsNullOrEmpty(CustomerOtherPhone))
            {
                return CustomerOtherPhone;
            }

            return "";
        }

        /// <summary>
        /// Checks all nine pairings of this customer's phones against the other customer's phones
        /// and stops at the first match. Blank values never match, because AreEqual rejects a blank
        /// left side, and a match then implies the right side is not blank either.
        /// </summary>
        public bool HasSamePhoneNumber(CustomerCreateDto customer)
        {
            if (AreEqual(CustomerDayPhone, customer.CustomerDayPhone))
            {
                return true;
            }

            if (AreEqual(CustomerDayPhone, customer.CustomerNightPhone))
            {
                return true;
            }

            if (AreEqual(CustomerDayPhone, customer.CustomerOtherPhone))
            {
                return true;
            }

            if (AreEqual(CustomerNightPhone, customer.CustomerDayPhone))
            {
                return true;
            }

            if (AreEqual(CustomerNightPhone, customer.CustomerNightPhone))
            {
                return true;
            }

            if (AreEqual(CustomerNightPhone, customer.CustomerOtherPhone))
            {
                return true;
            }

            if (AreEqual(CustomerOtherPhone, customer.CustomerDayPhone))
            {
                return true;
            }

            if (AreEqual(CustomerOtherPhone, customer.CustomerNightPhone))
            {
                return true;
            }

            if (AreEqual(CustomerOtherPhone, customer.CustomerOtherPhone))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Comparison ignores case and is ordinal.
        /// </summary>
        private static bool AreEqual(string a, string b)
        {
            return !string.IsNullOrWhiteSpace(a) && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }

    public class CustomerReadDto : CustomerCreateDto
    {
        #region Properties
        public string CustomerNumber { get; set; }
        #endregion
    }
}
