using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
		/// <summary>
		/// Wrapper class for repair facility search result.  Data from these objects is expected
		/// to come directly (unmodified) to the UI, thus no enforcement of business rules is dones 
		/// on the class members.
		/// </summary>
		public class AdminRepairFacilitySearchResult
		{
			#region - Member fields -

			/// <summary>
			/// Gets the person contact county addrses, including name, address and contact data.
			/// </summary>
			public readonly ContactCountyAddress Address = new ContactCountyAddress();

			/// <summary>
			/// Gets the phone number and type data for this person.
			/// </summary>
			public readonly ContactPhone Phone = new ContactPhone();
			#endregion - Member fields -

			#region - Public Properites -
			/// <summary>
			/// Gets or sets the unique numeric identifier for the result record.
			/// </summary>
			public int ID { get; set; }

			/// <summary>
			/// Gets or sets the facility name of the repair facility.
			/// </summary>
			public string Name { get; set; }

			/// <summary>
			/// Gets or sets the identifier to the company which said facility belongs to.
			/// </summary>
			public int CompanyID { get; set; }

			/// <summary>
			/// Gets or sets the name of the company that this repair facility belongs to.
			/// </summary>
			public string CompanyName { get; set; }

			/// <summary>
			/// Gets or sets the facility's identification number.
			/// </summary>
			public string Number { get; set; }

			/// <summary>
			/// Gets or sets the license number of the repair facility.
			/// </summary>
			public string LicenseNumber { get; set; }

			/// <summary>
			/// Gets or sets the current status of the repair facility.
			/// </summary>
			public RepairFacilityStatus Status { get; set; }

			/// <summary>
			/// Gets or sets the external mailbox identifier of the facility.
			/// </summary>
			public string ExternalMailboxID { get; set; }
			#endregion - Public Properites -
		}
}
