using System;
namespace ELVIREN.MeldaZa.Services.AppointmentSyncService
{
    /// <summary>
    /// Carries the usual three constructors. The inner-exception overload keeps the original cause.
    /// </summary>
    class CreateAppointmentException : Exception
    {
        public CreateAppointmentException() { }
        public CreateAppointmentException(string message) : base(message) { }
        public CreateAppointmentException(string message, Exception innerException) : base(message, innerException) { }
    }
}
