/*
 * Reads recent repair orders from a SQL Server database to satisfy IRepairOrderRepository. Writing
 * is not supported. GetLatestRepairOrders returns the ten rows with the highest WorkOrderId, with
 * the customer name split into first and last name, and UpdateMemberInfo always throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ELVIREN.MeldaZa.Core.Contract.Data;
using Serilog;

namespace ELVIREN.MeldaZa.Data
{
    public class TracsSQLRepairOrderRepository : IRepairOrderRepository
    {
        private readonly string connectionString;
        
        public TracsSQLRepairOrderRepository(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DataTable GetLatestRepairOrders()
        {
            // CustomerName is read as "Last, First". The comma becomes a dot so PARSENAME can
            // split the name, and reversing before and after makes the parts count from the left.
            // Example: "Smith, John" gives LAST_NAME Smith and FIRST_NAME John after LTRIM. The
            // inner joins drop customers that have no home address.
            const string sqlEstimatesQuery = @"SELECT TOP 10 [WorkOrderId] as ESTIMATE_NUMBER
	,w.CustomerId as CUSTOMER_NUMBER
	,LTRIM(REVERSE(PARSENAME(REPLACE(REVERSE(CustomerName), ',', '.'), 2))) as FIRST_NAME
	,REVERSE(PARSENAME(REPLACE(REVERSE(CustomerName), ',', '.'), 1)) as LAST_NAME
	,a.ZipCode as ZIPCODE
FROM [dbo].[WorkOrders] w 
JOIN Customers c ON c.CustomerId = w.CustomerId 
JOIN Addresses a ON a.AddressId = c.HomeAddress_AddressId
ORDER BY WorkOrderId DESC";
            
            // Fill opens and closes the connection on its own.
            using (var sqlAdapter = new SqlDataAdapter(sqlEstimatesQuery, connectionString))
            {
                var dataTable = new DataTable();
                sqlAdapter.Fill(dataTable);
                // Rows are sorted newest first, so row 0 holds the latest work order.
                if (dataTable.Rows.Count > 0)
                    Log.Debug("Latest: {WorkOrderId}. Found {Count} repair orders", dataTable.Rows[0]["ESTIMATE_NUMBER"], dataTable.Rows.Count);

                return dataTable;
            }
        }

        public void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate)
        {
            // Always throws, whatever the arguments are.
            throw new NotSupportedException("Update member info is not supported on Tracs");
        }
    }
}
