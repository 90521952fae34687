namespace FENSALIX.Common.DomainObjects.SoaComms
{
    /// <summary>
    /// How ServiceReferenceBuilder makes each service reference unique: by a new Guid, by a time
    /// stamp, or not at all when the parts given are unique already.
    /// </summary>
    public enum UniqueReferenceForm
    {
        Guid,
        Timestamp,
        AlreadyUnique,
    }
}
