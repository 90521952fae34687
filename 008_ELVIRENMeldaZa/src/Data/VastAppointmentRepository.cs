/*
 * Fetches the ten most recent appointments as an untyped DataTable, joining each appointment to
 * its estimate header for customer, phone and vehicle columns.
 */
using System.Data;
using System.Data.SqlClient;
using ELVIREN.MeldaZa.Core.Contract.Data;

namespace ELVIREN.MeldaZa.Data;

public class VastAppointmentRepository : IAppointmentRepository
{
    private readonly string connectionString;

    public VastAppointmentRepository(string connectionString)
    {
        this.connectionString = connectionString;
    }

    public DataTable GetLatestAppointments()
    {
        // Rows are ordered by Created_Date and then estimate number, both descending, so on equal
        // dates the higher estimate comes first. Day, night and other phone numbers each come back
        // split over three columns.
        var sql = @"SELECT TOP 10 e.ESTIMATE_NUMBER, CUSTOMER_NUMBER, FIRST_NAME, LAST_NAME, ZIPCODE,
                    e.DAY_AREA_CODE, e.DAY_THREE, e.DAY_FOUR,
                    e.NIGHT_AREA_CODE, e.NIGHT_THREE, e.NIGHT_FOUR,
                    e.OTHER_AREA_CODE, e.OTHER_THREE, e.OTHER_FOUR,
                    e.CAR_YEAR, e.MAKE, e.MODEL,
                    a.BEGIN_TIME, COMMENTS
                FROM dbo.APPOINT a
                JOIN dbo.ESTMTEHDR e ON a.ESTIMATE_NUMBER = e.ESTIMATE_NUMBER
                ORDER BY Created_Date DESC, ESTIMATE_NUMBER DESC";

        // SqlDataAdapter opens and closes its own connection during Fill, so no explicit Open call
        // is needed.
        using var adapter = new SqlDataAdapter(sql, connectionString);
        var table = new DataTable();
        adapter.Fill(table);
        return table;
    }
}
