using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.Shared.Services
{
    /// <summary>
    /// Entry point to the web application, grouping the per-area API services behind one object.
    /// </summary>
    public interface IWebService
    {
        /// <summary>
        /// Check if the web application is healthy
        /// </summary>
        Task<bool> CheckHealth(CancellationToken cancellationToken = default);

        /// <summary>
        /// Use for appointment data
        /// </summary>
        IAppointmentApiService Appointments { get; }

        /// <summary>
        /// Use accessing RSP/Scrape data
        /// </summary>
        IRspScrapeApiService Rsp { get; }

        /// <summary>
        /// Use for SMS related/softlock operations
        /// </summary>
        ISmsApiService Sms { get; }

        /// <summary>
        /// Use for settings (CustomSetups)
        /// </summary>
        ISettingsApiService Settings { get; }

        /// <summary>
        /// Use for shop lookup data
        /// </summary>
        ILookupApiService Lookups { get; }

        /// <summary>
        /// Use for vendors related operations
        /// </summary>
        IVendorApiService Vendors { get; }
    }
}
