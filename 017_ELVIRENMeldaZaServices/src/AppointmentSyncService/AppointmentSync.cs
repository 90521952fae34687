using ELVIREN.MeldaZa.Application.Appointment;
using ELVIREN.MeldaZa.Application.Appointment.ValueObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Contract;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Data.Responses;
using Serilog;
using Serilog.Context;

namespace ELVIREN.MeldaZa.Services.AppointmentSyncService
{
	public abstract class AppointmentSync<T>
		where T : AppointmentData, new()
	{
		protected virtual ILogger Log { get; } =
			Serilog.Log.ForContext<AppointmentSync<T>>(); 
	
		protected readonly LocalDataAccess _local;
		protected readonly T _settings;

		protected readonly string _sms = "Unknown";

		private static readonly object _syncLock = new object();

		// To be overriden
		protected abstract System.Data.IDbConnection GetConnection();
		protected abstract string InsertNewElvirenAppt(WorkingDetailJoinedModel item, out DateTime? apptDateTime);
		protected abstract IEnumerable<IAppointmentCompareItem> GetCompareData();
		protected abstract VastApptModel GetAppointmentById(string id, bool insertOrUpdate);
		protected abstract void UpdateAppointment(WorkingDetailJoinedModel elvirenItem, ELVIRENApptModel item);
		protected abstract void DeleteAppointment(string id);

		#region Constructor

		public AppointmentSync(AlriVanSettings settings, string smsName)
			:this(smsName, settings.AccountID, settings.VastShopNumber)
		{
		}

		public AppointmentSync(string smsName, string bigId, int? companyId, bool sendEmailOnChanges = true,
			bool sendEmailOnInsert = true, bool sendTextOnChange = true, bool sendTextOnInsert = true, int lookbackDays = 2)
		{
			_sms = smsName;
			_local = new LocalDataAccess(bigId);
			_local.EnsureELVIRENApptTableCreated();
			// The ELVIREN account id is looked up once, here, and reused for every pass.
			var accountId = AlriVanClient.Instance.GetAccountId(bigId);

			_settings = new T()
			{
				SendEmailsOnVastChanges = sendEmailOnChanges,
				SendEmailsOnVastInserts = sendEmailOnInsert,
				SendTextsOnVastChanges = sendTextOnChange,
				SendTextsOnVastInserts = sendTextOnInsert,
				NumberOfDaysToLookBack = lookbackDays,
				BigID = bigId,
				CompanyId = companyId ?? 0,
				AccountId = accountId
			};
		}

		#endregion

		// Repeat the sync count times.
		// The SMS may change appt times after it copies an appointment.
		// By repeating the sync, we can catch changes i.e the second time this process runs.
		// Synchronized to avoid race conditions and stack overflows (from NDA?).
		public void SyncAppointments(int count = 1)
		{
			// The lock is static, so every instance of the same closed type shares it, and only
			// one sync of that type runs at a time.
			lock (_syncLock)
			{
				for (var x = 0; x < count; ++x)
				{
					if (x != 0)
					{
						Log.Verbose("Waiting for 20s");
						// The first loop runs immediately. Each later loop waits 20 seconds first,
						// e.g. count 3 adds 40 seconds of waiting.
						Thread.Sleep(20000); // 20s delay to give time for the easiest appointment changes to roll through.
					}

					Log.Verbose("Begin syncing appointment. Loop: {loop}", x + 1);
					SyncMyAppointments();
					Log.Information("Syncing appointment completed. Loop: {loop}", x + 1);
				}
			}
		}

		protected virtual void SyncMyAppointments()
		{
			try
			{
				// Get all appts from ELVIREN. We'll search against this list.
				var elviren = AlriVanClient.Instance.GetWorkingDetail(_settings.AccountId, _settings.NumberOfDaysToLookBack)
					.Where(x => x.AccountId == _settings.AccountId)
					.ToList();

				// Rows with a null estimate number are cleared first, so the steps below do not
				// match against them.
				var numFixed = _local.CleanNullELVIRENAppts();
				if(numFixed > 0)
					Log.Information("{count} rows cleaned with null estimate number", numFixed);

				using (LogContext.PushProperty("Process", 1))
					Process1SyncNewApptInElvirenNotInSMS(elviren);

				using (LogContext.PushProperty("Process", 2))
					Process2NewApptInSmsNotInElviren(elviren);

				using (LogContext.PushProperty("Process", 3))
					Process3ChangedApptInElvirenNotInSMS(elviren);

				using (LogContext.PushProperty("Process", 4))
					Process4ChangedApptInSmsNotInElviren(elviren);

				using (LogContext.PushProperty("Process", 5))
					Process5RemoveDeletedApptInSmsDeletedInElviren(elviren);

				using (LogContext.PushProperty("Process", 6))
					Process6RemoveDeletedApptInElvirenDeletedInSms(elviren);
			}
			catch (Exception ex)
			{
				// Any exception ends the whole pass, so the later steps are skipped until the next
				// loop or call.
				Log.Error(ex, "Failed to update {sms} appointment", _sms);
			}
		}

		protected virtual string GetCompleteTime(string arrivalTime, string serviceDesired)
		{
			string completeTime;
			if (DateTime.TryParse(arrivalTime, out var arrTime))
			{
				var services = new string[0];
				if (!string.IsNullOrWhiteSpace(serviceDesired))
					services = serviceDesired.Split(',');

				int minutesToAdd;
				// Fewer than two comma-separated services give 60 minutes, exactly two give 90,
				// and three or more give 120. E.g. "Oil,Tires" at 10:00 completes at 11:30.
				if (services.Length < 2)
					minutesToAdd = 60;
				else if (services.Length == 2)
					minutesToAdd = 90;
				else
					minutesToAdd = 120;

				completeTime = arrTime.AddMinutes(minutesToAdd).ToString();
			}
			else
			{
				Log.Information("Failed to parse arrival time.");
				// An unparsable arrival falls back to one hour from now rather than failing.
				completeTime = DateTime.Now.AddMinutes(60).ToString();
			}

			Log.Debug("Arrival: {0}, Complete: {1}, Service Desired: {2}", arrivalTime, completeTime, serviceDesired);
			return completeTime;
		}

		#region Process 1 - Create New Appt in AlriVan
		private void Process1SyncNewApptInElvirenNotInSMS(IList<WorkingDetailJoinedModel> elviren)
		{
			// Find appontments not in SMS
			// Create appointments in SMS
			var elvirenAppts = _local.GetELVIRENAppts().ToArray();

			// Get outstanding appointments
			// Remove them if they are in elvirenAppts (already exist in sms)

			// Outstanding appts: appointments in elviren but not in sms.
			var outStanding = elviren
				.Where(x => !x.OriginalApptID.HasValue && !(x.IsDelete == true))
				.ToArray();
			var mappedUniqueIds = elvirenAppts.Where(x => !string.IsNullOrEmpty(x.UniqueId)).Select(x => x.UniqueId).Distinct()
				.ToArray();

			foreach (var item in outStanding)
			{
				// Bookings already in the local mapping by unique id have been copied to the SMS,
				// so they are skipped.
				if (mappedUniqueIds.Contains(item.UniqueID))
					continue;

				// For Process1, it is possible that items exist in SMS without PPA
				// In this case call Cyl Db and check for match
				// This function returns the estimate nnumber if a match is found
				var estNum = CheckInSMS(item);
				// A match found by CheckInSMS is linked to the existing SMS appointment instead of
				// creating a duplicate. The base version never finds one.
				if (!string.IsNullOrEmpty(estNum))
				{
					UpdateExistingAppt(item, estNum);
					continue;
				}

				try
				{
					CreateNewAppointment(item);
				}
				catch(CreateAppointmentException)
				{
					// Bubble this one up so that multiple call can be seemed as one.
					throw;
				}
				catch (Exception ex)
				{
					Log.Error(ex, "Failed to create appointment");
				}
			}
		}

		private void CreateNewAppointment(WorkingDetailJoinedModel item)
		{
            item.ServiceComments =
				 $"This appointment came from \"{item.URLReferrer}\". The appointment confirmation code is {item.UniqueID} the customers left the following notes when making their appointment, \"{item.notes}\". Service requested: {item.ServiceDesired}";

			var estNo = InsertNewElvirenAppt(item, out DateTime? apptDateTime);

			// VIP will return null if the appointment was not inserted.
			if (string.IsNullOrEmpty(estNo))
				throw new CreateAppointmentException("Appointment id should not be null");

			// The estimate number is written back to ELVIREN before the local mapping is stored.
			// If this call throws, no mapping is saved and the booking is seen again as
			// outstanding.
			AlriVanClient.Instance.UpdateApptByUniqueId(item.UniqueID, estNo);

			_local.InsertELVIRENAppts(new ELVIRENApptModel
			{
				AccountId = _settings.AccountId?.ToString() ?? "0",
				ApptOriginated = "ELVIREN",
				ChangedInSMS = false,
				ClientApptID = "",
				EstimateNumber = estNo,
				ELVIRENAppt = apptDateTime,
				UniqueId = item.UniqueID,
				VastAppt = null,

			});

			Log.Information("New appt created in {sms} with id: {id} for {date}", _sms, estNo, apptDateTime);
		}

		private void UpdateExistingAppt(WorkingDetailJoinedModel item, string existing)
		{
			Log.Warning("Appointment {UniqueId}({EstimateNumber}) already exists on SMS. Skipping", item.UniqueID, existing);

			AlriVanClient.Instance.UpdateApptByUniqueId(item.UniqueID, existing);

			_local.InsertELVIRENAppts(new ELVIRENApptModel
			{
				AccountId = _settings.AccountId?.ToString() ?? "0",
				ApptOriginated = "ELVIREN",
				ChangedInSMS = false,
				ClientApptID = "",
				EstimateNumber = existing,
				ELVIRENAppt = item.Date,
				UniqueId = item.UniqueID,
				VastAppt = null,
			});
		}

		protected virtual string CheckInSMS(WorkingDetailJoinedModel item)
		{
			return string.Empty;
        }
		#endregion

		#region Process 2 - Create ELVIREN Appt
		private void Process2NewApptInSmsNotInElviren(IList<WorkingDetailJoinedModel> elviren)
		{
			// Find all appointments in SMS not in ELVIREN.
			// Copy them to ELVIREN

			// Get all sms appts
			var elvirenAppts = _local.GetELVIRENAppts().ToArray();
			// All estimate numbers not in elviren appts
			var outStanding = GetCompareData().Select(x => x.ESTIMATE_NUMBER)
				.Distinct()
				.Except(elviren.Select(x => x.OriginalApptID?.ToString() ?? "0"))
				.ToList();
			var mappedEstimateNumbers = elvirenAppts.Select(x => x.EstimateNumber).ToArray();

			foreach (var item in outStanding)
			{
				// Estimate numbers already in the local mapping are skipped, so an appointment
				// copied on an earlier pass is not copied again.
				if (mappedEstimateNumbers.Contains(item))
					continue;

				var insertModel = GetAppointmentById(item, true);
				// A null result from GetAppointmentById means there is nothing to insert, and the
				// estimate is retried on the next pass.
				if (insertModel == null)
					continue;

				CreateApptInELVIREN(item, insertModel);
			}
		}

		private void CreateApptInELVIREN(string id, VastApptModel insertModel)
		{
			var uniqueId = AlriVanClient.Instance.InsertAppointmentFromSms(insertModel);

			_local.InsertELVIRENAppts(new ELVIRENApptModel
			{
				AccountId = _settings.AccountId.ToString(),
				ApptOriginated = _sms,
				ChangedInSMS = false,
				ClientApptID = id,
				EstimateNumber = id,
				ELVIRENAppt = null,
				UniqueId = uniqueId,
				VastAppt = insertModel.Date
			});

			Log.Information("New ELVIREN appt created with id: {id} ({uniqueid}) for {date}", id, uniqueId, insertModel.Date);
		}

		#endregion

		#region Process 3 - Change Appt in SMS
		private void Process3ChangedApptInElvirenNotInSMS(IList<WorkingDetailJoinedModel> elviren)
		{
			// Make sure the ELVIREN appt matches the SMS appt (default)

			// All ELVIREN appts in alrivan elvirenAppts
			var elvirenAppts = _local.GetELVIRENAppts().ToArray();
			var elvirenData = elviren.Where(x => !x.IsDelete.GetValueOrDefault()).ToArray();

			// Find out any appointments that have different dates
			foreach (var item in elvirenAppts)
			{
				// Rows with no unique id, or whose ELVIREN appointment is deleted or outside the
				// fetched window, are left alone here.
				if (string.IsNullOrEmpty(item.UniqueId) || !elvirenData.Any(x => string.Equals(x.UniqueID, item.UniqueId)))
					continue;

				// Give some protection against null dates or dates that can't be parsed.
				var elvirenItem = elvirenData.FirstOrDefault(x => string.Equals(x.UniqueID, item.UniqueId));
				// When both the stored ELVIREN and vast times are null, the row is skipped below,
				// so a mapping is only ever moved from a known time.
				var oldValue = item.ELVIRENAppt ?? item.VastAppt;
				var newValue = elvirenItem.Date;

				// Only update this way if the change originates from ELVIREN
				if (!string.Equals(elvirenItem.ChangeFrom, "ELVIREN") && !string.IsNullOrEmpty(elvirenItem.ChangeFrom))
					continue;

				if (oldValue == null || oldValue == newValue)
					continue;

				UpdateAppointment(elvirenItem, item);
				_local.UpdateELVIRENApptByUniqueId(item.UniqueId, elvirenItem.Date);

				Log.Information("{sms} appt updated from {old} to {new} for {id}, {unique}", _sms, oldValue, newValue, item.EstimateNumber, item.UniqueId);
			}
		}
		#endregion

		#region Process 4 - Change Appt in ELVIREN
		private void Process4ChangedApptInSmsNotInElviren(IList<WorkingDetailJoinedModel> elviren)
		{
			var compare = GetCompareData().ToList();
			var elvirenAppts = _local.GetELVIRENAppts().ToArray();

			// Only copies from SMS that have been PPA'ed
			foreach (var item in elvirenAppts)
			{
				var smsItem = compare.FirstOrDefault(x => string.Equals(item.EstimateNumber, x.ESTIMATE_NUMBER));

				if (smsItem == null)
					continue;

				// Prefers the vast time here, the reverse of process 3, because this step compares
				// against what the SMS reports.
				var oldValue = item.VastAppt ?? item.ELVIRENAppt;
				var newValue = smsItem.ARRIVAL_TIME;

				if (oldValue == null || oldValue == newValue)
					continue;

				// Skip any appts dated before yesterday
				if (newValue < DateTime.Today.AddDays(-1))
					continue;

				var updateModel = GetAppointmentById(item.EstimateNumber, false);

				var elvirenItem = elviren.FirstOrDefault(
					x => string.Equals(x.ClientApptID, item.EstimateNumber) ||
					     string.Equals(x.UniqueID, item.UniqueId) ||
					     string.Equals(x.TransactionID, item.EstimateNumber));

				if (elvirenItem == null)
				{
					// Search not found match. Log items to file
					Log.Information("Could not find match for {estimate}, {unique}", item.EstimateNumber, item.UniqueId);
				}

				var startTime = smsItem.ARRIVAL_TIME?.ToString("HH:mm");
				// The ELVIREN slot is always 29 minutes long, e.g. an arrival at 09:00 gives 09:00
				// to 09:29, whatever the services.
				var endTime = smsItem.ARRIVAL_TIME?.AddMinutes(29).ToString("HH:mm");

				updateModel.StartTime = startTime;
				updateModel.EndTime = endTime;
				// If no ELVIREN match was found, the update is still sent with a null id after the
				// miss is logged.
				updateModel.Id = elvirenItem?.Id;

				AlriVanClient.Instance.UpdateFacilityAppointment(updateModel);
				_local.UpdateELVIRENApptByEstimateNumber(item.EstimateNumber, newValue);

				Log.Information("ELVIREN appt updated from {old} to {new} for {id}: {unique}", oldValue, newValue,
					item.EstimateNumber, elvirenItem?.UniqueID);
			}
		}
		#endregion

		#region Process 5 - Remove deleted appt in AlriVan
		private void Process5RemoveDeletedApptInSmsDeletedInElviren(IList<WorkingDetailJoinedModel> elviren)
		{
			// Code to remove appointments that have been deleted from the system.
			// Remove from SMS (if applicable)
			// Remove from ELVIREN
			var elvirenAppts = _local.GetELVIRENAppts().ToArray();

			var smsAppts = GetCompareData().Select(x => x.ESTIMATE_NUMBER)
				.Distinct()
				.ToArray();

			var elvirenIsDelete = elviren.Where(x => x.IsDelete == true).ToArray();
			var elvirenEstimate = elvirenIsDelete.Where(x => x.OriginalApptID != null).Select(x => x.OriginalApptID.ToString())
				.ToArray();
			var elvirenUnique = elvirenIsDelete.Where(x => x.IsDelete == true)
				.Select(x => x.UniqueID)
				.ToArray();

			// compare items
			foreach (var item in elvirenAppts)
			{
				var uniqueMatch = !string.IsNullOrEmpty(item.UniqueId) && elvirenUnique.Contains(item.UniqueId);
				// A match on either the ELVIREN unique id or the original estimate number is
				// enough to remove the appointment.
				var estimateMatch = elvirenEstimate.Contains(item.EstimateNumber);

				if (!(uniqueMatch || estimateMatch))
					continue;

				// The SMS is only asked to delete appointments it still returns, so a repeat pass
				// does not delete twice.
				if (smsAppts.Contains(item.EstimateNumber))
					DeleteAppointment(item.EstimateNumber);

				_local.RemoveELVIRENAppts(item);

				Log.Information("Removing {sms} appt: {estimate} ({unique})", _sms, item.EstimateNumber, item.UniqueId);
			}
		}
		#endregion

		#region Process 6 - Removed deleted appt in ELVIREN
		private void Process6RemoveDeletedApptInElvirenDeletedInSms(IList<WorkingDetailJoinedModel> elviren)
		{
			// Code to remove appointments that have been deleted from the system.
			// Remove from SMS (if applicable)
			// Remove from ELVIREN
			var elvirenAppts = _local.GetELVIRENAppts().ToArray();
			var smsAppts = GetCompareData().Select(x => x.ESTIMATE_NUMBER)
				.Distinct()
				.ToArray();

			foreach (var item in elvirenAppts)
			{
				// A mapping whose estimate number the SMS still returns is kept. Any other mapping
				// counts as deleted in the SMS.
				if (smsAppts.Contains(item.EstimateNumber))
					continue;

				// Only a ELVIREN appointment that is not already deleted is cancelled. The local
				// mapping is removed either way.
				var match = elviren.FirstOrDefault(x => string.Equals(x.UniqueID, item.UniqueId) && x.IsDelete != true);
				if (match != null)
				{
					var ppaApptToUpdate = new VastCancelApptModel
					{
						AccountId = _settings.AccountId,
						Date = match.Date?.ToString(),
						Description = match.Description,
						EmailId = match.EmailId,
						Estimate_num = null,
						FirstName = match.FirstName,
						Id = match.Id,
						LastName = match.LastName,
						ContactNo = match.ContactNo,
					};

					// Estimate numbers that are not integers leave Estimate_num null in the cancel
					// request.
					if (int.TryParse(item.EstimateNumber, out var estimateNo))
						ppaApptToUpdate.Estimate_num = estimateNo;

					AlriVanClient.Instance.CancelAppointment(ppaApptToUpdate);
				}

				_local.RemoveELVIRENAppts(item);
				Log.Information("Removing ELVIREN appt id: {id} ({unique})", item.EstimateNumber, item.UniqueId);
			}
		}
		#endregion
	}
}
