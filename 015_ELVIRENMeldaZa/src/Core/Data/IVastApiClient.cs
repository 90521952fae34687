using ELVIREN.MeldaZa.Core.Vast.Models;
using System.Collections.Generic;

namespace ELVIREN.MeldaZa.Core.Data
{
    public interface IVastApiClient
    {
        bool SendCompanies(IEnumerable<VastCompany> data);
    }
}
