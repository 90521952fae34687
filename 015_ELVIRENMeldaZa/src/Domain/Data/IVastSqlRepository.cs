/*
 * Repository contract that returns VastCompany records as an array.
 */
namespace ELVIREN.MeldaZa.Domain.Data {
    using ELVIREN.MeldaZa.Domain.ShopManagementSystem.Vast.Models;

    public interface IVastSqlRepository {
        VastCompany[] GetCompanies();
    }
}
