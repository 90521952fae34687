using ELVIREN.MeldaZa.Core.Vast.Models;

namespace ELVIREN.MeldaZa.Core.Data
{
    public interface IVastSqlRepository
    {
        VastCompany[] GetCompanies();
    }
}
