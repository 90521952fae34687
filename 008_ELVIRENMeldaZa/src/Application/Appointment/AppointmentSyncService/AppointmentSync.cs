/*
 * Keeps ELVIREN bookings, read through AlriVanClient, and appointments in an SMS in step in both
 * directions. A local table, LocalDataAccess, links each ELVIREN UniqueId to an SMS
 * EstimateNumber. Subclasses supply the SMS side through the abstract hooks: the connection, the
 * compare list, and fetch, insert, update and delete. SyncAppointments runs SyncMyAppointments
 * under a lock. Each run reads the ELVIREN working detail once, cleans local rows, then runs six
 * steps in a fixed order: new bookings each way, then time changes each way, then deletions each
 * way. Every step reads the local links again, so it sees rows that earlier steps added or
 * removed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using ELVIREN.MeldaZa.Domain;
using ELVIREN.MeldaZa.Domain.Contract;
using ELVIREN.MeldaZa.Infrastructure;
using ELVIREN.MeldaZa.Infrastructure.Clients;
using ELVIREN.MeldaZa.Infrastructure.Models;
using ELVIREN.MeldaZa.Infrastructure.Requests;
using ELVIREN.MeldaZa.Infrastructure.Responses;
using Serilog;
using Serilog.Context;

namespace ELVIREN.MeldaZa.Application.Appointment.AppointmentSyncService
{
    /// <summary>
    /// T needs a parameterless constructor because the constructor builds _settings with new T and
    /// then fills in its properties.
    /// </summary>
    public abstract class AppointmentSync<T> where T : AppointmentData, new()
    {
        /// <summary>
        /// Virtual so a subclass can log under its own context; every step logs through this
        /// property.
        /// </summary>
        protected virtual ILogger Log { get; } = Serilog.Log.ForContext<AppointmentSync<T>>();

        /// <summary>
        /// The link store for the BigID passed to the constructor; every step reads it and writes
        /// its changes back to it.
        /// </summary>
        protected readonly LocalDataAccess _local;
        /// <summary>
        /// Written into logs and stored as ApptOriginated on links whose appointment began in the
        /// SMS; both constructors overwrite the default.
        /// </summary>
        protected readonly string _sms = "Unknown";
        /// <summary>
        /// Holds the AccountId that filters the ELVIREN data and is stamped on every new link row.
        /// </summary>
        protected readonly T _settings;

        /// <summary>
        /// Static in a generic class, so one lock is shared by every instance with the same T, even
        /// across different subclasses.
        /// </summary>
        private static readonly object _syncLock = new object();

        protected abstract IDbConnection GetConnection();
        /// <summary>
        /// Must return the new SMS id and the stored appointment time; a null or empty id makes
        /// step 1 throw, which ends the whole run.
        /// </summary>
        protected abstract string InsertNewElvirenAppt(WorkingDetailJoinedModel item, out DateTime? apptDateTime);
        protected abstract IEnumerable<IAppointmentCompareItem> GetCompareData();
        /// <summary>
        /// Step 2 passes true and skips a null result; step 4 passes false and changes the returned
        /// model in place.
        /// </summary>
        protected abstract VastApptModel GetAppointmentById(string id, bool insertOrUpdate);
        protected abstract void UpdateAppointment(WorkingDetailJoinedModel elvirenItem, ELVIRENApptModel item);
        protected abstract void DeleteAppointment(string id);

        /// <summary>
        /// Keeps the defaults: all email and text flags on, and a two-day lookback.
        /// </summary>
        public AppointmentSync(AlriVanSettings settings, string smsName) : this(smsName, settings.AccountID, settings.VastShopNumber) { }

        /// <summary>
        /// Contacts AlriVanClient during construction to turn bigId into an AccountId, so building
        /// an instance needs that service.
        /// </summary>
        public AppointmentSync(string smsName, string bigId, int? companyId, bool sendEmailOnChanges = true, bool sendEmailOnInsert = true, bool sendTextOnChange = true, bool sendTextOnInsert = true, int lookbackDays = 2)
        {
            _sms = smsName;
            _local = new LocalDataAccess(bigId);
            var accountId = AlriVanClient.Instance.GetAccountId(bigId);
            // A null companyId becomes 0. The AccountId comes from the AlriVan lookup of bigId.
            _settings = new T
            {
                SendEmailsOnVastChanges = sendEmailOnChanges,
                SendEmailsOnVastInserts = sendEmailOnInsert,
                SendTextsOnVastChanges = sendTextOnChange,
                SendTextsOnVastInserts = sendTextOnInsert,
                NumberOfDaysToLookBack = lookbackDays,
                BigID = bigId,
                CompanyId = companyId ?? 0,
                AccountId = accountId,
            };
        }

        /// <summary>
        /// Do not run this in a loop not aware of the outer lock. Doing so could allow multiple jobs from this smsName to run at the same time
        /// </summary>
        public void SyncAppointments(int count = 1)
        {
            // The lock is held for the whole loop, 20-second pauses included, so count = 3 keeps
            // other same-T instances waiting for at least 40 seconds plus three runs.
            lock (_syncLock)
            {
                for (var x = 0; x < count; x++)
                {
                    // The pause falls only between passes and never before the first one.
                    if (x > 0)
                    {
                        Log.Verbose("Waiting for 20s");
                        Thread.Sleep(20000);
                    }

                    Log.Verbose("Begin syncing appointment. Loop: {loop}", x + 1);
                    SyncMyAppointments();
                    Log.Information("Syncing appointment completed. Loop: {loop}", x + 1);
                }
            }
        }

        /// <summary>
        /// Any exception that escapes a step is logged here and not rethrown, so the later steps of
        /// that run are skipped, while SyncAppointments still goes on to its next pass.
        /// </summary>
        protected virtual void SyncMyAppointments()
        {
            try
            {
                // The service is asked for this account and lookback window, and the result is
                // filtered again by AccountId. The one list is given to all six steps, so they all
                // work from the same snapshot even after earlier steps change ELVIREN.
                var elviren = AlriVanClient.Instance.GetWorkingDetail(_settings.AccountId, _settings.NumberOfDaysToLookBack).Where(x => x.AccountId == _settings.AccountId).ToList();

                var numberCleared = _local.CleanNullELVIRENAppts();
                if (numberCleared > 0)
                {
                    Log.Information("{count} rows cleaned with null estimate number", numberCleared);
                }

                // Each pushed property tags every log entry in its step with the step's number,
                // and disposing it removes the tag.
                using (LogContext.PushProperty("Process", 1))
                {
                    Process1SyncNewApptInElvirenNotInSMS(elviren);
                }

                using (LogContext.PushProperty("Process", 2))
                {
                    Process2NewApptInSmsNotInElviren(elviren);
                }

                using (LogContext.PushProperty("Process", 3))
                {
                    Process3ChangedApptInElvirenNotInSMS(elviren);
                }

                using (LogContext.PushProperty("Process", 4))
                {
                    Process4ChangedApptInSmsNotInElviren(elviren);
                }

                using (LogContext.PushProperty("Process", 5))
                {
                    Process5RemoveDeletedApptInSmsDeletedInElviren(elviren);
                }

                using (LogContext.PushProperty("Process", 6))
                {
                    Process6RemoveDeletedApptInElvirenDeletedInSms(elviren);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to update {sms} appointment", _sms);
            }
        }

        /// <summary>
        /// Estimates an end time from how many comma-separated services are listed: none or one
        /// gives 60 minutes, two give 90, three or more give 120. For example, an arrival of 10:00
        /// with "Oil,Brakes" gives 11:30. An arrival that cannot be parsed gives now plus 60
        /// minutes. The result is formatted with DateTime.ToString in the current culture.
        /// </summary>
        protected virtual string GetCompleteTime(string arrivalTime, string serviceDesired)
        {
            string result;
            if (DateTime.TryParse(arrivalTime, out var dt))
            {
                var serviceTypes = new string[0];
                if (!string.IsNullOrWhiteSpace(serviceDesired))
                {
                    serviceTypes = serviceDesired.Split(',');
                }
                int numberOfMinutes;
                if (serviceTypes.Length < 2)
                {
                    numberOfMinutes = 60;
                }
                else if (serviceTypes.Length == 2)
                {
                    numberOfMinutes = 90;
                }
                else
                {
                    numberOfMinutes = 120;
                }
                result = dt.AddMinutes(numberOfMinutes).ToString();
            }
            else
            {
                Log.Information("Failed to parse arrival time.");
                result = DateTime.Now.AddMinutes(60).ToString();
            }

            Log.Debug("Arrival: {0}, Complete: {1}, Service Desired: {2}", arrivalTime, result, serviceDesired);
            return result;
        }

        // Sync new Appts from ELVIREN to SMS
        private void Process1SyncNewApptInElvirenNotInSMS(IList<WorkingDetailJoinedModel> elviren)
        {
            // Step 1 copies ELVIREN bookings that have no SMS appointment yet into the SMS and
            // records a link for each.
            var local = _local.GetELVIRENAppts().ToArray();

            // A ELVIREN booking counts as new only if it has no OriginalApptID and is not flagged
            // deleted.
            var newFromElviren = elviren.Where(x => !x.OriginalApptID.HasValue && !x.IsDelete.GetValueOrDefault()).ToArray();

            // Bookings whose UniqueID already has a link are skipped, which stops the same booking
            // being inserted twice across runs.
            var localElvirenIds = local.Where(x => !string.IsNullOrEmpty(x.UniqueId)).Select(x => x.UniqueId).Distinct().ToArray();
            foreach (var item in newFromElviren)
            {
                if (localElvirenIds.Contains(item.UniqueID))
                    continue;

                // The base CheckInSMS always returns empty, so this branch runs only when a
                // subclass can find an SMS appointment that already matches.
                var tempId = CheckInSMS(item);
                if (!string.IsNullOrEmpty(tempId))
                {
                    Log.Warning("Appointment {UniqueId}({EstimateNumber}) already exists on SMS. Skipping", item.UniqueID, tempId);
                    // Writes the existing SMS id back to ELVIREN and links it locally, without
                    // creating a second SMS appointment.
                    AlriVanClient.Instance.UpdateApptByUniqueId(item.UniqueID, tempId);

                    _local.InsertELVIRENAppts(new ELVIRENApptModel
                    {
                        AccountId = $"{_settings.AccountId ?? 0}",
                        ApptOriginated = "ELVIREN",
                        ChangedInSMS = false,
                        ClientApptID = "",
                        EstimateNumber = tempId,
                        ELVIRENAppt = item.Date,
                        UniqueId = item.UniqueID,
                        VastAppt = null
                    });
                    // This return leaves step 1 entirely, so any remaining new bookings in the
                    // list wait for a later run.
                    return;
                }

                try
                {
                    // Set before the insert so InsertNewElvirenAppt can copy the source,
                    // confirmation code, notes and services into the SMS appointment.
                    item.ServiceComments = $"This appointment came from \"{item.URLReferrer}\". The appointment confirmation code is {item.UniqueID} the customers left the following notes when making their appointment, \"{item.notes}\". Service requested: {item.ServiceDesired}";

                    // The link stores the time the insert reports, not item.Date as the branch
                    // above does.
                    var id = InsertNewElvirenAppt(item, out var apptDateTime);
                    if (string.IsNullOrEmpty(id))
                        throw new CreateAppointmentException("Appointment id should not be null");
                    AlriVanClient.Instance.UpdateApptByUniqueId(item.UniqueID, id);

                    _local.InsertELVIRENAppts(new ELVIRENApptModel
                    {
                        AccountId = $"{_settings.AccountId ?? 0}",
                        ApptOriginated = "ELVIREN",
                        ChangedInSMS = false,
                        ClientApptID = "",
                        EstimateNumber = id,
                        ELVIRENAppt = apptDateTime,
                        UniqueId = item.UniqueID,
                        VastAppt = null
                    });
                    Log.Information("New appt created in {sms} with id: {id} for {date}", _sms, id, apptDateTime);
                }
                catch (CreateAppointmentException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to create appointment");
                }
            }
        }

        /// <summary>
        /// The default reports no match; subclasses override it to look up a booking in the SMS
        /// before inserting.
        /// </summary>
        protected virtual string CheckInSMS(WorkingDetailJoinedModel item) => string.Empty;

        // Get all new Appts from SMS 
        private void Process2NewApptInSmsNotInElviren(IList<WorkingDetailJoinedModel> elviren)
        {
            var local = _local.GetELVIRENAppts().ToArray();

            // These are SMS estimates that no ELVIREN booking carries as its OriginalApptID. A
            // null OriginalApptID is compared as "0".
            var elvirenIds = GetCompareData().Select(x => x.ESTIMATE_NUMBER).Distinct().Except(elviren.Select(x => $"{x.OriginalApptID ?? 0}")).ToList();
            // Estimates that already have a local link are skipped, even when their ELVIREN
            // booking falls outside the lookback window.
            var localEstimateNumbers = local.Select(x => x.EstimateNumber).ToArray();
            foreach (var item in elvirenIds)
            {
                if (localEstimateNumbers.Contains(item))
                    continue;

                // A null from the hook means the SMS could not give a usable appointment, so no
                // ELVIREN booking is made.
                var insertModel = GetAppointmentById(item, true);
                if (insertModel == null)
                    continue;

                // The returned ELVIREN id becomes the link's UniqueId, and the estimate fills both
                // ClientApptID and EstimateNumber.
                var id = AlriVanClient.Instance.InsertAppointmentFromSms(insertModel);

                //Update local
                _local.InsertELVIRENAppts(new ELVIRENApptModel
                {
                    AccountId = _settings.AccountId.ToString(),
                    ApptOriginated = _sms,
                    ChangedInSMS = false,
                    ClientApptID = item,
                    EstimateNumber = item,
                    ELVIRENAppt = null,
                    UniqueId = id,
                    VastAppt = insertModel.Date,
                });
                Log.Information("New ELVIREN appt created with id: {id} ({uniqueid}) for {date}", item, id, insertModel.Date);
            }
        }

        // Sync changes from ELVIREN 
        private void Process3ChangedApptInElvirenNotInSMS(IList<WorkingDetailJoinedModel> elviren)
        {
            var local = _local.GetELVIRENAppts().ToArray();

            // Bookings flagged deleted are left to step 5 and do not count as changes here.
            var elvirenData = elviren.Where(x => !x.IsDelete.GetValueOrDefault()).ToArray();
            foreach (var item in local)
            {
                // Links with no UniqueId, or whose booking is missing from the snapshot, are left
                // alone.
                if (!string.IsNullOrEmpty(item.UniqueId) && elvirenData.Any(x => string.Equals(x.UniqueID, item.UniqueId)))
                {
                    var match = elvirenData.FirstOrDefault(x => string.Equals(x.UniqueID, item.UniqueId));

                    // The ELVIREN side prefers the last stored ELVIREN time. The SMS is updated
                    // only when ELVIREN made the change, or the source is unknown, and a previous
                    // time is on record.
                    DateTime? last = item.ELVIRENAppt ?? item.VastAppt, current = match.Date;
                    if ((string.Equals(match.ChangeFrom, "ELVIREN") || string.IsNullOrEmpty(match.ChangeFrom)) && last.HasValue && last != current)
                    {
                        UpdateAppointment(match, item);

                        // Storing the new ELVIREN time makes the next run compare against it; for
                        // example, 10:00 moved to 11:00 is pushed once and then matches.
                        _local.UpdateELVIRENApptByUniqueId(item.UniqueId, match.Date);
                        Log.Information("{sms} appt updated from {old} to {new} for {id}, {unique}", _sms, last, current, item.EstimateNumber, item.UniqueId);
                    }
                }
            }
        }

        // Sync changes from SMS 
        private void Process4ChangedApptInSmsNotInElviren(IList<WorkingDetailJoinedModel> elviren)
        {
            // Step 4 pushes SMS arrival-time changes to ELVIREN, using one compare list read for
            // every link.
            var alrivanCompare = GetCompareData().ToList();
            var local = _local.GetELVIRENAppts().ToArray();

            foreach (var item in local)
            {
                var match = alrivanCompare.FirstOrDefault(x => string.Equals(item.EstimateNumber, x.ESTIMATE_NUMBER));
                if (match == null)
                    continue;

                // The SMS side prefers the stored VastAppt, and falls back to the ELVIREN time for
                // links made in step 1, where VastAppt is null.
                DateTime? last = item.VastAppt ?? item.ELVIRENAppt, current = match.ARRIVAL_TIME;
                if (last == null || last == current)
                    continue;

                // Arrivals before yesterday are left alone: one two days ago is skipped, while one
                // yesterday or later is sent.
                if (current < DateTime.Today.AddDays(-1))
                    continue;

                var vast = GetAppointmentById(item.EstimateNumber, false);
                // The ELVIREN booking may carry the estimate in ClientApptID or TransactionID, or
                // it may be found by UniqueID.
                var elvirenMatch = elviren.FirstOrDefault(x => string.Equals(x.ClientApptID, item.EstimateNumber) || string.Equals(x.UniqueID, item.UniqueId) || string.Equals(x.TransactionID, item.EstimateNumber));
                // A missing match is only logged; the update below still goes out, with a null Id.
                if (elvirenMatch == null)
                {
                    Log.Information("Could not find match for {estimate}, {unique}", item.EstimateNumber, item.UniqueId);
                }

                // Only the time of day is sent, as HH:mm; a null arrival leaves StartTime and
                // EndTime null.
                vast.StartTime = match.ARRIVAL_TIME?.ToString("HH:mm");
                // The ELVIREN slot is always 29 minutes long, so an arrival at 14:00 gives
                // 14:00–14:29.
                vast.EndTime = match.ARRIVAL_TIME?.AddMinutes(29).ToString("HH:mm");
                vast.Id = elvirenMatch?.Id;

                AlriVanClient.Instance.UpdateFacilityAppointment(vast);
                // Stores the new time on the link so the same change is not sent again on the next
                // run.
                _local.UpdateELVIRENApptByEstimateNumber(item.EstimateNumber, current);
                Log.Information("ELVIREN appt updated from {old} to {new} for {id}: {unique}", last, current, item.EstimateNumber, elvirenMatch?.UniqueID);
            }
        }

        //Remove Deleted Appts in VAST and ELVIREN
        private void Process5RemoveDeletedApptInSmsDeletedInElviren(IList<WorkingDetailJoinedModel> elviren)
        {
            var local = _local.GetELVIRENAppts().ToArray();

            // Step 5 deletes links, and any matching SMS appointments, when ELVIREN flags the
            // booking as deleted.
            var alrivanCompare = GetCompareData().Select(x => x.ESTIMATE_NUMBER).Distinct().ToArray();
            var deleted = elviren.Where(x => x.IsDelete.GetValueOrDefault()).ToArray();
            // OriginalApptID values turned to strings so they can be compared with the link's
            // EstimateNumber.
            var deletedIds = deleted.Where(x => x.IsDelete.GetValueOrDefault() && x.OriginalApptID.HasValue).Select(x => x.OriginalApptID.ToString()).ToArray();
            var deletedUniqueIds = deleted.Where(x => x.IsDelete.GetValueOrDefault()).Select(x => x.UniqueID).ToArray();

            foreach (var item in local)
            {
                // A link is removed if either its UniqueId or its estimate number belongs to a
                // deleted booking.
                var deleteInElviren = !string.IsNullOrEmpty(item.UniqueId) && deletedUniqueIds.Contains(item.UniqueId);
                var deleteInVast = deletedIds.Contains(item.EstimateNumber);

                if (!deleteInElviren && !deleteInVast)
                    continue;

                // The SMS delete is called only while the estimate still appears in the compare
                // list; the local link is removed either way.
                if (alrivanCompare.Contains(item.EstimateNumber))
                {
                    DeleteAppointment(item.EstimateNumber);
                }

                _local.RemoveELVIRENAppts(item);
                Log.Information("Removing {sms} appt: {estimate} ({unique})", _sms, item.EstimateNumber, item.UniqueId);
            }
        }

        //Removed Deleted In SMS, Delete in ELVIREN
        private void Process6RemoveDeletedApptInElvirenDeletedInSms(IList<WorkingDetailJoinedModel> elviren)
        {
            var local = _local.GetELVIRENAppts().ToArray();

            // Step 6 treats any link whose estimate is missing from GetCompareData as deleted in
            // the SMS.
            var alrivanCompare = GetCompareData().Select(x => x.ESTIMATE_NUMBER).Distinct().ToArray();
            foreach (var item in local)
            {
                if (!alrivanCompare.Contains(item.EstimateNumber))
                {
                    // Bookings already flagged deleted in ELVIREN are not cancelled a second time.
                    // Only the local link is dropped.
                    var matched = elviren.FirstOrDefault(x => string.Equals(x.UniqueID, item.UniqueId) && !x.IsDelete.GetValueOrDefault());
                    if (matched != null)
                    {
                        var model = new VastCancelApptModel
                        {
                            AccountId = _settings.AccountId,
                            ContactNo = matched.ContactNo,
                            Date = matched.Date?.ToString(),
                            Description = matched.Description,
                            EmailId = matched.EmailId,
                            Estimate_num = null,
                            FirstName = matched.FirstName,
                            Id = matched.Id,
                            LastName = matched.LastName
                        };

                        // A non-numeric estimate leaves Estimate_num null in the cancel request.
                        if (int.TryParse(item.EstimateNumber, out var estimateNumber))
                        {
                            model.Estimate_num = estimateNumber;
                        }
                        AlriVanClient.Instance.CancelAppointment(model);
                    }

                    // The link is dropped even when no active ELVIREN booking matched, so it is
                    // not checked again.
                    _local.RemoveELVIRENAppts(item);
                    Log.Information("Removing ELVIREN appt id: {id} ({unique})", item.EstimateNumber, item.UniqueId);
                }
            }
        }
    }
}
