/*
 * Pay schemes for workers, numbered 1 to 3: salary, hourly, or flat rate with commission.
 */
namespace FENSALIX.Common.DomainObjects {
    using System.ComponentModel;


    public enum WagePayType {
        [Description("Salary")]
        Salary = 1,

        [Description("Hourly")]
        Hourly = 2,

        [Description("Flat Rate / Commission")]
        FlatRate = 3
    }
}
