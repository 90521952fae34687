/*
 * Posts vendor data to the web API: a batch of VastCompany records, plus four navex insert
 * endpoints that take any object as the body and return the integer the server replies with. Each
 * method is a single call to the inherited PostJsonAsync, with no validation or retries of its
 * own.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects;
using ELVIREN.MeldaZa.Application.Shared.Services;
using Serilog;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Services.WebService;

internal class VendorApiService : BaseSubApiService, IVendorApiService
{
    public VendorApiService(HttpClient http) : base(http, Serilog.Log.ForContext<VendorApiService>()) { }

    public async Task<bool> SendCompaniesAsync(
        IEnumerable<VastCompany> data,
        CancellationToken cancellationToken = default)
    {
        // The whole sequence is posted as one JSON body, and the bool result from PostJsonAsync is
        // passed back unchanged.
        return await PostJsonAsync("/api/vast/companies", data, cancellationToken).ConfigureAwait(false);
    }

    public async Task<int> InsertCustinvtAsync(
        object? body,
        CancellationToken cancellationToken = default)
    {
        // The body is typed as object, so its shape is up to the caller, and a null body is passed
        // on unchanged; the same holds for the three insert methods below.
        return await PostJsonAsync<int>("/api/navex/InsertCustinvt", body, cancellationToken).ConfigureAwait(false);
    }

    public async Task<int> InsertCustomerAsync(
        object? body,
        CancellationToken cancellationToken = default)
    {
        return await PostJsonAsync<int>("/api/navex/InsertCustomer", body, cancellationToken).ConfigureAwait(false);
    }

    public async Task<int> InsertCustomer2Async(
        object? body,
        CancellationToken cancellationToken = default)
    {
        return await PostJsonAsync<int>("/api/navex/InsertCustomer2", body, cancellationToken).ConfigureAwait(false);
    }

    public async Task<int> InsertRoaheadAsync(
        object? body,
        CancellationToken cancellationToken = default)
    {
        return await PostJsonAsync<int>("/api/navex/InsertRoahead", body, cancellationToken).ConfigureAwait(false);
    }
}
