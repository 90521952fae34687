namespace ELVIREN.MeldaZa.Application.RepairShop.Services
{
    /// <summary>
    /// Outcome of one IRepairShopSyncService run.
    /// </summary>
    public class RepairShopSyncResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Progress of an IRepairShopSyncService run.
    /// </summary>
    public class RepairShopSyncProgressReport
    {
        public int Percentage { get; set; }
        public string Message { get; set; }
    }
}
