/*
 * Defines two comparison directions with display text, valued -1 for less than and +1 for greater
 * than.
 */
namespace FENSALIX.Common.DomainObjects {

    public enum ReportSimpleComparisonType {
        [System.ComponentModel.Description("Less Than")]
        LessThan = -1,

        [System.ComponentModel.Description("Greater Than")]
        GreaterThan = +1
    }
}
