/*
 * Reads recent repair-order headers and writes member ID details onto SQL Server tables, using a
 * new connection for each call. Writes target columns that some databases may lack, so each update
 * first checks that the columns exist and skips the write when they don't.
 */
using System.Data;
using System.Data.SqlClient;
using ELVIREN.MeldaZa.Core.Contract.Data;

namespace ELVIREN.MeldaZa.Data;

public class VastRepairOrderRepository : IRepairOrderRepository
{
    private readonly string connectionString;

    public VastRepairOrderRepository(string connectionString)
    {
        this.connectionString = connectionString;
    }

    public DataTable GetLatestRepairOrders()
    {
        // Takes the ten newest estimate headers by DATESTAMP, with the higher estimate number
        // first when dates tie.
        var sql = @"SELECT TOP 10 ESTIMATE_NUMBER, CUSTOMER_NUMBER, FIRST_NAME, LAST_NAME, ZIPCODE
                    FROM dbo.ESTMTEHDR
                    ORDER BY DATESTAMP DESC, ESTIMATE_NUMBER DESC";
        // Fill manages the connection itself, as in the appointment repository.
        using var adapter = new SqlDataAdapter(sql, connectionString);
        var table = new DataTable();
        adapter.Fill(table);
        return table;
    }

    /// <summary>
    /// Update the Member ID and Expiration Date of the customer and of the specified repair order
    /// </summary>
    public void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate)
    {
        using var connection = new SqlConnection(connectionString);
        using var command = connection.CreateCommand();
        // All four parameters sit on one command that is executed twice; each batch references
        // only the parameters it needs.
        command.Parameters.AddWithValue("@estimateNumber", estimateNumber);
        command.Parameters.AddWithValue("@customerNumber", customerNumber);
        command.Parameters.AddWithValue("@memberNumber", memberNumber);
        command.Parameters.AddWithValue("@expDate", expDate);
        // The UPDATE runs only when both member columns exist on dbo.CUSTOMER. It goes through
        // sp_executesql so that the outer batch still compiles when those columns are absent, in
        // which case nothing is written.
        command.CommandText = @"
            IF EXISTS
            (
                SELECT 1 
                WHERE COL_LENGTH('dbo.CUSTOMER', 'Member_ID_Number') IS NOT NULL 
                    AND COL_LENGTH('dbo.CUSTOMER', 'Member_ID_ExpDate') IS NOT NULL
            )
            BEGIN
                EXEC sp_executesql N'UPDATE dbo.CUSTOMER
                SET Member_ID_Number=@memberNumber
                    ,Member_ID_ExpDate=@expDate
                WHERE CUSTOMER_NUMBER=@customerNumber'
                    ,N'@memberNumber nvarchar(max), @expDate nvarchar(max), @customerNumber nvarchar(max)'
                    ,@memberNumber, @expDate, @customerNumber
            END
            ";
        // The connection must be open before the first ExecuteNonQuery; the second execution
        // reuses it.
        connection.Open();
        command.ExecuteNonQuery();
        // Same guarded update on dbo.ESTMTEHDR, keyed by estimate number. It runs after the
        // customer update as a separate statement, so a failure here leaves the customer row
        // already changed.
        command.CommandText = @"
            IF EXISTS
            (
                SELECT 1 
                WHERE COL_LENGTH('dbo.ESTMTEHDR', 'Member_ID_Number') IS NOT NULL 
                    AND COL_LENGTH('dbo.ESTMTEHDR', 'Member_ID_ExpDate') IS NOT NULL
            )
            BEGIN
                EXEC sp_executesql N'UPDATE dbo.ESTMTEHDR
                SET Member_ID_Number=@memberNumber
                    ,Member_ID_ExpDate=@expDate
                WHERE ESTIMATE_NUMBER=@estimateNumber'
                    ,N'@memberNumber nvarchar(max), @expDate nvarchar(max), @estimateNumber nvarchar(max)'
                    ,@memberNumber, @expDate, @estimateNumber
            END
            ";
        command.ExecuteNonQuery();
    }
}
