/*
 * Fixed status and condition texts, including their spaces and capitals. Being const, the values
 * are compiled into every assembly that uses them, so a change only takes effect where that code
 * is rebuilt.
 */
namespace ELVIREN.MeldaZa.Application.RepairShop.Constants
{
    public static class RspConstants
    {
        #region Constants
        public const string InProgress = "In Progress";
        public const string Inbound = "Inbound";
        public const string Referred = "Referred";
        public const string Complete = "Complete";
        public const string Appointment = "Appointment";
        public const string Arrived = "Arrived";
        public const string NotArrived = "Not Arrived";
        public const string Cancelled = "Cancelled";
        public const string LoginIssue = "Login Issue";
        public const string NoCredentials = "No Credentials";
        #endregion
    }
}
