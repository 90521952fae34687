/*
 * Service command codes; 129 here means appointment settings, not ReviewsServiceCommands.SEND_NOW.
 */
namespace ELVIREN.MeldaZa.Core.Constants
{
    public static class ServiceCodes
    {
        public const int SETTINGS_UPDATED = 128;

        public const int APPT_SETTINGS_UPDATED = 129;
    }
}
