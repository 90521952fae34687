/*
 * Reads the ten newest work orders from a TracsSQL database and renames the columns to ESTMTEHDR
 * field names. This lets RepairOrderServiceBase read these rows with the same column names as Vast
 * rows. Writing member data is not supported here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ELVIREN.MeldaZa.Application.Membership.Repositories;
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using Serilog;

namespace ELVIREN.MeldaZa.Infrastructure.Membership.Repositories;

public class TracsSQLRepairOrderRepository : IRepairOrderRepository
{
    private readonly string connectionString;

    public TracsSQLRepairOrderRepository(string connectionString)
    {
        this.connectionString = connectionString;
    }

    public DataTable GetLatestRepairOrders()
    {
        // CustomerName is split at its comma. For "Smith, John", reversing and replacing the comma
        // gives "nhoJ .htimS"; PARSENAME part 2 reversed and left-trimmed gives first name "John",
        // and part 1 reversed gives last name "Smith". A name with no comma gives a null first
        // name and the whole name as last name.
        string query = @"SELECT TOP 10 [WorkOrderId] as {0}
	,w.CustomerId as {1}
	,LTRIM(REVERSE(PARSENAME(REPLACE(REVERSE(CustomerName), ',', '.'), 2))) as {2}
	,REVERSE(PARSENAME(REPLACE(REVERSE(CustomerName), ',', '.'), 1)) as {3}
	,a.ZipCode as {4}
FROM [dbo].[WorkOrders] w 
JOIN Customers c ON c.CustomerId = w.CustomerId 
JOIN Addresses a ON a.AddressId = c.HomeAddress_AddressId
ORDER BY WorkOrderId DESC";

        // The aliases come from nameof, so they stay the same as the column names that the base
        // class reads.
        query = string.Format(query,
            nameof(ESTMTEHDR.ESTIMATE_NUMBER),
            nameof(ESTMTEHDR.CUSTOMER_NUMBER),
            nameof(ESTMTEHDR.FIRST_NAME),
            nameof(ESTMTEHDR.LAST_NAME),
            nameof(ESTMTEHDR.ZIPCODE)
        );
        using var adapter = new SqlDataAdapter(query, connectionString);
        var dataTable = new DataTable();
        adapter.Fill(dataTable);

        if (dataTable.Rows.Count > 0)
        {
            // Because of the descending order, row 0 holds the highest WorkOrderId.
            Log.Debug("Latest: {WorkOrderId}. Found {Count} repair orders", dataTable.Rows[0]["ESTIMATE_NUMBER"], dataTable.Rows.Count);
        }

        return dataTable;
    }

    public void UpdateMemberInfo(
        string estimateNumber,
        string customerNumber,
        string memberNumber,
        string expDate)
    {
        // This always throws; the factory pairs this repository with NotifyRepairOrderService,
        // whose UpdateDatabase never calls this method.
        throw new NotSupportedException("Update member info is not supported on Tracs");
    }
}
