/*
 * Lets any model expose a readable and writable string BigID through one contract.
 */
namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models
{
    public interface HasBigID
    {
        string BigID { get; set; }
    }

}
