namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A document that a translator takes as its input (the EMS documents).
    /// </summary>
    public interface ITranslatorInput
    {
    }
}
