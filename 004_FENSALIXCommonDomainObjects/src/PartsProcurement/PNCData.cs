namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    /// <summary>
    ///     View inctance DointObject that holdes PNC Part data
    /// </summary>
    public class PNCData
    {
        /// <summary>
        ///     Quote Entry Item Number
        /// </summary>
        public int EntryNo { get; set; }

        /// <summary>
        ///     Part Number
        /// </summary>
        public string OEMPartNumber { get; set; }

        /// <summary>
        ///     PNC Part Number
        /// </summary>
        public int PNCNo { get; set; }
    }
}
