/*
 * Flat record of nullable columns, keyed by PRIRAHID, which is the only field RoaheadComparer uses
 * for equality. It also carries its own BigID alongside the HasBigID base.
 */
using System;

namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models
{
    public class RoaheadModel: HasBigID
    {
        public long? PRIRAHID { get; set; }
        public string PAYTYPE { get; set; }
        public decimal? PAMOUNT { get; set; }
        public decimal? PAYBAL { get; set; }
        public string ACCTAR { get; set; }
        public string PAYNO { get; set; }
        public DateTime? PDATE { get; set; }
        public decimal? PDISC { get; set; }
        public long? PRICUSRID { get; set; }
        /// <summary>
        /// Nullable bool, so an unset value is distinct from false.
        /// </summary>
        public bool? ISPOST { get; set; }
        public long? CLPOSTNO { get; set; }
        public decimal? PREVARBAL { get; set; }
        public decimal? NEWARBAL { get; set; }
        public string BigID { get; set; }
    }
}
