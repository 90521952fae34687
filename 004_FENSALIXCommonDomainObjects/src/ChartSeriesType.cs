/*
 * Names chart data series, numbered implicitly from PartsMix = 0 to TechnicianCapacity = 8 by
 * declaration order.
 */
namespace FENSALIX.Common.DomainObjects
{
    public enum ChartSeriesType
    {
        PartsMix,
        ReturnsByVendor,
        ReceiveCycleTime,
        AccountsReceivableAgingMix,
        AccountsReceivableByInsurer,
        WeeklySalesForecast,
        WeeklySalesActual,
        LaborMix,
        TechnicianCapacity
    }
}
