using ELVIREN.MeldaZa.Domain.Options;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.RepairShop.Services
{
    /// <summary>
    /// Two entry points into a repair-shop sync. SyncAsync takes optional progress reporting and
    /// cancellation, while Sync takes only the settings.
    /// </summary>
    public interface IRepairShopSyncService
    {
        #region Methods
        /// <summary>
        /// With the default null progress, no reports can be sent; the default token cannot be
        /// cancelled.
        /// </summary>
        Task<RepairShopSyncResult> SyncAsync(AlriVanSettings settings, IProgress<RepairShopSyncProgressReport> progress = null, CancellationToken cancellationToken = default);
        Task<RepairShopSyncResult> Sync(AlriVanSettings settings);
        #endregion
    }
}
