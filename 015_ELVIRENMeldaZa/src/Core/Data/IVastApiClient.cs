/*
 * Sends a batch of companies and reports success as a bool.
 */
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Core.Data
{
    public interface IVastApiClient
    {
        bool SendCompanies(IEnumerable<VastCompany> data);
    }
}
