/*
 * Carries one SMS member phone number as a settable string property.
 */
namespace AlriVan.App_Code
{
    public class RecentData
    {
        public string SMSMemberPhoneNumber { get; set; }
    }
}
