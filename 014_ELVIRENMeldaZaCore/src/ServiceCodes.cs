namespace ELVIREN.MeldaZa.Core
{
    /// <summary>
    /// Named service codes
    /// </summary>
    public static class ServiceCodes
    {
        /// <summary>
        /// Verify settings changed service code
        /// </summary>
        public const int SETTINGS_UPDATED = 128;
        /// <summary>
        /// Same value as ReviewsServiceCommands.SEND_NOW, so codes are distinct only within one
        /// class.
        /// </summary>
        public const int APPT_SETTINGS_UPDATED = 129;
    }
}
