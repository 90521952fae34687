/*
 * Holds one phone number to insert for the customer with id CustId, with extension, note, display
 * flag and PhoneDescId.
 */
namespace AlriVan.Queries
{
    public class CustomerPhoneNumberInsertModel
    {
        public int CustId { get; set; }
        public string PhoneNum { get; set; }
        public string Ext { get; set; }
        public string Note { get; set; }
        public bool Display { get; set; }
        public int PhoneDescId { get; set; }
    }
}
