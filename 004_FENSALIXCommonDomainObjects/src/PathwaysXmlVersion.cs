namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Contains the supported Pathways XML versions defined in the Pathways Editing Guide
    /// </summary>
    public static class PathwaysXmlVersion
    {
        /// <summary>
        /// These values are compared as exact strings.
        /// </summary>
        public const string PathwaysXml45 = "4.5";
        public const string PathwaysXml50 = "5.0";
    }
}
