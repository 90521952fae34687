using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Defines the attributes of a vendor contact.
	/// </summary>
	public class VendorContact : Contact
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="VendorContact"/> class.
		/// </summary>
		public VendorContact()
			: base(ContactType.Supplier)
		{
		}

	}
}
