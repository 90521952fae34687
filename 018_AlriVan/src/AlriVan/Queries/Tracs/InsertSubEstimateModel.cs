/*
 * Carries the positional parameter values for inserting an estimate tied to a work order, preset
 * so the new estimate starts empty; a caller supplies only the work order key and may override any
 * property before use.
 */
namespace AlriVan.Queries.Tracs
{
    /// <summary>
    /// The values of InsertSubEstimateQuery for a new, empty estimate: every total, discount and
    /// tax is 0; the job print options follow InsertWorkOrderModel's job ticket options.
    /// </summary>
    public class InsertSubEstimateModel
    {
        public string P0 { get; set; } = string.Empty;
        public int P1 { get; set; }
        /// <summary>
        /// Defaults to 1 rather than 0; it is the only numeric value here with a non-zero default.
        /// </summary>
        public int P2 { get; set; } = 1;
        /// <summary>
        /// P3 through P34, apart from the flag P7, are decimals left at 0m, so every amount starts
        /// at zero.
        /// </summary>
        public decimal P3 { get; set; }
        public decimal P4 { get; set; }
        public decimal P5 { get; set; }
        public decimal P6 { get; set; }
        public bool P7 { get; set; }
        public decimal P8 { get; set; }
        public decimal P9 { get; set; }
        public decimal P10 { get; set; }
        public decimal P11 { get; set; }
        public decimal P12 { get; set; }
        public decimal P13 { get; set; }
        public decimal P14 { get; set; }
        public decimal P15 { get; set; }
        public decimal P16 { get; set; }
        public decimal P17 { get; set; }
        public decimal P18 { get; set; }
        public decimal P19 { get; set; }
        public decimal P20 { get; set; }
        public decimal P21 { get; set; }
        public decimal P22 { get; set; }
        public decimal P23 { get; set; }
        public decimal P24 { get; set; }
        public decimal P25 { get; set; }
        public decimal P26 { get; set; }
        public decimal P27 { get; set; }
        public decimal P28 { get; set; }
        public decimal P29 { get; set; }
        public decimal P30 { get; set; }
        public decimal P31 { get; set; }
        public decimal P32 { get; set; }
        public decimal P33 { get; set; }
        public decimal P34 { get; set; }
        /// <summary>
        /// P35 to P37 are the only flags defaulting to true; P7, P38 and P39 stay false.
        /// </summary>
        public bool P35 { get; set; } = true;
        public bool P36 { get; set; } = true;
        public bool P37 { get; set; } = true;
        public bool P38 { get; set; }
        public bool P39 { get; set; }
        public string P40 { get; set; } = string.Empty;

        /// <summary>workOrderId is the key InsertWorkOrderQuery returns.</summary>
        public InsertSubEstimateModel(int workOrderId)
        {
            // The only constructor requires the key, so no instance exists without P1 set; zero or
            // a negative key is stored unchecked.
            this.P1 = workOrderId;
        }
    }
}
