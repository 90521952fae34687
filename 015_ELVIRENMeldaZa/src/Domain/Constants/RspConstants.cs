/*
 * Shared status labels for appointment and repair workflows; callers must match these exact
 * strings, including the spaces in "In Progress" and "Not Arrived".
 */
namespace ELVIREN.MeldaZa.Domain.Constants {
    public static class RspConstants {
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
