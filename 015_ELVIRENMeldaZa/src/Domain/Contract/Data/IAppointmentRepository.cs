/*
 * Contract that returns the latest appointments as an untyped DataTable.
 */
namespace ELVIREN.MeldaZa.Domain.Contract.Data {
    using System.Data;

    public interface IAppointmentRepository {
        DataTable GetLatestAppointments();
    }
}
