/*
 * Integer command codes for the reviews service, both inside 128–255.
 */
namespace ELVIREN.MeldaZa.Core.Constants
{
    public static class ReviewsServiceCommands
    {
        public const int SEND_NOW = 129;

        public const int SETTINGS_UPDATED = 130;
    }
}
