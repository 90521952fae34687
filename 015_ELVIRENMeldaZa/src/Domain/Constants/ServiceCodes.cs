/*
 * Two independent groups of integer codes; 129 means SEND_NOW in one group and
 * APPT_SETTINGS_UPDATED in the other.
 */
namespace ELVIREN.MeldaZa.Domain.Constants
{
    public static class ReviewsServiceCommands
    {
        public const int SEND_NOW = 129;
        public const int SETTINGS_UPDATED = 130;
    }

    public static class ServiceCodes
    {
        public const int SETTINGS_UPDATED = 128;
        public const int APPT_SETTINGS_UPDATED = 129;
    }
}
