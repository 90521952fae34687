/*
 * Carries one customer's name, address, three phone slots, email, company and member numbers, plus
 * a HasError flag. Three helpers compare customers: IsIdentical checks only the first name,
 * GetPhoneNumber picks one phone by priority, and HasSamePhoneNumber cross-checks every phone slot
 * through AreEqual.
 */
using System;

namespace ELVIREN.MeldaZa.Data.Dtos.VastAPI
{
    public class CustomerCreateDto
    {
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

        public bool HasError { get; set; }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, and two null first names count as equal; a
        /// null other throws NullReferenceException.
        /// </summary>
        public bool IsIdentical(CustomerCreateDto other)
        {
            return string.Equals(CustomerFirstName, other.CustomerFirstName);
        }

        /// <summary>
        /// Order is day, then night, then other; a whitespace-only value still counts as set.
        /// Example: day "" and night "5551234" returns "5551234", and three empty slots return "".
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
        /// Tries all nine pairs of this customer's slots against the other's and stops at the first
        /// match. Example: this night "5551234" and other day "5551234" return true at the fourth
        /// check.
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
        /// A blank or null a never matches, so two customers whose phones are all empty are not
        /// reported as sharing a phone. Formatting is not normalized, so "555-1234" and "5551234"
        /// differ.
        /// </summary>
        private static bool AreEqual(string a, string b)
        {
            return !String.IsNullOrWhiteSpace(a) && String.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
