/*
 * Synchronizes appointments; callers that omit count pass 1.
 */
namespace ELVIREN.MeldaZa.Core.Contract.Service
{
    public interface IAppointmentSyncService
    {
        void SyncAppointments(int count = 1);
    }
}
