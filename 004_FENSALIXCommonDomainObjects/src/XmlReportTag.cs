namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Element names that the report view parameters write in WriteReportXml.
    /// </summary>
    public static class XmlReportTag
    {
        public const string DisplayName = "displayName";
        public const string List = "list";
        public const string Item = "item";
    }
}
