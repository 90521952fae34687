namespace ELVIREN.MeldaZa.Core
{
    /// <summary>
    /// Named commands sent to reviews service
    /// </summary>
    public static class ReviewsServiceCommands
    {
        /// <summary>
        /// Reviews SEND NOW command
        /// </summary>
        public const int SEND_NOW = 129;

        /// <summary>
        /// Reviews SETTINGS_UPDATED command
        /// </summary>
        public const int SETTINGS_UPDATED = 130;
    }
}
