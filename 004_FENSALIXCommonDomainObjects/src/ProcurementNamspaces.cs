namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Collection of xml namespaces and helper for the Procurement Center.
    /// </summary>
    public static class ProcurementNamspaces
    {
        /// <summary>
        /// Common namespace for objects.
        /// </summary>
        public const string Common = "http://services.shopnet.example/procurement/common";

        /// <summary>
        /// Common namespace for services.
        /// </summary>
        public const string WS = "http://services.shopnet.example/ProcurementServices/ws";

        /// <summary>
        /// Appointment Objects namespace.
        /// </summary>
        public const string Appointment = "http://services.shopnet.example/procurement/appointment";

        /// <summary>
        /// Invoice Objects namespace.
        /// </summary>
        public const string Invoice = "http://services.shopnet.example/procurement/invoice";

        /// <summary>
        /// Purchase Order Objects namespace.
        /// </summary>
        public const string PO = "http://services.shopnet.example/procurement/po";

        /// <summary>
        /// Quote Objects namespace.
        /// </summary>
        public const string Quote = "http://services.shopnet.example/procurement/quote";

        /// <summary>
        /// Registration Objects namespace.
        /// </summary>
        public const string Registration = "http://services.shopnet.example/procurement/registration";

        /// <summary>
        /// Search Objects namespace.
        /// </summary>
        public const string Search = "http://services.shopnet.example/procurement/search";
    }
}
