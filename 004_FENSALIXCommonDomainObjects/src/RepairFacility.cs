/*
 * Holds a repair facility's settings and converts them to and from XML. ReadXml and WriteXml walk
 * one element sequence in the same order, with element names taken from the nested XmlTag
 * constants. WriteXml tags fields added later with a version number next to the target
 * versionNumber, and ReadXml reads those fields as optional with fallback defaults. Strings read
 * from XML go through the same property setters as direct assignment, so the Asserter length
 * checks and footer trimming apply to both. ReadXml also records whether the shop-finder flag was
 * present, and the IKeyable key requires ID to have a value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// A RepairFacility is the data behind AMSys Independent Repair Facilities.
	/// </summary>
	public class RepairFacility :
		ListConvertableBase, IKeyable<int>
	{
		#region Public Properties and Constants

		#region XmlTag Class

		/// <summary>
		/// Element names shared by ReadXml and WriteXml. Each string is the literal tag in stored
		/// documents, so editing one stops it matching elements already written, even where
		/// spelling or casing differs from the constant's name, as with
		/// OpportunityArchiveThreshholdDays and UseVehicleOutDateForSalesReports.
		/// </summary>
		class XmlTag
		{
			public const string Root = "repairFacility";
			public const string ID = "id";
			public const string Number = "number";
			public const string Name = "name";
			public const string LicenseNumber = "licenseNumber";
			public const string Dba = "dba";
			public const string PhoneNumbers = "phoneNumbers";
			public const string WebAddress = "webAddress";
			public const string PrimaryEmail = "primaryEmail";
			public const string CompanySlogan = "companySlogan";
			public const string BusinessFormType = "businessFormType";
			public const string FederalIDNumber = "federalIDNumber";
			public const string StateIDNumber = "stateIDNumber";
			public const string ResaleNumber = "resaleNumber";
			public const string Bar = "bar";
			public const string Epa = "epa";
			public const string FranchiseID = "franchiseID";
			public const string RepairOrderNumberingScheme = "roNumberScheme";
			public const string RepairOrderNumberingInitialSeed = "roNumberInitialSeed";
			public const string AttachmentGuid = "attachmentGuid";
			public const string AutoAckCreditMemo = "autoAckCreditMemo";
			public const string LeadArchiveThreshholdDays = "leadArchiveThreshholdDays";
			public const string OpportunityArchiveThreshholdDays = "opportunityArchiveThreshoholdDays";
			public const string IsActive = "isActive";
			public const string IsLaborUnitsDisplayed = "isLaborUnitsDisplayed";
			public const string IsRepairPlanTimecardEditable = "isRepairPlanTimecardEditable";
			public const string IsFederalIDNumberDisplayed = "isFederalIDNumberDisplayed";
			public const string IsStateIDNumberDisplayed = "isStateIDNumberDisplayed";
			public const string IsResaleNumberDisplayed = "isResaleNumberDisplayed";
			public const string IsBarDisplayed = "isBarDisplayed";
			public const string IsEpaDisplayed = "isEpaDisplayed";
			public const string RepairOrderFooter = "repairOrderFooter";
			public const string FinalBillFooter = "finalBillFooter";
			public const string UseVehicleOutDateForSalesReports = "UseVehicleOutDateForSalesReports";
			public const string SmsaNumber = "smsaNumber";
			public const string FederalEpaNumber = "federalEpaNumber";
			public const string BusinessLicenseNumber = "businessLicenseNumber";
			public const string IsFederalEpaDisplayed = "isFederalEpaDisplayed";
			public const string IsBusinessLicenseDisplayed = "isBusinessLicenseDisplayed";
			public const string EnableCustomerWebsite = "enableCustomerWebsite";
			public const string ShowRepairPhasesOnCustomerWebsite = "showRepairPhasesOnCustomerWebsite";
			public const string JobNumberingScheme = "jobNumberScheme";
			public const string HideAssignedHoursOnWorkOrder = "hideAssignedHoursOnWorkOrder";
			public const string HideSubletLinesOnWorkOrder = "hideSubletLinesOnWorkOrder";
			public const string Overtime1DayLimit = "overtime1DayLimit";
			public const string Overtime1WeekLimit = "overtime1WeekLimit";
			public const string Overtime1Multiplier = "overtime1Multiplier";
			public const string Overtime2DayLimit = "overtime2DayLimit";
			public const string Overtime2WeekLimit = "overtime2WeekLimit";
			public const string Overtime2Multiplier = "overtime2Multiplier";
			public const string OvertimeWeekStartDay = "overtimeWeekStartDay";
			public const string PostingPeriodDays = "postingPeriodDays";
			public const string PostingPeriodRepairOrderSales = "postingPeriodRepairOrderSales";
			public const string PostingPeriodRepairOrderReceipts = "postingPeriodRepairOrderReceipts";
			public const string PostingPeriodVendorInvoices = "postingPeriodVendorInvoices";
			public const string PostingPeriodVendorCredits = "postingPeriodVendorCredits";
			public const string PostingPeriodDeposits = "postingPeriodDeposits";
			public const string TimezoneID = "timezoneID";
			public const string ShowLaborAsUnits = "showLaborAsUnits";
			public const string AdpDmsEnabled = "adpDmsEnabled";
			public const string AdpDmsRetrieveCustomerVehicle = "adpDmsRetrieveCustomerVehicle";
			public const string AdpDmsRetrieveRONumber = "adpDmsRetrieveRONumber";
			public const string AdpDmsSendPartsAndLaborDetail = "adpDmsSendPartsAndLaborDetail";
			public const string AdpDmsExportSalesDataROClosed = "adpDmsExportSalesDataROClosed";
			public const string AdpDmsRetrievePartStatus = "adpDmsRetrievePartStatus";
			public const string AdpDmsDealerID = "adpDmsDealerID";
			public const string PrintLogoEstSuppOfRecord = "printLogoEstSuppOfRecord";
			public const string PrintLogoRelUnrelPriorDmg = "printLogoRelUnrelPriorDmg";
			public const string PrintLogoEstRepairFinalBill = "printLogoEstRepairFinalBill";
			public const string HasFooters = "hasFooters";
			public const string OverrideCOTaxRates = "overrideCOTaxRates";
			public const string PrintEstimateLineNotes = "printEstimateLineNotes";
			public const string HideVehicleOwnerOnPrintout = "hideVehicleOwnerOnPrintout";
			public const string BusinessDescription = "businessDescription";
			public const string IsShopfinderReviewsEnabled = "isShopfinderReviewsEnabled";
			public const string CarwiseShopUrl = "carwiseShopUrl";
            public const string SyncRepairPlanEnabled = "syncRepairPlanEnabled";
		}

		#endregion

		#region Address Property

		/// <summary>
		/// A readonly reference, so ReadXml fills this existing instance through its own ReadXml
		/// instead of replacing it.
		/// </summary>
		public readonly ContactCountyAddress Address = new ContactCountyAddress();

		#endregion

		#region PhoneNumbers Property

		/// <summary>
		/// Read and written as a collection wrapped in the phoneNumbers element via
		/// CollectionXmlConverter.
		/// </summary>
		public ContactPhones PhoneNumbers = new ContactPhones();

		#endregion

		#region GroupNames Property

		/// <summary>
		/// Serialized through CollectionXmlConverter with no tag argument, after the overtime
		/// fields and before the posting-period fields in both directions.
		/// </summary>
		public readonly List<string> GroupNames = new List<string>();

		#endregion

		#region Events Property

		public List<AdminEvent> Events = new List<AdminEvent>();

		#endregion

		#region ID Property

		/// <summary>
		/// Nullable so a facility can exist before it has an identifier. It is written as an
		/// optional element, but the IKeyable key asserts that it is set.
		/// </summary>
		public int? ID { get; set; }

		#endregion

		#region Number Property

		private string _number;

		public string Number
		{
			get { return _number; }
			set
			{
				// Asserter gets bounds 0 to 50 and the final flag true, the pattern every optional
				// string here uses; Name and LicenseNumber pass a minimum of 1 and false instead.
				Asserter.AssertIsValidString("Number", value, 0, 50, true);
				_number = value;
			}
		}

		#endregion

		#region Name Property

		private string _name;

		public string Name
		{
			get { return _name; }
			set
			{
				// Minimum length 1 and flag false, in line with ReadXml reading Name through
				// ReadRequiredElement. The check also runs on XML input, since ReadXml assigns
				// through this setter.
				Asserter.AssertIsValidString("Name", value, 1, 50, false);
				_name = value;
			}
		}

		#endregion

		#region LicenseNumber Property

		private string _licenseNumber;

		public string LicenseNumber
		{
			get { return _licenseNumber; }
			set
			{
				// Upper bound is 20 rather than 50; like Name, it is read and written as a
				// required element.
				Asserter.AssertIsValidString("LicenseNumber", value, 1, 20, false);
				_licenseNumber = value;
			}
		}

		#endregion

		#region Dba Property

		private string _dba;

		public string Dba
		{
			get { return _dba; }
			set
			{
				Asserter.AssertIsValidString("Dba", value, 0, 50, true);
				_dba = value;
			}
		}

		#endregion

		#region WebAddress Property

		private string _webAddress;

		public string WebAddress
		{
			get { return _webAddress; }
			set
			{
				// Web address and primary email share the wider 80-character bound.
				Asserter.AssertIsValidString("WebAddress", value, 0, 80, true);
				_webAddress = value;
			}
		}

		#endregion

		#region PrimaryEmail Property

		private string _primaryEmail;

		public string PrimaryEmail
		{
			get { return _primaryEmail; }
			set
			{
				Asserter.AssertIsValidString("PrimaryEmail", value, 0, 80, true);
				_primaryEmail = value;
			}
		}

		#endregion

		#region CompanySlogan Property

		private string _companySlogan;

		public string CompanySlogan
		{
			get { return _companySlogan; }
			set
			{
				// 200 characters, the largest bound among the checked strings.
				Asserter.AssertIsValidString("CompanySlogan", value, 0, 200, true);
				_companySlogan = value;
			}
		}

		#endregion

		#region BusinessFormType Property

		public BusinessFormType? BusinessFormType { get; set; }

		#endregion

		#region FederalIDNumber Property

		private string _federalIDNumber;

		public string FederalIDNumber
		{
			get { return _federalIDNumber; }
			set
			{
				Asserter.AssertIsValidString("FederalIDNumber", value, 0, 50, true);
				_federalIDNumber = value;
			}
		}

		#endregion

		#region StateIDNumber Property

		private string _stateIDNumber;

		public string StateIDNumber
		{
			get { return _stateIDNumber; }
			set
			{
				Asserter.AssertIsValidString("StateIDNumber", value, 0, 50, true);
				_stateIDNumber = value;
			}
		}

		#endregion

		#region ResaleNumber Property

		private string _resaleNumber;

		public string ResaleNumber
		{
			get { return _resaleNumber; }
			set
			{
				Asserter.AssertIsValidString("ResaleNumber", value, 0, 50, true);
				_resaleNumber = value;
			}
		}

		#endregion

		#region Bar Property

		private string _bar;

		public string Bar
		{
			get { return _bar; }
			set
			{
				Asserter.AssertIsValidString("Bar", value, 0, 50, true);
				_bar = value;
			}
		}

		#endregion

		#region Epa Property

		private string _epa;

		public string Epa
		{
			get { return _epa; }
			set
			{
				Asserter.AssertIsValidString("Epa", value, 0, 50, true);
				_epa = value;
			}
		}

		#endregion

		#region FranchiseID Property

		private string _franchiseID;

		public string FranchiseID
		{
			get { return _franchiseID; }
			set
			{
				// Shares LicenseNumber's 20-character bound; WriteXml emits it with version number
				// 3.
				Asserter.AssertIsValidString("FranchiseID", value, 0, 20, true);
				_franchiseID = value;
			}
		}

		#endregion

		#region RepairOrderNumberingScheme Property

		/// <summary>
		/// Read and written as a required element by enum name, so every document must carry it.
		/// </summary>
		public RepairOrderNumberingScheme RepairOrderNumberingScheme { get; set; }

		#endregion

		#region RepairOrderNumberingInitialSeed Property

		/// <summary>
		/// Read with ReadOptionalElementAsInt64, so it stays null when the document has no seed
		/// element.
		/// </summary>
		public long? RepairOrderNumberingInitialSeed { get; set; }

		#endregion

		#region AttachmentGuid Property

		public Guid? AttachmentGuid { get; set; }

		#endregion

		#region AutoAckCreditMemo Property

		public bool AutoAckCreditMemo { get; set; }

		#endregion

		/// <summary>
		/// Default values published for other code. ReadXml applies its own fallback literals
		/// instead of reading these, so the two can differ.
		/// </summary>
		public class DefaultConstants
		{
			public static readonly int? LeadArchiveThreshholdDays = null;
			public static readonly int? OpportunityArchiveThreshholdDays = null;
			public const bool IsLaborUnitsDisplayedDefault = true;
			public const bool UseVehicleOutDateForSalesReports = true;
			public const RepairOrderNumberingScheme NumberingScheme = RepairOrderNumberingScheme.ManualEntry;
			public const bool AutoAckCreditMemo = false;
		}

		#region LeadArchiveThreshholdDays Property

		/// <summary>
		/// Null when no threshold element is present, the same value DefaultConstants holds.
		/// </summary>
		public int? LeadArchiveThreshholdDays { get; set; }

		#endregion

		#region OpportunityArchiveThreshholdDays Property

		public int? OpportunityArchiveThreshholdDays { get; set; }

		#endregion

		#region IsLaborUnitsDisplayed

		public bool IsLaborUnitsDisplayed { get; set; }

		#endregion

		#region IsRepairPlanTimecardEditable
		public bool IsRepairPlanTimecardEditable { get; set; }
		#endregion

		#region IsFederalIDNumberDisplayed

		public bool IsFederalIDNumberDisplayed { get; set; }

		#endregion

		#region IsStateIDNumberDisplayed

		public bool IsStateIDNumberDisplayed { get; set; }

		#endregion

		#region IsResaleNumberDisplayed

		public bool IsResaleNumberDisplayed { get; set; }

		#endregion

		#region IsBarDisplayed

		public bool IsBarDisplayed { get; set; }

		#endregion

		#region IsEpaDisplayed

		public bool IsEpaDisplayed { get; set; }

		#endregion

		#region RepairOrderFooter Property

		private string _repairOrderFooter;

		public string RepairOrderFooter
		{
			get
			{
				return _repairOrderFooter;
			}

			set
			{
				// Trimming runs on every assignment, including the ReadXml path, so the field only
				// ever holds the trimmed form.
				string trimmed = StringUtility.GetTrimmedString(value);
				_repairOrderFooter = trimmed;
			}
		}

		#endregion

		#region FinalBillFooter Property

		private string _finalBillFooter;

		public string FinalBillFooter
		{
			get
			{
				return _finalBillFooter;
			}

			set
			{
				string trimmed = StringUtility.GetTrimmedString(value);
				_finalBillFooter = trimmed;
			}
		}

		#endregion

		#region UseVehicleOutDateForSalesReports

		public bool UseVehicleOutDateForSalesReports { get; set; }

		#endregion

		#region SmsaNumber

		/// <summary>
		/// Unlike the identifier strings above, these three are plain auto-properties with no
		/// Asserter length check.
		/// </summary>
		public string SmsaNumber { get; set; }

		#endregion

		#region FederalEpaNumber

		public string FederalEpaNumber { get; set; }

		#endregion

		#region BusinessLicenseNumber

		public string BusinessLicenseNumber { get; set; }
		#endregion

		#region IsFederalEpaDisplayed
		public bool IsFederalEpaDisplayed { get; set; }
		#endregion

		#region IsBusinessLicenseDisplayed

		public bool IsBusinessLicenseDisplayed { get; set; }
		#endregion

		#region EnableCustomerWebsite
		public bool EnableCustomerWebsite { get; set; }
		#endregion

		#region ShowRepairPhasesOnCustomerWebsite
		public bool ShowRepairPhasesOnCustomerWebsite { get; set; }
		#endregion

		#region JobNumberingScheme
		/// <summary>
		/// Uses the same enum type as RepairOrderNumberingScheme, but ReadXml gives it its own
		/// fallback when absent.
		/// </summary>
		public RepairOrderNumberingScheme JobNumberingScheme { get; set; }
		#endregion

		#region HideAssignedHoursOnWorkOrder
		public bool HideAssignedHoursOnWorkOrder { get; set; }
		#endregion

		#region HideSubletLinesOnWorkOrder

		public bool HideSubletLinesOnWorkOrder { get; set; }
		#endregion

		#region ShowLaborAsUnits
		public bool ShowLaborAsUnits { get; set; }
		#endregion

		#region Overtime1DayLimit
		/// <summary>
		/// The six overtime values stay null when their elements are missing; ReadXml gives them no
		/// fallback.
		/// </summary>
		public decimal? Overtime1DayLimit { get; set; }
		#endregion

		#region Overtime1WeekLimit
		public decimal? Overtime1WeekLimit { get; set; }
		#endregion

		#region Overtime1Multiplier
		public decimal? Overtime1Multiplier { get; set; }
		#endregion

		#region Overtime2DayLimit
		public decimal? Overtime2DayLimit { get; set; }
		#endregion

		#region Overtime2WeekLimit
		public decimal? Overtime2WeekLimit { get; set; }
		#endregion

		#region Overtime2Multiplier
		public decimal? Overtime2Multiplier { get; set; }
		#endregion

		#region OvertimeWeekStartDay
		public DayOfWeek OvertimeWeekStartDay { get; set; }
		#endregion

		#region IsOvertimeConfigured
		/// <summary>
		/// Depends only on the first multiplier. A document with day or week limits but no
		/// Overtime1Multiplier yields false, and the second tier is never consulted.
		/// </summary>
		public bool IsOvertimeConfigured
		{
			get { return Overtime1Multiplier.HasValue; }
		}
		#endregion

		#region PostingPeriodDays
		public int PostingPeriodDays { get; set; }
		#endregion
		#region PostingPeriodCloseRepairOrder
		/// <summary>
		/// Stored under the postingPeriodRepairOrderSales tag, not a tag matching this property's
		/// name.
		/// </summary>
		public bool PostingPeriodCloseRepairOrder { get; set; }
		#endregion

		#region PostingPeriodRepairOrderReceipts
		public bool PostingPeriodRepairOrderReceipts { get; set; }
		#endregion

		#region PostingPeriodVendorInvoices
		public bool PostingPeriodVendorInvoices { get; set; }
		#endregion

		#region PostingPeriodVendorCredits
		public bool PostingPeriodVendorCredits { get; set; }
		#endregion

		#region PostingPeriodDeposits
		public bool PostingPeriodDeposits { get; set; }
		#endregion

		#region TimezoneID
		/// <summary>
		/// Zero when the element is missing, because ReadXml falls back to 0.
		/// </summary>
		public int TimezoneID { get; set; }
		#endregion

		#region AdpDmsEnabled
		/// <summary>
		/// Null means the element was absent. ReadXml keeps the null instead of turning it into
		/// false.
		/// </summary>
		public bool? AdpDmsEnabled { get; set; }
		#endregion

		#region AdpDmsRetrieveCustomerVehicle
		public bool? AdpDmsRetrieveCustomerVehicle { get; set; }
		#endregion

		#region AdpDmsSendPartsAndLaborDetail
		public bool? AdpDmsSendPartsAndLaborDetail { get; set; }
		#endregion

		#region AdpDmsRetrievePartStatus
		public bool? AdpDmsRetrievePartStatus { get; set; }
		#endregion

		#region AdpDmsDealerID
		public string AdpDmsDealerID { get; set; }
		#endregion

		#region PrintLogoEstSuppOfRecord
		public bool? PrintLogoEstSuppOfRecord { get; set; }
		#endregion

		#region PrintLogoRelUnrelPriorDmg
		public bool? PrintLogoRelUnrelPriorDmg { get; set; }
		#endregion

		#region PrintLogoEstRepairFinalBill
		public bool? PrintLogoEstRepairFinalBill { get; set; }
		#endregion

		#region HasFooters
		/// <summary>
		/// From version 31 on, also decides whether WriteXml emits the two footer elements. ReadXml
		/// sets it to true when the element is absent.
		/// </summary>
		public bool HasFooters { get; set; }
		#endregion

		#region OverrideCOTaxRates
		public bool? OverrideCOTaxRates { get; set; }
		#endregion

		#region PrintEstimateLineNotes
		public bool? PrintEstimateLineNotes { get; set; }
		#endregion

		#region HideVehicleOwnerOnPrintout
		public bool? HideVehicleOwnerOnPrintout { get; set; }
		#endregion

		#region BusinessDescription
		public string BusinessDescription { get; set; }
		#endregion

		#region IsShopfinderReviewsEnabled
		public bool IsShopfinderReviewsEnabled { get; set; }
		#endregion

		#region CarwiseShopUrl
		private string _carwiseShopUrl;
		public string CarwiseShopUrl
		{
			// A null or empty field reads back as a fixed default address. Any CarwiseShopUrl
			// element that WriteXml emits therefore carries that default rather than nothing.
			get
			{
				if (string.IsNullOrEmpty(_carwiseShopUrl))
					return "http://www.shopreviews.example/";
				return _carwiseShopUrl;
			}
			set
			{
				_carwiseShopUrl = value;
			}
		}
		#endregion

        #region SyncRepairPlanEnabled
        public bool? SyncRepairPlanEnabled { get; set; }
        #endregion

		#region ClientVersionHasShopFinderFeature
		/// <summary>
		/// Set only by ReadXml. True when the incoming document carried the
		/// isShopfinderReviewsEnabled element, so callers can tell an explicit false from an absent
		/// element.
		/// </summary>
		public bool ClientVersionHasShopFinderFeature { get; private set; }
		#endregion

        #endregion

        #region Public Methods

        #region ReadXml Method

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// ID is optional, so a facility without an identifier still round-trips.
			ID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ID);

			Number = xmlReader.ReadOptionalElement(XmlTag.Number);
			Name = xmlReader.ReadRequiredElement(XmlTag.Name);
			LicenseNumber = xmlReader.ReadRequiredElement(XmlTag.LicenseNumber);
			Dba = xmlReader.ReadOptionalElement(XmlTag.Dba);
			// Address reads its own elements from the current reader position with the same
			// version number, so it must stay between Dba and the phone numbers, as it does in
			// WriteXml.
			Address.ReadXml(xmlReader, versionNumber);
			CollectionXmlConverter.ReadFullXml(xmlReader, PhoneNumbers, XmlTag.PhoneNumbers);
			WebAddress = xmlReader.ReadOptionalElement(XmlTag.WebAddress);
			PrimaryEmail = xmlReader.ReadOptionalElement(XmlTag.PrimaryEmail);
			CompanySlogan = xmlReader.ReadOptionalElement(XmlTag.CompanySlogan);
			BusinessFormType = xmlReader.ReadOptionalElementAsEnumName<BusinessFormType>(XmlTag.BusinessFormType);
			FederalIDNumber = xmlReader.ReadOptionalElement(XmlTag.FederalIDNumber);
			StateIDNumber = xmlReader.ReadOptionalElement(XmlTag.StateIDNumber);
			ResaleNumber = xmlReader.ReadOptionalElement(XmlTag.ResaleNumber);
			Bar = xmlReader.ReadOptionalElement(XmlTag.Bar);
			Epa = xmlReader.ReadOptionalElement(XmlTag.Epa);
			FranchiseID = xmlReader.ReadOptionalElement(XmlTag.FranchiseID);

			RepairOrderNumberingScheme = xmlReader.ReadRequiredElementAsEnumName<RepairOrderNumberingScheme>(
				XmlTag.RepairOrderNumberingScheme);

			RepairOrderNumberingInitialSeed = xmlReader.ReadOptionalElementAsInt64(
				XmlTag.RepairOrderNumberingInitialSeed);

			AttachmentGuid = xmlReader.ReadOptionalElementAsGuid(XmlTag.AttachmentGuid);

			// Required, like the display flags below. A document without this element does not
			// reach the optional fields that follow.
			AutoAckCreditMemo = xmlReader.ReadRequiredElementAsBoolean(XmlTag.AutoAckCreditMemo);

			LeadArchiveThreshholdDays = xmlReader.ReadOptionalElementAsInt32(XmlTag.LeadArchiveThreshholdDays);

			OpportunityArchiveThreshholdDays = xmlReader.ReadOptionalElementAsInt32(
				XmlTag.OpportunityArchiveThreshholdDays);

			IsActive = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsActive);

			IsLaborUnitsDisplayed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsLaborUnitsDisplayed);
			IsRepairPlanTimecardEditable = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsRepairPlanTimecardEditable);
			IsFederalIDNumberDisplayed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsFederalIDNumberDisplayed);
			IsStateIDNumberDisplayed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsStateIDNumberDisplayed);
			IsResaleNumberDisplayed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsResaleNumberDisplayed);
			IsBarDisplayed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsBarDisplayed);
			IsEpaDisplayed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsEpaDisplayed);
			RepairOrderFooter = xmlReader.ReadOptionalElement(XmlTag.RepairOrderFooter);
			FinalBillFooter = xmlReader.ReadOptionalElement(XmlTag.FinalBillFooter);

			UseVehicleOutDateForSalesReports = xmlReader.ReadRequiredElementAsBoolean(XmlTag.UseVehicleOutDateForSalesReports);

			SmsaNumber = xmlReader.ReadOptionalElement(XmlTag.SmsaNumber);
			FederalEpaNumber = xmlReader.ReadOptionalElement(XmlTag.FederalEpaNumber);
			BusinessLicenseNumber = xmlReader.ReadOptionalElement(XmlTag.BusinessLicenseNumber);
			IsFederalEpaDisplayed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsFederalEpaDisplayed);
			IsBusinessLicenseDisplayed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsBusinessLicenseDisplayed);

			// The ?? fallbacks give documents without these later elements defined values instead
			// of null.
			EnableCustomerWebsite = xmlReader.ReadOptionalElementAsBoolean(XmlTag.EnableCustomerWebsite) ?? false;
			ShowRepairPhasesOnCustomerWebsite = xmlReader.ReadOptionalElementAsBoolean(XmlTag.ShowRepairPhasesOnCustomerWebsite) ?? false;
			// A document without a job scheme gets AutoGenerated, not the ManualEntry value
			// held in DefaultConstants.NumberingScheme.
			JobNumberingScheme = xmlReader.ReadOptionalElementAsEnumName<RepairOrderNumberingScheme>(XmlTag.JobNumberingScheme) ?? RepairOrderNumberingScheme.AutoGenerated;
			HideAssignedHoursOnWorkOrder = xmlReader.ReadOptionalElementAsBoolean(XmlTag.HideAssignedHoursOnWorkOrder) ?? false;
			HideSubletLinesOnWorkOrder = xmlReader.ReadOptionalElementAsBoolean(XmlTag.HideSubletLinesOnWorkOrder) ?? false;
			Overtime1DayLimit = xmlReader.ReadOptionalElementAsDecimal(XmlTag.Overtime1DayLimit);
			Overtime1WeekLimit = xmlReader.ReadOptionalElementAsDecimal(XmlTag.Overtime1WeekLimit);
			Overtime1Multiplier = xmlReader.ReadOptionalElementAsDecimal(XmlTag.Overtime1Multiplier);
			Overtime2DayLimit = xmlReader.ReadOptionalElementAsDecimal(XmlTag.Overtime2DayLimit);
			Overtime2WeekLimit = xmlReader.ReadOptionalElementAsDecimal(XmlTag.Overtime2WeekLimit);
			Overtime2Multiplier = xmlReader.ReadOptionalElementAsDecimal(XmlTag.Overtime2Multiplier);
			// Sunday is the week start whenever no day is stored.
			OvertimeWeekStartDay = xmlReader.ReadOptionalElementAsEnumName<DayOfWeek>(XmlTag.OvertimeWeekStartDay) ?? DayOfWeek.Sunday;

			// Sits after the overtime block in both methods; moving it on one side only would
			// misalign every element after it.
			CollectionXmlConverter.ReadFullXml(xmlReader, GroupNames);

			// Absent posting-period elements mean a zero-day period with every posting flag off.
			PostingPeriodDays = xmlReader.ReadOptionalElementAsInt32(XmlTag.PostingPeriodDays) ?? 0;
			PostingPeriodCloseRepairOrder = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PostingPeriodRepairOrderSales) ?? false;
			PostingPeriodRepairOrderReceipts = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PostingPeriodRepairOrderReceipts) ?? false;
			PostingPeriodVendorInvoices = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PostingPeriodVendorInvoices) ?? false;
			PostingPeriodVendorCredits = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PostingPeriodVendorCredits) ?? false;
			PostingPeriodDeposits = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PostingPeriodDeposits) ?? false;

			TimezoneID = xmlReader.ReadOptionalElementAsInt32(XmlTag.TimezoneID) ?? 0;

			ShowLaborAsUnits = xmlReader.ReadOptionalElementAsBoolean(XmlTag.ShowLaborAsUnits) ?? false;

			AdpDmsEnabled = xmlReader.ReadOptionalElementAsBoolean(XmlTag.AdpDmsEnabled);
			AdpDmsRetrieveCustomerVehicle = xmlReader.ReadOptionalElementAsBoolean(XmlTag.AdpDmsRetrieveCustomerVehicle);
			// The split at 35 matches WriteXml, which gives the two newer ADP fields version
			// number 35. Below that, the two older elements are read and their results dropped so
			// the reader moves past them. AdpDmsSendPartsAndLaborDetail and
			// AdpDmsRetrievePartStatus are then left as they were.
			if (versionNumber < 35)
			{
				// Removed the fields AdpDmsRetrieveRONumber and AdpDmsExportSalesDataROClosed since they are now always considered enabled
				xmlReader.ReadOptionalElementAsBoolean(XmlTag.AdpDmsRetrieveRONumber);
				xmlReader.ReadOptionalElementAsBoolean(XmlTag.AdpDmsExportSalesDataROClosed);
			}
			else
			{
				AdpDmsSendPartsAndLaborDetail = xmlReader.ReadOptionalElementAsBoolean(XmlTag.AdpDmsSendPartsAndLaborDetail);
				AdpDmsRetrievePartStatus = xmlReader.ReadOptionalElementAsBoolean(XmlTag.AdpDmsRetrievePartStatus);
			}
			AdpDmsDealerID = xmlReader.ReadOptionalElement(XmlTag.AdpDmsDealerID);

			PrintLogoEstSuppOfRecord = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PrintLogoEstSuppOfRecord);
			PrintLogoRelUnrelPriorDmg = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PrintLogoRelUnrelPriorDmg);
			PrintLogoEstRepairFinalBill = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PrintLogoEstRepairFinalBill);
			// A missing HasFooters becomes true. The footers were already read earlier in this
			// method, so this value has no effect on whether they were consumed.
			HasFooters = xmlReader.ReadOptionalElementAsBoolean(XmlTag.HasFooters) ?? true;

			OverrideCOTaxRates = xmlReader.ReadOptionalElementAsBoolean(XmlTag.OverrideCOTaxRates);

			PrintEstimateLineNotes = xmlReader.ReadOptionalElementAsBoolean(XmlTag.PrintEstimateLineNotes);

			HideVehicleOwnerOnPrintout = xmlReader.ReadOptionalElementAsBoolean(XmlTag.HideVehicleOwnerOnPrintout);

			BusinessDescription = xmlReader.ReadOptionalElement(XmlTag.BusinessDescription);

			// Reading into a local lets one read serve two purposes. Its presence sets
			// ClientVersionHasShopFinderFeature, and its value, or false, sets
			// IsShopfinderReviewsEnabled.
			var isShopfinderReviewsEnabled = xmlReader.ReadOptionalElementAsBoolean(XmlTag.IsShopfinderReviewsEnabled);
    		ClientVersionHasShopFinderFeature = isShopfinderReviewsEnabled.HasValue;
			IsShopfinderReviewsEnabled = isShopfinderReviewsEnabled ?? false;

			// Assigning null when the element is absent still leaves the getter returning the
			// default address.
			CarwiseShopUrl = xmlReader.ReadOptionalElement(XmlTag.CarwiseShopUrl);

            SyncRepairPlanEnabled = xmlReader.ReadOptionalElementAsBoolean(XmlTag.SyncRepairPlanEnabled);
		}

		#endregion

		#region WriteXml Method

		/// <summary>
		/// Emits elements in the order ReadXml consumes them. Each ...VersionXml call carries a
		/// version number alongside the target versionNumber, and calls without one are made for
		/// every version. The ADP pair at 35 lines up with the branch ReadXml takes at that same
		/// number.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			xmlWriter.WriteOptionalElement(XmlTag.ID, ID);

			xmlWriter.WriteOptionalElement(XmlTag.Number, Number);
			xmlWriter.WriteRequiredElement(XmlTag.Name, Name);
			xmlWriter.WriteRequiredElement(XmlTag.LicenseNumber, LicenseNumber);
			xmlWriter.WriteOptionalElement(XmlTag.Dba, Dba);
			Address.WriteXml(xmlWriter, versionNumber);
			CollectionXmlConverter.WriteFullXml(xmlWriter, PhoneNumbers, XmlTag.PhoneNumbers);
			xmlWriter.WriteOptionalElement(XmlTag.WebAddress, WebAddress);
			xmlWriter.WriteOptionalElement(XmlTag.PrimaryEmail, PrimaryEmail);
			xmlWriter.WriteOptionalElement(XmlTag.CompanySlogan, CompanySlogan);
			xmlWriter.WriteOptionalElement(XmlTag.BusinessFormType, BusinessFormType);
			xmlWriter.WriteOptionalElement(XmlTag.FederalIDNumber, FederalIDNumber);
			xmlWriter.WriteOptionalElement(XmlTag.StateIDNumber, StateIDNumber);
			xmlWriter.WriteOptionalElement(XmlTag.ResaleNumber, ResaleNumber);
			xmlWriter.WriteOptionalElement(XmlTag.Bar, Bar);
			xmlWriter.WriteOptionalElement(XmlTag.Epa, Epa);
			// Version number 3, the lowest this method passes.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.FranchiseID, versionNumber, 3, FranchiseID);
			xmlWriter.WriteRequiredElement(XmlTag.RepairOrderNumberingScheme,
				RepairOrderNumberingScheme);
			xmlWriter.WriteOptionalElement(XmlTag.RepairOrderNumberingInitialSeed,
				RepairOrderNumberingInitialSeed);
			xmlWriter.WriteOptionalElement(XmlTag.AttachmentGuid, AttachmentGuid);
			xmlWriter.WriteRequiredElement(XmlTag.AutoAckCreditMemo, AutoAckCreditMemo);
			xmlWriter.WriteOptionalElement(XmlTag.LeadArchiveThreshholdDays, LeadArchiveThreshholdDays);
			xmlWriter.WriteOptionalElement(XmlTag.OpportunityArchiveThreshholdDays, OpportunityArchiveThreshholdDays);
			xmlWriter.WriteRequiredElement(XmlTag.IsActive, IsActive);

			xmlWriter.WriteRequiredElement(XmlTag.IsLaborUnitsDisplayed, IsLaborUnitsDisplayed);
			xmlWriter.WriteRequiredElement(XmlTag.IsRepairPlanTimecardEditable, IsRepairPlanTimecardEditable);
			xmlWriter.WriteRequiredElement(XmlTag.IsFederalIDNumberDisplayed, IsFederalIDNumberDisplayed);
			xmlWriter.WriteRequiredElement(XmlTag.IsStateIDNumberDisplayed, IsStateIDNumberDisplayed);
			xmlWriter.WriteRequiredElement(XmlTag.IsResaleNumberDisplayed, IsResaleNumberDisplayed);
			xmlWriter.WriteRequiredElement(XmlTag.IsBarDisplayed, IsBarDisplayed);
			xmlWriter.WriteRequiredElement(XmlTag.IsEpaDisplayed, IsEpaDisplayed);
			// For targets below 31 both footers are always emitted. From 31 on, HasFooters false
			// drops both, and ReadXml copes because it reads them as optional elements.
			if (versionNumber < 31 ||
				HasFooters)
			{
				xmlWriter.WriteOptionalElement(XmlTag.RepairOrderFooter, RepairOrderFooter);
				xmlWriter.WriteOptionalElement(XmlTag.FinalBillFooter, FinalBillFooter);
			}
			xmlWriter.WriteRequiredElement(XmlTag.UseVehicleOutDateForSalesReports, UseVehicleOutDateForSalesReports);
			xmlWriter.WriteOptionalElement(XmlTag.SmsaNumber, SmsaNumber);
			xmlWriter.WriteOptionalElement(XmlTag.FederalEpaNumber, FederalEpaNumber);
			xmlWriter.WriteOptionalElement(XmlTag.BusinessLicenseNumber, BusinessLicenseNumber);
			// Cast to bool? so the optional-element overload is chosen for these two flags.
			xmlWriter.WriteOptionalElement(XmlTag.IsFederalEpaDisplayed, (bool?)IsFederalEpaDisplayed);
			xmlWriter.WriteOptionalElement(XmlTag.IsBusinessLicenseDisplayed, (bool?)IsBusinessLicenseDisplayed);
			xmlWriter.WriteRequiredElementVersionXml(XmlTag.EnableCustomerWebsite, versionNumber, 10, EnableCustomerWebsite);
			xmlWriter.WriteRequiredElementVersionXml(XmlTag.ShowRepairPhasesOnCustomerWebsite, versionNumber, 10, ShowRepairPhasesOnCustomerWebsite);
			xmlWriter.WriteRequiredElementVersionXml(XmlTag.JobNumberingScheme, versionNumber, 11, JobNumberingScheme);
			xmlWriter.WriteRequiredElementVersionXml(XmlTag.HideAssignedHoursOnWorkOrder, versionNumber, 13, HideAssignedHoursOnWorkOrder);
			xmlWriter.WriteRequiredElementVersionXml(XmlTag.HideSubletLinesOnWorkOrder, versionNumber, 15, HideSubletLinesOnWorkOrder);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.Overtime1DayLimit, versionNumber, 15, Overtime1DayLimit);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.Overtime1WeekLimit, versionNumber, 15, Overtime1WeekLimit);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.Overtime1Multiplier, versionNumber, 15, Overtime1Multiplier);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.Overtime2DayLimit, versionNumber, 15, Overtime2DayLimit);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.Overtime2WeekLimit, versionNumber, 15, Overtime2WeekLimit);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.Overtime2Multiplier, versionNumber, 15, Overtime2Multiplier);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.OvertimeWeekStartDay, versionNumber, 15, OvertimeWeekStartDay);

			CollectionXmlConverter.WriteFullXml(xmlWriter, GroupNames);

			// The (int?) and (bool?) casts route the non-nullable posting-period values through
			// the optional overload. PostingPeriodCloseRepairOrder goes out under
			// postingPeriodRepairOrderSales, the tag ReadXml reads it from.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.PostingPeriodDays, versionNumber, 20, (int?)PostingPeriodDays);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.PostingPeriodRepairOrderSales, versionNumber, 20, (bool?)PostingPeriodCloseRepairOrder);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.PostingPeriodRepairOrderReceipts, versionNumber, 20, (bool?)PostingPeriodRepairOrderReceipts);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.PostingPeriodVendorInvoices, versionNumber, 20, (bool?)PostingPeriodVendorInvoices);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.PostingPeriodVendorCredits, versionNumber, 20, (bool?)PostingPeriodVendorCredits);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.PostingPeriodDeposits, versionNumber, 20, (bool?)PostingPeriodDeposits);

			xmlWriter.WriteRequiredElementVersionXml(XmlTag.TimezoneID, versionNumber, 21, TimezoneID);

			xmlWriter.WriteRequiredElementVersionXml(XmlTag.ShowLaborAsUnits, versionNumber, 26, ShowLaborAsUnits);

			xmlWriter.WriteOptionalElementVersionXml(XmlTag.AdpDmsEnabled, versionNumber, 28, AdpDmsEnabled);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.AdpDmsRetrieveCustomerVehicle, versionNumber, 28, AdpDmsRetrieveCustomerVehicle);
			// These two carry 35 while their neighbours carry 28. The element order still has to
			// stay as written, because ReadXml reads them in this same sequence.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.AdpDmsSendPartsAndLaborDetail, versionNumber, 35, AdpDmsSendPartsAndLaborDetail);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.AdpDmsRetrievePartStatus, versionNumber, 35, AdpDmsRetrievePartStatus);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.AdpDmsDealerID, versionNumber, 28, AdpDmsDealerID);

			xmlWriter.WriteOptionalElementVersionXml(XmlTag.PrintLogoEstSuppOfRecord, versionNumber, 29, PrintLogoEstSuppOfRecord);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.PrintLogoRelUnrelPriorDmg, versionNumber, 29, PrintLogoRelUnrelPriorDmg);
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.PrintLogoEstRepairFinalBill, versionNumber, 29, PrintLogoEstRepairFinalBill);

			xmlWriter.WriteRequiredElementVersionXml(XmlTag.HasFooters, versionNumber, 31, HasFooters);

			xmlWriter.WriteOptionalElementVersionXml(XmlTag.OverrideCOTaxRates, versionNumber, 33, OverrideCOTaxRates);

			xmlWriter.WriteOptionalElementVersionXml(XmlTag.PrintEstimateLineNotes, versionNumber, 37, PrintEstimateLineNotes);

			// Carries 44 yet sits before the version-40 fields, because element order follows
			// ReadXml, not version numbers.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.HideVehicleOwnerOnPrintout, versionNumber, 44, HideVehicleOwnerOnPrintout);

			xmlWriter.WriteOptionalElementVersionXml(XmlTag.BusinessDescription, versionNumber, 40, BusinessDescription);

			xmlWriter.WriteRequiredElementVersionXml(XmlTag.IsShopfinderReviewsEnabled, versionNumber, 40, IsShopfinderReviewsEnabled);

			// Writes through the getter, so an unset URL goes out as the default address.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.CarwiseShopUrl, versionNumber, 40, CarwiseShopUrl);

            // Carries 44 and is the last element, matching the final read in ReadXml.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.SyncRepairPlanEnabled, versionNumber, 44, SyncRepairPlanEnabled);
		}

		#endregion

		#endregion

		#region Xml Constants

		/// <summary>
		/// Static access to the root tag for code that has no instance. Like xmlTagRoot, it is
		/// hidden from debugger views.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static string XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Gives the overridden root-tag member the same constant that XmlRootTag returns.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected override String xmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		#endregion

        /// <summary>
        /// Explicit interface key: asserts that ID is set, then returns its value. If execution
        /// continues past the assertion with a null ID, ID.Value throws InvalidOperationException.
        /// </summary>
        int IKeyable<int>.Key
        {
			get
			{
				Asserter.AssertIsNotNull("ID", ID);
				return ID.Value;
			}
        }
    }
}
