namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Constants for configuration of any ADP DMS solution classes
    /// </summary>
    static class AdpConfig
    {
        /// <summary>
        /// Timeout setting in milliseconds applied to all connections to ADP web services
        /// </summary>
        internal const int WebServiceTimeoutMilliseconds = 120*1000;
    }
}
