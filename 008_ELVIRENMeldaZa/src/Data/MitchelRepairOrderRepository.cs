/*
 * Reads recent repair orders from a SQL Server database into a DataTable whose columns are renamed
 * to ESTIMATE_NUMBER, CUSTOMER_NUMBER, FIRST_NAME, LAST_NAME and ZIPCODE. Writing member
 * information back is not supported here and throws.
 */
using ELVIREN.MeldaZa.Core.Contract.Data;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ELVIREN.MeldaZa.Data
{
    public class MitchelRepairOrderRepository : IRepairOrderRepository
    {
        private readonly string connectionString;

        public MitchelRepairOrderRepository(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DataTable GetLatestRepairOrders()
        {
            // LEFT JOINs keep orders whose customer lacks an address row; a customer with several
            // addresses yields one row per address, so the ten rows can repeat an order.
            using (SqlDataAdapter sda = new SqlDataAdapter(@"SELECT TOP 10 r.RepairOrderId AS ESTIMATE_NUMBER, r.CustId AS CUSTOMER_NUMBER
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

                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself when it is not already open.
                sda.Fill(dt);
                return dt;
            }
        }

        public void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate)
        {
            // Any caller reaching this through IRepairOrderRepository must expect the exception.
            throw new NotSupportedException("Update member info is not supported on Mitchel");
        }
    }
}
