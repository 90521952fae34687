/*
 * Contract for objects that expose a string identifier.
 */
namespace FENSALIX.Framework.Patterns
{
    public interface IIdentifiable
    {
        string Identifier { get; }
    }
}
