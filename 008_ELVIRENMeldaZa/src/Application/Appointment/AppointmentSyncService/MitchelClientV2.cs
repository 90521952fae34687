/*
 * Reads and writes appointment rows in the SM.Schedule table of a SQL Server shop-management
 * database by overriding the data-access hooks of AppointmentSync. Each override opens its own
 * connection from GetConnection, runs one Dapper statement and disposes the connection.
 * GetCompareData lists recent schedule ids and start times for comparison. GetAppointmentById
 * turns one joined schedule row into a VastApptModel. InsertNewElvirenAppt, UpdateAppointment and
 * DeleteAppointment write changes back. The constructor fixes the connection string and sets the
 * company id on the base's settings before any hook runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dapper;
using System.Data.SqlClient;
using ELVIREN.MeldaZa.Application.ShopManagementSystem;
using ELVIREN.MeldaZa.Domain;
using ELVIREN.MeldaZa.Domain.Contract.Service;
using ELVIREN.MeldaZa.Infrastructure.Models;
using ELVIREN.MeldaZa.Infrastructure.Requests;
using ELVIREN.MeldaZa.Infrastructure.Responses;
using ELVIREN.MeldaZa.Domain.Contract;

namespace ELVIREN.MeldaZa.Application.Appointment.AppointmentSyncService
{
    public class MitchelClientV2 : AppointmentSync<AppointmentData>, IAppointmentSyncService
    {
		/// <summary>
		/// Built once in the constructor; every connection this class opens uses it.
		/// </summary>
		readonly string _connectionString;

		/// <summary>
		/// Returns a new, unopened SqlConnection on each call; callers dispose it in a using block,
		/// and Dapper opens it when a query runs.
		/// </summary>
		protected override IDbConnection GetConnection()
		{
			return new SqlConnection(_connectionString);
		}
        public MitchelClientV2(AlriVanSettings settings) : base(settings, "Quarovel")
        {
            var builder = new SqlConnectionStringBuilder(settings.SourceConnectionString);
            // When the source connection string names no database, ShopMgt is used so the SM
            // schema queries resolve. For example, a string with only a server and credentials
            // gains Initial Catalog=ShopMgt.
            if (string.IsNullOrEmpty(builder.InitialCatalog))
            {
                builder.InitialCatalog = "ShopMgt";
            }
            _connectionString = builder.ConnectionString;
            // A null VastShopNumber becomes 0 through GetValueOrDefault.
            _settings.CompanyId = settings.VastShopNumber.GetValueOrDefault();
        }

		/// <summary>
		/// Removes the schedule row whose ScheduleId equals id; if no row matches, the table is
		/// unchanged and no error is raised.
		/// </summary>
		protected override void DeleteAppointment(string id)
		{
			using (IDbConnection db = GetConnection())
			{
				string sQuery = @"DELETE
FROM [SM].[Schedule]
WHERE ScheduleId = @Id";
				db.Execute(sQuery, new { Id = id });
			}
		}

		protected override VastApptModel GetAppointmentById(string id, bool insertOrUpdate)
        {
            using (IDbConnection db = GetConnection())
            {
				// The CTE numbers each customer's phones, display-flagged first and then by
				// description id, so the joins on PhoneEntryNo 1 and 2 pick the first two numbers.
				// The WHERE keeps the customer's PRIMARY address, or rows with no address link at
				// all. A customer whose addresses are all non-primary therefore yields no row.
				// Email is always returned blank.
				string sQuery = @"BEGIN
  
    WITH PhoneList_CTE(PhoneEntryNo, CustId, PhoneNum, Ext, [Description]) AS
	(
		SELECT TOP 100 PERCENT
			ROW_NUMBER() OVER (PARTITION BY cp.CustId ORDER BY cp.CustId, p.Display DESC, pd.PhoneDescId) AS PhoneInfoId,
			   cp.CustId,
			   p.PhoneNum,
			   p.Ext,
			   pd.[Description]
		FROM   SM.CustomerPhones (NOLOCK) AS cp
			   INNER JOIN SM.PhoneNum (NOLOCK) AS p ON  cp.PhoneId = p.PhoneId
			   INNER JOIN SM.PhoneDesc (NOLOCK) AS pd ON  p.PhoneDescId = pd.PhoneDescId
		ORDER BY
			   cp.CustId ASC,
			   p.Display DESC,
			   p.PhoneDescId ASC
	)
	SELECT 
		s.ScheduleId,
	    c.FirstName,
		c.LastName,
		c.SpouseName,
		e.FirstName AS EmployeeFirstName,
		e.LastName AS EmployeeLastName,
		e.EmployeeTypeId AS EmployeeType,
		ISNULL(a.Company,'') AS Company,
		-- Customer EmailAddress is slow when done on a massive query. Also, Scheduler Tab does not use email except filtering
		'' AS EmailAddress,
		ISNULL(p.PhoneNum + COALESCE(' Ext ' + NULLIF(p.Ext, ''), ''), '')  AS Phone1,
		ISNULL(p2.PhoneNum + COALESCE(' Ext ' + NULLIF(p2.Ext, ''), ''), '')  AS Phone2,
		ISNULL(a.[Address] + ', ' + a.City + ', ' + a.[State] + ', ' + a.ZipCode, '') AS CustAddress,
		c.SMSAllowed,
		v.Deleted, 
		v.License, 
		v.Color, 
		v.LicenseState, 
		v.MilesPerDay, 
		v.Odometer1, 
		v.Vin, 
		v.UnitNo, 
		vd.Year, 
		vd.Make, 
		vd.Model, 
		vd.SubModel, 
		vd.Engine,
        ro.Hat,
	    ro.PromiseDate AS RepairOrderPromiseDate,
		lh.LaborTotal AS OrderHours,
		ss.Description AS StatusDescription,
		rn.RecordNumberId,
		ro.RepairOrderPhaseId,
		s.CustId,
		s.VehicleId,
		s.RepairOrderId,
		s.StatusId,
		s.EmployeeId,
		ISNULL(s.ResourceId, -1) AS ScheduleResourceId,
		s.ReasonForVisitId,
		s.PrimaryCustomerPhoneId,
		s.StartDate,
		s.EndDate,
		s.Subject,
		s.Notes,
		s.PrintOnOrder,
		s.ReminderDate,
		s.AllDayEvent,
		s.CategoryId,
		s.PromisedDate,
		s.Timestamp,
		s.DropOffDate,
		s.AutoAdjust,
		s.ServiceWriterId,
		s.CustomerNotes,
		s.CustomerNotesPrintOnOrder,
		s.MatchStartTime,
		s.AppointmentRequestUid,
		s.Source,
		s.AcceptedStartTime,
		s.ContactMethods,
		s.PreferredContact,
		s.WaitingOption
	FROM SM.Schedule AS s
		INNER JOIN SM.ScheduleStatus (NOLOCK) AS ss ON s.StatusId = ss.StatusId
		LEFT JOIN SM.Employee (NOLOCK) AS e ON s.EmployeeId = e.EmployeeId
		LEFT JOIN SM.RecordNumber (NOLOCK) AS rn ON s.RepairOrderId = rn.RepairOrderId
		LEFT JOIN SM.RepairOrder (NOLOCK) AS ro ON s.RepairOrderId = ro.RepairOrderId
		LEFT JOIN SM.fnRoLaborHoursCharged() AS lh ON lh.RepairOrderId = ro.RepairOrderId
		LEFT JOIN SM.Customers (NOLOCK) AS c ON s.CustId = c.CustId
		LEFT JOIN SM.CustomerAddresses (NOLOCK) AS ca ON c.CustId = ca.CustID
		LEFT JOIN SM.Addresses (NOLOCK) AS a ON a.AddressId = ca.AddressId
		LEFT JOIN SM.AddressType (NOLOCK) AS adt ON a.AddressTypeId = adt.AddressTypeId
		LEFT JOIN PhoneList_CTE AS p ON  c.CustId = p.CustId AND p.PhoneEntryNo = 1
	    LEFT JOIN PhoneList_CTE AS p2 ON  c.CustId = p2.CustId AND p2.PhoneEntryNo = 2
		LEFT JOIN SM.Vehicle(NOLOCK)  AS v ON s.VehicleId = v.VehicleId
		LEFT JOIN SM.fnVehicleDescriptors() vd ON s.VehicleId = vd.VehicleId
	WHERE s.ScheduleId = @ScheduleId AND
		(adt.AddressTypeName = 'PRIMARY' OR ca.CustId IS NULL);

END";
				// An unknown schedule id gives null, which is passed straight back to the caller.
				var appt = db.QueryFirstOrDefault<ScheduleSelectModel>(sQuery, new {ScheduleId = id});
				if (appt == null) return null;
				// Fields the source lacks get fixed defaults or the settings' send flags.
				// ContactNo uses Phone2 only when Phone1 is empty. An empty Year becomes "0".
				// Description starts with "Insert from" when insertOrUpdate is true and with
				// "Update from" otherwise.
				return new VastApptModel
				{
					AccountId = _settings.AccountId,
					CurrentPageURL = "",
					IsDone = false,
					URLref = "",
					IsEmail = _settings.SendEmailsOnVastInserts,
					IsShopCall = false,
					IsSMS = _settings.SendTextsOnVastInserts,
					IsTransport = false,
					PreferedMethod = "",
					ServiceDesired = "",
					VastChangeEstimate_number =  appt.ScheduleId,
					Id =  appt.ScheduleId,
					OldDate = appt.StartDate.ToString(),
					StartTime = appt.StartDate.ToString(),
					EndTime = appt.EndDate.ToString(),
					Date =  appt.StartDate,
					Description = insertOrUpdate ? "Insert from " + _sms : "Update from " + _sms,
					ContactNo = string.IsNullOrEmpty(appt.Phone1) ? appt.Phone2 : appt.Phone1,
					EmailId = appt.EmailAddress,
					FirstName = appt.FirstName,
					LastName = appt.LastName,
					Memberid = "",
					Mileage = appt.Odometer1,
					VehicleMake = appt.Make,
					VehicleModel = appt.Model,
					Odometer = appt.Odometer1,
					TransactionID = appt.ScheduleId.ToString(),
					VehicleYear = string.IsNullOrEmpty(appt.Year)  ? "0" : appt.Year,
				};
            }
        }

		protected override IEnumerable<IAppointmentCompareItem> GetCompareData()
		{
			using (IDbConnection db = GetConnection())
			{
				// Only schedules starting within the last 90 days of the server clock are
				// returned. The columns are aliased to the names that AppointmentCompareItem maps.
				string sQuery = @"SELECT ScheduleId AS ESTIMATE_NUMBER, StartDate AS ARRIVAL_TIME FROM [SM].[Schedule] WHERE [StartDate] > DATEADD(DD, -90, GETDATE())";
				// buffered: true reads all rows into memory before the using block disposes the
				// connection.
				return db.Query<AppointmentCompareItem>(sQuery, buffered: true);
			}
		}

		protected override string InsertNewElvirenAppt(WorkingDetailJoinedModel item, out DateTime? apptDateTime)
		{
            using (IDbConnection db = GetConnection())
            {
				// The new row stores UniqueID in ContactMethods and gets status 1 and a fixed
				// last-change date. EndDate and PromisedDate are one hour after @Date, DropOffDate
				// is 08:00 on the same day, and notes are cut to 50 characters. For example, @Date
				// at 14:30 gives an EndDate of 15:30 and a DropOffDate of 08:00 that day.
				string insertQuery = @"INSERT INTO [SM].[Schedule] (
	ContactMethods,
	[StartDate],
	[EndDate],
	StatusId,
	subject,
	notes,
	printonorder,
	alldayevent,
	PromisedDate,
	DropOffDate,
	autoadjust,
	customernotesprintonorder,
	matchstarttime,
	recordversion,
	lastchangedate
	)
VALUES (
	@UniqueID,
	@Date,
	-- for the below times they are the complete and pick up times.  i need to add an hour
	dateadd(hh, 1, @Date),
	1,
	@LastName + ', ' + @FirstName,
	substring('AAA RSP Appt - ' + @UniqueID + '  For - ' + @ServiceDesired, 1, 50),
	0,
	0,
	dateadd(hh, 1, @Date),
	dateadd(day, datediff(day, 0, @Date), '8:00:00') --DATEADD(day, DATEDIFF(day, 0, GETDATE()), '03:30:00')
	,
	1,
	0,
	0,
	1,
	'1900-01-01 00:00:00.0000000'
	); SELECT SCOPE_IDENTITY();
";
				// Dapper binds the @ parameters by name from item's properties. The scalar is the
				// new row's identity from SCOPE_IDENTITY, returned as a string.
				var result = db.ExecuteScalar<string>(insertQuery, item);
				// The out value echoes the input date; it is not read back from the database.
				apptDateTime = item.Date;
				return result;
            }

        }

        /// <summary>
        /// Moves the schedule whose id is the model's EstimateNumber to the working item's date and
        /// keeps the one-hour length used on insert. Other columns are left untouched.
        /// </summary>
        protected override void UpdateAppointment(WorkingDetailJoinedModel elvirenItem, ELVIRENApptModel item)
        {
			var param = new
			{
				elvirenItem.Date,
				Id = item.EstimateNumber
			};
			using(IDbConnection db = GetConnection())
			{
				string updateSchedule = @"UPDATE [SM].[Schedule]
SET StartDate = @Date,
	EndDate = dateadd(hh, 1, @Date)
WHERE ScheduleId = @Id";
				db.Execute(updateSchedule, param);

			}
		}
	}
}
