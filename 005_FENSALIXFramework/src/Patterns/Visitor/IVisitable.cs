/*
 * Visitor-pattern element whose Accept method receives an IVisitor.
 */
namespace FENSALIX.Framework.Patterns.Visitor
{
    public interface IVisitable
    {
        void Accept(IVisitor visitor);
    }
}
