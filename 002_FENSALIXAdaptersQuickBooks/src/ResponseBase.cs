namespace FENSALIX.Adapters.QuickBooks
{
    /// <summary>
    /// Base of the qbXML responses: the message response element (ResponseTag, such as
    /// CustomerAddRs) with its status, and the name of the payload elements it holds (Tag, such as
    /// CustomerRet). A status code of 1000 or more is an error.
    /// </summary>
    public abstract class ResponseBase
    {
        public string ResponseTag { get; set; }

        public string Tag { get; set; }

        public int RequestID { get; set; }

        public int StatusCode { get; set; }

        public string StatusSeverity { get; set; }

        public string StatusMessage { get; set; }

        public abstract string ToQBXml(decimal qbXmlVersion, bool isOnlineEdition);

        public abstract void FromQBXml(string xml, decimal qbXmlVersion, bool isOnlineEdition);
    }
}
