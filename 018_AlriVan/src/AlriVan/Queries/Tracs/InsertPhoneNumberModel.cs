/*
 * Carries one phone-number insert for a customer, keeping the number as given and a second copy
 * passed through GetNumeric.
 */
using Newtonsoft.Json;

using static ELVIREN.MeldaZa.SimpleDB.SelectInsertEstimateModel;
namespace AlriVan.Queries.Tracs
{
    public class InsertPhoneNumberModel
    {
        public string PhoneNumber { get; set; }
        public int CustomerId { get; set; }
		public string PhoneNumberStrippedStr { get; set; }
        public string PhoneDescription { get; set; } = string.Empty;
        public bool IsPrimaryPhone { get; set; } = true;

        public InsertPhoneNumberModel(int customerId, string phoneNumber)
        {
			this.PhoneNumber = phoneNumber;
            this.CustomerId = customerId;
            // GetNumeric comes from the static import of SelectInsertEstimateModel, not from this
            // class; PhoneNumber keeps the input unchanged beside its result.
            this.PhoneNumberStrippedStr = GetNumeric(phoneNumber);      
        }
}
}
