/*
 * Reads the ten latest estimates from the Vast ESTMTEHDR table and writes a membership number and
 * expiration date back to the database. The write goes to the CUSTOMER row and then to the
 * ESTMTEHDR row. Each update runs only when both member columns exist in that table, so a database
 * without them is left as it is and raises no error. All values are passed as SQL parameters.
 */
using System.Data;
using System.Data.SqlClient;
using ELVIREN.MeldaZa.Application.Membership.Repositories;
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;

namespace ELVIREN.MeldaZa.Infrastructure.Membership.Repositories;

public class VastRepairOrderRepository : IRepairOrderRepository
{
    private readonly string connectionString;

    public VastRepairOrderRepository(string connectionString)
    {
        this.connectionString = connectionString;
    }

    public DataTable GetLatestRepairOrders()
    {
        // After formatting, the query reads: SELECT TOP 10 ESTIMATE_NUMBER, CUSTOMER_NUMBER,
        // FIRST_NAME, LAST_NAME, ZIPCODE FROM dbo.ESTMTEHDR ORDER BY DATESTAMP DESC,
        // ESTIMATE_NUMBER DESC. In it, {8} is the table name and {5} is the date column.
        string query = @"SELECT TOP 10 {0}, {1}, {2}, {3}, {4} FROM dbo.{8} ORDER BY {5} DESC, {0} DESC";

        query = string.Format(query,
            nameof(ESTMTEHDR.ESTIMATE_NUMBER),
            nameof(ESTMTEHDR.CUSTOMER_NUMBER),
            nameof(ESTMTEHDR.FIRST_NAME),
            nameof(ESTMTEHDR.LAST_NAME),
            nameof(ESTMTEHDR.ZIPCODE),
            nameof(ESTMTEHDR.DATESTAMP),
            nameof(ESTMTEHDR.ESTIMATE_STATUS),
            nameof(ESTMTEHDR.APPOINTMENT),
            nameof(ESTMTEHDR)
        );
        using var adapter = new SqlDataAdapter(query, connectionString);
        var dataTable = new DataTable();
        adapter.Fill(dataTable);

        return dataTable;
    }

    public void UpdateMemberInfo(
        string estimateNumber,
        string customerNumber,
        string memberNumber,
        string expDate)
    {
        using SqlConnection conn = new(connectionString);
        using SqlCommand command = conn.CreateCommand();
        // The parameters are added once on the shared command, so both batches below can use them,
        // and each batch passes on the ones it needs.
        command.Parameters.AddWithValue("@estimateNumber", estimateNumber);
        command.Parameters.AddWithValue("@customerNumber", customerNumber);
        command.Parameters.AddWithValue("@memberNumber", memberNumber);
        command.Parameters.AddWithValue("@expDate", expDate);

        // The UPDATE sits inside sp_executesql so its column names are resolved only after the
        // COL_LENGTH check passes. A plain UPDATE naming a missing column would fail when the
        // whole batch compiles. The outer parameters are passed into the inner statement as
        // nvarchar(max).
        command.CommandText = $@"
            IF EXISTS
            (
                SELECT 1 
                WHERE COL_LENGTH('dbo.{nameof(CUSTOMER)}', '{nameof(CUSTOMER.Member_ID_Number)}') IS NOT NULL 
                    AND COL_LENGTH('dbo.{nameof(CUSTOMER)}', '{nameof(CUSTOMER.Member_ID_ExpDate)}') IS NOT NULL
            )
            BEGIN
                EXEC sp_executesql N'UPDATE dbo.{nameof(CUSTOMER)}
                SET {nameof(CUSTOMER.Member_ID_Number)}=@memberNumber
                    ,{nameof(CUSTOMER.Member_ID_ExpDate)}=@expDate
                WHERE {nameof(CUSTOMER.CUSTOMER_NUMBER)}=@customerNumber'
                    ,N'@memberNumber nvarchar(max), @expDate nvarchar(max), @customerNumber nvarchar(max)'
                    ,@memberNumber, @expDate, @customerNumber
            END
            ";

        // The connection opens only after the command text is ready, and the using declarations
        // close it when the method ends.
        conn.Open();
        // The customer row is matched by CUSTOMER_NUMBER. The two updates do not share a
        // transaction, so if the second one fails, this one is still saved.
        command.ExecuteNonQuery();

        command.CommandText = $@"
            IF EXISTS
            (
                SELECT 1 
                WHERE COL_LENGTH('dbo.{nameof(ESTMTEHDR)}', '{nameof(ESTMTEHDR.Member_ID_Number)}') IS NOT NULL 
                    AND COL_LENGTH('dbo.{nameof(ESTMTEHDR)}', '{nameof(ESTMTEHDR.Member_ID_ExpDate)}') IS NOT NULL
            )
            BEGIN
                EXEC sp_executesql N'UPDATE dbo.{nameof(ESTMTEHDR)}
                SET {nameof(ESTMTEHDR.Member_ID_Number)}=@memberNumber
                    ,{nameof(ESTMTEHDR.Member_ID_ExpDate)}=@expDate
                WHERE {nameof(ESTMTEHDR.ESTIMATE_NUMBER)}=@estimateNumber'
                    ,N'@memberNumber nvarchar(max), @expDate nvarchar(max), @estimateNumber nvarchar(max)'
                    ,@memberNumber, @expDate, @estimateNumber
            END
            ";

        // The estimate row is matched by ESTIMATE_NUMBER, and it reuses the same command object
        // and parameters.
        command.ExecuteNonQuery();
    }
}
