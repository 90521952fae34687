/*
 * Status values stored as display text; "In Progress" and "Not Arrived" contain spaces, so
 * comparisons must use these values rather than the constant names.
 */
namespace ELVIREN.MeldaZa.Core.Constants
{
    public static class RspConstants
    {
        public const string InProgress = "In Progress";
        public const string Inbound = "Inbound";
        public const string Referred = "Referred";
        public const string Complete = "Complete";
        public const string Appointment = "Appointment";
        public const string Arrived = "Arrived";
        public const string NotArrived = "Not Arrived";
        public const string Cancelled = "Cancelled";
    }
}
