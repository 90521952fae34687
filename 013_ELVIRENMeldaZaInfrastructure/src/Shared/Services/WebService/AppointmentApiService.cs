/*
 * Wraps the server's appointment endpoints as typed async calls, built over a shared HttpClient
 * through helpers inherited from BaseSubApiService. Read calls build a query and fetch JSON,
 * substituting empty tables or arrays for null results so callers need no null checks;
 * working-detail rows are also cleaned so mileage holds digits only. Write calls either post JSON
 * and report success from the HTTP status alone, or post through PostJsonAsync and pass back the
 * id, count or text the server returns.
 */
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Responses;
using Newtonsoft.Json;
using ELVIREN.MeldaZa.Application.RepairShop.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Services.WebService
{
    /// <summary>
    /// Internal, so code outside this assembly reaches it only through IAppointmentApiService.
    /// </summary>
    internal class AppointmentApiService : BaseSubApiService, Application.Shared.Services.IAppointmentApiService
    {
        /// <summary>
        /// Gives the base a logger tagged with this class as its context.
        /// </summary>
        public AppointmentApiService(System.Net.Http.HttpClient http) : base(http, Serilog.Log.ForContext<AppointmentApiService>()) { }

        /// <summary>
        /// The nullable return lets a null result pass through instead of becoming 0.
        /// </summary>
        public async Task<int?> GetAccountIdAsync(string bigId, CancellationToken cancellationToken = default)
        {
            var uri = BuildUri("/api/Appointment/GetAccountId", new Dictionary<string, string>
            {
                ["bigId"] = bigId
            });
            return await GetJsonAsync<int?>(uri, cancellationToken).ConfigureAwait(false);
        }

        public async Task<DataTable> GetAppointmentCustomerDetailsAsync(string customerId, CancellationToken cancellationToken = default)
        {
            // A null or empty customerId returns an empty table without making a request.
            if (string.IsNullOrEmpty(customerId)) return new DataTable();
            Log.Debug("Get Appointment Customer Details. Id: {0}", customerId);
            var uri = BuildUri("/api/AlriVanDataTransfer/GetAppointmentCustomerDetails", new Dictionary<string, string>
            {
                ["CustomerId"] = customerId
            });
            // A null result becomes an empty DataTable, so callers can read Rows without a null
            // check.
            return await GetJsonAsync<DataTable>(uri, cancellationToken).ConfigureAwait(false) ?? new DataTable();
        }

        public async Task<DataTable> GetAppointmentsAsync(string bigId, CancellationToken cancellationToken = default)
        {
            // bigId is sent without a null or empty check, unlike the customer lookup above.
            Log.Debug("Get Appointments. Id: {0}", bigId);
            var uri = BuildUri("/api/AlriVanDataTransfer/GetAppointments", new Dictionary<string, string>
            {
                ["bigId"] = bigId
            });
            return await GetJsonAsync<DataTable>(uri, cancellationToken).ConfigureAwait(false) ?? new DataTable();
        }

        public async Task<DataTable> GetAAAAppointmentLiveAsync(string bigId, CancellationToken cancellationToken = default)
        {
            Log.Debug("Getting AAA Appointment Live. Id: {0}", bigId);
            var uri = BuildUri("/api/AlriVanDataTransfer/GetAAAAppointmentLive", new Dictionary<string, string>
            {
                ["bigId"] = bigId
            });
            return await GetJsonAsync<DataTable>(uri, cancellationToken).ConfigureAwait(false) ?? new DataTable();
        }

        public async Task<IEnumerable<WorkingDetailJoinedModel>> GetWorkingDetailAsync(int? accountId, int? numberOfDaysToLookBack, CancellationToken cancellationToken = default)
        {
            // Absent values go into the dictionary as null, and BuildUri decides how they appear
            // in the query.
            var uri = BuildUri("/api/Appointment/GetWorkingDetails", new Dictionary<string, string>
            {
                ["accountId"] = accountId.HasValue ? accountId.Value.ToString() : null,
                ["numberOfDaysToLookBack"] = numberOfDaysToLookBack.HasValue ? numberOfDaysToLookBack.Value.ToString() : null
            });
            // Read as an array so each item can be changed in place before it is returned as an
            // enumerable.
            var list = await GetJsonAsync<WorkingDetailJoinedModel[]>(uri, cancellationToken).ConfigureAwait(false);
            if (list != null)
            {
                // Normalize VehicleMileage by stripping non-digit characters
                foreach (var i in list)
                {
                    // For example, 12,345 mi becomes 12345, and a null mileage becomes an empty
                    // string.
                    i.VehicleMileage = TrimNumber(i.VehicleMileage);
                }
            }
            return list ?? Array.Empty<WorkingDetailJoinedModel>();
        }

        /// <summary>
        /// char.IsDigit accepts any Unicode decimal digit, not only 0 to 9, so such digits are kept
        /// as well.
        /// </summary>
        private static string TrimNumber(string number)
        {
            if (string.IsNullOrEmpty(number)) return string.Empty;
            var sb = new StringBuilder();
            foreach (var c in number) if (char.IsDigit(c)) sb.Append(c);
            return sb.ToString();
        }

        /// <summary>
        /// Success comes from the HTTP status alone and the body is never read. A non-success
        /// status is logged and gives false, while exceptions from PostAsync reach the caller.
        /// </summary>
        public async Task<bool> InsertAppointmentAsync(VastApptModel body, CancellationToken cancellationToken = default)
        {
            using var content = CreateJsonContent(body);
            var response = await Http.PostAsync("/api/Appointment/InsertAppointment", content, cancellationToken).ConfigureAwait(false);
            try
            {
                if (!response.IsSuccessStatusCode)
                {
                    Log.Warning("Failed to insert appointment. Status: {status}", response.StatusCode);
                }
                return response.IsSuccessStatusCode;
            }
            finally
            {
                // Disposing in finally releases the response on every path.
                response.Dispose();
            }
        }

        public async Task<string> InsertAppointmentFromSmsAsync(VastApptModel body, CancellationToken cancellationToken = default)
        {
            // The server's string is passed back unchanged and is not included in the log message.
            var id = await PostJsonAsync<string>("/api/Appointment/InsertAppointmentFromSms", body, cancellationToken).ConfigureAwait(false);
            Log.Debug("InsertAppointmentFromSms completed");
            return id;
        }

        /// <summary>
        /// Same status-only pattern as InsertAppointmentAsync, against the update endpoint.
        /// </summary>
        public async Task<bool> UpdateAppointmentAsync(VastApptModel body, CancellationToken cancellationToken = default)
        {
            using var content = CreateJsonContent(body);
            var response = await Http.PostAsync("/api/Appointment/UpdateAppointment", content, cancellationToken).ConfigureAwait(false);
            try
            {
                if (!response.IsSuccessStatusCode)
                {
                    Log.Warning("Failed to update appointment. Status: {status}", response.StatusCode);
                }
                return response.IsSuccessStatusCode;
            }
            finally
            {
                response.Dispose();
            }
        }

        public async Task<bool> UpdateApptByUniqueIdAsync(string uniqueId, string newId, CancellationToken cancellationToken = default)
        {
            var body = new { uniqueId, newId };
            var res = await PostJsonAsync<int>("/api/Appointment/UpdateOriginalApptId", body, cancellationToken).ConfigureAwait(false);
            // Any positive result counts as success; zero or a negative value gives false.
            return res > 0;
        }

        public async Task<bool> UpdateAppointmentNotNullAsync(VastApptModel body, CancellationToken cancellationToken = default)
        {
            using var content = CreateJsonContent(body);
            var response = await Http.PostAsync("/api/Appointment/UpdateAppointmentNotNull", content, cancellationToken).ConfigureAwait(false);
            try
            {
                if (!response.IsSuccessStatusCode)
                {
                    Log.Warning("Failed to update appointment not null. Status: {status}", response.StatusCode);
                }
                return response.IsSuccessStatusCode;
            }
            finally
            {
                response.Dispose();
            }
        }

        public async Task<int> UpdateFacilityAppointmentAsync(VastApptModel body, CancellationToken cancellationToken = default)
        {
            // The server's integer result is logged at Debug and passed back unchanged.
            var result = await PostJsonAsync<int>("/api/Appointment/UpdateFacilityAppointment", body, cancellationToken).ConfigureAwait(false);
            Log.Debug("ELVIREN facility update appt completed with result {Result}", result);
            return result;
        }

        public async Task<int> CancelAppointmentAsync(VastCancelApptModel body, CancellationToken cancellationToken = default)
        {
            var result = await PostJsonAsync<int>("/api/Appointment/CancelAppointment", body, cancellationToken).ConfigureAwait(false);
            Log.Debug("ELVIREN cancel appointment completed with result {Result}", result);
            return result;
        }

        public async Task<(bool success, string error)> UpdateAppointmentsAsync(string appointmentId, CancellationToken cancellationToken = default)
        {
            // The single appointmentId is sent under the apptIds query key.
            var uri = BuildUri("/api/AlriVanDataTransfer/UpdateAppointments", new Dictionary<string, string>
            {
                ["apptIds"] = appointmentId
            });
            var content = await GetJsonAsync<string>(uri, cancellationToken).ConfigureAwait(false);
            // Trimming double quotes and spaces lets a JSON-quoted "success" still match, giving
            // (true, success). Any other text gives false with that text as the error, and no
            // content gives (false, null).
            var trimmed = content?.Trim('"', ' ');
            return (string.Equals(trimmed, "success", StringComparison.OrdinalIgnoreCase), trimmed);
        }
    }
}
