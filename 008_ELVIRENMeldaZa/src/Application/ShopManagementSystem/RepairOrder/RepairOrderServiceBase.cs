/*
 * Detects repair orders that appeared since the previous poll and looks up membership data for
 * them. GetNewRepairOrders keeps the last fetched rows in a set built with the ESTIMATE_NUMBER
 * comparer and checks each new fetch against it, so callers must poll it repeatedly on the same
 * instance. The other methods each take one row, read named columns, and pass trimmed values to
 * the membership API and the repair order repository.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Domain.Contract.Data;
using ELVIREN.MeldaZa.Domain.Models;

namespace ELVIREN.MeldaZa.Application.ShopManagementSystem.RepairOrder;

public class RepairOrderServiceBase
{
    private readonly HashSet<DataRow> lastRepairOrderData = new(new ColumnBasedDataRowComparer("ESTIMATE_NUMBER", System.Array.Empty<string>()));
    private bool initialized;

    public ICollection<DataRow> GetNewRepairOrders(IRepairOrderRepository repairOrderRepository)
    {
        var table = repairOrderRepository.GetLatestRepairOrders();

        // The first call only records a baseline and reports nothing, so orders already present at
        // startup are never returned.
        if (!initialized)
        {
            initialized = true;
            AddToLastData(table, lastRepairOrderData);
            return System.Array.Empty<DataRow>();
        }

        if (table.Rows.Count == 0)
        {
            // Clearing the set here means the next non-empty poll finds it empty and, by the Count
            // check below, returns no rows but reseeds the set.
            lastRepairOrderData.Clear();
            return System.Array.Empty<DataRow>();
        }

        List<DataRow> copy = new();
        foreach (DataRow dataRow in table.Rows)
        {
            if (!lastRepairOrderData.Contains(dataRow) && lastRepairOrderData.Count > 0)
            {
                copy.Add(dataRow);
            }
        }

        // The set is replaced, not merged, so an order that drops out of a fetch and reappears
        // later is reported again.
        lastRepairOrderData.Clear();
        foreach (DataRow row in table.Rows)
        {
            lastRepairOrderData.Add(row);
        }

        return copy;
    }

    // This function only is needed when we are initializing the environment.
    private static void AddToLastData(DataTable table, HashSet<DataRow> lastData)
    {
        lastData.Clear();
        if (table.Rows.Count == 0) return ;
        foreach (DataRow row in table.Rows)
        {
            lastData.Add(row);
        }
    }

    public async Task UpdateDatabase(IRepairOrderRepository repairOrderRepository, IMembershipApiRepository membershipApiRepository, DataRow row, string memberNumber)
    {
        if (string.IsNullOrEmpty(memberNumber))
        {
            return;
        }

        string estimateNumber = row["ESTIMATE_NUMBER"].ToString()!;
        string customerNumber = row["CUSTOMER_NUMBER"].ToString()!;

        if (string.IsNullOrEmpty(estimateNumber) || string.IsNullOrEmpty(customerNumber))
        {
            return;
        }

        string expDate = await membershipApiRepository.GetExpirationDate(memberNumber);

        // An expired date blanks both the member number and the date before the update, while a
        // date that can't be parsed is passed through unchanged.
        if (DateTime.TryParse(expDate, out DateTime parsedDate) && parsedDate < DateTime.Now)
        {
            expDate = "";
            memberNumber = "";
        }

        repairOrderRepository.UpdateMemberInfo(estimateNumber, customerNumber, memberNumber, expDate);
    }

    public async Task<string> GetAlertMessage(IMembershipApiRepository membershipApiRepository, DataRow row, string? clientFacNum)
    {
        if (string.IsNullOrEmpty(clientFacNum))
        {
            return "";
        }

        string firstName = row["FIRST_NAME"].ToString()!.Trim(new[] { ',', ' ' }) ?? "";
        string lastName = row["LAST_NAME"].ToString()!.Trim(new[] { ',', ' ' }) ?? "";
        return await membershipApiRepository.GetShopMessage(clientFacNum, firstName, lastName);
    }
    
    public async Task<string> GetMembershipNumber(IMembershipApiRepository membershipApiRepository, DataRow row)
    {
        // Trimming commas and spaces turns a value like " , " into an empty string, which returns
        // an empty result without calling the API.
        string firstName = row["FIRST_NAME"].ToString()!.Trim(new[] { ',', ' ' });
        string lastName = row["LAST_NAME"].ToString()!.Trim(new[] { ',', ' ' });
        string zipCode = row["ZIPCODE"].ToString()!.Trim(new[] { ',', ' ' });
        if (string.IsNullOrEmpty(firstName) || string.IsNullOrEmpty(lastName) || string.IsNullOrEmpty(zipCode))
        {
            return "";
        }

        return await membershipApiRepository.GetMembershipNumber(firstName, lastName, zipCode);
    }
}
