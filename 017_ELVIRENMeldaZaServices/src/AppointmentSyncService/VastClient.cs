/*
 * Keeps appointments in step between the base AppointmentSync class and a shop system reached two
 * ways: its SQL Server database, read with Dapper, and an HTTP API wrapped by VastApiClient. The
 * protected overrides give the base class its view of that system. GetCompareData lists existing
 * appointments. InsertNewElvirenAppt creates the customer, then the vehicle, then the appointment
 * through the API. GetAppointmentById maps an API appointment back into a VastApptModel, first
 * filling any missing customer or vehicle from the database. Each query opens its own connection
 * from the string fixed in the constructor, and the configured company id is sent as four-digit
 * text, e.g. 7 becomes "0007".
 */
using ELVIREN.MeldaZa.Application.Appointment.ValueObjects;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Contract;
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Dtos.VastAPI;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.Services.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Serilog;
using Dapper;
using System.Linq;
using System.Globalization;
using System.Text;

namespace ELVIREN.MeldaZa.Services.AppointmentSyncService;

public class VastClient : AppointmentSync<AppointmentRequestData>, IAppointmentSyncService
{
    /// <summary>
    /// Built once in the constructor; GetConnection hands out a new SqlConnection from it on each
    /// call, and every caller here disposes it with using.
    /// </summary>
    private readonly string _connectionString;
    /// <summary>
    /// Carries all writes to the shop system (customer, vehicle and appointment create, update and
    /// delete), single-appointment reads and slot requests.
    /// </summary>
    private readonly VastApiClient _client;
    protected override IDbConnection GetConnection()
    {
        return new SqlConnection(_connectionString);
    }

    protected override ILogger Log { get; } = Serilog.Log.ForContext<VastClient>();

    /// <summary>
    /// Keeps the source connection string but names VastOffice as the database when none is given.
    /// For example, a string holding only a server and credentials gains Initial
    /// Catalog=VastOffice. A set shop number is padded to four digits for the API client, and a
    /// null one stays null.
    /// </summary>
    public VastClient(AlriVanSettings settings) : base(settings, "VAST")
    {
       var cs = new SqlConnectionStringBuilder(settings.SourceConnectionString);

        if (String.IsNullOrEmpty(cs.InitialCatalog))
        {
            cs.InitialCatalog = "VastOffice";
        }
        _connectionString = cs.ConnectionString;
        _settings.AreWeUsingVastAPI = settings.UseVastApi;
        _client = new VastApiClient(settings.VastURL, settings.VastBearerToken, settings.VastShopNumber?.ToString("D4"), settings.VastAcaIdent, settings.VastApiKey);
    }
    

    /// <summary>
    /// Makes one API request per call, so each new appointment asks for its own slot and sends it
    /// as text.
    /// </summary>
    private string GetNewSlotNumber()
    {
        var slot = _client.GetOnlineAppointmentSlot();
        return slot.ToString();
    }

    protected override IEnumerable<IAppointmentCompareItem> GetCompareData()
    {
        using (IDbConnection db = GetConnection())
        {
            // Limits rows to the configured company; Dapper fills @CompanyId from the CompanyId
            // property of _settings.
            var query = @"SELECT ESTIMATE_NUMBER, ARRIVAL_TIME FROM APPOINT WHERE COMPANY=@CompanyId";
            // Dapper's Query buffers by default, so all rows are read before the using block
            // disposes the connection.
            return db.Query<Models.VastCompareModel>(query, _settings);
        }
    }

    /// <summary>
    /// The work type follows the comma count in ServiceDesired: no comma gives ONLINE 60, one gives
    /// ONLINE 90, two or more give ONLINE 120. For example, "Oil change, Tire rotation" has one
    /// comma and gets ONLINE 90. The method returns the new work order number and passes the API's
    /// appointment time out through apptDateTime.
    /// </summary>
    protected override String? InsertNewElvirenAppt(WorkingDetailJoinedModel insertItem, out DateTime? apptDateTime)
    {
        var length = insertItem.ServiceDesired.Count(x => x == ',');
        WorkTypeReadDto? wt;
        if (length == 0)
        {
            wt = _client.GetAppointmentWorkTypeCached("ONLINE 60");
        }
        else if (length == 1)
        {
            wt = _client.GetAppointmentWorkTypeCached("ONLINE 90");
        }
        else
        {
            wt = _client.GetAppointmentWorkTypeCached("ONLINE 120");
        }

        // Fields the booking does not carry are sent as empty strings, and a null first or last
        // name becomes "Unknown".
        var customerCreateDto = new CustomerCreateDto()
        {
            CompanyNumber = _settings.CompanyId.ToString("D4"),
            CustomerAddress = "",
            CustomerCity = "",
            CustomerDayPhone = insertItem.ContactNo,
            CustomerEmailAddress = insertItem.EmailId,
            CustomerFirstName = insertItem.FirstName ?? "Unknown",
            CustomerLastName = insertItem.LastName ?? "Unknown",
            CustomerNightPhone = "",
            CustomerOtherPhone = "",
            CustomerPostalCode = "",
            CustomerState = "",
            HasError = false,
            MemberNumber = insertItem.MemberID
        };
        // Must run before the vehicle step, because the vehicle DTO needs the customer number
        // returned here.
        var customer = _client.SearchOrCreatedCustomer(customerCreateDto);

        var vehicleCreateDto = new VehicleCreateDto()
        {
            Color = "",
            CompanyNumber = _settings.CompanyId.ToString("D4"),
            CustomerNumber = customer.CustomerNumber,
            HasError = false,
            InspectionDate = Convert.ToString(insertItem.Date),
            License_Number = "",
            License_State = "",
            Make = Convert.ToString(insertItem.VehicleMake),
            Mileage = Convert.ToString(insertItem.VehicleMileage),
            Model = Convert.ToString(insertItem.VehicleModel),
            VIN = "",
            Year = Convert.ToString(insertItem.VehicleYear)
        };
        var vehicle = _client.SearchOrCreatedVehicle(vehicleCreateDto);

        // Convert.ToString formats the date in the current culture and gives an empty string when
        // Date is null.
        var startTime = Convert.ToString(insertItem.Date);

        GetCompleteTime(startTime, insertItem.ServiceDesired);

        // Name, email and phone are also copied into the service comments as text. The vehicle
        // number falls back to 0 when no vehicle came back, and a missing work type leaves
        // WorkTypeIDs null.
        var appointmentCreateDto = new AppointmentCreateDtoNew
        {
            AppointmentDateTime = startTime,
            CompanyNumber = _settings.CompanyId.ToString("D4"),
            AssignedSlotNumber = GetNewSlotNumber(),
            ServiceComments = $"{insertItem.ServiceComments}. First name: {customerCreateDto.CustomerFirstName}, Last name: {customerCreateDto.CustomerLastName}, Contact: {customerCreateDto.CustomerEmailAddress}, Phone: {customerCreateDto.CustomerDayPhone}",
            Customer = new CustomerNumberReadDto
            {
                CustomerNumber = customer?.CustomerNumber
            },
            Vehicle = new VehicleNumberReadDto
            {
                Vehicle_Number = vehicle?.Vehicle_Number ?? 0
            },
            WorkTypeIDs = wt?.ID,
            QuickNote = ""
        };

        var result = _client.CreateAppointment(appointmentCreateDto);
        // The stored time comes from the API's reply, not from the time that was sent.
        apptDateTime = result.AppointmentDateTime;
        return result.WorkOrderNumber;
    }

    /// <summary>
    /// Returns the estimate number of a shop appointment whose estimate names, customer email and
    /// begin time all match the booking. QueryFirstOrDefault gives null when nothing matches, and
    /// the method returns an empty string when the start time cannot be parsed.
    /// </summary>
    protected override string? CheckInSMS(WorkingDetailJoinedModel item)
    {
        var query = @"SELECT appt.[ESTIMATE_NUMBER]
FROM [dbo].[APPOINT] appt
JOIN [dbo].[ESTMTEHDR] estm on appt.ESTIMATE_NUMBER=estm.ESTIMATE_NUMBER
JOIN [dbo].[CUSTOMER] cust on estm.CUSTOMER_NUMBER=cust.CUSTOMER_NUMBER
WHERE estm.[FIRST_NAME]=@FirstName
	AND estm.[LAST_NAME]=@LastName
	AND cust.EMAILADDRESS=@Email
	AND [BEGIN_TIME]=@BeginTime";
        using (IDbConnection db = GetConnection())
        {
            DateTime beginTime;
            // An "HH:mm" start time is added to the booking date, e.g. a date with "14:30" gives
            // 14:30 that day. Any other text falls back to a general parse in the current culture;
            // a time with no date part lands on the booking date.
            if (DateTime.TryParseExact(item.StartTime, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var startTime))
            {
                // Only the calendar date of the booking is kept, so any time already on Date is
                // dropped before the parsed hour and minute are added.
                var bookingDate = (DateTime)item.Date;
                beginTime = bookingDate.Date.AddHours(startTime.Hour).AddMinutes(startTime.Minute);
                Log.Debug("Start parsed. {BeginTime} + {StartTime} = {ActualTime}", bookingDate.Date, item.StartTime, beginTime);
            }
            else if (!DateTime.TryParse(item.StartTime, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out beginTime))
            {
                Log.Warning("Could not check in sms since start time ({StartTime}) is not valid", item.StartTime);
                return "";
            }
            else if (beginTime.Date == DateTime.MinValue.Date)
            {
                // NoCurrentDateDefault leaves a time-only parse on DateTime.MinValue's date. When
                // the booking has no date, today's date is used instead.
                beginTime = (item.Date ?? DateTime.Today).Date.Add(beginTime.TimeOfDay);
            }
            // Names and email are upper-cased and trimmed before matching, and nulls become empty
            // strings, which match only empty columns.
            var p = new
            {
                BeginTime = beginTime,
                FirstName = item.FirstName?.ToUpper().Trim() ?? "",
                LastName = item.LastName?.ToUpper().Trim() ?? "",
                Email = item.EmailId?.ToUpper().Trim() ?? ""
            };
            return db.QueryFirstOrDefault<string>(query, p);
        }

    }

    /// <summary>
    /// Returns null when the API returns no appointment. "Unknown" is used only when both names are
    /// null or empty, and ?? replaces only null. Two null names give "Unknown"/"Unknown", two empty
    /// names stay empty, and a null first name with a set last name gives "".
    /// </summary>
    protected override VastApptModel? GetAppointmentById(string id, bool insertOrUpdate)
    {
        var appt = _client.GetAppointmentById(_settings.CompanyId.ToString("D4"), id);
        // Runs before the null check without harm, because it returns at once on null.
        UpdateFromDatabaseIfNull(appt);
        if (appt == null) return null;
        var unknown = "";
        if (string.IsNullOrEmpty(appt.Customer?.CustomerFirstName) && string.IsNullOrEmpty(appt.Customer?.CustomerLastName))
        {
            unknown = "Unknown";
        }
        // VastChangeEstimate_number comes from int.Parse, so a work order number that is not a
        // plain integer throws FormatException here. The email and text flags come from the
        // settings, not from the appointment.
        var model = new VastApptModel
        {
            AccountId = _settings.AccountId,
            ContactNo = appt.Customer?.GetPhoneNumber(),
            CurrentPageURL = "",
            Date = appt.AppointmentDateTime,
            Description = GetDescription(appt.WorkOrderNumber, insertOrUpdate, appt.WorkType),
            EmailId = appt.Customer?.CustomerEmailAddress,
            EndTime = appt.CompletionTime?.ToString(),
            FirstName = appt.Customer?.CustomerFirstName ?? unknown,
            Id = 0,
            IsDone = false,
            IsEmail = _settings.SendEmailsOnVastInserts,
            IsSMS = _settings.SendTextsOnVastInserts,
            IsShopCall = false,
            IsTransport = false,
            LastName = appt.Customer?.CustomerLastName ?? unknown,
            Memberid = appt.Customer?.MemberNumber,
            Mileage = appt.Vehicle?.Mileage,
            Odometer = appt.Vehicle?.Mileage,
            OldDate = appt.AppointmentDateTime?.ToString(),
            PreferedMethod = "",
            ServiceDesired = "",
            StartTime = appt.BeginTime?.ToString(),
            TransactionID = appt.WorkOrderNumber,
            URLref = "",
            VastChangeEstimate_number = int.Parse(appt.WorkOrderNumber),
            VehicleMake = appt.Vehicle?.Make,
            VehicleModel = appt.Vehicle?.Model,
            VehicleYear = appt.Vehicle?.Year,
            QuickNote = appt.QuickNote
        };
        return model;
    }

    /// <summary>
    /// Prefers the comments column of the estimate header for the work order. When that is null,
    /// empty or the query throws (the error is logged, not rethrown), it falls back to "Insert from
    /// " or "Update from " plus _sms, " - " and the work type, chosen by insertOrUpdate.
    /// </summary>
    private string? GetDescription(string workOrderNumber, bool insertOrUpdate, string workType)
    {
        try
        {
            using IDbConnection db = GetConnection();
            var query = "SELECT comments FROM [dbo].[ESTMTEHDR] where ESTIMATE_NUMBER = @workOrderNumber";
            var description = db.ExecuteScalar<string?>(query, new { workOrderNumber });
            if (!String.IsNullOrEmpty(description))
            {
                
                return description;
            }
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error getting description for work order {WorkOrderNumber}", workOrderNumber);
        }

        if (insertOrUpdate == false)
        {
            return "Update from " + this._sms + " - " + workType;
        }

        return "Insert from " + this._sms + " - " + workType;
    }

    /// <summary>
    /// Changes the DTO in place and queries only when the customer or the vehicle is missing,
    /// filling just the missing one.
    /// </summary>
    private void UpdateFromDatabaseIfNull(AppointmentReadDto? appt)
    {
        if (appt == null) return;
        if (appt.Customer == null || appt.Vehicle == null)
        {
            using (IDbConnection db = GetConnection())
            {
                // Dapper takes @WorkOrderNumber and @CompanyNumber from appt's own properties.
                // CONCAT treats NULL phone parts as empty, and ADDRESS2 is used only when ADDRESS
                // is NULL. Selected columns with no matching DTO property are ignored by Dapper.
                var query = @"SELECT CUSTOMER_NUMBER AS CustomerNumber,
	FIRST_NAME AS CustomerFirstName,
	LAST_NAME AS CustomerLastName,
	ISNULL([ADDRESS],[ADDRESS2]) AS CustomerAddress,
	CITY AS CustomerCity,
	STATE AS CustomerState,
	ZIPCODE AS CustomerPostalCode,
	CONCAT (
		DAY_AREA_CODE,
		DAY_THREE,
		DAY_FOUR
		) AS CustomerDayPhone,
	CONCAT (
		NIGHT_AREA_CODE,
		NIGHT_THREE,
		NIGHT_FOUR
		) AS CustomerNightPhone,
	CONCAT (
		OTHER_AREA_CODE,
		OTHER_THREE,
		OTHER_FOUR
		) AS CustomerOtherPhone,
	EMAILADDRESS AS CustomerEmailAddress,
	COMPANY AS CompanyNumber,
	MEMBER_ID_Number AS MemberNumber,
	CAR_YEAR,
	MAKE,
	MODEL,
	ENGINE_TYPE,
	LIC_NUMBER,
	LIC_STATE,
	MILEAGE_IN,
	MILEAGE_OUT,
	VIN_NUMBER
FROM ESTMTEHDR
WHERE ESTIMATE_NUMBER = @WorkOrderNumber
	AND COMPANY = @CompanyNumber";
                if (appt.Customer == null)
                {
                    // Stays null when no estimate header row matches.
                    appt.Customer = db.QueryFirstOrDefault<CustomerReadDto>(query, appt);
                }
                // Reads the same estimate header row as the customer query but maps its car
                // columns; MILEAGE_IN becomes the vehicle mileage.
                var query2 = @"SELECT CAR_NUMBER AS Vehicle_Number,
	CAR_YEAR AS Year,
	MAKE AS Make,
	MODEL AS Model,
	ENGINE_TYPE AS Engine,
	LIC_NUMBER AS License_Number,
	LIC_STATE AS License_State,
	VIN_NUMBER AS VIN,
    INSP_DATE AS InspectionDate,
    CAR_COLOR AS Color,
    COMPANY AS CompanyNumber,
    CUSTOMER_NUMBER AS CustomerNumber,
	MILEAGE_IN AS Mileage
FROM ESTMTEHDR
WHERE ESTIMATE_NUMBER = @WorkOrderNumber
	AND COMPANY = @CompanyNumber";
                if (appt.Vehicle == null)
                {
                    appt.Vehicle = db.QueryFirstOrDefault<VehicleReadDto>(query2, appt);
                }

            }
        }
    }
    /// <summary>
    /// Company, customer, vehicle, slot and quick note are sent back as the API currently holds
    /// them. Only the date, work type and service comments come from the booking.
    /// </summary>
    protected override void UpdateAppointment(WorkingDetailJoinedModel elvirenItem, ELVIRENApptModel item)
    {
        // push the update to the pre-exising Vast Appointment
        var appt = _client.GetAppointmentById(_settings.CompanyId.ToString("D4"), item.EstimateNumber);
        var workType = _client.GetWorkTypeByServiceDesired(elvirenItem.ServiceDesired);
        var appointmentUpdateDto = new AppointmentUpdateDto
        {
            CompanyNumber = appt.CompanyNumber,
            AppointmentDateTime = elvirenItem.Date.ToString(),
            Customer = new CustomerNumberReadDto
            {
                CustomerNumber = appt.Customer?.CustomerNumber
            },
            ServiceComments = CombineServiceComments(elvirenItem.Description, elvirenItem.notes),
            WorkOrderNumber = Convert.ToString(appt.WorkOrderNumber),
            WorkTypeIDs = workType.ID,
            AssignedSlotNumber = Convert.ToString(appt.AssignedSlotNumber),
            Vehicle = new VehicleNumberReadDto
            {
                Vehicle_Number = appt.Vehicle?.Vehicle_Number ?? 0
            },
            QuickNote = appt.QuickNote
        };
        _client.UpdateAppointment(appointmentUpdateDto);
    }

    /// <summary>
    /// Removes every earlier copy of the notes wrapped as " `notes`" and then appends one, so
    /// repeated updates do not pile up copies. For example, "Brakes" with notes "call first"
    /// becomes "Brakes `call first`", and running it again gives the same text. A null description
    /// starts from an empty builder.
    /// </summary>
    private string CombineServiceComments(string? description, string notes)
    {
        return new StringBuilder(description)
            .Replace(" `" + notes + "`", "")
            .Append(" `" + notes + "`")
            .ToString();
    }


    /// <summary>
    /// Deletes through the API under the configured company id in four-digit form.
    /// </summary>
    protected override void DeleteAppointment(string id)
    {
        _client.DeleteAppointment(_settings.CompanyId.ToString("D4"), id);
    }
}
