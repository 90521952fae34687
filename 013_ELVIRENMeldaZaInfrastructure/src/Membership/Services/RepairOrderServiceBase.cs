/*
 * Holds the logic shared by the repair-order services: spotting orders that are new since the last
 * poll, and looking up membership data for one order row. GetNewRepairOrders keeps the previous
 * batch in a set keyed by ESTIMATE_NUMBER, and its first call only records a baseline. The lookup
 * methods read the ESTMTEHDR-named columns that the repositories return. UpdateDatabase blanks the
 * member number and date when the fetched date has already passed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Application.Membership.Repositories;
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;

namespace ELVIREN.MeldaZa.Infrastructure.Membership.Services;

public class RepairOrderServiceBase
{
    /// <summary>
    /// Rows are compared by the ESTIMATE_NUMBER column through the given comparer, and each service
    /// instance has its own set.
    /// </summary>
    private readonly HashSet<DataRow> lastRepairOrderData = new(new ColumnBasedDataRowComparer(nameof(ESTMTEHDR.ESTIMATE_NUMBER)));
    private bool initialized;

    public ICollection<DataRow> GetNewRepairOrders(IRepairOrderRepository repairOrderRepository)
    {
        var table = repairOrderRepository.GetLatestRepairOrders();
        // The first poll returns nothing, so orders that already exist at startup are never
        // reported.
        if (!initialized)
        {
            initialized = true;
            // Initial state, intentionally neglecting initial data
            AddToLastData(table, lastRepairOrderData);

            return Array.Empty<DataRow>();
        }

        // An empty poll clears the set, so the next poll counts as a baseline, because the Count >
        // 0 check below then blocks every row.
        if (table.Rows.Count == 0)
        {
            lastRepairOrderData.Clear();
            return Array.Empty<DataRow>();
        }

        var result = new List<DataRow>();
        foreach (DataRow? row in table.Rows)
        {
            // Example: the last set holds 101, 102 and 103, and this poll returns 102, 103 and
            // 104, so only 104 is added.
            if (!lastRepairOrderData.Contains(row) && lastRepairOrderData.Count > 0)
            {
                result.Add(row);
            }
        }
        // The set is replaced with this batch, so an order that drops out of the top ten and later
        // comes back counts as new again.
        lastRepairOrderData.Clear();
        foreach (var row in table.Rows)
        {
            lastRepairOrderData.Add((DataRow)row);
        }

        return result;
    }

    private static void AddToLastData(DataTable table, HashSet<DataRow> lastData)
    {
        lastData.Clear();
        if (table.Rows.Count == 0)
        {
            return;
        }

        foreach (DataRow? row in table.Rows)
        {
            lastData.Add(row);
        }
    }

    public async Task UpdateDatabase(
            IRepairOrderRepository repairOrderRepository,
            IMembershipApiRepository membershipApiRepository,
            DataRow row,
            string memberNumber)
    {
        // An empty member number skips both the API call and the write.
        if (string.IsNullOrEmpty(memberNumber))
        {
            return;
        }

        // A DBNull value turns into an empty string here, which stops the update below.
        string estimateNumber = row[nameof(ESTMTEHDR.ESTIMATE_NUMBER)].ToString();
        string customerNumber = row[nameof(ESTMTEHDR.CUSTOMER_NUMBER)].ToString();

        if (string.IsNullOrEmpty(estimateNumber) || string.IsNullOrEmpty(customerNumber))
        {
            return;
        }

        var expDate = await membershipApiRepository.GetExpirationDate(memberNumber);
        // If the date parses and lies before DateTime.Now, both values are blanked, so the write
        // clears any stored membership. A date that does not parse is written as it came.
        if (DateTime.TryParse(expDate, out var exp) && exp < DateTime.Now)
        {
            expDate = string.Empty;
            memberNumber = string.Empty;
        }

        repairOrderRepository.UpdateMemberInfo(estimateNumber, customerNumber, memberNumber, expDate);
    }

    public async Task<string> GetAlertMessage(IMembershipApiRepository membershipApiRepository, DataRow row, string clientFacNum)
    {
        // Without a facility number, no API call is made.
        if (string.IsNullOrEmpty(clientFacNum))
        {
            return string.Empty;
        }

        // Trim removes commas and spaces from both ends, so " Smith," becomes "Smith".
        string firstName = row[nameof(ESTMTEHDR.FIRST_NAME)].ToString().Trim(',', ' ') ?? string.Empty;
        string lastName = row[nameof(ESTMTEHDR.LAST_NAME)].ToString().Trim(',', ' ') ?? string.Empty;

        return await membershipApiRepository.GetShopMessage(clientFacNum, firstName, lastName);
    }

    public async Task<string> GetMembershipNumber(IMembershipApiRepository membershipApiRepository, DataRow row)
    {
        string firstName = row[nameof(ESTMTEHDR.FIRST_NAME)].ToString().Trim(',', ' ');
        string lastName = row[nameof(ESTMTEHDR.LAST_NAME)].ToString().Trim(',', ' ');
        string zipCode = row[nameof(ESTMTEHDR.ZIPCODE)].ToString().Trim(',', ' ');

        // If any of the three values is empty after trimming, the method returns an empty string
        // without calling the API.
        if (string.IsNullOrEmpty(firstName) || string.IsNullOrEmpty(lastName) || string.IsNullOrEmpty(zipCode))
        {
            return string.Empty;
        }

        return await membershipApiRepository.GetMembershipNumber(firstName, lastName, zipCode);
    }
}
