namespace ELVIREN.ReviewsSync.WindowsService.CronJobs
{
    public static class ServiceCodes
    {
        /// <summary>
        /// The code CustomCommand reloads the settings on; 129 syncs at once.
        /// </summary>
        public const int SETTINGS_UPDATED = 130;
    }
}
