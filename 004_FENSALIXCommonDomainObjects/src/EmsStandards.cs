namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Provides an assortment of constants that designate various FENSALIX EMS standards.
	/// </summary>
	public static class EmsStandards
	{
		/// <summary>
		/// The ASCII value for the carriage return + linefeed (CRLF) characters.  These are the characters that
		/// are used between each option in a Qual field.
		/// </summary>
		public const string VehicleOptionSeparator = "\r\n";

		/// <summary>
		/// The ASCII value for the semicolon.  This is the semicolon that is to be used between OEM codes in a Qual field.
		/// </summary>
		public const string VehicleOptionCodeSeparator = ";";
	}
}
