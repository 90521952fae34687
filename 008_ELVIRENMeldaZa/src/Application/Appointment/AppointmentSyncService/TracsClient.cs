/*
 * Connects the shared AppointmentSync base to a TRACS SQL Server database through Dapper, reading
 * and writing the Appointments, Customers, Vehicles, Addresses and Billings tables, with most
 * queries filtered by the shop id in _settings.CompanyId. The overrides give the base its data:
 * GetCompareData lists appointment ids and start times inside the look-back window, and
 * GetAppointmentById joins an appointment with its customer and vehicle into a VastApptModel.
 * InsertNewElvirenAppt, UpdateAppointment and DeleteAppointment write changes back. Before an
 * appointment is inserted, a customer is matched or created, with an address and a billing row
 * under it, and then a vehicle for that customer. Each step opens its own connection from
 * GetConnection, so the steps share no transaction.
 */
using Dapper;
using ELVIREN.MeldaZa.Application.ShopManagementSystem;
using ELVIREN.MeldaZa.Domain;
using ELVIREN.MeldaZa.Domain.Contract;
using ELVIREN.MeldaZa.Domain.Contract.Service;
using ELVIREN.MeldaZa.Domain.Extensions;
using ELVIREN.MeldaZa.Infrastructure.Models;
using ELVIREN.MeldaZa.Infrastructure.Requests;
using ELVIREN.MeldaZa.Infrastructure.Responses;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ELVIREN.MeldaZa.Application.Appointment.AppointmentSyncService
{
    /// <summary>
    /// Passes "TRACS" as the first base argument, together with the account id, the shop id, the
    /// four notification flags and the look-back days.
    /// </summary>
    public class TracsClient : AppointmentSync<AppointmentData>, IAppointmentSyncService
    {
        /// <summary>
        /// Source connection string with Initial Catalog defaulted to Tracs; every query opens a
        /// fresh SqlConnection from it.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// When true, new appointments are stored with CustomerId and VehicleId 0, and no customer,
        /// address, billing or vehicle rows are looked up or created.
        /// </summary>
        private readonly bool _createAppointmentOnly;

        /// <summary>
        /// Maps AccountID to bigId and VastShopNumber to the shop id, leaving all notification
        /// flags true and the look-back at 2 days.
        /// </summary>
        public TracsClient(AlriVanSettings settings) : this(
            settings.AccountID,
            settings.VastShopNumber,
            settings.CreateAppointmentsOnly,
            settings.SourceConnectionString
            )
        { }

        public TracsClient(
            string bigId,
            int? companyId,
            bool createAppointmentOnly,
            string connectionString,
            bool sendEmailOnChanges = true,
            bool sendEmailOnInsert = true,
            bool sendTextOnChange = true,
            bool sendTextOnInsert = true,
            int lookbackDays = 2)
            : base("TRACS", bigId, companyId, sendEmailOnChanges, sendEmailOnInsert, sendTextOnChange, sendTextOnInsert, lookbackDays)
        {
            _createAppointmentOnly = createAppointmentOnly;
            // Only an empty catalog is filled in; a connection string that already names a
            // database keeps that name.
            var builder = new SqlConnectionStringBuilder(connectionString);
            if (string.IsNullOrEmpty(builder.InitialCatalog))
            {
                builder.InitialCatalog = "Tracs";
            }
            _connectionString = builder.ConnectionString;
            // A null company id becomes 0, so every shop-filtered query then matches ShopId 0.
            _settings.CompanyId = companyId.GetValueOrDefault();
        }

        /// <summary>
        /// Deletes only when both the id and the shop match; an unknown id deletes no row and
        /// raises no error.
        /// </summary>
        protected override void DeleteAppointment(string id)
        {
            using (var conn = GetConnection())
            {
                conn.Execute("DELETE FROM [dbo].[Appointments] WHERE AppointmentId=@AppointmentId AND ShopId=@ShopId", new { AppointmentId = id, ShopId = _settings.CompanyId });
            }
        }

        /// <summary>
        /// Returns null only when the appointment is missing. A missing customer or vehicle is just
        /// logged, and the model still comes back with those fields null. insertOrUpdate true gives
        /// "Insert from …" in Description, false gives "Update from …".
        /// </summary>
        protected override VastApptModel GetAppointmentById(string id, bool insertOrUpdate)
        {
            var appt = GetTracsAppointmentById(id);
            if (appt == null)
            {
                Log.Debug("Appointment ({id}) not found", id);
                return null;
            }

            CustomerModel customer = GetTracsCustomerById(appt.CustomerId);
            if (customer == null)
            {
                Log.Debug("Customer ({id}) not found", appt.CustomerId);
            }
            VehicleModel vehicle = GetTracsVehicleById(appt.VehicleId);
            if (vehicle == null)
            {
                Log.Debug("Vehicle ({id}) not found", appt.VehicleId);
            }

            // ContactNo uses PhoneNumber and falls back to ContactPhoneNbr when PhoneNumber is
            // null or empty. Odometer and Mileage both come from MostRecentOdometer.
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
                VastChangeEstimate_number = appt.AppointmentId,
                Id = appt.AppointmentId,
                OldDate = appt.Start.ToString(),
                StartTime = appt.Start.ToString(),
                EndTime = appt.End.ToString(),
                Date = appt.Start,
                Description = insertOrUpdate ? "Insert from " + _sms : "Update from " + _sms,
                ContactNo = string.IsNullOrEmpty(appt.PhoneNumber) ? appt.ContactPhoneNbr : appt.PhoneNumber,
                EmailId = customer?.PrimaryEmail,
                FirstName = customer?.FirstName,
                LastName = customer?.LastName,
                Memberid = customer?.MembershipNumber,
                Mileage = vehicle != null ? vehicle.MostRecentOdometer.ToString() : null,
                VehicleMake = vehicle?.Make,
                VehicleModel = vehicle?.Model,
                Odometer = vehicle != null ? vehicle.MostRecentOdometer.ToString() : null,
                TransactionID = appt.AppointmentId.ToString(),
                VehicleYear = vehicle != null ? vehicle.Year.ToString() : null
            };
        }

        /// <summary>
        /// QuerySingleOrDefault returns null when no row matches and throws if more than one row
        /// matches the id and shop.
        /// </summary>
        private AppointmentModel GetTracsAppointmentById(string id)
        {
            using (var conn = GetConnection())
            {
                return conn.QuerySingleOrDefault<AppointmentModel>("SELECT * FROM Appointments WHERE AppointmentId=@Id and ShopId=@ShopId", new { Id = id, ShopId = _settings.CompanyId });
            }
        }

        /// <summary>
        /// Same single-row lookup for a customer in this shop; null when absent.
        /// </summary>
        private CustomerModel GetTracsCustomerById(int id)
        {
            using (var conn = GetConnection())
            {
                return conn.QuerySingleOrDefault<CustomerModel>("SELECT * FROM Customers WHERE CustomerId=@Id and ShopId=@ShopId", new { Id = id, ShopId = _settings.CompanyId });
            }
        }

        /// <summary>
        /// Same single-row lookup for a vehicle in this shop; null when absent.
        /// </summary>
        private VehicleModel GetTracsVehicleById(int id)
        {
            using (var conn = GetConnection())
            {
                return conn.QuerySingleOrDefault<VehicleModel>("SELECT * FROM Vehicles WHERE VehicleId=@Id and ShopId=@ShopId", new { Id = id, ShopId = _settings.CompanyId });
            }
        }

        /// <summary>
        /// Aliases the columns to ESTIMATE_NUMBER and ARRIVAL_TIME so they map onto
        /// AppointmentCompareItem.
        /// </summary>
        protected override IEnumerable<IAppointmentCompareItem> GetCompareData()
        {
            using (var conn = GetConnection())
            {
                // A null setting means 90 days, and the sign is forced negative so DATEADD looks
                // back. For example, 2 or -2 both give -2, which selects appointments starting
                // after two days before now.
                int numberOfDays = Math.Abs(_settings.NumberOfDaysToLookBack ?? 90) * -1;
                // The day count is an int formatted into the SQL text, while ShopId is bound as a
                // parameter. Dapper buffers rows by default, so they are read before the
                // connection is disposed.
                return conn.Query<AppointmentCompareItem>(
                    string.Format(
                        "SELECT [AppointmentId] as [ESTIMATE_NUMBER], [Start] as [ARRIVAL_TIME]" +
                        "  FROM [Appointments] WHERE ShopId=@ShopId AND [Start] > DATEADD(day, {0}, GETDATE())",
                        numberOfDays),
                    new { ShopId = _settings.CompanyId });
            }
        }

        /// <summary>
        /// Returns a new, unopened connection; Dapper opens and closes it around each call.
        /// </summary>
        protected override IDbConnection GetConnection()
        {
            return new SqlConnection(_connectionString);
        }

        /// <summary>
        /// Returns the new AppointmentId as a string, or null if the insert produced no row;
        /// apptDateTime is always set to the item's date.
        /// </summary>
        protected override string InsertNewElvirenAppt(WorkingDetailJoinedModel item, out DateTime? apptDateTime)
        {
            // The INSERT and SELECT run as one batch. The SELECT returns the identity created in
            // this scope only when @@ROWCOUNT shows a row was written. End is Start plus one hour,
            // and Category is always 'Scheduled'.
            const string query = @"INSERT [dbo].[Appointments]([Subject], [Description], [Start], [End], [IsAllDay], [RecurrencePattern], [TimeZone], [Importantance], [TimeMarker], [Category], [Bay], [TechnicianId], [Technician], [PhoneNumber], [ContactPhoneNbr], [DurationTicks], [ShopId], [WoId], [WoNumber], [CustomerId], [VehicleId], [ServiceWriterId], [ServiceWriter], [Author])
VALUES (@Subject, @Description, @StartTime, @EndTime, 0, NULL, NULL, 0, NULL, 'Scheduled', '', 0, NULL, @PhoneNumber, NULL, 36000000000, @ShopId, 0, 0, @CustomerId, @VehicleId, 0, NULL, @Author)
SELECT [AppointmentId]
FROM [dbo].[Appointments]
WHERE @@ROWCOUNT > 0 AND [AppointmentId] = scope_identity()";

            using (var conn = GetConnection())
            {
                // These stay 0 when only the appointment is to be created.
                int customerId = 0;
                int vehicleId = 0;
                if (!_createAppointmentOnly)
                {
                    // The customer must come first, because the vehicle lookup and insert are
                    // keyed by its id.
                    customerId = GetOrCreateCustomer(item);
                    vehicleId = GetOrCreateVehicle(item, customerId);
                }

                // If item.Date is null, both StartTime and EndTime are null, because of the
                // null-conditional AddHours.
                string resultId = conn.ExecuteScalar<string>(query,
                    new
                    {
                        Subject = $"{item.LastName}, {item.FirstName} - {item.VehicleYear} {item.VehicleMake} {item.VehicleModel} - {item.UniqueID}",
                        Description = $"AAA RSP Appt - {item.UniqueID} For - {item.ServiceDesired}".Truncate(50),
                        StartTime = item.Date,
                        EndTime = item.Date?.AddHours(1),
                        PhoneNumber = item.ContactNo,
                        PhoneDescription = "",
                        ShopId = _settings.CompanyId,
                        CustomerId = customerId,
                        VehicleId = vehicleId,
                        Author = ""
                    });

                apptDateTime = item.Date;

                return resultId;
            }
        }

        /// <summary>
        /// Returns an existing customer's id when FindBestMatch picks one; otherwise it inserts a
        /// customer and returns the new id, or 0 if the insert returned no id.
        /// </summary>
        private int GetOrCreateCustomer(WorkingDetailJoinedModel item)
        {
            // Candidates need only one of first name, last name or email to match within the shop,
            // so this list is broad and FindBestMatch narrows it. The shop id is embedded as an
            // integer, and the other values bind from item's properties.
            string selectQuery = $"SELECT * FROM Customers" +
                $" WHERE (FirstName=@FirstName OR LastName=@LastName OR PrimaryEmail=@EmailId) AND ShopId={_settings.CompanyId}";

            CustomerModel[] matchingCustomers;
            CustomerModel match;
            using (var conn = GetConnection())
            {
                matchingCustomers = conn.Query<CustomerModel>
                    (selectQuery, item)?.ToArray();

                // A list where no candidate scores above 0 gives null, which falls through to
                // creating a new customer.
                match = FindBestMatch(matchingCustomers, item);
                if (match != null)
                {
                    Log.Debug("Existing customer found: {id}", match.CustomerId);
                    return match.CustomerId;
                }
            }
            // The insert uses a second connection after the lookup's connection has been disposed.
            using (var conn = GetConnection())
            {
                const string query = @"INSERT [dbo].[Customers]([ShopId], [OldTracsCustId], [FirstName], [LastName], [CustType], [GroupId], [Notes], [AAANotes], [CompanyName], [CustomerName], [CustomerAddress], [PhoneNumber], [PhoneDescription], [PrimaryEmail], [CreditLimit], [IsFullPaymentRequired], [PaymentDueDays], [NumberOfGraceDays], [Title], [MembershipNumber], [MembershipExpirationDate], [AaaId], [IsCustomerActive], [IsCustomerOKToEmail], [IsCustomerOKToText], [CreationDate], [LastServicedDate], [LastReminderDate], [LastThankYouDate], [LastEasyPayQuickScreenRequestDate], [EasyPayPreApprovalAuthorizationNumber], [EasyPayApprovalAmount], [EasyPayHasSeenApprovalWindow], [HasPossiblyAppliedForEasyPayCreditCard], [KnownToHaveEasyPayCreditCard], [ModifiedDate], [AddedDate], [TimeStamp], [BillingInfo_BillingId], [HomeAddress_AddressId])
VALUES (@ShopId, 0, @FirstName, @LastName, '', 0, '', NULL, '', @CustomerName, @CustomerAddress, @PhoneNumber, '', @Email, 0, 1, 30, 0, NULL, NULL, NULL, NULL, 1, 1, 1, CURRENT_TIMESTAMP, NULL, NULL, NULL, NULL, NULL, NULL, 0, NULL, NULL, CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, NULL, @BillingId, @AddressId)
SELECT [CustomerId]
FROM [dbo].[Customers]
WHERE @@ROWCOUNT > 0 AND [CustomerId] = scope_identity()";

                // The address is resolved first because the billing row is keyed by the address
                // id; both ids are then stored on the customer.
                int addressId = GetOrCreateAddress(item);
                var billingId = GetOrCreateBilling(addressId);

                // GetValueOrDefault turns a missing identity into 0.
                int resultId = conn.ExecuteScalar<int?>(query,
                    new
                    {
                        ShopId = _settings.CompanyId,
                        FirstName = item.FirstName,
                        LastName = item.LastName,
                        CustomerName = $"{item.LastName}, {item.FirstName}",
                        CustomerAddress = item.Address1,
                        PhoneNumber = item.ContactNo,
                        Email = item.EmailId,
                        BillingId = billingId,
                        AddressId = addressId
                    }).GetValueOrDefault();

                Log.Debug("New customer created: {id}", resultId);
                return resultId;
            }
        }

        /// <summary>
        /// Returns the id boxed as object. It reuses the first billing row whose address matches,
        /// with no shop filter, or inserts a billing row with an empty Name.
        /// </summary>
        private object GetOrCreateBilling(int addressId)
        {
            using (var conn = GetConnection())
            {
                string selectQuery = "SELECT BillingId FROM [dbo].[Billings] " +
                    "WHERE Address_AddressId=@AddressId";

                // QueryFirstOrDefault with int? yields null when no row exists, which is what
                // routes to the insert.
                int? matchingBillingId = conn.QueryFirstOrDefault<int?>(selectQuery, new { AddressId = addressId });
                if (matchingBillingId != null)
                {
                    Log.Debug("Existing billing found: {id}", matchingBillingId.Value);
                    return matchingBillingId.Value;
                }
            }

            using (var conn = GetConnection())
            {
                const string query = @"INSERT [dbo].[Billings] ([Name], [ModifiedDate], [AddedDate], [Address_AddressId]) VALUES ('', CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, @AddressId)
SELECT [BillingId]
FROM [dbo].[Billings]
WHERE @@ROWCOUNT > 0 AND [BillingId] = scope_identity()";

                int resultId = conn.ExecuteScalar<int>(query, new { AddressId = addressId });

                Log.Debug("New billing created: {id}", resultId);
                return resultId;
            }
        }

        /// <summary>
        /// City, state and zip must all match, along with either street column equal to either
        /// input line. For example, an item whose Address2 equals a stored Street2 matches even if
        /// Address1 differs. A null input line never matches, since SQL equality with NULL is not
        /// true.
        /// </summary>
        private int GetOrCreateAddress(WorkingDetailJoinedModel item)
        {
            using (var conn = GetConnection())
            {
                string selectQuery = "SELECT AddressId FROM [dbo].[Addresses] " +
                    "WHERE City=@City AND State=@StateCode AND ZipCode=@ZipCode AND (Street=@Address1 OR Street=@Address2 OR Street2=@Address1 OR Street2=@Address2)";

                int? matchingAddressId = conn.QueryFirstOrDefault<int?>(selectQuery, item);
                if (matchingAddressId != null)
                {
                    Log.Debug("Existing address found: {id}", matchingAddressId.Value);
                    return matchingAddressId.Value;
                }
            }

            using (var conn = GetConnection())
            {
                const string query = @"INSERT [dbo].[Addresses] ([Street], [Street2], [City], [State], [ZipCode], [ModifiedDate], [AddedDate]) VALUES (@Address1, @Address2, @City, @StateCode, @ZipCode, CURRENT_TIMESTAMP, CURRENT_TIMESTAMP)
SELECT [AddressId]
FROM [dbo].[Addresses]
WHERE @@ROWCOUNT > 0 AND [AddressId] = scope_identity()";

                // item is passed directly, so Address1, Address2, City, StateCode and ZipCode bind
                // by property name.
                int resultId = conn.ExecuteScalar<int>(query, item);

                Log.Debug("New address created: {id}", resultId);
                return resultId;
            }
        }

        /// <summary>
        /// Scores each candidate and keeps the highest. First name, last name, email and phone
        /// score 5. First name, last name and phone score 4. First name, last name and email score
        /// 3. Last name and phone score 2. Last name and email score 1. For example, a candidate
        /// with only last name and phone matching (2) loses to one matching first name, last name
        /// and email (3). The strict comparison keeps the earliest candidate on ties, and a best
        /// score of 0 returns null.
        /// </summary>
        private CustomerModel FindBestMatch(CustomerModel[] items, WorkingDetailJoinedModel create)
        {
            if (items == null || items.Length == 0)
            {
                return null;
            }

            CustomerModel result = null;
            //Attribute weight
            int weight = 0;
            foreach (CustomerModel item in items)
            {
                int currentWeight = 0;
                if (AreEqual(item.FirstName, create.FirstName) && AreEqual(item.LastName, create.LastName) &&
                    AreEqual(item.PrimaryEmail, create.EmailId) && AreEqual(item.PhoneNumber, create.ContactNo))
                {
                    currentWeight = 5; //5  
                }
                else if (AreEqual(item.FirstName, create.FirstName) && AreEqual(item.LastName, create.LastName) &&
                    AreEqual(item.PhoneNumber, create.ContactNo))
                {
                    currentWeight = 4; //1+2+1 
                }
                else if (AreEqual(item.FirstName, create.FirstName) && AreEqual(item.LastName, create.LastName) &&
                    AreEqual(item.PrimaryEmail, create.EmailId))
                {
                    currentWeight = 3; //1+2 
                }
                else if (AreEqual(item.LastName, create.LastName) && AreEqual(item.PhoneNumber, create.ContactNo))
                {
                    currentWeight = 2; //2 
                }
                else if (AreEqual(item.LastName, create.LastName) && AreEqual(item.PrimaryEmail, create.EmailId))
                {
                    currentWeight = 1; //1
                }

                if (currentWeight > weight)
                {
                    result = item;
                    weight = currentWeight;
                }
            }

            Log.Debug("Best match found. Weight: {weight}. Customer Id: {number}", weight, result?.CustomerId);
            return result;
        }

        /// <summary>
        /// Case-insensitive ordinal comparison where a blank stored value never matches. So "smith"
        /// equals "SMITH", but "" never equals "", and neither does null equal null.
        /// </summary>
        private bool AreEqual(string a, string b)
        {
            return !string.IsNullOrWhiteSpace(a) && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reuses a vehicle with the same year, make and model under this customer and shop;
        /// otherwise inserts one and returns its new id.
        /// </summary>
        private int GetOrCreateVehicle(WorkingDetailJoinedModel item, int customerId)
        {
            using (var conn = GetConnection())
            {
                string selectQuery = $"SELECT VehicleId FROM [dbo].[Vehicles] WHERE Year=@VehicleYear AND Make=@VehicleMake " +
                     $"AND Model=@VehicleModel AND CustomerId=@CustomerId AND ShopId=@ShopId";
                // The anonymous properties keep the item's names (VehicleYear, VehicleModel,
                // VehicleMake) so they bind to the same-named SQL parameters.
                int? matchingVehicleId = conn.QueryFirstOrDefault<int?>(selectQuery,
                    new { item.VehicleYear, item.VehicleModel, item.VehicleMake, CustomerId = customerId, ShopId = _settings.CompanyId });
                if (matchingVehicleId != null)
                {
                    Log.Debug("Existing vehicle found: {id}", matchingVehicleId.Value);
                    return matchingVehicleId.Value;
                }
            }

            using (var conn = GetConnection())
            {
                const string query = @"INSERT [dbo].[Vehicles]([OldVehicleId], [ShopId], [VehicleType], [VehicleTypeId], [VehicleName], [Year], [Make], [MakeId], [Model], [ModelId], [Engine], [EngineId], [EngineSerialNumber], [Vin], [Color], [ColorId], [LicenseTag], [LicenseState], [LicenseStateId], [MfgDate], [FrontTireSize], [RearTireSize], [FleetDriver], [FleetNumber], [IsVehicleActive], [InspectionDueMonth], [InspectionDueYear], [VehicleLocation], [InitialOdometer], [InitialServiceDate], [MostRecentOdometer], [MostRecentServiceDate], [EstimatedDailyMilage], [LastServiceOdometer], [LastServiceDate], [LastReminderDate], [Notes], [IsPartsProId], [VinDecodeNotes], [VinInfoVersion], [FluidCapacities], [InspectDue], [M1Year], [M1MakeId], [M1Make], [M1ModelId], [M1Model], [M1SubModel], [RepairLinkYear], [RepairLinkMake], [RepairLinkModel], [PartsTechVehicleId], [LocId], [MaintType], [CustomerId], [ModifiedDate], [AddedDate], [TimeStamp])
VALUES (0, @ShopId, 'Automobile/Light Trucks', 1, @VehicleName, @Year, @Make, 0, @Model, 0, '', 0, '', '', '', NULL, '', @State, @StateId, '', '', '', '', '', 1, NULL, NULL, NULL, @Odometer, CURRENT_TIMESTAMP, @Odometer, CURRENT_TIMESTAMP, 0, 0, CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, 0, 0, '', '', '', '', 0, 0, NULL, 0, NULL, NULL, 0, NULL, NULL, 0, NULL, NULL, @CustomerId, CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, NULL)
SELECT [VehicleId]
FROM [dbo].[Vehicles]
WHERE @@ROWCOUNT > 0 AND [VehicleId] = scope_identity()";

                // A null odometer parses "0", and TryParse sets miles to 0 on any non-numeric
                // text, so the initial and most recent odometer become 0.
                int.TryParse(item.Odometer ?? "0", out int miles);
                // VehicleName joins year, make and model with spaces, for example "2015 Ford
                // Focus"; StateId is always stored as 0.
                int resultId = conn.ExecuteScalar<int>(query,
                    new
                    {
                        ShopId = _settings.CompanyId,
                        VehicleName = $"{item.VehicleYear} {item.VehicleMake} {item.VehicleModel}",
                        Year = item.VehicleYear,
                        Make = item.VehicleMake,
                        Model = item.VehicleModel,
                        State = item.StateCode,
                        StateId = 0,
                        Odometer = miles,
                        CustomerId = customerId
                    });

                Log.Debug("New vehicle created: {id}", resultId);
                return resultId;
            }
        }

        /// <summary>
        /// Moves only the start and end times of the appointment whose id is item.EstimateNumber
        /// within this shop, with the end one hour after the start. If Date is null, both columns
        /// are set to NULL.
        /// </summary>
        protected override void UpdateAppointment(WorkingDetailJoinedModel elvirenItem, ELVIRENApptModel item)
        {
            using (var conn = GetConnection())
            {
                const string query = @"UPDATE [dbo].[Appointments] SET [Start]=@StartTime, [End]=@EndTime WHERE AppointmentId=@Id AND ShopId=@ShopId";
                conn.Execute(query,
                    new
                    {
                        StartTime = elvirenItem.Date,
                        EndTime = elvirenItem.Date?.AddHours(1),
                        Id = item.EstimateNumber,
                        ShopId = _settings.CompanyId
                    });
            }
        }
    }
}
