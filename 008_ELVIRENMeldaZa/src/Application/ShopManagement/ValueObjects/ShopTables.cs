namespace ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects
{
    /// <summary>
    /// Estimate header table of the shop database; the repositories take its column names with
    /// nameof().
    /// </summary>
    public class ESTMTEHDR
    {
        public string ESTIMATE_NUMBER { get; set; }
        public string CUSTOMER_NUMBER { get; set; }
        public string FIRST_NAME { get; set; }
        public string LAST_NAME { get; set; }
        public string ZIPCODE { get; set; }
        public string APPOINTMENT { get; set; }
        public string DATESTAMP { get; set; }
        public string ESTIMATE_STATUS { get; set; }
        public string Member_ID_Number { get; set; }
        public string Member_ID_ExpDate { get; set; }
    }

    /// <summary>
    /// Customer table of the shop database; the repositories take its column names with nameof().
    /// </summary>
    public class CUSTOMER
    {
        public string CUSTOMER_NUMBER { get; set; }
        public string Member_ID_Number { get; set; }
        public string Member_ID_ExpDate { get; set; }
    }
}
