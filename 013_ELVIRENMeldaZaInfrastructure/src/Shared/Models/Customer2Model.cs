namespace ELVIREN.MeldaZa.Infrastructure.Shared.Models
{
    /// <summary>
    /// Customer row; CUSTNO and PRICUSRID are the keys used by the customer comparers.
    /// </summary>
    public class Customer2Model : HasBigID
    {
        public long? PRICUSRID { get; set; }

        /// <summary>
        /// Must not be null when hashed by the customer comparers.
        /// </summary>
        public string CUSTNO { get; set; }

        public string COMPANY { get; set; }

        public string ADDRESS1 { get; set; }

        public string ADDRESS2 { get; set; }

        public string ADDRESS3 { get; set; }

        public string CITY { get; set; }

        public string STATE { get; set; }

        public string ZIP { get; set; }

        public string PHONE { get; set; }

        public string CLNPHONE { get; set; }

        public string PHONE1 { get; set; }

        public string CELL { get; set; }

        public string FAX1 { get; set; }

        public string TAXID { get; set; }

        public string TAXEXP { get; set; }

        public string INDUST { get; set; }

        public string SALESMN { get; set; }

        public string FIRSTNAME { get; set; }

        public string LASTNAME { get; set; }

        public string EMAILADD { get; set; }

        public long? SPRICUSRID { get; set; }

        public string BigID { get; set; }
    }
}
