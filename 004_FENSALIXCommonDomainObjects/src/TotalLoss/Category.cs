/*
 * Declares an empty internal class that holds no data and has no behavior.
 */
namespace FENSALIX.Common.DomainObjects.TotalLoss
{
    internal class Category
    {
    }
}
