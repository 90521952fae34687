namespace FENSALIX.Common.DomainObjects.ContactCenter
{
    /// <summary>
    /// Result of the server side save of a new contact center opportunity (MT6201).
    /// </summary>
    public enum ContactCenterNewOpportunityResult
    {
        Success = 0,
        Failure = 1,
    }
}
