/*
 * Holds repairer search filters, a name and an optional external ID, with no XML support.
 */
namespace FENSALIX.One.DomainObjects
{
    public sealed class RepairerSearchCriteria
    {
        public string Name { get; set; }
        
        public long? ExternalID { get; set; }
    }
}
