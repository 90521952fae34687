using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate various contact methods.
	/// </summary>
	/// <remarks>
	/// Possible values from FENSALIX Format Specification EMS.MAP Document 4085 v7R0:
	/// AL, BN, CP, EM, FX, HA, HF, HP, IM, MA, NP, PC, SA, TE, URL, VM, WA, WC, WF, WP
	/// </remarks>
	public static class EmsCommQualifier
	{
		/// <summary>
		/// Communication qualifier for an unknown address type.
		/// </summary>
		public const string UnknownAddressType = "AL";

		/// <summary>
		/// Communication qualifier for a beeper number.
		/// </summary>
		public const string BeeperNumber = "BN";

		/// <summary>
		/// Communication qualifier for a cellular phone number.
		/// </summary>
		public const string CellularPhoneNumber = "CP";

		/// <summary>
		/// Communication qualifier for an e-mail.
		/// </summary>
		public const string Email = "EM";

		/// <summary>
		/// Communication qualifier for a fax number.
		/// </summary>
		public const string FaxNumber = "FX";

		/// <summary>
		/// Communication qualifier for a home address.
		/// </summary>
		public const string HomeAddress = "HA";

		/// <summary>
		/// Communication qualifier for a home fax number.
		/// </summary>
		public const string HomeFacsimileNumber = "HF";

		/// <summary>
		/// Communication qualifier for a home phone number.
		/// </summary>
		public const string HomePhoneNumber = "HP";

		/// <summary>
		/// Communication qualifier for an instant messaging number.
		/// </summary>
		public const string InstantMessaging = "IM";

		/// <summary>
		/// Communication qualifier for a mailing address.
		/// </summary>
		public const string MailingAddress = "MA";

		/// <summary>
		/// Communication qualifier for an evening telephone number.
		/// </summary>
		public const string EveningPhoneNumber = "NP";

		/// <summary>
		/// Communication qualifier for a personal cellular number.
		/// </summary>
		public const string PersonalCellularNumber = "PC";

		/// <summary>
		/// Communication qualifier for a street address.
		/// </summary>
		public const string StreetAddress = "SA";

		/// <summary>
		/// Communication qualifier for an unknown telephone number.
		/// </summary>
		public const string UnknownTelephoneType = "TE";

		/// <summary>
		/// Communication qualifier for a web address.
		/// </summary>
		public const string URL = "UR";

		/// <summary>
		/// Communication qualifier for a voicemail number.
		/// </summary>
		public const string VoiceMail = "VM";

		/// <summary>
		/// Communication qualifier for a business address.
		/// </summary>
		public const string WorkAddress = "WA";

		/// <summary>
		/// Communication qualifier for a business cellular number.
		/// </summary>
		public const string WorkCellularNumber = "WC";

		/// <summary>
		/// Communication qualifier for a business fax number.
		/// </summary>
		public const string WorkFaxNumber = "WF";

		/// <summary>
		/// Communication qualifier for a business phone number.
		/// </summary>
		public const string BusinessPhoneNumber = "WP";
	}
}
