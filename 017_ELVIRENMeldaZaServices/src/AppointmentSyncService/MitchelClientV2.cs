/*
 * Synchronises appointments with the SM.Schedule table of a SQL Server shop database by overriding
 * the data-access hooks of AppointmentSync<AppointmentData>. The constructor fixes the connection
 * string once, and every hook opens its own short-lived connection through GetConnection and runs
 * one Dapper query. Read hooks turn schedule rows into VastApptModel objects or into compare items
 * of schedule id and start time. Write hooks insert, move or delete schedule rows, which are
 * identified by ScheduleId.
 */
using ELVIREN.MeldaZa.Application.Appointment.ValueObjects;
using Dapper;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Contract;
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ELVIREN.MeldaZa.Services.AppointmentSyncService
{
    public class MitchelClientV2 : AppointmentSync<AppointmentData>, IAppointmentSyncService
    {
        /// <summary>
        /// Built once in the constructor, so every connection targets the same server and catalog.
        /// </summary>
        private readonly string _connectionString;

        /// <summary>
        /// Returns a new, unopened connection on each call; callers wrap it in using, and Dapper
        /// opens a closed connection itself for the duration of each command.
        /// </summary>
        protected override IDbConnection GetConnection()
        {
            return new SqlConnection(_connectionString);
        }

        public MitchelClientV2(AlriVanSettings settings) : base(settings, "Quarovel")
        {
            var builder = new SqlConnectionStringBuilder(settings.SourceConnectionString);

            // When the source string names no database, ShopMgt is used; for example "Data
            // Source=srv;" becomes "Data Source=srv;Initial Catalog=ShopMgt".
            if (string.IsNullOrEmpty(builder.InitialCatalog))
                builder.InitialCatalog = "ShopMgt";

            _connectionString = builder.ConnectionString;

            // A missing shop number becomes company id 0. This is set on the base class's settings
            // after the base constructor has run.
            _settings.CompanyId = settings.VastShopNumber ?? 0;
        }

        /// <summary>
        /// Deletes the schedule row whose ScheduleId equals the parameterised id; if no row
        /// matches, nothing is deleted and no error is raised.
        /// </summary>
        protected override void DeleteAppointment(string id)
        {
            using (var cn = GetConnection())
            {
                const string query = @"DELETE
FROM [SM].[Schedule]
WHERE ScheduleId = @Id";

                cn.Execute(query, new { Id = id });
            }
        }
        protected override VastApptModel GetAppointmentById(string id, bool insertOrUpdate)
        {
            using (var cn = GetConnection())
            {
                const string query = @"BEGIN
  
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

                // The query keeps a row only when the customer's address is PRIMARY or the
                // customer has no address at all, so a customer whose addresses are all
                // non-primary yields null here. Phone1 and Phone2 are the customer's first and
                // second entries in PhoneList_CTE, ordered with Display numbers first.
                var result = cn.QueryFirstOrDefault<ScheduleSelectModel>(query, new { ScheduleId = id});

                if (result == null)
                    return null;

                // ContactNo falls back to Phone2 when Phone1 is empty, which the SQL's ISNULL(...,
                // '') makes the case for a missing phone. EmailId is always empty because the
                // query selects '' as EmailAddress. VehicleYear becomes "0" for a null or empty
                // year. insertOrUpdate true gives "Insert from ...", and false gives "Update from
                // ...".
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
                    VastChangeEstimate_number = result.ScheduleId,
                    Id = result.ScheduleId,
                    OldDate = result.StartDate.ToString(),
                    StartTime = result.StartDate.ToString(),
                    EndTime = result.EndDate.ToString(),
                    Date = result.StartDate,
                    Description = insertOrUpdate ? $"Insert from {_sms}" : $"Update from {_sms}",
                    ContactNo = string.IsNullOrEmpty(result.Phone1) ? result.Phone2 : result.Phone1,
                    EmailId = result.EmailAddress,
                    FirstName = result.FirstName,
                    LastName = result.LastName,
                    Memberid = "",
                    Mileage = result.Odometer1,
                    VehicleMake = result.Make,
                    VehicleModel = result.Model,
                    Odometer = result.Odometer1,
                    TransactionID = result.ScheduleId.ToString(),
                    VehicleYear = string.IsNullOrEmpty(result.Year) ? "0" : result.Year
                };
            }
        }

        /// <summary>
        /// Returns every schedule that starts after the current time minus 90 days, future ones
        /// included. The column aliases match the compare item's property names so that Dapper can
        /// map them. Dapper's Query buffers by default, so the rows are read before the connection
        /// is disposed.
        /// </summary>
        protected override IEnumerable<IAppointmentCompareItem> GetCompareData()
        {
            using (IDbConnection cn = GetConnection())
            {
                const string query = @"SELECT ScheduleId AS ESTIMATE_NUMBER, StartDate AS ARRIVAL_TIME FROM [SM].[Schedule] WHERE [StartDate] > DATEADD(DD, -90, GETDATE())";
                return cn.Query<AppointmentCompareItem>(query);
            }
        }

        protected override string InsertNewElvirenAppt(Data.Responses.WorkingDetailJoinedModel item, out DateTime?  apptDateTime) {
            using (var cn = GetConnection()) {

                const String query = @"INSERT INTO [SM].[Schedule] (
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

                // SCOPE_IDENTITY() returns the identity of the row just inserted, which is
                // converted to a string and becomes the method's return value.
                var ret = cn.ExecuteScalar<string>(query, item);
                // Reports the requested date as given, not a value read back from the database.
                apptDateTime = item.Date;

                return ret;
            }
        }

        /// <summary>
        /// Moves an existing schedule row to the new date and keeps the one-hour length used on
        /// insert; the row is found by item.EstimateNumber rather than by anything in elvirenItem.
        /// </summary>
        protected override void UpdateAppointment(Data.Responses.WorkingDetailJoinedModel elvirenItem, ELVIRENApptModel item) {
            using (var cn = GetConnection()) {
                // Only Date and times can be update fairly safely

                const String query = @"UPDATE [SM].[Schedule]
SET StartDate = @Date,
	EndDate = dateadd(hh, 1, @Date)
WHERE ScheduleId = @Id";

                // The anonymous member takes the name Date from elvirenItem.Date, which matches
                // @Date in the query.
                cn.Execute(query, new { elvirenItem.Date, Id = item.EstimateNumber});
            }
        }
    }
}
