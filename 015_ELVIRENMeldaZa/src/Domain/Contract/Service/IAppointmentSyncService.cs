/*
 * Appointment sync contract; callers using this interface get a count of one by default.
 */
namespace ELVIREN.MeldaZa.Domain.Contract.Service {


    public interface IAppointmentSyncService {
        void SyncAppointments(int count = 1);
    }
}
