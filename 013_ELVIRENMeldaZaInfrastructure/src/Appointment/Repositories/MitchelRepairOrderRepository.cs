/*
 * Reads recent repair orders from a SQL Server database and returns them as a DataTable. The
 * column aliases ESTIMATE_NUMBER, CUSTOMER_NUMBER, FIRST_NAME, LAST_NAME and ZIPCODE match the
 * names read from appointment rows elsewhere in the code. Calls to update member info always throw
 * instead of writing anything.
 */
using ELVIREN.MeldaZa.Application.Appointment.Abstractions;
using ELVIREN.MeldaZa.Application.Membership.Repositories;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ELVIREN.MeldaZa.Infrastructure.Appointment.Repositories
{
    public class MitchelRepairOrderRepository: IRepairOrderRepository
    {
        private readonly string connectionString;

        public MitchelRepairOrderRepository(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DataTable GetLatestRepairOrders()
        {
            // Returns the ten highest RepairOrderId values that have a customer. The left joins
            // keep an order even when its name or address rows are missing, and those columns are
            // then DBNull. A customer with several addresses can produce several rows for the same
            // order.
            using (var adapter = new SqlDataAdapter(@"SELECT TOP 10 r.RepairOrderId AS ESTIMATE_NUMBER, r.CustId AS CUSTOMER_NUMBER
    , FirstName AS FIRST_NAME
    , LastName AS LAST_NAME
    , ZipCode AS ZIPCODE
FROM [SM].[RepairOrder] r 
LEFT JOIN [SM].[Customers] c on r.CustId = c.CustId
LEFT JOIN [SM].[CustomerAddresses] ca on r.CustId = ca.CustID
LEFT JOIN [SM].[Addresses] a on ca.AddressId = a.AddressId
WHERE r.CustId IS NOT NULL
ORDER BY RepairOrderId DESC", connectionString))
            {
                var table = new DataTable();
                // Fill opens and closes the connection itself, so no explicit SqlConnection is
                // needed here.
                adapter.Fill(table);
                return table;
            }
        }

        public void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate)
        {
            // Every call throws, so callers must handle NotSupportedException.
            throw new NotSupportedException("Update member info is not supported on Mitchel");
        }

    }
}
