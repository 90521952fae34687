/*
 * Holds one part line of a procurement quote: the part's numbers, description and type, the quoted
 * quantity, list and net prices, comments, and an optional delivery date and PNCNo.
 */
using System;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    public class ProcurementPartLineItem
    {
        public ProcurementPartLineItem()
        {

        }

        public int LineNumber { get; set; }
        public bool IsCritical { get; set; }
        public string OEMPartNumber { get; set; }
        public string StockNumber { get; set; }
        public string PartDescription { get; set; }
        public PartType PartType { get; set; }
        public int QuoteQuantity { get; set; }
        public decimal ListPrice { get; set; }
        public decimal NetPrice { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Nullable, so a line can carry no delivery date at all.
        /// </summary>
        public DateTime? DeliveryDate { get; set; }
        public int? PNCNo { get; set; }
    }
}
