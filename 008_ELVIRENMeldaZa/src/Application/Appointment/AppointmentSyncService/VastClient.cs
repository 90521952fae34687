/*
 * Keeps appointments in step between this system and the VAST shop system, reading shop data with
 * Dapper over SQL Server and making writes through VastApiClient. The base sync class calls the
 * overrides here: GetCompareData lists the shop's estimate numbers and arrival times,
 * InsertNewElvirenAppt creates the customer, vehicle and appointment, UpdateAppointment and
 * DeleteAppointment change or remove existing ones, and GetAppointmentById maps a VAST appointment
 * back into a VastApptModel. Reads that the API leaves empty are filled from the ESTMTEHDR table.
 * Each query opens its own short-lived connection from the connection string set up in the
 * constructor.
 */
using Dapper;
using ELVIREN.MeldaZa.Application.ShopManagementSystem;
using ELVIREN.MeldaZa.Domain;
using ELVIREN.MeldaZa.Domain.Contract;
using ELVIREN.MeldaZa.Domain.Contract.Service;
using ELVIREN.MeldaZa.Infrastructure;
using ELVIREN.MeldaZa.Infrastructure.Dtos.VastAPI;
using ELVIREN.MeldaZa.Infrastructure.Models;
using ELVIREN.MeldaZa.Infrastructure.Requests;
using ELVIREN.MeldaZa.Infrastructure.Responses;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace ELVIREN.MeldaZa.Application.Appointment.AppointmentSyncService
{
    public class VastClient : AppointmentSync<AppointmentRequestData>, IAppointmentSyncService
    {
        protected override ILogger Log { get; } = Serilog.Log.ForContext<VastClient>();
        private readonly string _connectionString;
        private readonly VastApiClient _client;

        /// <summary>
        /// Returns a new, unopened connection each time; the caller disposes it, and Dapper opens
        /// it as needed.
        /// </summary>
        protected override IDbConnection GetConnection()
        {
            return new SqlConnection(_connectionString);
        }

        /// <summary>
        /// The connection string falls back to the VastOffice catalog only when the source string
        /// names none. Company and shop numbers go to VAST zero-padded to four digits, so shop 7
        /// becomes "0007"; a null shop number passes null.
        /// </summary>
        public VastClient(AlriVanSettings settings)
            : base(settings, "VAST")
        {
            var connStringBuilder = new SqlConnectionStringBuilder(settings.SourceConnectionString);
            if (string.IsNullOrEmpty(connStringBuilder.InitialCatalog))
            {
                connStringBuilder.InitialCatalog = "VastOffice";
            }
            _connectionString = connStringBuilder.ConnectionString;
            _settings.AreWeUsingVastAPI = settings.UseVastApi;
            _client = new VastApiClient(settings.VastURL, settings.VastBearerToken, settings.VastShopNumber?.ToString("D4"), settings.VastAcaIdent, settings.VastApiKey);
        }


        /// <summary>
        /// Makes one API call per appointment for a fresh online slot.
        /// </summary>
        private string GetNewSlotNumber()
        {
            return _client.GetOnlineAppointmentSlot().ToString();
        }

        protected override IEnumerable<IAppointmentCompareItem> GetCompareData()
        {
            using (var conn = GetConnection())
            {
                return conn.Query<VastCompareModel>("SELECT ESTIMATE_NUMBER, ARRIVAL_TIME FROM APPOINT WHERE COMPANY=@CompanyId", _settings);
            }
        }

        /// <summary>
        /// ServiceDesired must not be null, because its commas are counted directly. That count
        /// picks the work type: "Oil change" has no commas and gets ONLINE 60, "Oil change, Brakes"
        /// has one and gets ONLINE 90, and two or more get ONLINE 120.
        /// </summary>
        protected override string InsertNewElvirenAppt(WorkingDetailJoinedModel insertItem, out DateTime? apptDateTime)
        {
            var numCommas = insertItem.ServiceDesired.Count(x => x == ',');
            WorkTypeReadDto workType;
            if (numCommas == 0)
            {
                workType = _client.GetAppointmentWorkTypeCached("ONLINE 60");
            }
            else if (numCommas == 1)
            {
                workType = _client.GetAppointmentWorkTypeCached("ONLINE 90");
            }
            else
            {
                workType = _client.GetAppointmentWorkTypeCached("ONLINE 120");
            }

            // Missing names become "Unknown". Address and extra phone fields go in empty because
            // the booking does not carry them.
            var newCustomerCreate = new CustomerCreateDto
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

            // Only CustomerNumber of the returned customer is used below, to link the vehicle and
            // the appointment.
            var customer = _client.SearchOrCreatedCustomer(newCustomerCreate);

            var createNewVehicle = new VehicleCreateDto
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

            var createdVehicle = _client.SearchOrCreatedVehicle(createNewVehicle);
            var apptDate = Convert.ToString(insertItem.Date);

            GetCompleteTime(apptDate, insertItem.ServiceDesired);

            var serviceComments = insertItem.ServiceComments ?? string.Empty;
            // The customer's name, email and phone are appended to the comments so staff can see
            // them on the appointment. With no comments given, the text starts with ". First name:
            // ...".
            serviceComments = $"{serviceComments}. First name: {newCustomerCreate.CustomerFirstName}, Last name: {newCustomerCreate.CustomerLastName}, Contact: {newCustomerCreate.CustomerEmailAddress}, Phone: {newCustomerCreate.CustomerDayPhone}";

            var appt = new AppointmentCreateDtoNew
            {
                AppointmentDateTime = apptDate,
                CompanyNumber = _settings.CompanyId.ToString("D4"),
                AssignedSlotNumber = GetNewSlotNumber(),
                ServiceComments = serviceComments,
                Customer = new CustomerNumberReadDto { CustomerNumber = customer?.CustomerNumber },
                Vehicle = new VehicleNumberReadDto() { Vehicle_Number = createdVehicle?.Vehicle_Number ?? 0 },
                WorkTypeIDs = workType?.ID,
            };

            // The out date and the returned work order number both come from VAST's reply, not
            // from the request.
            var result = _client.CreateAppointment(appt);
            apptDateTime = result.AppointmentDateTime;
            return result.WorkOrderNumber;
        }

        /// <summary>
        /// Finds the estimate number of an appointment in the shop database that matches the
        /// person's name, email and exact begin time. It returns "" when the start time cannot be
        /// parsed, and null when no row matches.
        /// </summary>
        protected override string CheckInSMS(WorkingDetailJoinedModel item)
        {
            var sql = @"SELECT appt.[ESTIMATE_NUMBER]
FROM [dbo].[APPOINT] appt
JOIN [dbo].[ESTMTEHDR] estm on appt.ESTIMATE_NUMBER=estm.ESTIMATE_NUMBER
JOIN [dbo].[CUSTOMER] cust on estm.CUSTOMER_NUMBER=cust.CUSTOMER_NUMBER
WHERE estm.[FIRST_NAME]=@FirstName
	AND estm.[LAST_NAME]=@LastName
	AND cust.EMAILADDRESS=@Email
	AND [BEGIN_TIME]=@BeginTime";

            using (var conn = GetConnection())
            {
                DateTime beginTime;
                // For a strict "HH:mm" value, item.Date must have a value. For "09:30", the begin
                // time is midnight of the booking date plus 9 hours and 30 minutes.
                if (DateTime.TryParseExact(item.StartTime, "HH:mm", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var result))
                {
                    beginTime = item.Date.Value.Date.AddHours(result.Hour).AddMinutes(result.Minute);
                    Log.Debug("Start parsed. {BeginTime} + {StartTime} = {ActualTime}", item.Date.Value.Date, item.StartTime, beginTime);
                }
                else
                {
                    // Other formats are parsed on their own with the current culture; a time with
                    // no date part lands on the booking date.
                    if (DateTime.TryParse(item.StartTime, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.NoCurrentDateDefault, out beginTime))
                    {
                        //Good fallback
                        if (beginTime.Date == DateTime.MinValue.Date)
                        {
                            // If the booking has no date, today's date is used with the parsed
                            // time of day.
                            beginTime = (item.Date ?? DateTime.Today).Date.Add(beginTime.TimeOfDay);
                        }
                    }
                    else
                    {
                        Log.Warning("Could not check in sms since start time ({StartTime}) is not valid", item.StartTime);
                        return "";
                    }
                }

                // The name and email arguments are trimmed and upper-cased, and a null becomes "",
                // so the lookup compares the normalized forms.
                return conn.QueryFirstOrDefault<string>(sql,
                    new
                    {
                        BeginTime = beginTime,
                        FirstName = item.FirstName?.ToUpper().Trim() ?? "",
                        LastName = item.LastName?.ToUpper().Trim() ?? "",
                        Email = item.EmailId?.ToUpper().Trim() ?? ""
                    });
            }
        }

        /// <summary>
        /// Returns null when VAST has no such appointment. insertOrUpdate only changes the fallback
        /// wording of Description.
        /// </summary>
        protected override VastApptModel GetAppointmentById(string id, bool insertOrUpdate)
        {
            var appt = _client.GetAppointmentById(_settings.CompanyId.ToString("D4"), id);
            // Runs before the null check so that Customer and Vehicle are filled from the database
            // when the API left them out.
            UpdateFromDatabaseIfNull(appt);
            if (appt == null)
            {
                return null;
            }

            var workOrderNumber = appt.WorkOrderNumber;

            // "Unknown" is used only when both the first and the last name are null or empty.
            // Otherwise lastName stays "" and each name falls back to "" only if it is null.
            string lastName = "";
            if (string.IsNullOrEmpty(appt.Customer?.CustomerFirstName))
            {
                if (string.IsNullOrEmpty(appt.Customer?.CustomerLastName))
                {
                    lastName = "Unknown";
                }
            }

            var result = new VastApptModel
            {
                AccountId = _settings.AccountId,
                ContactNo = appt.Customer?.GetPhoneNumber(),
                CurrentPageURL = "",
                Date = appt.AppointmentDateTime,
                Description = GetDescription(workOrderNumber, insertOrUpdate, appt.WorkType),
                EmailId = appt.Customer?.CustomerEmailAddress,
                EndTime = appt.CompletionTime?.ToString(),
                FirstName = appt.Customer?.CustomerFirstName ?? lastName,
                Id = 0,
                IsDone = false,
                IsEmail = _settings.SendEmailsOnVastInserts,
                IsSMS = _settings.SendTextsOnVastInserts,
                IsShopCall = false,
                IsTransport = false,
                LastName = appt.Customer?.CustomerLastName ?? lastName,
                Memberid = appt.Customer?.MemberNumber,
                Mileage = appt.Vehicle?.Mileage,
                Odometer = appt.Vehicle?.Mileage,
                OldDate = appt.AppointmentDateTime?.ToString(),
                PreferedMethod = "",
                ServiceDesired = "",
                StartTime = appt.BeginTime?.ToString(),
                TransactionID = workOrderNumber,
                URLref = "",
                VastChangeEstimate_number = int.Parse(workOrderNumber),
                VehicleMake = appt.Vehicle?.Make,
                VehicleModel = appt.Vehicle?.Model,
                VehicleYear = appt.Vehicle?.Year,
            };
            return result;
        }

        /// <summary>
        /// Prefers the estimate's stored comments. If they are empty or the query fails, the
        /// failure is logged and a label is built instead. For work type "ONLINE 60" and
        /// insertOrUpdate true, the label is "Insert from " + _sms + " - ONLINE 60"; when it is
        /// false, "Update from" is used.
        /// </summary>
        private string GetDescription(string workOrderNumber, bool insertOrUpdate, string workType)
        {
            try
            {
                using (var conn = GetConnection())
                {
                    var desc = conn.ExecuteScalar<string>("SELECT comments FROM [dbo].[ESTMTEHDR] where ESTIMATE_NUMBER = @workOrderNumber", new { workOrderNumber });
                    if (!string.IsNullOrEmpty(desc))
                    {
                        return desc;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error getting description for work order {WorkOrderNumber}", workOrderNumber);
            }
            if (!insertOrUpdate)
            {
                return "Update from " + _sms + " - " + workType;
            }
            return "Insert from " + _sms + " - " + workType;
        }

        private void UpdateFromDatabaseIfNull(AppointmentReadDto appt)
        {
            if (appt == null)
            {
                return;
            }
            if (appt.Customer == null || appt.Vehicle == null)
            {
                using (var conn = GetConnection())
                {
                    // Each phone number is glued together from its area code, three-digit and
                    // four-digit parts. ADDRESS2 is used only when ADDRESS is NULL.
                    var getCustomerReadDto = @"SELECT CUSTOMER_NUMBER AS CustomerNumber,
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
                        // If the estimate row is missing, Customer stays null.
                        appt.Customer = conn.QueryFirstOrDefault<CustomerReadDto>(getCustomerReadDto, appt);
                    }

                    // Vehicle mileage is taken from MILEAGE_IN, the mileage at check-in.
                    var getVehicleReadDto = @"SELECT CAR_NUMBER AS Vehicle_Number,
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
                        appt.Vehicle = conn.QueryFirstOrDefault<VehicleReadDto>(getVehicleReadDto, appt);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the current VAST record and keeps its company, customer, work order, slot and
        /// vehicle numbers. It changes the date, work type and comments. Both the lookup result and
        /// the work type must be non-null, since their members are read without checks.
        /// </summary>
        protected override void UpdateAppointment(WorkingDetailJoinedModel elvirenItem, ELVIRENApptModel item)
        {
            var currentAppt = _client.GetAppointmentById(_settings.CompanyId.ToString("D4"), item.EstimateNumber);
            var workType = _client.GetWorkTypeByServiceDesired(elvirenItem.ServiceDesired);
            var update = new AppointmentUpdateDto
            {
                CompanyNumber = currentAppt.CompanyNumber,
                AppointmentDateTime = elvirenItem.Date.ToString(),
                Customer = new CustomerNumberReadDto { CustomerNumber = currentAppt.Customer?.CustomerNumber },
                ServiceComments = CombineServiceComments(elvirenItem.Description, elvirenItem.notes),
                WorkOrderNumber = Convert.ToString(currentAppt.WorkOrderNumber),
                WorkTypeIDs = workType.ID,
                AssignedSlotNumber = Convert.ToString(currentAppt.AssignedSlotNumber),
                Vehicle = new VehicleNumberReadDto()
                {
                    Vehicle_Number = currentAppt.Vehicle?.Vehicle_Number ?? 0,
                }
            };
            _client.UpdateAppointment(update);
        }

        /// <summary>
        /// Removes any earlier " `notes`" suffix before adding it once more, so repeated syncs do
        /// not stack copies. For example, "Brakes `call first`" with notes "call first" becomes
        /// "Brakes", then "Brakes `call first`" again. A null description starts as empty.
        /// </summary>
        private string CombineServiceComments(string description, string notes)
        {
            var sb = new StringBuilder(description);
            sb.Replace($" `{notes}`", "");
            return sb.Append($" `{notes}`").ToString();
        }

        protected override void DeleteAppointment(string id)
        {
            // The company number is zero-padded to four digits here, as in every other API call.
            _client.DeleteAppointment(_settings.CompanyId.ToString("D4"), id);
        }
    }
}
