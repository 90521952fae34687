/*
 * Reads all companies from SQL as an array.
 */
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;

namespace ELVIREN.MeldaZa.Core.Data
{
    public interface IVastSqlRepository
    {
        VastCompany[] GetCompanies();
    }
}
