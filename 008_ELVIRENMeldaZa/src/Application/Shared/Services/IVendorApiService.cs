/*
 * Declares asynchronous vendor operations. One sends a batch of VastCompany records and reports a
 * bool. Four insert calls take an untyped object body and return an int.
 */
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.Shared.Services
{
    public interface IVendorApiService
    {
        Task<bool> SendCompaniesAsync(IEnumerable<VastCompany> data, CancellationToken cancellationToken = default);
        /// <summary>
        /// The body is typed as object, so the compiler does not check its shape.
        /// </summary>
        Task<int> InsertCustinvtAsync(object body, CancellationToken cancellationToken = default);
        Task<int> InsertCustomerAsync(object body, CancellationToken cancellationToken = default);
        Task<int> InsertCustomer2Async(object body, CancellationToken cancellationToken = default);
        Task<int> InsertRoaheadAsync(object body, CancellationToken cancellationToken = default);
    }
}
