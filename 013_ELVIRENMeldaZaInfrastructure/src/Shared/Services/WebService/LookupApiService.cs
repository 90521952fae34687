/*
 * Fetches vehicle and service lookup lists and reshapes each response into a DataTable whose Id
 * and Name columns carry the entry, followed by the parent keys used in the request. Years and
 * makes are fetched with GET and query strings. Models, sub-models and sub-categories are sent as
 * POST bodies, so each level is queried with the values of the levels above it. On a failed call
 * every method returns its columns with no rows, except the holiday lookup, which returns a table
 * with no columns.
 */
using ELVIREN.MeldaZa.Data.Responses;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Application.RepairShop.ValueObjects;
using ELVIREN.MeldaZa.Application.Shared.Services;
using Serilog;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Services.WebService;

internal class LookupApiService : BaseSubApiService, ILookupApiService
{
    public LookupApiService(System.Net.Http.HttpClient http) : base(http, Serilog.Log.ForContext<LookupApiService>())
    {
    }

    public async Task<DataTable> GetYearsAsync(CancellationToken cancellationToken = default)
    {
        Log.Debug("Getting years");

        // Columns added by name alone are string columns, so the integer year is stored as its
        // text.
        var output = new DataTable();
        output.Columns.Add("Id");
        output.Columns.Add("Name");

        var data = await GetJsonAsync<CommonYearResponse[]>("/api/AlriVanDataTransfer/GetYears", cancellationToken).ConfigureAwait(false);
        if (data is not null)
        {
            foreach (var item in data)
            {
                output.Rows.Add(item.YearId, item.YearId);
            }
        }
        return output;
    }

    public async Task<DataTable> GetMakesAsync(int yearId = 0, CancellationToken cancellationToken = default)
    {
        Log.Debug("Getting makes for Year: {0}", yearId);

        var output = new DataTable();
        output.Columns.Add("Id");
        output.Columns.Add("Name");
        output.Columns.Add("Yearid");

        // yearId is always sent, so the default 0 goes out as YearId=0 rather than being left off.
        var parameters = new System.Collections.Generic.Dictionary<string, string>
        {
            { "YearId", yearId.ToString() }
        };
        var uri = BuildUri("/api/AlriVanDataTransfer/GetMakeNameByYearId", parameters);
        var data = await GetJsonAsync<CommonYearResponse[]>(uri, cancellationToken).ConfigureAwait(false);

        if (data is not null)
        {
            foreach (var item in data)
            {
                output.Rows.Add(item.MakeName, item.MakeName, item.YearId);
            }
        }
        return output;
    }

    public async Task<DataTable> GetModelsAsync(int yearId = 0, string? makeName = null, CancellationToken cancellationToken = default)
    {
        Log.Debug("Getting models. Year: {0}, Make: {1}", yearId, makeName);

        var output = new DataTable();
        output.Columns.Add("Id");
        output.Columns.Add("Name");
        output.Columns.Add("Yearid");
        output.Columns.Add("Makename");

        // Newtonsoft writes null members by default, so a null makeName is sent as a JSON null
        // rather than omitted.
        var body = new { YearId = yearId, MakeName = makeName };
        var data = await PostJsonAsync<CommonYearResponse[]>("/api/AlriVanDataTransfer/GetModelNameByMakeName", body, cancellationToken).ConfigureAwait(false);

        if (data is not null)
        {
            foreach (var item in data)
            {
                output.Rows.Add(item.ModelName, item.ModelName, item.YearId, item.MakeName);
            }
        }
        return output;
    }

    public async Task<DataTable> GetSubModelsAsync(int yearId = 0, string? makeName = null, string? modelName = null, CancellationToken cancellationToken = default)
    {
        Log.Debug("Getting models. Year: {0}, Make: {1}, Model: {2}", yearId, makeName, modelName);

        var output = new DataTable();
        output.Columns.Add("Id");
        output.Columns.Add("Name");
        output.Columns.Add("Yearid");
        output.Columns.Add("Makename");
        output.Columns.Add("modelname");

        var body = new { YearId = yearId, MakeName = makeName, ModelName = modelName };
        var data = await PostJsonAsync<CommonYearResponse[]>("/api/AlriVanDataTransfer/GetSubModelNameByParents", body, cancellationToken).ConfigureAwait(false);

        if (data is not null)
        {
            foreach (var item in data)
            {
                output.Rows.Add(item.SubModelName, item.SubModelName, item.YearId, item.MakeName, item.ModelName);
            }
        }
        return output;
    }

    public async Task<DataTable> GetCategoriesAsync(CancellationToken cancellationToken = default)
    {
        Log.Debug("Getting categories");

        var output = new DataTable();
        output.Columns.Add("Id");
        output.Columns.Add("Name");

        var data = await GetJsonAsync<CommonCategoryResponse[]>("/api/AlriVanDataTransfer/GetCategories", cancellationToken).ConfigureAwait(false);
        if (data is not null)
        {
            foreach (var item in data)
            {
                // Id keeps the category as received while Name is upper-cased, so "brakes" gives
                // Id "brakes" and Name "BRAKES"; a null category leaves both cells DBNull.
                output.Rows.Add(item.Category, item.Category?.ToUpper());
            }
        }
        return output;
    }

    public async Task<DataTable> GetSubCategoriesAsync(string? categoryName = null, CancellationToken cancellationToken = default)
    {
        Log.Debug("Getting sub categories. Category: {0}", categoryName);

        var output = new DataTable();
        output.Columns.Add("Id");
        output.Columns.Add("Name");
        output.Columns.Add("Category");

        var body = new { Category = categoryName };
        var data = await PostJsonAsync<CommonCategoryResponse[]>("/api/AlriVanDataTransfer/GetSubCategoriesByName", body, cancellationToken).ConfigureAwait(false);

        if (data is not null)
        {
            foreach (var item in data)
            {
                // All three cells are upper-cased here, unlike GetCategoriesAsync, which keeps the
                // original case in Id.
                output.Rows.Add(item.SubCategory?.ToUpper(), item.SubCategory?.ToUpper(), item.Category?.ToUpper());
            }
        }
        return output;
    }

    public async Task<DataTable> GetShopHolidaysAsync(string id, CancellationToken cancellationToken = default)
    {
        // A null id is skipped by BuildUri, so the request then goes out with no query string.
        var parameters = new System.Collections.Generic.Dictionary<string, string> { { "BigID", id } };
        var uri = BuildUri("/api/AlriVanDataTransfer/GetShopHolidayTime", parameters);

        // Newtonsoft deserialises the body straight into a DataTable, so the columns come from the
        // JSON rather than being declared here.
        var result = await GetJsonAsync<DataTable>(uri, cancellationToken).ConfigureAwait(false);
        return result ?? new DataTable();
    }
}
