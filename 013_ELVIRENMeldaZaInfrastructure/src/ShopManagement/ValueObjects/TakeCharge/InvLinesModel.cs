/*
 * Carries one invoice line's values, with every numeric, date and flag field nullable, so an
 * absent value stays null instead of becoming zero or false.
 */
using System;

namespace ELVIREN.MeldaZa.Infrastructure.ShopManagement.ValueObjects.TakeCharge
{
    public class InvLinesModel
    {
        #region Properties

        public string Type { get; set; }
        public string DESCRIP { get; set; }
        public string MAN { get; set; }
        public string NUMBER { get; set; }
        /// <summary>
        /// QUAN, TOTALPRICE, COST, DISC_AMT and TAX_AMT are decimal? amounts, while DISC and
        /// TAXABLE are strings. Callers must not expect numeric or boolean forms of those two.
        /// </summary>
        public decimal? QUAN { get; set; }
        public decimal? TOTALPRICE { get; set; }
        public int? TECH { get; set; }
        public string VENDOR_ID { get; set; }
        public string WARRANTY { get; set; }
        public decimal? COST { get; set; }
        public string TAXABLE { get; set; }
        public string DISC { get; set; }
        public int? TRACKINGNO { get; set; }
        public int? JOB_ID { get; set; }
        public int? LINE_NO { get; set; }
        public decimal? EST_TIME { get; set; }
        public DateTime? REC_FUDATE { get; set; }
        public bool? REC_FUSENT { get; set; }
        public decimal? DISC_AMT { get; set; }
        public decimal? TAX_AMT { get; set; }
        public bool? TIRE { get; set; }
        public bool? INSP_ITEM { get; set; }
        public bool? REC_COMPLT { get; set; }
        /// <summary>
        /// INV_ID is a long?, unlike the int? JOB_ID and LINE_NO.
        /// </summary>
        public long? INV_ID { get; set; }

        #endregion
    }
}
