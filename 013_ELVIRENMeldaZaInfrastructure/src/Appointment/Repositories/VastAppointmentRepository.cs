/*
 * Fetches the ten most recent appointments, joined with their estimate headers, from SQL Server
 * and returns them as a DataTable. The selected columns (ESTIMATE_NUMBER, CUSTOMER_NUMBER,
 * BEGIN_TIME, phone parts, vehicle and COMMENTS) are the ones the appointment services compare and
 * format.
 */
using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using System.Data;
using System.Data.SqlClient;

namespace ELVIREN.MeldaZa.Infrastructure.Appointment.Repositories
{
    public class VastAppointmentRepository: IAppointmentRepository
    {
        private readonly string connectionString;

        public VastAppointmentRepository(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DataTable GetLatestAppointments()
        {
            // Sorts by Created_Date newest first, with ESTIMATE_NUMBER descending to break ties.
            // The inner join drops any appointment that has no matching estimate header.
            using (var adapter = new SqlDataAdapter(@"SELECT TOP 10 e.ESTIMATE_NUMBER, CUSTOMER_NUMBER, FIRST_NAME, LAST_NAME, ZIPCODE, e.DAY_AREA_CODE, e.DAY_THREE, e.DAY_FOUR, e.NIGHT_AREA_CODE, e.NIGHT_THREE, e.NIGHT_FOUR, e.OTHER_AREA_CODE, e.OTHER_THREE, e.OTHER_FOUR, e.CAR_YEAR, e.MAKE, e.MODEL, a.BEGIN_TIME, COMMENTS FROM dbo.APPOINT a JOIN dbo.ESTMTEHDR e ON a.ESTIMATE_NUMBER = e.ESTIMATE_NUMBER ORDER BY Created_Date DESC, ESTIMATE_NUMBER DESC", connectionString))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }
    }
}
