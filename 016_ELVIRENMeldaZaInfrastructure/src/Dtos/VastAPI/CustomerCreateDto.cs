/*
 * Holds the customer fields sent for creation and compares two customers. Comparison works on
 * first name or on phone numbers. The phone checks share AreEqual, so a blank number never counts
 * as a match.
 */
using System;


namespace ELVIREN.MeldaZa.Infrastructure.Dtos.VastAPI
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
        /// Compares first names only, ordinally and case-sensitively. Two null first names count as
        /// identical.
        /// </summary>
        public bool IsIdentical(CustomerCreateDto other)
        {
            return string.Equals(CustomerFirstName, other.CustomerFirstName);
        }

        /// <summary>
        /// Picks the first number that is not null or empty, in the order day, night, other.
        /// Whitespace-only counts as present. Returns an empty string when all three are missing.
        /// </summary>
        public string GetPhoneNumber()
        {
            if(!string.IsNullOrEmpty(CustomerDayPhone))
            {
                return CustomerDayPhone;
            }
            if(!string.IsNullOrEmpty(CustomerNightPhone))
            {
                return CustomerNightPhone;
            }
            if(!string.IsNullOrEmpty(CustomerOtherPhone))
            {
                return CustomerOtherPhone;
            }
            return "";
        }

        /// <summary>
        /// Checks all nine pairings of this customer's three numbers against the other's three,
        /// ignoring case. For example, a day phone of 555 matches another customer's night phone of
        /// 555 on the second check. Returns false only when no pairing matches.
        /// </summary>
        public bool HasSamePhoneNumber(CustomerCreateDto customer)
        {
            if (AreEqual(CustomerDayPhone,customer.CustomerDayPhone))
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
        /// A null, empty or whitespace first value makes the result false. This keeps two blank
        /// phone fields from matching each other.
        /// </summary>
        static bool AreEqual(string a, string b)
        {
            return !String.IsNullOrWhiteSpace(a) && String.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }


    }
}
