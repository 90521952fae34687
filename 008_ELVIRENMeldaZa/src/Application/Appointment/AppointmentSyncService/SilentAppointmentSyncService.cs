/*
 * Implements the appointment sync contract with an empty method, so a call to SyncAppointments
 * does nothing.
 */
using ELVIREN.MeldaZa.Domain.Contract.Service;

namespace ELVIREN.MeldaZa.Application.Appointment.AppointmentSyncService
{
    public class SilentAppointmentSyncService : IAppointmentSyncService
    {
        public void SyncAppointments(int count = 1) { }
    }
}
