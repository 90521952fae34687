/*
 * Reads and writes rows for appointments, customers, vehicles, addresses and billings in a SQL
 * Server database, and fills in the abstract hooks of the AppointmentSync base class. Reads join
 * an appointment row with its customer and vehicle rows into a VastApptModel, and the compare feed
 * lists appointments that start inside a look-back window. Inserting an appointment can first
 * resolve or create a customer, which in turn resolves or creates an address and then a billing
 * row, and then a vehicle for that customer. Each step opens its own short-lived connection, and
 * no transaction spans them. Most queries filter on _settings.CompanyId, which the constructor
 * sets; the address and billing lookups do not.
 */
using ELVIREN.MeldaZa.Application.Appointment.ValueObjects;
using Dapper;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Contract;
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Domain.Extensions;
using ELVIREN.MeldaZa.Data.Models;
using ELVIREN.MeldaZa.Data.Requests;
using ELVIREN.MeldaZa.Data.Responses;
using ELVIREN.MeldaZa.Services.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ELVIREN.MeldaZa.Services.AppointmentSyncService
{
    public class TracsClient : AppointmentSync<AppointmentData>, IAppointmentSyncService
    {
        /// <summary>
        /// Holds the caller's connection string, rebuilt so that it always names a database;
        /// GetConnection uses it for every command.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// When true, InsertNewElvirenAppt skips customer and vehicle resolution and stores 0 for
        /// both CustomerId and VehicleId.
        /// </summary>
        private readonly bool _createAppointmentOnly;

        /// <summary>
        /// Takes AccountID, VastShopNumber, CreateAppointmentsOnly and SourceConnectionString from
        /// settings; the notification flags keep their default of true and lookbackDays keeps 2.
        /// </summary>
        public TracsClient(AlriVanSettings settings) : this(
               settings.AccountID,
               settings.VastShopNumber,
               settings.CreateAppointmentsOnly,
               settings.SourceConnectionString)
        {
        }

        /// <summary>
        /// Passes the literal "TRACS" as the first base argument, ahead of the id, company id,
        /// notification flags and look-back days.
        /// </summary>
        public TracsClient(string bigId,
            int? companyId,
            bool createAppointmentOnly,
            string connectionString,
            bool sendEmailOnChanges = true,
            bool sendEmailOnInsert = true,
            bool sendTextOnChange = true,
            bool sendTextOnInsert = true,
            int lookbackDays = 2) : base(
                "TRACS",
                bigId,
                companyId,
                sendEmailOnChanges,
                sendEmailOnInsert,
                sendTextOnChange,
                sendTextOnInsert,
                lookbackDays)
        {
            _createAppointmentOnly = createAppointmentOnly;

            // SqlConnectionStringBuilder parses the string and throws if it is malformed; when no
            // database is named, the "Tracs" catalog is filled in.
            var builder = new SqlConnectionStringBuilder(connectionString);
            if (string.IsNullOrEmpty(builder.InitialCatalog))
                builder.InitialCatalog = "Tracs";
            _connectionString = builder.ConnectionString;

            // A null company id becomes 0, so every ShopId filter then targets shop 0.
            _settings.CompanyId = companyId ?? 0;
        }

        /// <summary>
        /// The row is removed only when both the id and the shop match; an unknown id affects no
        /// rows and raises no error.
        /// </summary>
        protected override void DeleteAppointment(string id)
        {
            using (var db = GetConnection())
            {
                db.Execute("DELETE FROM [dbo].[Appointments] WHERE AppointmentId=@AppointmentId AND ShopId=@ShopId", new { AppointmentId = id, ShopId = _settings.CompanyId });
            }
        }

        /// <summary>
        /// Returns null only when the appointment row is missing. A missing customer or vehicle is
        /// logged, and the fields taken from it are left null. insertOrUpdate chooses between the
        /// "Insert from" and "Update from" descriptions.
        /// </summary>
        protected override VastApptModel GetAppointmentById(string id, bool insertOrUpdate)
        {
            var appt = GetTracsAppointmentById(id);
            if (appt == null)
            {
                Log.Debug("Appointment ({id}) not found", id);
                return null;
            }

            var customer = GetTracsCustomerById(appt.CustomerId);
            if (customer == null)
                Log.Debug("Customer ({id}) not found", appt.CustomerId);

            var vehicle = GetTracsVehicleById(appt.VehicleId);
            if (vehicle == null)
                Log.Debug("Vehicle ({id}) not found", appt.VehicleId);

            // IsEmail and IsSMS always come from the insert-notification settings, whichever value
            // insertOrUpdate has. ContactNo falls back to ContactPhoneNbr when PhoneNumber is null
            // or empty. OldDate and StartTime both hold Start formatted with the current culture's
            // ToString.
            return new VastApptModel()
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
                Description = insertOrUpdate ? $"Insert from {_sms}" : $"Update from {_sms}",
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
        /// QuerySingleOrDefault returns null when no row matches and throws when more than one
        /// does; the customer and vehicle lookups below work the same way.
        /// </summary>
        private AppointmentModel GetTracsAppointmentById(string id)
        {
            using (var db = GetConnection())
            {
                return db.QuerySingleOrDefault<AppointmentModel>($"SELECT * FROM Appointments WHERE AppointmentId=@Id and ShopId=@ShopId", new { Id = id, ShopId = _settings.CompanyId });
            }
        }
        private CustomerModel GetTracsCustomerById(int id)
        {
            using (var db = GetConnection())
            {
                return db.QuerySingleOrDefault<CustomerModel>($"SELECT * FROM Customers WHERE CustomerId=@Id and ShopId=@ShopId", new { Id = id, ShopId = _settings.CompanyId });
            }
        }
        private VehicleModel GetTracsVehicleById(int id)
        {
            using (var db = GetConnection())
            {
                return db.QuerySingleOrDefault<VehicleModel>($"SELECT * FROM Vehicles WHERE VehicleId=@Id and ShopId=@ShopId", new { Id = id, ShopId = _settings.CompanyId });
            }
        }

        /// <summary>
        /// Column aliases let Dapper map the rows onto AppointmentCompareItem. buffered: true loads
        /// every row before the using block disposes the connection, so the sequence is still
        /// readable afterwards.
        /// </summary>
        protected override IEnumerable<IAppointmentCompareItem> GetCompareData()
        {
            using (var db = GetConnection())
            {
                // A null setting means 90 days. Math.Abs followed by negation always gives a past
                // offset: a setting of 5 or -5 both become -5, which selects appointments that
                // start after now minus five days. The number is written into the SQL as an
                // integer literal.
                var lookbackDays = -Math.Abs(_settings.NumberOfDaysToLookBack ?? 90);
                return db.Query<AppointmentCompareItem>(
                    $"SELECT [AppointmentId] as [ESTIMATE_NUMBER], [Start] as [ARRIVAL_TIME]  FROM [Appointments] WHERE ShopId=@ShopId AND [Start] > DATEADD(day, {lookbackDays}, GETDATE())",
                    new { ShopId = _settings.CompanyId },
                    buffered: true);
            }
        }

        /// <summary>
        /// Returns a new, unopened connection on each call; Dapper opens and closes it around each
        /// command, and callers dispose it through using.
        /// </summary>
        protected override IDbConnection GetConnection()
        {
            return new SqlConnection(_connectionString);
        }

        /// <summary>
        /// apptDateTime is set to item.Date, and the return value is the new AppointmentId as a
        /// string. A null Date leaves both Start and End null.
        /// </summary>
        protected override string InsertNewElvirenAppt(WorkingDetailJoinedModel item, out DateTime? apptDateTime)
        {
            // IsAllDay is false and Category is 'Scheduled'. DurationTicks 36000000000 is one hour
            // (10,000,000 ticks per second × 3600 seconds), which matches End = Start + 1 hour.
            // The trailing SELECT uses @@ROWCOUNT and scope_identity() to return the identity
            // created by this insert.
            var query = @"INSERT [dbo].[Appointments]([Subject], [Description], [Start], [End], [IsAllDay], [RecurrencePattern], [TimeZone], [Importantance], [TimeMarker], [Category], [Bay], [TechnicianId], [Technician], [PhoneNumber], [ContactPhoneNbr], [DurationTicks], [ShopId], [WoId], [WoNumber], [CustomerId], [VehicleId], [ServiceWriterId], [ServiceWriter], [Author])
VALUES (@Subject, @Description, @StartTime, @EndTime, 0, NULL, NULL, 0, NULL, 'Scheduled', '', 0, NULL, @PhoneNumber, NULL, 36000000000, @ShopId, 0, 0, @CustomerId, @VehicleId, 0, NULL, @Author)
SELECT [AppointmentId]
FROM [dbo].[Appointments]
WHERE @@ROWCOUNT > 0 AND [AppointmentId] = scope_identity()";
            using (var db = GetConnection())
            {
                int customerId = 0;
                int vehicleId = 0;

                // Customer and vehicle rows are resolved before the appointment insert, each on
                // its own connection. If the insert then fails, any rows already created stay in
                // place.
                if (!_createAppointmentOnly)
                {
                    // The vehicle lookup needs the customer id, so this order has to stay as it
                    // is.
                    customerId = GetOrCreateCustomer(item);
                    vehicleId = GetOrCreateVehicle(item, customerId);
                }

                // For example, last name "Lee", first name "Ana", a 2018 Ford Focus and UniqueID
                // 77 give "Lee, Ana - 2018 Ford Focus - 77".
                string subject = $"{item.LastName}, {item.FirstName} - {item.VehicleYear} {item.VehicleMake} {item.VehicleModel} - {item.UniqueID}";
                // The combined text goes through the Truncate extension with 50 before it is
                // stored.
                string description = ("AAA RSP Appt - " + item.UniqueID + " For - " + item.ServiceDesired).Truncate(50);
                var result = db.ExecuteScalar<string>(query, new
                {
                    Subject = subject,
                    Description = description,
                    StartTime = item.Date,
                    EndTime = item.Date?.AddHours(1),
                    PhoneNumber = item.ContactNo,
                    Author = "",
                    ShopId = _settings.CompanyId,
                    CustomerId = customerId,
                    VehicleId = vehicleId,
                    Technician = "",
                });
                apptDateTime = item.Date;
                return result;
            }
        }

        private int GetOrCreateCustomer(WorkingDetailJoinedModel item)
        {
            string matchQuery = $"SELECT * FROM Customers WHERE (FirstName=@FirstName OR LastName=@LastName OR PrimaryEmail=@EmailId) AND ShopId={_settings.CompanyId}";
            using (var db = GetConnection())
            {
                var matches = db.Query<CustomerModel>(matchQuery, item, buffered: true)?.ToArray();
                // When no candidate scores above zero, the code goes on to create a new customer.
                var bestMatch = FindBestMatch(matches, item);
                if (bestMatch != null)
                {
                    Log.Debug("Existing customer found: {id}", bestMatch.CustomerId);
                    return bestMatch.CustomerId;
                }
            }

            // New customers are stored as active, OK to email and text, full payment required, 30
            // payment-due days and a credit limit of 0; CustomerName is "Last, First".
            var createQuery = @"INSERT [dbo].[Customers]([ShopId], [OldTracsCustId], [FirstName], [LastName], [CustType], [GroupId], [Notes], [AAANotes], [CompanyName], [CustomerName], [CustomerAddress], [PhoneNumber], [PhoneDescription], [PrimaryEmail], [CreditLimit], [IsFullPaymentRequired], [PaymentDueDays], [NumberOfGraceDays], [Title], [MembershipNumber], [MembershipExpirationDate], [AaaId], [IsCustomerActive], [IsCustomerOKToEmail], [IsCustomerOKToText], [CreationDate], [LastServicedDate], [LastReminderDate], [LastThankYouDate], [LastEasyPayQuickScreenRequestDate], [EasyPayPreApprovalAuthorizationNumber], [EasyPayApprovalAmount], [EasyPayHasSeenApprovalWindow], [HasPossiblyAppliedForEasyPayCreditCard], [KnownToHaveEasyPayCreditCard], [ModifiedDate], [AddedDate], [TimeStamp], [BillingInfo_BillingId], [HomeAddress_AddressId])
VALUES (@ShopId, 0, @FirstName, @LastName, '', 0, '', NULL, '', @CustomerName, @CustomerAddress, @PhoneNumber, '', @Email, 0, 1, 30, 0, NULL, NULL, NULL, NULL, 1, 1, 1, CURRENT_TIMESTAMP, NULL, NULL, NULL, NULL, NULL, NULL, 0, NULL, NULL, CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, NULL, @BillingId, @AddressId)
SELECT [CustomerId]
FROM [dbo].[Customers]
WHERE @@ROWCOUNT > 0 AND [CustomerId] = scope_identity()";

            using (var db = GetConnection())
            {
                // The address must exist before billing, because the billing row points at the
                // address; the customer then references both.
                var addressId = GetOrCreateAddress(item);
                var billingId = GetOrCreateBilling(addressId);
                var newCust = db.ExecuteScalar<int?>(createQuery, new
                {
                    ShopId = _settings.CompanyId,
                    FirstName = item.FirstName,
                    LastName = item.LastName,
                    CustomerName = $"{item.LastName}, {item.FirstName}",
                    CustomerAddress = item.Address1,
                    PhoneNumber = item.ContactNo,
                    Email = item.EmailId,
                    BillingId = billingId,
                    AddressId = addressId,
                });
                // If the insert returns no row, the null scalar becomes customer id 0.
                var custId = newCust.GetValueOrDefault();
                Log.Debug("New customer created: {id}", custId);
                return custId;
            }
        }

        /// <summary>
        /// Returns the id boxed as object, which Dapper binds as the BillingId parameter. The
        /// lookup matches on address only, not on shop, so one billing row is shared by every
        /// customer at the same address.
        /// </summary>
        private object GetOrCreateBilling(int addressId)
        {
            using (var db = GetConnection())
            {
                string matchQuery = $"SELECT BillingId FROM [dbo].[Billings] WHERE Address_AddressId=@AddressId";
                // QueryFirstOrDefault<int?> returns null when nothing matches; when several rows
                // match, the first one is used.
                var billingId = db.QueryFirstOrDefault<int?>(matchQuery, new { AddressId = addressId });
                if (billingId.HasValue)
                {
                    Log.Debug("Existing billing found: {id}", billingId.Value);
                    return billingId.Value;
                }
            }

            var createQuery = @"INSERT [dbo].[Billings] ([Name], [ModifiedDate], [AddedDate], [Address_AddressId]) VALUES ('', CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, @AddressId)
SELECT [BillingId]
FROM [dbo].[Billings]
WHERE @@ROWCOUNT > 0 AND [BillingId] = scope_identity()";

            using (var db = GetConnection())
            {
                var newBillingId = db.ExecuteScalar<int>(createQuery, new { AddressId = addressId });
                Log.Debug("New billing created: {id}", newBillingId);
                return newBillingId;
            }
        }

        /// <summary>
        /// An existing address matches when city, state and zip are equal and either submitted
        /// street line equals either stored street column. A null Address1 or Address2 binds as SQL
        /// NULL, and NULL never compares equal, so a null line cannot produce a match.
        /// </summary>
        private int GetOrCreateAddress(WorkingDetailJoinedModel item)
        {
            using (var db = GetConnection())
            {
                string matchQuery = $"SELECT AddressId FROM [dbo].[Addresses] WHERE City=@City AND State=@StateCode AND ZipCode=@ZipCode AND (Street=@Address1 OR Street=@Address2 OR Street2=@Address1 OR Street2=@Address2)";
                // Dapper binds @City, @StateCode, @ZipCode, @Address1 and @Address2 from item's
                // properties, both here and in the insert below.
                var addressId = db.QueryFirstOrDefault<int?>(matchQuery, item);
                if (addressId.HasValue)
                {
                    Log.Debug("Existing address found: {id}", addressId.Value);
                    return addressId.Value;
                }
            }

            var createQuery = @"INSERT [dbo].[Addresses] ([Street], [Street2], [City], [State], [ZipCode], [ModifiedDate], [AddedDate]) VALUES (@Address1, @Address2, @City, @StateCode, @ZipCode, CURRENT_TIMESTAMP, CURRENT_TIMESTAMP)
SELECT [AddressId]
FROM [dbo].[Addresses]
WHERE @@ROWCOUNT > 0 AND [AddressId] = scope_identity()";

            using (var db = GetConnection())
            {
                var newAddressId = db.ExecuteScalar<int>(createQuery, item);
                Log.Debug("New address created: {id}", newAddressId);
                return newAddressId;
            }
        }

        /// <summary>
        /// Scores each candidate from 5 (first, last, email and phone all match) down to 1 (last
        /// name and email match), and returns the highest. The comparison is strictly greater-than,
        /// so ties keep the earlier candidate, and a weight of 0 never wins. Example: a row
        /// matching last name and phone scores 2, a row matching first name, last name and email
        /// scores 3, so the second row is returned. A row sharing only the first name scores 0.
        /// </summary>
        private CustomerModel FindBestMatch(CustomerModel[] items, WorkingDetailJoinedModel create)
        {
            if (items == null || items.Length == 0) return null;

            CustomerModel best = null;
            int highestWeight = 0;
            foreach(var item in items)
            {
                int weight = 0;
                if (AreEqual(item.FirstName, create.FirstName)
                    && AreEqual(item.LastName, create.LastName)
                    && AreEqual(item.PrimaryEmail, create.EmailId)
                    && AreEqual(item.PhoneNumber, create.ContactNo))
                {
                    weight = 5;
                }
                else if (AreEqual(item.FirstName, create.FirstName)
                    && AreEqual(item.LastName, create.LastName)
                    && AreEqual(item.PhoneNumber, create.ContactNo))
                {
                    weight = 4;
                }
                else if (AreEqual(item.FirstName, create.FirstName)
                    && AreEqual(item.LastName, create.LastName)
                    && AreEqual(item.PrimaryEmail, create.EmailId))
                {
                    weight = 3;
                }
                else if (AreEqual(item.LastName, create.LastName)
                    && AreEqual(item.PhoneNumber, create.ContactNo))
                {
                    weight = 2;
                }
                else if (AreEqual(item.LastName, create.LastName)
                    && AreEqual(item.PrimaryEmail, create.EmailId))
                {
                    weight = 1;
                }

                // best match
                if (weight > highestWeight)
                {
                    best = item;
                    highestWeight = weight;
                }
            }
            Log.Debug("Best match found. Weight: {weight}. Customer Id: {number}", highestWeight, best?.CustomerId);
            return best;
        }

        private bool AreEqual(string a, string b)
        {
            // A null or blank stored value never counts as a match, even against another blank, so
            // empty columns cannot raise a score; other values compare ordinally, ignoring case.
            return !string.IsNullOrWhiteSpace(a) && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reuses a vehicle only when year, make, model, owning customer and shop all match.
        /// Otherwise it inserts one named "Year Make Model" with type 'Automobile/Light Trucks'.
        /// </summary>
        private int GetOrCreateVehicle(WorkingDetailJoinedModel item, int customerId)
        {
            using (var db = GetConnection())
            {
                string matchQuery = $"SELECT VehicleId FROM [dbo].[Vehicles] WHERE Year=@VehicleYear AND Make=@VehicleMake AND Model=@VehicleModel AND CustomerId=@CustomerId AND ShopId=@ShopId";
                var vehicleId = db.QueryFirstOrDefault<int?>(matchQuery, new
                {
                    VehicleYear = item.VehicleYear,
                    VehicleModel = item.VehicleModel,
                    VehicleMake = item.VehicleMake,
                    CustomerId = customerId,
                    ShopId = _settings.CompanyId
                });
                if (vehicleId.HasValue)
                {
                    Log.Debug("Existing vehicle found: {id}", vehicleId.Value);
                    return vehicleId.Value;
                }
            }

            var createQuery = @"INSERT [dbo].[Vehicles]([OldVehicleId], [ShopId], [VehicleType], [VehicleTypeId], [VehicleName], [Year], [Make], [MakeId], [Model], [ModelId], [Engine], [EngineId], [EngineSerialNumber], [Vin], [Color], [ColorId], [LicenseTag], [LicenseState], [LicenseStateId], [MfgDate], [FrontTireSize], [RearTireSize], [FleetDriver], [FleetNumber], [IsVehicleActive], [InspectionDueMonth], [InspectionDueYear], [VehicleLocation], [InitialOdometer], [InitialServiceDate], [MostRecentOdometer], [MostRecentServiceDate], [EstimatedDailyMilage], [LastServiceOdometer], [LastServiceDate], [LastReminderDate], [Notes], [IsPartsProId], [VinDecodeNotes], [VinInfoVersion], [FluidCapacities], [InspectDue], [M1Year], [M1MakeId], [M1Make], [M1ModelId], [M1Model], [M1SubModel], [RepairLinkYear], [RepairLinkMake], [RepairLinkModel], [PartsTechVehicleId], [LocId], [MaintType], [CustomerId], [ModifiedDate], [AddedDate], [TimeStamp])
VALUES (0, @ShopId, 'Automobile/Light Trucks', 1, @VehicleName, @Year, @Make, 0, @Model, 0, '', 0, '', '', '', NULL, '', @State, @StateId, '', '', '', '', '', 1, NULL, NULL, NULL, @Odometer, CURRENT_TIMESTAMP, @Odometer, CURRENT_TIMESTAMP, 0, 0, CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, 0, 0, '', '', '', '', 0, 0, NULL, 0, NULL, NULL, 0, NULL, NULL, 0, NULL, NULL, @CustomerId, CURRENT_TIMESTAMP, CURRENT_TIMESTAMP, NULL)
SELECT [VehicleId]
FROM [dbo].[Vehicles]
WHERE @@ROWCOUNT > 0 AND [VehicleId] = scope_identity()";

            using (var db = GetConnection())
            {
                // A null odometer is treated as "0". Text that int.TryParse rejects, such as
                // "12,000", also leaves odometer at 0, and no error is raised.
                int.TryParse(item.Odometer ?? "0", out var odometer);


                // The same parsed odometer is stored as both the initial and the most recent
                // reading, and StateId is always 0.
                var newVehicle = db.ExecuteScalar<int>(createQuery, new
                {
                    ShopId = _settings.CompanyId,
                    VehicleName = $"{item.VehicleYear} {item.VehicleMake} {item.VehicleModel}",
                    Year = item.VehicleYear,
                    Make = item.VehicleMake,
                    Model = item.VehicleModel,
                    State = item.StateCode,
                    StateId = 0,
                    Odometer = odometer,
                    CustomerId = customerId
                });
                Log.Debug("New vehicle created: {id}", newVehicle);
                return newVehicle;
            }
        }

        /// <summary>
        /// Changes only Start and End, with End one hour after the new Start. The row is found by
        /// item.EstimateNumber together with the shop, and other columns are untouched. If nothing
        /// matches, no rows change and no error is raised.
        /// </summary>
        protected override void UpdateAppointment(WorkingDetailJoinedModel elvirenItem, ELVIRENApptModel item)
        {
            using (var db = GetConnection())
            {
                var query = "UPDATE [dbo].[Appointments] SET [Start]=@StartTime, [End]=@EndTime WHERE AppointmentId=@Id AND ShopId=@ShopId";
                db.Execute(query, new
                {
                    Id = item.EstimateNumber,
                    ShopId = _settings.CompanyId,
                    StartTime = elvirenItem.Date,
                    EndTime = elvirenItem.Date?.AddHours(1)
                });
            }
        }
    }
}
