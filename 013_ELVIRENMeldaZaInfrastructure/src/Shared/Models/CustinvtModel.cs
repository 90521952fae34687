/*
 * Flat record of mostly nullable columns that derives from HasBigID and declares its own BigID.
 * Amounts are nullable decimals and dates are nullable DateTime, so unset values stay null instead
 * of becoming 0 or DateTime.MinValue.
 */
using System;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models
{
    public class CustinvtModel: HasBigID
    {
        public long? PRIUNID { get; set; }
        public decimal? PURCOST { get; set; }
        public decimal? PURPAID { get; set; }
        public string EXTENDW { get; set; }
        public DateTime? DATEAD { get; set; }
        public DateTime? PRPWAREXP { get; set; }
        public string INVNUM { get; set; }
        public string CUSTNO { get; set; }
        public string YEAR { get; set; }
        public string BRAND { get; set; }
        public string MODEL { get; set; }
        public string UNITNO { get; set; }
        public string UNOTES { get; set; }
        /// <summary>
        /// Typed long? like RoaheadModel.PRICUSRID, so the two values compare directly.
        /// </summary>
        public long? PRICUSRID { get; set; }
        public string XMAKE { get; set; }
        public string XMOD { get; set; }
        public string LICSTATE { get; set; }
        public string VIN { get; set; }
        public string BigID { get; set; }
    }
}
