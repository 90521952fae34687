/*
 * Contract that returns VastCompany records as an array and takes no filter.
 */
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;

namespace ELVIREN.MeldaZa.Application.ShopManagement.Repositories
{
    public interface IVastSqlRepository
    {
        VastCompany[] GetCompanies();
    }
}
