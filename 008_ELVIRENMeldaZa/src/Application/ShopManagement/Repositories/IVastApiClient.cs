/*
 * Contract that sends a batch of VastCompany records and reports success as a bool.
 */
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Repositories
{
    public interface IVastApiClient
    {
        bool SendCompanies(IEnumerable<VastCompany> data);
    }
}
