namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// This class is used to hold the values necessary to represent an addresss
	/// Current usage requires values to be mapped from an xml document to models.
	/// </summary>
	public class EstimateAddress
	{
		private string _address1;
		private string _address2;
		private string _city;
		private string _state;
		private string _postalCode;
		private string _postalCodeExtension;
		private string _countryCode;

		#region Properties

		#region Address1

		/// <summary>
		/// Gets/sets Address1 value. 
		/// </summary>
		public string Address1
		{
			get { return _address1; }
			set { _address1 = value; }
		}
		
		#endregion

		#region Address2

		/// <summary>
		/// Gets/sets Address2 value. 
		/// </summary>
		public string Address2
		{
			get { return _address2; }
			set { _address2 = value; }
		}
		
		#endregion

		#region City

		/// <summary>
		/// Gets/sets City value. 
		/// </summary>
		public string City
		{
			get { return _city; }
			set { _city = value; }
		}
		
		#endregion

		#region State

		/// <summary>
		/// Gets/sets State value. 
		/// </summary>
		public string State
		{
			get { return _state; }
			set { _state = value; }
		}
		
		#endregion

		#region PostalCode

		/// <summary>
		/// Gets/sets PostalCode value. 
		/// </summary>
		public string PostalCode
		{
			get { return _postalCode; }
			set { _postalCode = value; }
		}
		
		#endregion

		#region PostalCodeExtension

		/// <summary>
		/// Gets/sets PostalCodeExtension value. 
		/// </summary>
		public string PostalCodeExtension
		{
			get { return _postalCodeExtension; }
			set { _postalCodeExtension = value; }
		}
		
		#endregion

		#region CountryCode

		/// <summary>
		/// Gets/sets CountryCode value. 
		/// </summary>
		public string CountryCode
		{
			get { return _countryCode; }
			set { _countryCode = value; }
		}

		#endregion

		/// <summary>
		/// Gets whether the Addresses are empty.
		/// </summary>
		public bool IsEmpty
		{
			// CountryCode is left out, so an address with only a country code still counts as
			// empty. Null and empty strings are treated the same.
			get { return string.IsNullOrEmpty(_address1) && string.IsNullOrEmpty(_address2) && string.IsNullOrEmpty(_city) &&
					string.IsNullOrEmpty(_state)	&& string.IsNullOrEmpty(_postalCode) && string.IsNullOrEmpty(_postalCodeExtension); }
		}

		#endregion
	}
}
