/*
 * Client contract that sends VastCompany records and returns a bool result.
 */
namespace ELVIREN.MeldaZa.Domain.Data {
    using System.Collections.Generic;

    using ELVIREN.MeldaZa.Domain.ShopManagementSystem.Vast.Models;

    public interface IVastApiClient {
        bool SendCompanies(IEnumerable<VastCompany> data);
    }
}
