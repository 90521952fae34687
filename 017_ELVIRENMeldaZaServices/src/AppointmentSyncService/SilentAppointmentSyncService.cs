/*
 * Provides an IAppointmentSyncService whose SyncAppointments call does nothing, whatever count is
 * passed.
 */
using ELVIREN.MeldaZa.Core.Contract.Service;

namespace ELVIREN.MeldaZa.Services.AppointmentSyncService
{
    public class SilentAppointmentSyncService : IAppointmentSyncService
    {
        public void SyncAppointments(int count = 1)
        {
            // no-op
        }
    }
}
