/*
 * Asynchronous calls for appointment data. They cover account and customer lookups, appointment
 * lists by bigId, working details, and inserting, updating and cancelling VastApptModel records.
 * Every method accepts an optional CancellationToken. The result types differ: bool for success
 * flags, int for counts, a string id from the SMS insert, and a (success, error) tuple, so each
 * caller must read its own method's result kind.
 */
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.Application.RepairShop.ValueObjects;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;

namespace ELVIREN.MeldaZa.Application.Shared.Services
{
    public interface IAppointmentApiService
    {
        /// <summary>
        /// Nullable result, so a caller must handle the case where no account id comes back.
        /// </summary>
        Task<int?> GetAccountIdAsync(string bigId, CancellationToken cancellationToken = default);
        Task<DataTable> GetAppointmentCustomerDetailsAsync(string customerId, CancellationToken cancellationToken = default);
        Task<DataTable> GetAppointmentsAsync(string bigId, CancellationToken cancellationToken = default);
        Task<DataTable> GetAAAAppointmentLiveAsync(string bigId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Both filters are nullable, and accountId has the same int? type that GetAccountIdAsync
        /// returns.
        /// </summary>
        Task<IEnumerable<WorkingDetailJoinedModel>> GetWorkingDetailAsync(int? accountId, int? numberOfDaysToLookBack, CancellationToken cancellationToken = default);
        Task<bool> InsertAppointmentAsync(VastApptModel body, CancellationToken cancellationToken = default);
        Task<string> InsertAppointmentFromSmsAsync(VastApptModel body, CancellationToken cancellationToken = default);
        Task<bool> UpdateAppointmentAsync(VastApptModel body, CancellationToken cancellationToken = default);
        /// <summary>
        /// Identifies the record by uniqueId and not by a VastApptModel body, and supplies newId as
        /// its replacement id.
        /// </summary>
        Task<bool> UpdateApptByUniqueIdAsync(string uniqueId, string newId, CancellationToken cancellationToken = default);
        Task<bool> UpdateAppointmentNotNullAsync(VastApptModel body, CancellationToken cancellationToken = default);
        Task<int> UpdateFacilityAppointmentAsync(VastApptModel body, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the separate VastCancelApptModel body, not VastApptModel, and returns an int
        /// instead of a bool.
        /// </summary>
        Task<int> CancelAppointmentAsync(VastCancelApptModel body, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns both a flag and an error text, so a failure can carry its reason.
        /// </summary>
        Task<(bool success, string error)> UpdateAppointmentsAsync(string appointmentId, CancellationToken cancellationToken = default);
    }
}
