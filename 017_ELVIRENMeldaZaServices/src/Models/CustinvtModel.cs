/*
 * Flat record of one inventory row keyed by PRIUNID. It carries cost, date and unit fields such as
 * YEAR, BRAND, MODEL and VIN, plus the owning CUSTNO and PRICUSRID and a BigID. CustinvtComparer
 * treats two records as the same when their PRIUNID values match.
 */
using System;

namespace ELVIREN.MeldaZa.Services.Models
{
    public class CustinvtModel : HasBigID
    {
        /// <summary>
        /// Nullable; all records without a PRIUNID count as one under CustinvtComparer.
        /// </summary>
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

        public long? PRICUSRID { get; set; }

        public string XMAKE { get; set; }

        public string XMOD { get; set; }

        public string LICSTATE { get; set; }

        public string VIN { get; set; }

        public string BigID { get; set; }
    }
}
