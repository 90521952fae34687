/*
 * Strategy that runs a given visitor against a given visitable item.
 */
namespace FENSALIX.Framework.Patterns.Visitor
{
    public interface IVisitorStrategy
    {
        void ExecuteStrategy(IVisitor visitor, IVisitable visitable);
    }
}
