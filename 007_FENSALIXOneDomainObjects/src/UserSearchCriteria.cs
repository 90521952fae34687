/*
 * Holds user search filters (user name, first and last name, and company name) with no XML
 * support.
 */
namespace FENSALIX.One.DomainObjects
{
    public sealed class UserSearchCriteria
    {
        public string UserName { get; set; }        
        
        public string FirstName { get; set; }
        
        public string LastName { get; set; }
        
        public string CompanyName { get; set; }
    }
}
