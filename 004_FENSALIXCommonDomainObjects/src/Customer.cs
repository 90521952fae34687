namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Defines the attributes of an Customer (customer) eo object.
	/// </summary>
	public class Customer : Contact
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Customer"/> class.
		/// </summary>
		public Customer() : base(ContactType.VehicleOwner){}

		/// <summary>
		/// Initializes a new instance of the <see cref="Customer"/> class.
		/// </summary>
		/// <param name="customer">The vehicle owner.</param>
		public Customer(Contact customer) : base(customer){}	  
	}
}
