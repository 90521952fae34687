/*
 * Visitor that visits IVisitable items and carries a settable IsDone flag.
 */
namespace FENSALIX.Framework.Patterns.Visitor
{
    public interface IVisitor
    {
        void Visit(IVisitable invitee);
        bool IsDone { get; set; }
    }
}
