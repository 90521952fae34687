/*
 * Runs appointment synchronisation; count falls back to 1 when a caller leaves it out.
 */
namespace ELVIREN.MeldaZa.Application.Appointment.Abstractions
{
    public interface IAppointmentSyncService
    {
        #region Methods
        void SyncAppointments(int count = 1);
        #endregion
    }
}
