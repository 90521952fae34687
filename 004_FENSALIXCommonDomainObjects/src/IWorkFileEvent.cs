namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// An event in the history of a work file (a history item or a Pathways event).
    /// </summary>
    public interface IWorkFileEvent
    {
        string Description { get; }
    }
}
