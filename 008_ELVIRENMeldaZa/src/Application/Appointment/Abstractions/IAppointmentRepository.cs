/*
 * Returns the latest appointments as an untyped DataTable, so this contract does not fix its
 * columns.
 */
using System.Data;

namespace ELVIREN.MeldaZa.Application.Appointment.Abstractions
{
    public interface IAppointmentRepository
    {
        #region Methods
        DataTable GetLatestAppointments();
        #endregion
    }
}
