namespace ELVIREN.ReviewsSync.WindowsService.CronJobs
{
    public static class ServiceCodes
    {
        /// <summary>
        /// Holds 128, which is not one of the codes CustomCommand handles (129 and 130).
        /// </summary>
        public const int SETTINGS_UPDATED = 128;
    }
}
