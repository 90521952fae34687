/*
 * Defines the option sets for report date ranges, report view columns and report pages, such as
 * aggregation, alignment, data type, and how dates, times, negatives, nulls, zeros and text are
 * shown. Many members carry a Description for display. The date and time options also carry a
 * FormatSpecifier whose string is a .NET custom date and time format. Every byte-backed set starts
 * at 1, so no member has the value 0 and a default-initialized field matches none of them.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.ComponentModel;
    using FENSALIX.Framework;

    /// <summary>
    /// Members take implicit values in declaration order, from All = 0 to Custom = 14, so inserting
    /// a member shifts every later value. All, Yesterday and Custom have no Description.
    /// </summary>
    public enum ReportPastDateRangeType {
        All,

        [Description("This Week-to-Yesterday")]
        ThisWeekToYesterday,

        [Description("This Month-to-Yesterday")]
        ThisMonthToYesterday,

        [Description("This Quarter-to-Yesterday")]
        ThisQuarterToYesterday,

        [Description("This Year-to-Yesterday")]
        ThisYearToYesterday,

        Yesterday,

        [Description("Last Week")]
        LastWeek,

        [Description("Previous Week, Same Dates")]
        PreviousWeekSameDates,

        [Description("Last Month")]
        LastMonth,

        [Description("Previous Month, Same Dates")]
        PreviousMonthSameDates,

        [Description("Last Quarter")]
        LastQuarter,

        [Description("Previous Quarter, Same Dates")]
        PreviousQuarterSameDate,

        [Description("Last Year")]
        LastYear,

        [Description("Previous Year, Same Dates")]
        PreviousYearSameDates,

        Custom
    }

    /// <summary>
    /// Values run from Count = 1 to Max = 5 in declaration order.
    /// </summary>
    public enum ReportViewColumnAggregateType : byte {
        Count = 1,
        Sum,
        Average,
        Min,
        Max
    }

    public enum ReportViewColumnAlignmentType : byte {
        [Description("Left align")]
        Left = 1,

        [Description("Center align")]
        Center,

        [Description("Right align")]
        Right
    }

    public enum ReportViewColumnDataType : byte {
        Text = 1,
        Number,
        Date,
        Percent,
        Boolean,
        Unbound,
        Blank,
        Link
    }

    public enum ReportViewColumnDateDisplayType : byte {
        /// <summary>
        /// Each FormatSpecifier is a .NET custom date format. For 6 May 2010, MM/dd/yyyy gives
        /// 05/06/2010 and M/d/yy gives 5/6/10.
        /// </summary>
        [Description("05/06/2010"), FormatSpecifier("MM/dd/yyyy")]
        MonthDayYearLeadingZero = 1,

        [Description("5/6/2010"), FormatSpecifier("M/d/yyyy")]
        MonthDayYear,

        [Description("5/6/10"), FormatSpecifier("M/d/yy")]
        MonthDayYearShort,

        [Description("5/2010"), FormatSpecifier("MM/yyyy")]
        MonthYear,

        [Description("5/6"), FormatSpecifier("M/d")]
        MonthDay,

        [Description("May"), FormatSpecifier("MMM")]
        MonthName,

        [Description("Thurs"), FormatSpecifier("ddd")]
        DayOfWeekShort,

        [Description("2010"), FormatSpecifier("yyyy")]
        Year,

        /// <summary>
        /// The percent sign makes the lone d a custom day-of-month specifier, since a bare d would
        /// be the standard short-date pattern.
        /// </summary>
        [Description("6"), FormatSpecifier("%d")]
        Day
    }

    public enum ReportViewColumnInternalType : byte {
        Workfile = 1,
        Task,
        PurchaseOrder,
        Invoice,
        PartsReturn,
        PartialCredit,
        LaborAssignment,
        Receipt,
        Deposit,
        Customer,
        Employee,
        RepairFacility,
    }

    public enum ReportViewColumnNegativeDisplayType : byte {
        /// <summary>
        /// Each member carries two samples keyed by category, one for Number and one for
        /// Percentage.
        /// </summary>
        [CategorizedDescription("Number", "-1,434.77"), CategorizedDescription("Percentage", "-15.00%")]
        Signed = 1,

        [CategorizedDescription("Number", "(1,434.77)"), CategorizedDescription("Percentage", "(15.00%)")]
        UnsignedParenthesis,

        [CategorizedDescription("Number", "-(1,434.77)"), CategorizedDescription("Percentage", "-(15.00%)")]
        SignedParenthesis
    }

    public enum ReportViewColumnNullDisplayType : byte {
        [Description("[Blank]")]
        Blank = 1,

        [Description("--")]
        Dashes,

        [Description("N/A")]
        NotApplicable,

        [Description("Unknown")]
        Unknown
    }

    public enum ReportViewColumnTextDisplayType : byte {
        [Description("Display entire text")]
        AllCharacters = 1,

        /// <summary>
        /// The {0} in these two descriptions is a composite-format placeholder, so formatting with
        /// 10 gives Display first 10 characters.
        /// </summary>
        [Description("Display first {0} characters")]
        LeftmostCharacters = 2,

        [Description("Display last {0} characters")]
        RightmostCharacters = 3
    }

    public enum ReportViewColumnTimeDisplayType : byte {
        [Description("Do not display")]
        DoNotDisplay = 1,

        /// <summary>
        /// As the 3:51 PM and 15:51 samples show, hh with tt gives a 12-hour clock with an AM/PM
        /// marker, while HH gives a 24-hour clock.
        /// </summary>
        [Description("3:51 PM"), FormatSpecifier("hh:mm tt")] Standard = 2,
        [Description("15:51"), FormatSpecifier("HH:mm")] Military = 3
    }

    public enum ReportViewColumnZeroDisplayType : byte {
        [Description("0")]
        Zero = 1,

        [Description("--")]
        Dashes,

        [Description("N/A")]
        NotApplicable
    }

    public enum ReportViewPageBreakType : byte {
        [Description("None")]
        None = 1,

        [Description("After Totals")]
        AfterTotal = 2
    }

    public enum ReportViewPageMarginType : byte {
        [Description("Normal: 1.0\"")]
        Normal = 1,

        [Description("Narrow: 0.5\"")]
        Narrow = 2
    }

    public enum ReportViewType {
        SystemTemplate = 1,
        RepairerTemplate = 2,
        UserTemplate = 3,
    }
}
