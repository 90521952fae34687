namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Search criteria for vehicle owner customers
    /// </summary>
    public class CustomerSearchCriteria : ContactSearchCriteria
    {

		/// <summary>
		/// The contact type is fixed to VehicleOwner, so this criteria searches only vehicle owner
		/// contacts.
		/// </summary>
		public CustomerSearchCriteria()
			: base(FENSALIX.Common.DomainObjects.ContactType.VehicleOwner)
        {
        }

        #region Xml '<customerSearchCriteria>' Construction

        private class XmlTag
        {
            /// <summary>
            /// This tag only renames the root; the child elements come from ContactSearchCriteria.
            /// </summary>
            public const string Root = "customerSearchCriteria";
        }      

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion

    }

    /// <summary>
    /// A container for the Customer search Result view
    /// </summary>
    public sealed class CustomerSearchResult : Customer
    {
        public CustomerSearchResult()
        {
        }

        /// <summary>
        /// Builds a result from an existing Customer by passing it to the base constructor.
        /// </summary>
        public CustomerSearchResult(Customer customer) : base(customer)
        {
        }
    }
}
