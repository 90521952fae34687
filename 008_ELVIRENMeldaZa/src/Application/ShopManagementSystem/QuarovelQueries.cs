/*
 * Holds SQL text that the sync code runs through Dapper, with each @name filled from the matching
 * property of the argument object. The # tables are SQL Server local temporary tables, so a CREATE
 * statement must run first, and the INSERTs must follow on the same open session, which drops the
 * tables when it ends. HasBigID lets code work with any model that carries a BigID text value, the
 * same value #wd stores in its BigID column.
 */
namespace ELVIREN.MeldaZa.Application.ShopManagementSystem
{
    public interface HasBigID
    {
        string BigID { get; set; }
    }

    public static class QuarovelQueries
    {
        /// <summary>
        /// Holds appointment link rows: our UniqueId, VAST's ESTIMATE_NUMBER, the client's
        /// appointment id, a date from each side, where the appointment started, and whether the
        /// shop system changed it.
        /// </summary>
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
        /// Same columns as #ELVIRENAppt, so rows can move between the two tables column for column.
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
        /// Uses the same column list and parameters as InsertTempELVIRENAppt but writes to the
        /// permanent ELVIRENAppt table. One row object can therefore be saved with either
        /// statement.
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
        /// Working-detail staging table. StartTime, EndTime and ChangedDate are text, not datetime,
        /// so callers parse them; VastClient reads StartTime as "HH:mm" or in another format.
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
        /// Each column has a parameter of the same name, listed in the same order, so the argument
        /// object needs every one of these properties.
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
