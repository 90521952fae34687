using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using System.Collections.Generic;
using System.Data;

namespace ELVIREN.MeldaZa.Infrastructure.Appointment.Services
{
    /// <summary>
    /// This is a fail-safe if no such IAppointmentService is defined in App.config
    /// </summary>
    public class EmptyAppointmentService: IAppointmentService
    {
        /// <summary>
        /// Reports no notifications and never returns rows, so a polling loop can run without doing
        /// any work.
        /// </summary>
        public bool IsNotificationSupported => false;

        public ICollection<DataRow> GetNewAppointments()
        {
            return new DataRow[0];
        }

        public string GetAlertMessage(DataRow data) => string.Empty;

    }
}
