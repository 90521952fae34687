/*
 * Holds one work order record as a plain property bag.
 */
using System;

namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge
{
    public class WorkOrderModel
    {
        /// <summary>
        /// JOB_ID is int?, while CUST_ID and VEH_ID are long? here but int in VehicleModel.
        /// Matching an order to a vehicle needs a conversion and a null check.
        /// </summary>
        public int? JOB_ID { get; set; }
        public long? CUST_ID { get; set; }
        public long? VEH_ID { get; set; }
        public string PO_NUM { get; set; }
        /// <summary>
        /// The promised time is a string kept apart from the DateTime? DATE_PRMSD. TIME_SCHED and
        /// DATE_SCHED are split the same way.
        /// </summary>
        public string TIME_PRMSD { get; set; }
        public DateTime? DATE_PRMSD { get; set; }
        public bool? OPEN { get; set; }
        public bool? JOB_COMP { get; set; }
        public int? TECH_ID { get; set; }
        public int? WRITER { get; set; }
        public string PROFIT_CTR { get; set; }
        public decimal? EST_IF_OVR { get; set; }
        public string SOURCE { get; set; }
        public string STATUS { get; set; }
        public string PRIORITY { get; set; }
        public string STAT_NOTES { get; set; }
        public bool? EST_Y_N { get; set; }
        public DateTime? DATE_SCHED { get; set; }
        public string TIME_SCHED { get; set; }
        public string WO_NOTE { get; set; }
        public DateTime? DATE_COMP { get; set; }
        public int? MILES_OUT { get; set; }
        public bool? UNIT_ONLY { get; set; }
        public string UNIT_DESC { get; set; }
        public decimal? TOT_QTIME { get; set; }
        public string REF_NUM { get; set; }
        public decimal? QUOTE_LOW { get; set; }
        public decimal? QUOTE_HI { get; set; }
        /// <summary>
        /// Each O_ property pairs with a similarly named one of the same type, such as O_QUOTE_HI
        /// with QUOTE_HI and O_QUOTDATE with QUOTE_DATE.
        /// </summary>
        public decimal? O_QUOTE_HI { get; set; }
        public string APPROVD_BY { get; set; }
        public string O_APPRVDBY { get; set; }
        public string QUOTEVIA { get; set; }
        public string O_QUOTEVIA { get; set; }
        public string QUOTEPHON { get; set; }
        public string O_QUOTPHON { get; set; }
        public DateTime? QUOTE_DATE { get; set; }
        public DateTime? O_QUOTDATE { get; set; }
        public bool? QUOTED { get; set; }
        public bool? EST_OK { get; set; }
        public int? REV_NUM { get; set; }
        public int? QUOTE_TYPE { get; set; }
        public DateTime? LASTUPDATE { get; set; }
        public DateTime? JOB_START { get; set; }
        /// <summary>
        /// CUM_TIME is a string, so its value is not summed or compared as a number here.
        /// </summary>
        public string CUM_TIME { get; set; }
        public bool? COUNTER { get; set; }
        /// <summary>
        /// CTRVEHLIST and CTRVEHLST are separate string properties, and setting one leaves the
        /// other unchanged.
        /// </summary>
        public string CTRVEHLIST { get; set; }
        public string CTRVEHLST { get; set; }
    }
}
