/*
 * Holds SQL Server command text as string constants, plus a flat model of work-order fields.
 * SelectOptions is one batch that returns three result sets of candidate customer and vehicle
 * rows. Each Insert constant adds one row and then selects that row's new identity key. Several
 * column lists take ids of rows created by the other inserts (Billings.Address_AddressId,
 * Customers.BillingInfo_BillingId and HomeAddress_AddressId,
 * Phones/Vehicles/WorkOrders.CustomerId, SubEstimates.WorkOrderId), so a caller that fills those
 * columns must run the earlier inserts first. WorkOrderInsertModel has no behavior; a caller
 * copies its values into the work-order parameters.
 */
using System;

namespace AlriVan.Queries.Tracs
{
    public class Queries
    {
        public const string SelectOptions = @"SELECT 1 AS [Option]
	, c.CustomerName AS Name
	, v.VehicleName AS Vehicle
	, c.CustomerAddress AS Address
	, p.PhoneNumber AS Phone
	, e.Address AS Email
	, c.CustomerId
	, v.VehicleId
FROM [dbo].[Customers] c
LEFT JOIN [dbo].[Phones] p ON [p].[CustomerId] = [c].[CustomerId]
LEFT JOIN [dbo].[Emails] e ON [e].[CustomerId] = [c].[CustomerId]
LEFT JOIN [dbo].[Addresses] a ON [a].[AddressId] = [c].[HomeAddress_AddressId]
LEFT JOIN [dbo].[Vehicles] v ON [v].[CustomerId] = [c].[CustomerId]
WHERE (
		LEN(ISNULL(@AppLastName, '')) > 0
		AND [c].[LastName] LIKE '%' + ISNULL(@AppLastName, '') + '%'
		)
	OR (
		LEN(ISNULL(@phone2, '')) > 6
		AND dbo.udf_GetNumeric(ISNULL([p].[PhoneNumber], '')) = ISNULL(@phone2, '')
		)
	OR (
		charindex('@', ISNULL([e].[Address], '')) > 0
		AND ISNULL([e].[Address], '') = ISNULL(@email1, '')
		)
ORDER BY c.LastName
	, c.FirstName

SELECT 2 AS [Option]
	, c.CustomerName AS Name
	, @Appyear + ' ' + @Make + ' ' + @Model AS Vehicle
	, c.CustomerAddress AS Address
	, p.PhoneNumber AS Phone
	, e.Address AS Email
	, c.CustomerId
	, - 1 AS VehicleId
FROM [dbo].[Customers] c
LEFT JOIN [dbo].[Phones] p ON [p].[CustomerId] = [c].[CustomerId]
LEFT JOIN [dbo].[Emails] e ON [e].[CustomerId] = [c].[CustomerId]
LEFT JOIN [dbo].[Addresses] a ON [a].[AddressId] = [c].[HomeAddress_AddressId]
WHERE (
		LEN(ISNULL(@AppLastName, '')) > 0
		AND [c].[LastName] LIKE '%' + ISNULL(@AppLastName, '') + '%'
		)
	OR (
		LEN(ISNULL(@phone2, '')) > 6
		AND dbo.udf_GetNumeric(ISNULL([p].[PhoneNumber], '')) = ISNULL(@phone2, '')
		)
	OR (
		CHARINDEX('@', ISNULL([e].[Address], '')) > 0
		AND ISNULL([e].[Address], '') = ISNULL(@email1, '')
		)
ORDER BY c.LastName
	, c.FirstName

SELECT 3 AS [Option]
	, @AppFirstName + ' ' + @AppLastName AS Name
	, CAST(ISNULL(@Appyear, '') AS VARCHAR) + ' ' + ISNULL(@Make, '') + ' ' + ISNULL(@Model, '') AS Vehicle
	, '' AS Address
	, ISNULL(@phone1, '') AS Phone
	, ISNULL(@Email1, '') AS Email
	, - 1 AS CustomerId
	, - 1 AS VehicleId";


        public const string InsertAddressQuery = @"INSERT [dbo].[Addresses]([Street], [Street2], [City], [State], [ZipCode], [ModifiedDate], [AddedDate], [TimeStamp])
VALUES (@P0, @P1, @P2, NULL, @P3, @P4, @P5, NULL)
SELECT [AddressId]
FROM [dbo].[Addresses]
WHERE @@ROWCOUNT > 0 AND [AddressId] = scope_identity()";


        public const string InsertBillingQuery = @"INSERT [dbo].[Billings]([Name], [ModifiedDate], [AddedDate], [TimeStamp], [Address_AddressId])
VALUES (@P0, @P1, @P2, NULL, @P3)
SELECT [BillingId]
FROM [dbo].[Billings]
WHERE @@ROWCOUNT > 0 AND [BillingId] = scope_identity()";



        public const string InsertCustomerQuery = @"INSERT [dbo].[Customers]([ShopId], [OldTracsCustId], [FirstName], [LastName], [CustType], [GroupId], [Notes], [CompanyName], [CustomerName], [CustomerAddress]
, [PhoneNumber], [PhoneDescription], [PrimaryEmail], [CreditLimit], [IsFullPaymentRequired], [PaymentDueDays], [NumberOfGraceDays], [Title], [MembershipNumber]
, [MembershipExpirationDate], [AaaId], [IsCustomerActive], [IsCustomerOKToEmail], [CreationDate], [LastServicedDate], [LastReminderDate], [LastThankYouDate]
, [LastEasyPayQuickScreenRequestDate], [EasyPayPreApprovalAuthorizationNumber], [EasyPayApprovalAmount], [EasyPayHasSeenApprovalWindow], [ModifiedDate], [AddedDate], [TimeStamp]
, [BillingInfo_BillingId], [HomeAddress_AddressId])
VALUES (@P0, @P1, @P2, @P3, @P4, @P5, NULL, @P6, @P7, @P8, @P9, @P10, @P11, @P12, @P13, @P14, @P15, NULL, NULL, NULL, NULL, @P16, @P17, @P18, NULL, NULL, NULL, NULL, NULL, NULL, @P19, @P20, @P21, NULL, @P22, @P23)
SELECT [CustomerId]
FROM [dbo].[Customers]
WHERE @@ROWCOUNT > 0 AND [CustomerId] = scope_identity()";

        /// <summary>
        /// Unlike the other inserts, this one uses named parameters that match the column names one
        /// to one. PhoneNumberStrippedStr is stored, but SelectOptions matches on
        /// dbo.udf_GetNumeric(PhoneNumber) rather than on this column. Each extra phone row for a
        /// customer adds rows to Options 1 and 2.
        /// </summary>
        public const string InsertPhoneNumberQuery = @"INSERT INTO [dbo].[Phones] (
	[PhoneDescription]
	, [PhoneNumber]
	, [IsPrimaryPhone]
	, [CustomerId]
	, [PhoneNumberStrippedStr]
	)
VALUES (
	@PhoneDescription
	, @PhoneNumber
	, @IsPrimaryPhone
	, @CustomerId
	, @PhoneNumberStrippedStr
	)

SELECT [PhoneId]
FROM [dbo].[Phones]
WHERE @@ROWCOUNT > 0
	AND [PhoneId] = scope_identity()";



        public const string InsertCustomerAccountQuery = @"INSERT [dbo].[CustomerAccounts]([ShopId], [CustomerId], [ArAccountId], [PricingProfileId], [IsPrintZeroBalanceStatements], [IsPoRequired], [IsChargeShopSupplies]
, [TaxId], [IsTaxExempt], [TaxExemptionID], [TaxClassification], [IsSubjectToFinanceCharge], [IsValidated])
VALUES (@P0, @P1, @P2, @P3, @P4, @P5, @P6, @P7, @P8, @P9, @P10, @P11, @P12)
SELECT [CustomerAccountId]
FROM [dbo].[CustomerAccounts]
WHERE @@ROWCOUNT > 0 AND [CustomerAccountId] = scope_identity()";



        public const string InsertVehicleQuery = @"INSERT [dbo].[Vehicles]([OldVehicleId], [ShopId], [VehicleType], [VehicleTypeId], [VehicleName], [Year], [Make], [MakeId], [Model], [ModelId], [Engine], 
[EngineId], [EngineSerialNumber], [Vin], [Color], [ColorId], [LicenseTag], [LicenseState], [LicenseStateId], [MfgDate], [FrontTireSize], [RearTireSize], [FleetDriver], 
[FleetNumber], [IsVehicleActive], [InspectionDueMonth], [InspectionDueYear], [VehicleLocation], [InitialOdometer], [InitialServiceDate], [MostRecentOdometer], [MostRecentServiceDate], 
[EstimatedDailyMilage], [LastServiceOdometer], [LastServiceDate], [LastReminderDate], [Notes], [IsPartsProId], [VinDecodeNotes], [VinInfoVersion], [FluidCapacities], [InspectDue], 
[M1Year], [M1MakeId], [M1Make], [M1ModelId], [M1Model], [M1SubModel], [LocId], [MaintType], [CustomerId], [ModifiedDate], [AddedDate], [TimeStamp])
VALUES (@P0, @P1, @P2, @P3, @P4, @P5, @P6, @P7, @P8, @P9, NULL, @P10, @P11, @P12, @P13, NULL, @P14, @P15, @P16, @P17, @P18, @P19, @P20, @P21, @P22, NULL, NULL, NULL, @P23, @P24, @P25, @P26, @P27, @P28
, @P29, @P30, NULL, @P31, @P32, @P33, @P34, @P35, @P36, @P37, NULL, @P38, NULL, NULL, NULL, NULL, @P39, @P40, @P41, NULL)
SELECT [VehicleId]
FROM [dbo].[Vehicles]
WHERE @@ROWCOUNT > 0 AND [VehicleId] = scope_identity()";



        public const string InsertWorkOrderQuery = @"INSERT [dbo].[WorkOrders]([OldROID], [WoNumber], [ShopId], [ShopCode], [TaxId], [VehicleId], [CustomerId], [ContactName], [ContactPhone], [KeyTag], [OdometerIn], [OdometerOut], [PricingProfileId], [PricingProfileName], 
[CustomerWaiting], [ReturnParts], [ServiceWriterId], [TechId], [Tech], [Author], [AuthorWorkstation], [Status], [WorkComplete], [WaitingOnParts], [WaitingOnApproval], [WaitingOnSublet], [CreatedOn], [CompletedOn], [PromisedOn], [InvoicedOn], 
[CanceledOn], [OriginalPrintDate], [ShowActualHoursOnSummaryScreen], [SupplyChargeOverriden], [FixType], [ProfitCenter], [Paid], [PaidNote], [ReadyEmailSent], [ArrivedBy], [PrimaryFailure], [SecondaryFailure], [AdSourceId], [AdSource], 
[WorkOrderReference], [CustomerPoReference], [ShopWorkOrderNumber], [AppointmentId], [BayName], [EstimatedDuration], [ScheduledOn], [ArrivedOn], [ArAccountId], [ShopSuppliesAccountId], [SalesAccountId], [EstimateDisclaimerId], [RepairOrderDisclaimerId], 
[InvoiceDisclaimerId], [Note], [UseActualHrs], [EstimatePrintOptionsPrintDealerHeaderText], [EstimatePrintOptionsPrintMessageOfTheDay], [EstimatePrintOptionsPrintTimeBeingPrinting], [EstimatePrintOptionsPrintQuantity], 
[EstimatePrintOptionsPrintPartNumbersItem], [EstimatePrintOptionsPrintToFitWindowEnvelope], [EstimatePrintOptionsPrintDiscounts], [EstimatePrintOptionsGroupItemsByType], [EstimatePrintOptionsPrintPromisedTime], [EstimatePrintOptionsPrintJobSubItemPrices], [RepairOrderPrintOptionsPrintDealerHeaderText], [RepairOrderPrintOptionsPrintMessageOfTheDay], [RepairOrderPrintOptionsPrintTimeBeingPrinting], [RepairOrderPrintOptionsPrintQuantity], [RepairOrderPrintOptionsPrintPartNumbersItem], [RepairOrderPrintOptionsPrintToFitWindowEnvelope], [RepairOrderPrintOptionsPrintDiscounts], [RepairOrderPrintOptionsPrintApprovals], [RepairOrderPrintOptionsGroupItemsByType], [RepairOrderPrintOptionsPrintJobSubItemPrices], [JobTicketPrintOptionsPrintMessageOfTheDay], [JobTicketPrintOptionsSkipLinesForLetterhead], [JobTicketPrintOptionsPrintTimeBeingPrinting], [JobTicketPrintOptionsPrintQuantityBilledHours], [JobTicketPrintOptionsPrintPartNumbersItem], [JobTicketPrintOptionsPrintRecommededServices], [JobTicketPrintOptionsPrintNoteItems], [JobTicketPrintOptionsPrintPrices], [JobTicketPrintOptionsPrintCustomerInfo], [JobTicketNotes], [OtherPrintOptionsSetDisclaimerFontSize], [OtherPrintOptionsDisclaimerFontSize], [OtherPrintOptionsPrintWorkOrderNumber], [OtherPrintOptionsLinesToSkip], [PrintTechCertification], [InvoicePrintOptionsPrintDealerHeaderText], [InvoicePrintOptionsPrintMessageOfTheDay], [InvoicePrintOptionsPrintTimeBeingPrinting], [InvoicePrintOptionsPrintQuantity], [InvoicePrintOptionsPrintPartNumbersItem], [InvoicePrintOptionsPrintToFitWindowEnvelope], [InvoicePrintOptionsPrintDiscounts], [InvoicePrintOptionsPrintApprovals], [InvoicePrintOptionsGroupItemsByType], [InvoicePrintOptionsPrintJobSubItemPrices], [InvoicePrintOptionsAaaPrintCustIdOnInvoice], [IsPosted], [IsChargeShopSupplies], [PhoneNbr], [OrginalInvoicedOn])
VALUES (@P0, @P1, @P2, NULL, @P3, @P4, @P5, @P6, @P7, @P8, @P9, @P10, @P11, NULL, @P12, @P13, NULL, @P14, @P15, @P16, @P17, @P18, @P19, @P20, @P21, @P22, @P23, NULL, @P24, NULL, NULL, NULL, @P25, @P26, @P27, @P28, @P29, @P30, @P31, @P32, @P33, @P34, @P35, NULL, @P36, @P37, @P38, @P39, @P40, @P41, @P42, @P43, @P44, @P45, @P46, @P47, @P48, @P49, NULL, @P50, @P51, @P52, @P53, @P54, @P55, @P56, @P57, @P58, @P59, @P60, @P61, @P62, @P63, @P64, @P65, @P66, @P67, @P68, @P69, @P70, @P71, @P72, @P73, @P74, @P75, @P76, @P77, @P78, @P79, NULL, @P80, @P81, @P82, @P83, @P84, @P85, @P86, @P87, @P88, @P89, @P90, @P91, @P92, @P93, @P94, @P95, @P96, @P97, @P98, NULL)
SELECT [WorkOrderId]
FROM [dbo].[WorkOrders]
WHERE @@ROWCOUNT > 0 AND [WorkOrderId] = scope_identity()";


        public const string InsertSubEstimateQuery = @"INSERT [dbo].[SubEstimates]([Name], [WorkOrderId], [ShopId], [LaborTotal], [PartTotal], [SubletTotal], [ChargeTotal], [SupplyChargeOverriden], [SupplyChargeTotal], [LaborsDiscount], [PartsDiscount], [SubletsDiscount], [TotalDiscount], [LaborTaxable], [PartTaxable], [SubletTaxable], [SupplyChargeTaxable], [ChargeTaxable], [TotalTaxable], [LaborTax], [PartTax], [SubletTax], [SuppliesChargeTax], [ChargeTax], [TaxTotalDisplay], [SubTotal], [TotalTax], [Total], [TiresTotal], [WheelsTotal], [TiresDiscount], [WheelsDiscount], [TiresTaxable], [WheelsTaxable], [TiresTax], [WheelsTax], [JobPrintNotes], [JobPrintPrices], [JobPrintCustomerInfo], [ShowActualHoursOnSummaryScreen], [Performed], [TabDesc])
VALUES (@P0, @P1, @P2, @P3, @P4, @P5, @P6, @P7, @P8, @P9, @P10, @P11, @P12, @P13, @P14, @P15, @P16, @P17, @P18, @P19, @P20, @P21, @P22, @P23, NULL, @P24, @P25, @P26, @P27, @P28, @P29, @P30, @P31, @P32, @P33, @P34, @P35, @P36, @P37, @P38, @P39, @P40)
SELECT [Id]
FROM [dbo].[SubEstimates]
WHERE @@ROWCOUNT > 0 AND [Id] = scope_identity()";


    }

    public class WorkOrderInsertModel
    {
        /// <summary>
        /// This is not in the insert's column list. It corresponds to the WorkOrderId that
        /// InsertWorkOrderQuery selects back after the insert.
        /// </summary>
        public int WorkOrderid { get; set; }
        public int OldROID { get; set; }
        public int WoNumber { get; set; }
        public int ShopId { get; set; }
        /// <summary>
        /// InsertWorkOrderQuery writes NULL for ShopCode, so a value set here does not reach that
        /// column through that query.
        /// </summary>
        public string ShopCode { get; set; }
        public int TaxId { get; set; }
        public int VehicleId { get; set; }
        public int CustomerId { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string KeyTag { get; set; }
        /// <summary>
        /// OdometerIn and OdometerOut are float, unlike the int and decimal fields around them, so
        /// large readings can lose precision.
        /// </summary>
        public float OdometerIn { get; set; }
        public float OdometerOut { get; set; }
        public int? PricingProfileId { get; set; }
        public string PricingProfileName { get; set; }
        public bool? CustomerWaiting { get; set; }
        public bool? ReturnParts { get; set; }
        public int? ServiceWriterId { get; set; }
        public int? TechId { get; set; }
        public string Tech { get; set; }
        public int? Author { get; set; }
        public string AuthorWorkstation { get; set; }
        public string Status { get; set; }
        public bool WorkComplete { get; set; }
        public bool WaitingOnParts { get; set; }
        public bool WaitingOnApproval { get; set; }
        public bool WaitingOnSublet { get; set; }
        /// <summary>
        /// CreatedOn is not nullable, so an unset model carries DateTime.MinValue rather than null.
        /// The nullable dates that follow can stay empty.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public DateTime? CompletedOn { get; set; }
        public DateTime? PromisedOn { get; set; }
        public DateTime? InvoicedOn { get; set; }
        public DateTime? CanceledOn { get; set; }
        public DateTime? OriginalPrintDate { get; set; }
        public bool ShowActualHoursOnSummaryScreen { get; set; }
        public bool SupplyChargeOverriden { get; set; }
        public string FixType { get; set; }
        public string ProfitCenter { get; set; }
        public bool Paid { get; set; }
        public string PaidNote { get; set; }
        public bool ReadyEmailSent { get; set; }
        public string ArrivedBy { get; set; }
        public int? AdSourceId { get; set; }
        public string AdSource { get; set; }
        public string WorkOrderReference { get; set; }
        public string CustomerPoReference { get; set; }
        /// <summary>
        /// ShopWorkOrderNumber and AppointmentId are plain ints, so "no value" reads as 0, not
        /// NULL.
        /// </summary>
        public int ShopWorkOrderNumber { get; set; }
        public int AppointmentId { get; set; }
        public string BayName { get; set; }
        /// <summary>
        /// This is the only decimal property; it is nullable, so an unset duration stays null.
        /// </summary>
        public decimal? EstimatedDuration { get; set; }
        public DateTime? ScheduledOn { get; set; }
        public DateTime? ArrivedOn { get; set; }
        /// <summary>
        /// These account and disclaimer ids are non-nullable ints, so they default to 0 when left
        /// unset.
        /// </summary>
        public int ArAccountId { get; set; }
        public int ShopSuppliesAccountId { get; set; }
        public int SalesAccountId { get; set; }
        public int EstimateDisclaimerId { get; set; }
        public int RepairOrderDisclaimerId { get; set; }
        public int InvoiceDisclaimerId { get; set; }
        public string Note { get; set; }
        public bool UseActualHrs { get; set; }
        public bool EstimatePrintOptionsPrintDealerHeaderText { get; set; }
        public bool EstimatePrintOptionsPrintMessageOfTheDay { get; set; }
        public bool EstimatePrintOptionsPrintTimeBeingPrinting { get; set; }
        public bool EstimatePrintOptionsPrintQuantity { get; set; }
        public bool EstimatePrintOptionsPrintPartNumbersItem { get; set; }
        public bool EstimatePrintOptionsPrintToFitWindowEnvelope { get; set; }
        public bool EstimatePrintOptionsPrintDiscounts { get; set; }
        public bool EstimatePrintOptionsGroupItemsByType { get; set; }
        public bool EstimatePrintOptionsPrintPromisedTime { get; set; }
        public bool RepairOrderPrintOptionsPrintDealerHeaderText { get; set; }
        public bool RepairOrderPrintOptionsPrintMessageOfTheDay { get; set; }
        public bool RepairOrderPrintOptionsPrintTimeBeingPrinting { get; set; }
        public bool RepairOrderPrintOptionsPrintQuantity { get; set; }
        public bool RepairOrderPrintOptionsPrintPartNumbersItem { get; set; }
        public bool RepairOrderPrintOptionsPrintToFitWindowEnvelope { get; set; }
        public bool RepairOrderPrintOptionsPrintDiscounts { get; set; }
        public bool RepairOrderPrintOptionsPrintApprovals { get; set; }
        public bool RepairOrderPrintOptionsGroupItemsByType { get; set; }
        public bool JobTicketPrintOptionsPrintMessageOfTheDay { get; set; }
        public bool JobTicketPrintOptionsSkipLinesForLetterhead { get; set; }
        public bool JobTicketPrintOptionsPrintTimeBeingPrinting { get; set; }
        public bool JobTicketPrintOptionsPrintQuantityBilledHours { get; set; }
        public bool JobTicketPrintOptionsPrintPartNumbersItem { get; set; }
        public bool JobTicketPrintOptionsPrintRecommededServices { get; set; }
        public bool JobTicketPrintOptionsPrintNoteItems { get; set; }
        public bool JobTicketPrintOptionsPrintPrices { get; set; }
        public string JobTicketNotes { get; set; }
        public bool OtherPrintOptionsSetDisclaimerFontSize { get; set; }
        /// <summary>
        /// This is meant to pair with OtherPrintOptionsSetDisclaimerFontSize above. Both are bound
        /// separately in the insert column list.
        /// </summary>
        public int OtherPrintOptionsDisclaimerFontSize { get; set; }
        public bool OtherPrintOptionsPrintWorkOrderNumber { get; set; }
        public int OtherPrintOptionsLinesToSkip { get; set; }
        public bool InvoicePrintOptionsPrintDealerHeaderText { get; set; }
        public bool InvoicePrintOptionsPrintMessageOfTheDay { get; set; }
        public bool InvoicePrintOptionsPrintTimeBeingPrinting { get; set; }
        public bool InvoicePrintOptionsPrintQuantity { get; set; }
        public bool InvoicePrintOptionsPrintPartNumbersItem { get; set; }
        public bool InvoicePrintOptionsPrintToFitWindowEnvelope { get; set; }
        public bool InvoicePrintOptionsPrintDiscounts { get; set; }
        public bool InvoicePrintOptionsPrintApprovals { get; set; }
        public bool InvoicePrintOptionsGroupItemsByType { get; set; }
        public bool InvoicePrintOptionsAaaPrintCustIdOnInvoice { get; set; }
        public bool IsPosted { get; set; }
        public bool IsChargeShopSupplies { get; set; }
        public string PhoneNbr { get; set; }
        /// <summary>
        /// This property sits apart from the other JobTicket options, but the insert column list
        /// places JobTicketPrintOptionsPrintCustomerInfo right after PrintPrices.
        /// </summary>
        public bool JobTicketPrintOptionsPrintCustomerInfo { get; set; }
        /// <summary>
        /// InsertWorkOrderQuery writes NULL for OrginalInvoicedOn, whatever is set here.
        /// </summary>
        public DateTime? OrginalInvoicedOn { get; set; }
        public bool EstimatePrintOptionsPrintJobSubItemPrices { get; set; }
        public bool RepairOrderPrintOptionsPrintJobSubItemPrices { get; set; }
        public bool PrintTechCertification { get; set; }
        public bool InvoicePrintOptionsPrintJobSubItemPrices { get; set; }
        /// <summary>
        /// The EnvelopeSelection ints, HazMat, AAA, EasyPay prompt and ItemQuantity properties from
        /// here down have no column in InsertWorkOrderQuery.
        /// </summary>
        public int EstimatePrintOptionsPrintToFitWindowEnvelopeSelection { get; set; }
        public int RepairOrderPrintOptionsPrintToFitWindowEnvelopeSelection { get; set; }
        public int InvoicePrintOptionsPrintToFitWindowEnvelopeSelection { get; set; }
        public int HazMatIncomeAccountId { get; set; }
        public bool IsChargeHazMat { get; set; }
        public string AAARepairCategory { get; set; }
        public string AAARepairSubCategory { get; set; }
        public int AAARSPWorkOrderInfoId { get; set; }
        public int CustomerAskedAndAnsweredEasyPayCCPrompt { get; set; }
        public bool EstimatePrintOptionsPrintItemQuantity { get; set; }
        public bool RepairOrderPrintOptionsPrintItemQuantity { get; set; }
        public bool JobTicketPrintOptionsPrintItemQuantity { get; set; }
        public bool InvoicePrintOptionsPrintItemQuantity { get; set; }
        /// <summary>
        /// Unlike the properties just above, PrimaryFailure and SecondaryFailure are columns in the
        /// insert list, placed after ArrivedBy.
        /// </summary>
        public string PrimaryFailure { get; set; }
        public string SecondaryFailure { get; set; }
    }
}
