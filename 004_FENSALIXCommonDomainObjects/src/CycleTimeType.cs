/*
 * Cycle time bases; ShopWorkHours is 0 and so is the default value.
 */
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects
{
    public enum CycleTimeType
    {
        [Description("Shop work hours")]
        ShopWorkHours = 0,
        [Description("7-day week")]
        SevenDayWeek = 1,
    }
}
