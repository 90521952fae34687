/*
 * Shared helpers for the repair-order services. GetNewRepairOrders polls the repository and
 * returns rows missing from the previous poll, keeping that previous set as per-instance state, so
 * the first call only records a baseline. The other methods read name, zip, estimate and customer
 * columns from a DataRow and pass them to the membership API repository. They find a membership
 * number, fetch a shop alert message, or write the member number and expiry back through the
 * repair-order repository, blanking both values when the membership has expired.
 */
using ELVIREN.MeldaZa.Core.Contract.Data;
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Services.RepairOrder
{
    public class RepairOrderServiceBase
    {
        /// <summary>
        /// Rows from the previous poll, held in a set whose comparer is built on the
        /// ESTIMATE_NUMBER column.
        /// </summary>
        private readonly HashSet<DataRow> lastRepairOrderData = new HashSet<DataRow>(
            new ColumnBasedDataRowComparer("ESTIMATE_NUMBER"));
        /// <summary>
        /// Set on the first poll so that poll seeds the snapshot instead of reporting every
        /// existing row as new.
        /// </summary>
        private bool initialized = false;

        public ICollection<DataRow> GetNewRepairOrders(IRepairOrderRepository repairOrderRepository)
        {
            DataTable table = repairOrderRepository.GetLatestRepairOrders();
            // Example: the first poll returns estimates A and B; they are stored and an empty
            // array comes back. A second poll returning A, B and C yields only C, and the snapshot
            // becomes A, B, C.
            if (!initialized)
            {
                initialized = true;
                AddToLastData(table, lastRepairOrderData);
                return new DataRow[] { };
            }

            // An empty poll clears the snapshot, so the next non-empty poll finds Count 0, reports
            // nothing and acts as a fresh baseline.
            if (table.Rows.Count == 0)
            {
                lastRepairOrderData.Clear();
                return new DataRow[] { };
            }

            var newRows = new List<DataRow>();
            foreach (DataRow item in table.Rows)
            {
                // Because of the Count > 0 check, rows that follow an empty snapshot (an empty
                // first poll, or a clear) become the baseline instead of being reported.
                if (!lastRepairOrderData.Contains(item) && lastRepairOrderData.Count > 0)
                    newRows.Add(item);
            }

            // The snapshot is replaced rather than merged, so an estimate that drops out and later
            // returns is reported again.
            lastRepairOrderData.Clear();
            foreach (DataRow dataRow in table.Rows)
            {
                lastRepairOrderData.Add(dataRow);
            }

            return newRows;
        }

        private static void AddToLastData(DataTable table, HashSet<DataRow> lastData)
        {
            // Clearing first makes a reseed replace any earlier contents; the empty check only
            // skips the loop.
            lastData.Clear();
            if (table.Rows.Count == 0)
                return;

            foreach (DataRow row in table.Rows)
            {
                lastData.Add(row);
            }
        }

        public async Task UpdateDatabase(IRepairOrderRepository repairOrderRepository, IMembershipApiRepository membershipApiRepository,
            DataRow row, string memberNumber)
        {
            // Without a member number there is nothing to write, so neither repository is called.
            if (string.IsNullOrEmpty(memberNumber))
                return;

            // DBNull's text is empty, so null columns fall into the blank check below, and both
            // values are needed by UpdateMemberInfo.
            string est = row["ESTIMATE_NUMBER"].ToString();
            string custNo = row["CUSTOMER_NUMBER"].ToString();

            if (string.IsNullOrEmpty(est) || string.IsNullOrEmpty(custNo))
                return;

            string expirationDate = await membershipApiRepository.GetExpirationDate(memberNumber);

            // If the expiry parses and lies before the local current time, both values are
            // blanked, e.g. yesterday's date writes empty strings. An unparseable or empty expiry
            // is written as returned.
            if (DateTime.TryParse(expirationDate, out DateTime expDate))
            {
                if (expDate < DateTime.Now)
                {
                    expirationDate = "";
                    memberNumber = "";
                }
            }

            repairOrderRepository.UpdateMemberInfo(est, custNo, memberNumber, expirationDate);
        }

        public async Task<string> GetAlertMessage(IMembershipApiRepository membershipApiRepository, DataRow row, string clientFacNum)
        {
            // Without a facility number no API call is made and an empty message is returned.
            if (string.IsNullOrEmpty(clientFacNum))
                return "";

            // Commas and spaces are trimmed only at the ends, so "Smith, " becomes "Smith" while
            // inner characters stay.
            string first = row["FIRST_NAME"].ToString().Trim(new[] { ',', ' ' }) ?? "";
            string last = row["LAST_NAME"].ToString().Trim(new[] { ',', ' ' }) ?? "";

            return await membershipApiRepository.GetShopMessage(clientFacNum, first, last);
        }

        public async Task<string> GetMembershipNumber(IMembershipApiRepository membershipApiRepository, DataRow row)
        {
            string first = row["FIRST_NAME"].ToString().Trim(new[] { ',', ' ' });
            string last = row["LAST_NAME"].ToString().Trim(new[] { ',', ' ' });
            string zip = row["ZIPCODE"].ToString().Trim(new[] { ',', ' ' });

            // First name, last name and zip are all required. If any is blank, including DBNull
            // whose text is empty, an empty string is returned without calling the API.
            if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(last) || string.IsNullOrEmpty(zip))
                return "";

            return await membershipApiRepository.GetMembershipNumber(first, last, zip);
        }
    }
}
