/*
 * Report option enums: comparison operators, two lists of relative date ranges, the catalogue of
 * report parameters and report run states. ReportParameterType ties each member through a
 * Parameter attribute to a view-parameter class and gives many members a Description display
 * label. The two date-range enums share names but not numbers, so values must not pass between
 * them by cast.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Common.DomainObjects.Extensions;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Values are the signs -1, 0 and 1, so Math.Sign of a CompareTo result casts straight to a
	/// member, e.g. Math.Sign(5.CompareTo(3)) is 1, which is GreaterThan.
	/// </summary>
	public enum ReportComparisonType
	{
		[Description(@"Less Than")]
		LessThan = -1,
		[Description(@"Equal To")]
		Equals = 0,
		[Description(@"Greater Than")]
		GreaterThan = 1
	}

	/// <summary>
	/// All is 0 and therefore the default; values run without gaps to Custom at 20, and members
	/// without a Description, such as Today and Custom, carry no label attribute.
	/// </summary>
	public enum ReportDateRangeType
	{
		All = 0,
		Today = 1,
		[Description(@"This Week")]
		ThisWeek = 2,
		[Description(@"This Week-to-Date")]
		ThisWeekToDate = 3,
		[Description(@"This Month")]
		ThisMonth = 4,
		[Description(@"This Month-to-Date")]
		ThisMonthToDate = 5,
		[Description(@"This Quarter")]
		ThisQuarter = 6,
		[Description(@"This Quarter-to-Date")]
		ThisQuarterToDate = 7,
		[Description(@"This Year")]
		ThisYear = 8,
		[Description(@"This Year-to-Date")]
		ThisYearToDate = 9,
		Yesterday = 10,
		[Description(@"Last Week")]
		LastWeek = 11,
		[Description(@"Previous Week, Same Dates")]
		PreviousWeekSameDates = 12,
		[Description(@"Last Month")]
		LastMonth = 13,
		[Description(@"Previous Month, Same Dates")]
		PreviousMonthSameDates = 14,
		[Description(@"Last Quarter")]
		LastQuarter = 15,
		[Description(@"Previous Quarter, Same Dates")]
		PreviousQuarterSameDate = 16,
		[Description(@"Last Year")]
		LastYear = 17,
		[Description(@"Previous Year, Same Dates")]
		PreviousYearSameDates = 18,
		[Description(@"Next Week")]
		NextWeek = 19,
		Custom = 20
	}

	/// <summary>
	/// Tomorrow takes 1 and shifts the shared names from Today to NextWeek up by one, and the added
	/// month-end ranges push Custom from 20 to 26; so Today is 1 in ReportDateRangeType but 2 here,
	/// and a numeric cast between the two picks the wrong range.
	/// </summary>
	public enum ReportDateRangeWithTomorrowType
	{
		All = 0,
		Tomorrow = 1,
		Today = 2,
		[Description(@"This Week")]
		ThisWeek = 3,
		[Description(@"This Week-to-Date")]
		ThisWeekToDate = 4,
		[Description(@"This Month")]
		ThisMonth = 5,
		[Description(@"This Month-to-Date")]
		ThisMonthToDate = 6,
		[Description(@"This Quarter")]
		ThisQuarter = 7,
		[Description(@"This Quarter-to-Date")]
		ThisQuarterToDate = 8,
		[Description(@"This Year")]
		ThisYear = 9,
		[Description(@"This Year-to-Date")]
		ThisYearToDate = 10,
		Yesterday = 11,
		[Description(@"Last Week")]
		LastWeek = 12,
		[Description(@"Previous Week, Same Dates")]
		PreviousWeekSameDates = 13,
		[Description(@"Last Month")]
		LastMonth = 14,
		[Description(@"Previous Month, Same Dates")]
		PreviousMonthSameDates = 15,
		[Description(@"Last Quarter")]
		LastQuarter = 16,
		[Description(@"Previous Quarter, Same Dates")]
		PreviousQuarterSameDate = 17,
		[Description(@"Last Year")]
		LastYear = 18,
		[Description(@"Previous Year, Same Dates")]
		PreviousYearSameDates = 19,
		[Description(@"Next Week")]
		NextWeek = 20,
		/// <summary>
		/// NextMonth and the four end-of-month ranges below exist only in this enum, not in
		/// ReportDateRangeType.
		/// </summary>
		[Description(@"Next Month")]
		NextMonth = 21,
		[Description(@"Today to End-of-Month")]
		TodayToEndOfMonth = 22,
		[Description(@"Tomorrow to End-of-Month")]
		TomorrowToEndOfMonth = 23,
		[Description(@"Yesterday to End-of-Month")]
		YesterdayToEndOfMonth = 24,
		[Description(@"This Week to End-of-Month")]
		ThisWeekToEndOfMonth = 25,
		Custom = 26
	}

	/// <summary>
	/// Byte-backed with explicit values 1 to 54 and no gaps, leaving room up to 255. Every member
	/// carries a Parameter attribute, and the order of attributes on a member does not matter to
	/// reflection.
	/// </summary>
	public enum ReportParameterType : byte
	{
		[Parameter(typeof(GeographyReportViewParameter))]
		Geography = 1,
		/// <summary>
		/// Labels repeat: Date Range is shared by DateRange, PastDateRange and
		/// DateRangeWithTomorrow, and As of by AsOfDate and PastAsOfDate, so a label cannot
		/// identify the member.
		/// </summary>
		[Parameter(typeof(DateRangeReportViewParameter))]
		[Description(@"Date Range")]
		DateRange = 2,
		[Description(@"Abstract Worker")]
		[Parameter(typeof(AbstractWorkerReportViewParameter))]
		AbstractWorker = 3,
		[Parameter(typeof(WorkerReportViewParameter))]
		Worker = 4,
		/// <summary>
		/// Several labels differ from the member name, e.g. ServiceWriter shows Estimator and
		/// Carrier shows Insurance Company; members without a Description, such as Geography, have
		/// no label.
		/// </summary>
		[Parameter(typeof(ServiceWriterReportViewParameter))]
		[Description(@"Estimator")]
		ServiceWriter = 5,
		[Parameter(typeof(AmountReportViewParameter))]
		Amount = 6,
		[Parameter(typeof(AccountReportViewParameter))]
		Account = 7,
		[Description(@"Insurance Company")]
		[Parameter(typeof(CarrierReportViewParameter))]
		Carrier = 8,
		[Parameter(typeof(CustomerReportViewParameter))]
		Customer = 9,
		[Parameter(typeof(VendorReportViewParameter))]
		Vendor = 10,
		[Parameter(typeof(LocationReportViewParameter))]
		Location = 11,
		[Description(@"As of")]
		[Parameter(typeof(AsOfDateReportViewParameter))]
		AsOfDate = 12,
		[Description(@"As of")]
		[Parameter(typeof(PastAsOfDateReportViewParameter))]
		PastAsOfDate = 13,
		[Parameter(typeof(PastDateRangeReportViewParameter))]
		[Description(@"Date Range")]
		PastDateRange = 14,
		[Parameter(typeof(DateRangeWithTomorrowReportViewParameter))]
		[Description(@"Date Range")]
		DateRangeWithTomorrow= 15,
		[Description(@"Total Loss")]
		[Parameter(typeof(TotalLossReportViewParameter))]
		TotalLoss = 16,
		[Parameter(typeof(ReferrerReportViewParameter))]
		Referrer = 17,
		[Parameter(typeof(RepairOrderStatusReportViewParameter))]
		[Description(@"Repair Order Status")]
		RepairOrderStatus = 18,
		[Description(@"Vehicle Make")]
		[Parameter(typeof(VehicleMakeReportViewParameter))]
		VehicleMake = 19,
		[Description(@"Repair Plan")]
		[Parameter(typeof(RepairPlanReportViewParameter))]
		RepairPlan = 20,
		[Parameter(typeof(PayerReportViewParameter))]
		Payer = 21,
		[Parameter(typeof(ArrivedReportViewParameter))]
		Arrived = 22,
		[Parameter(typeof(DeliveredReportViewParameter))]
		Delivered = 23,
		[Parameter(typeof(ActiveReportViewParameter))]
		Active = 24,
		[Parameter(typeof(AlternatePartsReportViewParameter))]
		[Description(@"Alternate Parts")]
		AlternateParts = 25,
		[Parameter(typeof(ServicesReportViewParameter))]
		Services = 26,
		/// <summary>
		/// The attribute type is not always the member name plus ReportViewParameter: RevisionType
		/// maps to TimecardRevisionTypeReportViewParameter and CycleTimeType to
		/// CycleTimeTypeViewParameter, so read the type from the attribute instead of building it
		/// from the name.
		/// </summary>
		[Parameter(typeof(TimecardRevisionTypeReportViewParameter))]
		[Description(@"Revision Type")]
		RevisionType = 27,
		[Description(@"Paid Status")]
		[Parameter(typeof(TimecardPaidStatusReportViewParameter))]
		PaidStatus = 28,
		[Description(@"Template")]
		[Parameter(typeof(CsiTemplateReportViewParameter))]
		CSITemplate = 29,
		[Description(@"Category")]
		[Parameter(typeof(ReceiptCategoryReportViewParameter))]
		ReceiptCategory = 30,
		/// <summary>
		/// Shares the Repair Order Status label with RepairOrderStatus but names a different
		/// parameter class.
		/// </summary>
		[Parameter(typeof(RepairOrderStatusExtReportViewParameter))]
		[Description(@"Repair Order Status")]
		RepairOrderStatusExt = 31,
		[Description(@"Labor Type")]
		[Parameter(typeof(LaborAccountReportViewParameter))]
		LaborAccount = 32,
		[Parameter(typeof(HoursReportViewParameter))]
		[Description(@"Hours")]
		Hours = 33,
		[Description(@"Credit Memo Status")]
		[Parameter(typeof(CreditMemoStatusReportViewParameter))]
		CreditMemoStatus = 34,
		[Parameter(typeof(WorkfileEndTypeReportViewParameter))]
		[Description(@"Workfile End Type")]
		WorkfileEndType = 35,
		[Parameter(typeof(NoteTypeReportViewParameter))]
		[Description(@"Note Type")]
		NoteType = 36,
		[Description(@"Vehicle Done Type")]
		[Parameter(typeof(VehicleDoneTypeReportViewParameter))]
		VehicleDoneType = 37,
		[Parameter(typeof(InclusionReportViewParameter))]
		Inclusion = 38,
		[Parameter(typeof(PointOfImpactReportViewParameter))]
		[Description(@"Point Of Impact")]
		PointOfImpact = 39,
		[Description(@"Reviewer")]
		[Parameter(typeof(ReviewerReportViewParameter))]
		Reviewer = 40,
		[Parameter(typeof(RuleFailedReportViewParameter))]
		[Description(@"Rule Failed")]
		RuleFailed = 41,
		[Description(@"Variance Type")]
		[Parameter(typeof(VarianceTypeReportViewParameter))]
		VarianceType = 42,
		/// <summary>
		/// Shares the Note Type label with NoteType, again with its own parameter class.
		/// </summary>
		[Parameter(typeof(EstimateReviewNoteTypeReportViewParameter))]
		[Description(@"Note Type")]
		EstimateReviewNoteType = 43,
		[Description(@"Dispatcher")]
		[Parameter(typeof(DispatcherReportViewParameter))]
		Dispatcher = 44,
		[Parameter(typeof(LastDispatchActionReportViewParameter))]
		[Description(@"Last Action")]
		LastDispatchAction = 45,
		[Description(@"Team")]
		[Parameter(typeof(TeamReportViewParameter))]
		Team = 46,
		[Parameter(typeof(CycleTimeTypeViewParameter))]
		[Description(@"Cycle Time Type")]
		CycleTimeType = 47,
		[Parameter(typeof(AbstractWorkerIncludingTeamReportViewParameter))]
		AbstractWorkerIncludingTeam = 48,
		[Description(@"Workfile Or Survey End Type")]
		[Parameter(typeof(WorkfileOrSurveyEndTypeReportViewParameter))]
		WorkfileOrSurveyEndType = 49,
		[Description(@"Part Type")]
		[Parameter(typeof(PartAccountReportViewParameter))]
		PartAccount = 50,
		[Parameter(typeof(PartStatusReportViewParameter))]
		[Description(@"Part Status")]
		PartStatusType = 51,
		[Description(@"Payer Type")]
		[Parameter(typeof(PayerInternalReportViewParameter))]
		PayerInternalType = 52,
		[Description(@"Field 1")]
		[Parameter(typeof(CustomerCustomField1ReportViewParameter))]
		CustomerCustomField1 = 53,
		[Parameter(typeof(CustomerCustomField2ReportViewParameter))]
		[Description(@"Field 2")]
		CustomerCustomField2 = 54,
	}

	/// <summary>
	/// Run states start with Pending at 1 and end with Expired at 5; zero names no state.
	/// </summary>
	public enum ReportExecutionStatus
	{
		Pending = 1,
		Running,
		Ready,
		Error,
		Expired
	}
}
