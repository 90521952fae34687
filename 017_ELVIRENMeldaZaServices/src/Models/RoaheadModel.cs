/*
 * Row shape for roahead.dbf, filled property by property by Dapper's row parser in
 * NavexClient.ReadLocalData.
 */
using Dapper;
using System;

namespace ELVIREN.MeldaZa.Services.Models
{
    public class RoaheadModel : HasBigID
    {
        /// <summary>
        /// The only column kept in the local tracking table, and the key used to skip rows already
        /// sent.
        /// </summary>
        public long? PRIRAHID { get; set; }
        public string PAYTYPE { get; set; }
        public decimal? PAMOUNT { get; set; }
        public decimal? PAYBAL { get; set; }
        public string ACCTAR { get; set; }
        public string PAYNO { get; set; }
        public DateTime? PDATE { get; set; }
        public decimal? PDISC { get; set; }
        public long? PRICUSRID { get; set; }
        public bool? ISPOST { get; set; }
        public long? CLPOSTNO { get; set; }
        public decimal? PREVARBAL { get; set; }
        public decimal? NEWARBAL { get; set; }
        /// <summary>
        /// Overwritten after parsing by ReadLocalData with the account id.
        /// </summary>
        public string BigID { get; set; }
    }
}
