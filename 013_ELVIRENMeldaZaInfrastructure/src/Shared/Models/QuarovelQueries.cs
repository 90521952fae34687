/*
 * Holds SQL statement text as constants that callers run with named parameters; the class executes
 * nothing itself. It defines two '#' temp tables of appointment rows keyed by UniqueId, each row
 * carrying both an ELVIRENAppt and a VastAppt time. It also has an insert into the first temp
 * table, a matching insert into the permanent ELVIRENAppt table, and a wide '#wd' temp table with
 * its insert. SQL Server '#' tables live only in the session that created them, so each CREATE
 * must run on the same open connection before its INSERT.
 */
namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models
{
    public static class QuarovelQueries
    {
        public const string CreateTempELVIRENApptTable = @"CREATE TABLE #ELVIRENAppt (
	[UniqueId] [varchar](10) NOT NULL
	,[ESTIMATE_NUMBER] [varchar](10) NULL
	,[ClientApptID] [varchar](500) NULL
	,ELVIRENAppt [datetime] NULL
	,VastAppt [datetime] NULL
	,[ApptOriginated] [varchar](10) NULL
	,[accountid] [int]
	,ChangedInSMS [bit]
	)";

        /// <summary>
        /// Same columns as #ELVIRENAppt, so rows can be compared or copied between the two without
        /// remapping.
        /// </summary>
        public const string CreateTempELVIRENAppt2Table = @"CREATE TABLE #ELVIRENAppt2 (
	[UniqueId] [varchar](10) NOT NULL
	,[ESTIMATE_NUMBER] [varchar](10) NULL
	,[ClientApptID] [varchar](500) NULL
	,ELVIRENAppt [datetime] NULL
	,VastAppt [datetime] NULL
	,[ApptOriginated] [varchar](10) NULL
	,[accountid] [int]
	,ChangedInSMS [bit]
	)";

        public const string InsertTempELVIRENAppt = @"INSERT INTO #ELVIRENAppt (
	[UniqueId]
	,[ESTIMATE_NUMBER]
	,[ClientApptID]
	,[ELVIRENAppt]
	,[VastAppt]
	,[ApptOriginated]
	,[accountid]
	,[ChangedInSMS]
	)
VALUES (@UniqueId
	,@EstimateNumber
	,@ClientApptID
	,@ELVIRENAppt
	,@VastAppt
	,@ApptOriginated
	,@accountid
	,@ChangedInSMS)";

        /// <summary>
        /// Writes to the permanent ELVIRENAppt table with the same column and parameter list as the
        /// temporary insert, so one parameter set serves both.
        /// </summary>
        public const string ELVIRENApptInsert = @"INSERT INTO ELVIRENAppt (
	[UniqueId]
	,[ESTIMATE_NUMBER]
	,[ClientApptID]
	,[ELVIRENAppt]
	,[VastAppt]
	,[ApptOriginated]
	,[accountid]
	,[ChangedInSMS]
	)
VALUES (@UniqueId
	,@EstimateNumber
	,@ClientApptID
	,@ELVIRENAppt
	,@VastAppt
	,@ApptOriginated
	,@accountid
	,@ChangedInSMS)";

        /// <summary>
        /// All 41 columns allow NULL, so a row can carry only the fields a caller has. StartTime,
        /// EndTime and ChangedDate are stored as text, not datetime.
        /// </summary>
        public const string CreateWorkingDetailTempTable = @"CREATE TABLE #wd(
	[Id] [int] NULL,
	[AccountId] [int] NULL,
	[Date] [datetime] NULL,
	[StartTime] [nvarchar](50) NULL,
	[EndTime] [nvarchar](50) NULL,
	[FirstName] [varchar](500) NULL,
	[LastName] [varchar](500) NULL,
	[EmailId] [varchar](50) NULL,
	[ContactNo] [nvarchar](50) NULL,
	[LastUpdate] [datetime] NULL,
	[Description] [varchar](2500) NULL,
	[IsEmail] [bit] NULL,
	[IsSMS] [bit] NULL,
	[IsDone] [bit] NULL,
	[VehicleYear] [varchar](255) NULL,
	[VehicleMake] [varchar](255) NULL,
	[VehicleModel] [varchar](255) NULL,
	[VehicleMileage] [varchar](200) NULL,
	[ApptID] [varchar](200) NULL,
	[ServiceDesired] [varchar](500) NULL,
	[IsShopCall] [bit] NULL,
	[Odometer] [varchar](100) NULL,
	[notes] [varchar](2500) NULL,
	[IsDelete] [bit] NULL,
	[UniqueID] [varchar](50) NULL,
	[PreferMethod] [varchar](500) NULL,
	[TransactionID] [varchar](500) NULL,
	[MemberID] [varchar](500) NULL,
	[requiresAltTransport] [int] NULL,
	[OriginalApptID] [int] NULL,
	[IsAAA] [bit] NULL,
	[BigID] [nvarchar](50) NULL,
	[ClientApptID] [nvarchar](50) NULL,
	[Id_change] [int] NULL,
	[ChangedDate] [nvarchar](50) NULL,
	[ChangeFrom] [varchar](50) NULL,
	[Address1] [varchar](100) NULL,
	[Address2] [varchar](100) NULL,
	[City] [varchar](100) NULL,
	[StateCode] [varchar](100) NULL,
	[ZipCode] [varchar](100) NULL
)";

        /// <summary>
        /// VALUES is positional, and its 41 parameters follow the order of the column list. A
        /// column added to #wd therefore needs a matching column and parameter here, in the same
        /// position.
        /// </summary>
        public const string WorkingDetailInsert = @"INSERT INTO #wd (id
	,[AccountId]
	,[Date]
	,[StartTime]
	,[EndTime]
	,[FirstName]
	,[LastName]
	,[EmailId]
	,[ContactNo]
	,[LastUpdate]
	,[Description]
	,[IsEmail]
	,[IsSMS]
	,[IsDone]
	,[VehicleYear]
	,[VehicleMake]
	,[VehicleModel]
	,[VehicleMileage]
	,[ApptID]
	,[ServiceDesired]
	,[IsShopCall]
	,[Odometer]
	,[notes]
	,[IsDelete]
	,[UniqueID]
	,[PreferMethod]
	,[TransactionID]
	,[MemberID]
	,[requiresAltTransport]
	,[OriginalApptID]
	,[IsAAA]
	,[BigID]
	,[ClientApptID]
	,Id_change
	,[ChangedDate]
	,ChangeFrom
	,Address1
	,Address2
	,City
	,StateCode
	,ZipCode)
VALUES 	
(@Id
,@AccountId
,@Date
,@StartTime
,@EndTime
,@FirstName
,@LastName
,@EmailId
,@ContactNo
,@LastUpdate
,@Description
,@IsEmail
,@IsSMS
,@IsDone
,@VehicleYear
,@VehicleMake
,@VehicleModel
,@VehicleMileage
,@ApptID
,@ServiceDesired
,@IsShopCall
,@Odometer
,@notes
,@IsDelete
,@UniqueID
,@PreferMethod
,@TransactionID
,@MemberID
,@requiresAltTransport
,@OriginalApptID
,@IsAAA
,@BigID
,@ClientApptID
,@Id_change
,@ChangedDate
,@ChangeFrom
,@Address1
,@Address2
,@City
,@StateCode
,@ZipCode);";
    }
}
