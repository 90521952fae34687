/*
 * Contract for a synchronous sync step that reports success as a bool.
 */
namespace ELVIREN.MeldaZa.Application.ShopManagement.Abstractions
{
    public interface IDataSyncService
    {
        bool Sync();
    }
}
