/*
 * Reads the most recent appointments as an untyped DataTable.
 */
using System.Data;

namespace ELVIREN.MeldaZa.Core.Contract.Data
{
    public interface IAppointmentRepository
    {
        DataTable GetLatestAppointments();
    }
}
