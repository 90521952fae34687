/*
 * Asynchronous lookup tables for vehicle year, make, model and sub-model, for service categories
 * and sub-categories, and for shop holidays. The vehicle methods take the previous levels as
 * parameters. Filters default to 0 or null, and every method accepts an optional
 * CancellationToken.
 */
using System.Data;
using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.Shared.Services
{
    public interface ILookupApiService
    {
        Task<DataTable> GetYearsAsync(CancellationToken cancellationToken = default);
        Task<DataTable> GetMakesAsync(int yearId = 0, CancellationToken cancellationToken = default);
        Task<DataTable> GetModelsAsync(int yearId = 0, string makeName = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes all three earlier levels, year, make name and model name, in that order.
        /// </summary>
        Task<DataTable> GetSubModelsAsync(int yearId = 0, string makeName = null, string modelName = null, CancellationToken cancellationToken = default);
        Task<DataTable> GetCategoriesAsync(CancellationToken cancellationToken = default);
        Task<DataTable> GetSubCategoriesAsync(string categoryName = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// The only method here whose id parameter has no default.
        /// </summary>
        Task<DataTable> GetShopHolidaysAsync(string id, CancellationToken cancellationToken = default);
    }
}
