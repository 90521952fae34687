/*
 * Reads the ten newest work orders with customer names and zip codes from a SQL Server database,
 * using the connection string given at construction, and refuses member-info updates.
 */
using System;
using System.Data.SQLite;
using System.Data;
using System.Data.SqlClient;
using ELVIREN.MeldaZa.Core.Contract.Data;
using System.Security.AccessControl;
using Serilog;

namespace ELVIREN.MeldaZa.Data
{
  public class TracsRepairOrderRepository : IRepairOrderRepository
  {
    private readonly string connectionString;

    public TracsRepairOrderRepository(string connectionString)
    {
      this.connectionString = connectionString;
    }

    public DataTable GetLatestRepairOrders()
    {
      // CustomerName is split on its comma, e.g. "Smith, John" reverses to "nhoJ ,htimS"; part 2
      // reversed and left-trimmed gives FIRST_NAME "John", part 1 gives LAST_NAME "Smith". Without
      // a comma, FIRST_NAME is NULL.
      using (var adapter = new SqlDataAdapter(@"SELECT TOP 10 [WorkOrderId] as ESTIMATE_NUMBER
	,w.CustomerId as CUSTOMER_NUMBER
	,LTRIM(REVERSE(PARSENAME(REPLACE(REVERSE(CustomerName), ',', '.'), 2))) as FIRST_NAME
	,REVERSE(PARSENAME(REPLACE(REVERSE(CustomerName), ',', '.'), 1)) as LAST_NAME
	,a.ZipCode as ZIPCODE
FROM [dbo].[WorkOrders] w 
JOIN Customers c ON c.CustomerId = w.CustomerId 
JOIN Addresses a ON a.AddressId = c.HomeAddress_AddressId
ORDER BY WorkOrderId DESC", this.connectionString))
      {
        var dt = new DataTable();

        adapter.Fill(dt);

        return dt;
      };
    }

    public void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate) {
      // Always throws, so member data can't be written through this repository.
      throw new NotSupportedException("Update member info is not supported on Tracs");
    }
  }
}
