using System;
using System.Text;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Static Utility class for the Contact class.
	/// </summary>
	public static class ContactUtility
	{
		#region ContactPhone formatting and parsing
		/// <summary>
		/// Gets the premary full number, including the extension.
		/// </summary>
		/// <param name="contact">The contact.</param>
		/// <returns></returns>
		public static string GetPrimaryFormattedFullNumber(Contact contact)
		{
			// A null contact gives an empty string rather than an exception, like the other
			// wrappers in this region.
			if (contact != null)
			{
				return GetFormattedFullNumber(contact.PrimaryPhone);
			}
			return string.Empty;
		}

		/// <summary>
		/// Gets the formatted full number, including the extension.
		/// </summary>
		/// <param name="contactPhone">The contact phone.</param>
		/// <returns></returns>
		public static string GetFormattedFullNumber(ContactPhone contactPhone)
		{
			if (contactPhone != null)
			{
				return GetFormattedFullNumber(contactPhone.Number, contactPhone.Extension);
			}
			return string.Empty;
		}

		/// <summary>
		/// Gets the formatted full #.
		/// </summary>
		/// <param name="number">The number.</param>
		/// <param name="extension">The extension.</param>
		///<returns></returns>
		public static string GetFormattedFullNumber(string number, string extension)
		{
			string formattedNumber = number;

			// A missing number returns empty even when an extension is given, so an extension
			// never appears on its own.
			if (string.IsNullOrEmpty(number))
			{
				return string.Empty;
			}

			if (number.Length == 10)
			{
				formattedNumber = string.Format("({0}) {1}-{2}",
					number.Substring(0, 3),
					number.Substring(3, 3),
					number.Substring(6, 4));
			}
			else if (number.Length == 7)
			{
				formattedNumber = string.Format("{0}-{1}", number.Substring(0, 3), number.Substring(3, 4));
			}

			if (string.IsNullOrEmpty(extension))
			{
				return formattedNumber;
			}

			return string.Format("{0} x{1}", formattedNumber, extension);
		}

        /// <summary>
        /// Gets the formatted # without ext.
        /// </summary>
        /// <param name="contactPhone">The contact phone.</param>
        /// <returns></returns>
        public static string GetFormattedNumberWithoutExt(ContactPhone contactPhone)
        {
            // A null number becomes empty. The contactPhone itself is dereferenced without a
            // check.
            string number = contactPhone.Number ?? string.Empty;

            if (number.Length == 10)
            {
                number = string.Format("({0}) {1}-{2}",
                    number.Substring(0, 3),
                    number.Substring(3, 3),
                    number.Substring(6, 4));
            }
            else if (number.Length == 7)
            {
                number = string.Format("{0}-{1}", number.Substring(0, 3), number.Substring(3, 4));
            }

            return number;
        }

		///<summary>
		/// Gets the formatted full number with contact phone type
		///</summary>
		///<param name="contactPhone">the Contact phone instancae</param>
		///<returns></returns>
		public static string GetFormattedFullNumberWithType(ContactPhone contactPhone)
		{
			if (contactPhone != null)
			{
				return GetFormattedFullNumberWithType(contactPhone.Number, contactPhone.Extension, contactPhone.Type);
			}
			return string.Empty;
		}

		///<summary>
		/// Gets the formatted full number with contact phone type
		///</summary>
		///<param name="number"></param>
		///<param name="extension"></param>
		///<param name="type"></param>
		///<returns></returns>
		public static string GetFormattedFullNumberWithType(string number, string extension, ContactPhoneType type)
		{

			if (string.IsNullOrEmpty(number))
			{
				return string.Empty;
			}

			string formattedNumber;
			switch (number.Length)
			{
				case 10 :
					formattedNumber = string.Format("({0}) {1}-{2}", number.Substring(0, 3), number.Substring(3, 3), number.Substring(6, 4));
					break;

				case 7:
					formattedNumber = string.Format("{0}-{1}", number.Substring(0, 3), number.Substring(3, 4));
					break;

				default:
					formattedNumber = number;
					break;
			}

			if (string.IsNullOrEmpty(extension))
			{
				return string.Format("{0} {1}", formattedNumber, type.GetDescription());
			}

			return string.Format("{0} x{1} {2}", formattedNumber, extension, type.GetDescription());
		}

		///<summary>
		/// Gets the formatted full number with contact phone type
		///</summary>
		///<param name="contactPhone">the Contact phone instancae</param>
		///<returns></returns>
		public static string GetFormattedFullNumberWithType2(ContactPhone contactPhone)
		{
			if (contactPhone != null)
			{
				return GetFormattedFullNumberWithType2(contactPhone.Number, contactPhone.Extension, contactPhone.Type);
			}
			return string.Empty;
		}

		///<summary>
		/// Gets the formatted full number with contact phone type
		///</summary>
		///<param name="number"></param>
		///<param name="extension"></param>
		///<param name="type"></param>
		///<returns></returns>
		public static string GetFormattedFullNumberWithType2(string number, string extension, ContactPhoneType type)
		{
			// The old type is mapped before the empty check. The result is the same either way,
			// because an empty number returns before the mapped type is used.
			ContactPhoneType2 contactPhoneType2 = MapOldPhoneTypeToNew(type);

			if (string.IsNullOrEmpty(number))
			{
				return string.Empty;
			}

			string formattedNumber;
			switch (number.Length)
			{
				case 10:
					formattedNumber = string.Format("({0}) {1}-{2}", number.Substring(0, 3), number.Substring(3, 3), number.Substring(6, 4));
					break;

				case 7:
					formattedNumber = string.Format("{0}-{1}", number.Substring(0, 3), number.Substring(3, 4));
					break;

				default:
					formattedNumber = number;
					break;
			}

			if (string.IsNullOrEmpty(extension))
			{
				return string.Format("{0} {1}", formattedNumber, contactPhoneType2.GetDescription());
			}

			return string.Format("{0} x{1} {2}", formattedNumber, extension, contactPhoneType2.GetDescription());
		}

		/// <summary>
		/// Parses the formatted number.
		/// </summary>
		/// <param name="formattedNumber">The formatted number.</param>
		/// <param name="number">The number.</param>
		/// <param name="extension">The extension.</param>
		/// <returns>True if it was able to parse the number otherwise false.</returns>
		public static bool TryParseFormattedNumber(string formattedNumber, out string number, out string extension)
		{
			number = null;
			extension = null;
			if (string.IsNullOrEmpty(formattedNumber))
			{
				return false;
			}

			// Split on an anchored pattern leaves empty strings before and after the captured
			// groups. The index arithmetic below relies on only the groups that took part
			// appearing. So the parenthesised and bare area-code forms both put the area code at
			// groups[1].
			string[] groups = System.Text.RegularExpressions.Regex.Split(formattedNumber,
						  @"^(?:1\s*[-\/\.]?)?(?:\((\d{3})\)|(\d{3}))\s*[-\/\.]?\s*(\d{3})\s*[-\/\.]?\s*(\d{4})\s*(?:(?:[xX]|[eE][xX][tT])\.?\s*(\d+))*$");
			// 6 parts means an extension was captured, 5 means none, and 1 means the pattern did
			// not match.
			switch (groups.Length)
			{
				case 6:
					number = groups[1] + groups[2] + groups[3];
					extension = groups[4];
					break;

				case 5:
					number = groups[1] + groups[2] + groups[3];
					break;

				default:
					return false;
			}
			return true;
		}
		#endregion ContactPhone formatting and parsing

		#region Copy functions
		/// <summary>
		/// Copies the phone numbers.
		/// </summary>
		/// <param name="contactPhones">The contact phones.</param>
		/// <param name="contactPhonesSource">The vehicle owner phones.</param>
		public static void CopyPhoneNumbers(ContactPhones contactPhones, ContactPhones contactPhonesSource)
		{
			contactPhones.Clear();
			foreach (ContactPhone contactPhoneSource in contactPhonesSource)
			{
				ContactPhone contactPhone = new ContactPhone();
				contactPhone.CopyValues(contactPhoneSource);
				contactPhones.Add(contactPhone);
			}
		}
		#endregion Copy functions

		#region Temp ContactPhoneType conversions
		/// <summary>
		/// Maps a new phone type to an old reference data phone type.
		/// </summary>
		/// <param name="inputPhoneType"></param>
		/// <returns></returns>
		public static ContactPhoneType MapNewPhoneTypeToOld(ContactPhoneType2 inputPhoneType)
		{
			switch(inputPhoneType)
			{
				case ContactPhoneType2.Business:         	return ContactPhoneType.Business;
				case ContactPhoneType2.Cellular:        	return ContactPhoneType.Cellular;
				case ContactPhoneType2.Day:       			return ContactPhoneType.Day;
				case ContactPhoneType2.Evening:           	return ContactPhoneType.Evening;
				case ContactPhoneType2.Fax:           		return ContactPhoneType.Fax;
				case ContactPhoneType2.Other:         		return ContactPhoneType.Other;

				default:
					return ContactPhoneType.Business;
			}	
		}


		/// <summary>
		/// Legacy code mapping from ContactPhoneType to ContactPhoneType2
		/// </summary>
		/// <param name="inputPhoneType"></param>
		/// <returns></returns>
		public static ContactPhoneType2 MapOldPhoneTypeToNew(ContactPhoneType inputPhoneType)
		{
			switch (inputPhoneType)
			{
				case ContactPhoneType.Evening:
					return ContactPhoneType2.Evening;

				case ContactPhoneType.Business:
					return ContactPhoneType2.Business;

				case ContactPhoneType.Cellular:
					return ContactPhoneType2.Cellular;

				case ContactPhoneType.Fax:
					return ContactPhoneType2.Fax;

				case ContactPhoneType.Car:
					return ContactPhoneType2.Other;

				case ContactPhoneType.Day:
					return ContactPhoneType2.Day;

				case ContactPhoneType.Modem:
					return ContactPhoneType2.Other;

				case ContactPhoneType.Other:
					return ContactPhoneType2.Other;

				case ContactPhoneType.Pager:
					return ContactPhoneType2.Other;

				default:
					return ContactPhoneType2.Evening;
			}
		}
		#endregion Temp ContactPhoneType conversions

		#region Display Name formatting
		/// <summary>
		/// Computes the initial display name using the FirstName and LastName.
		/// </summary>
		/// <param name="contactName">ContactName contains the first name and last name.</param>
		/// <returns></returns>
		public static string ComputeInitialDisplayName(ContactName contactName)
		{
			if (contactName.FullNameWithoutMiddleInitial.Length > 50)
			{
				string firstName = contactName.FirstName ?? string.Empty;
				firstName = firstName.Trim();
				return firstName.Length > 50 ? firstName.Substring(0, 50) : firstName;
			}

			return contactName.FullNameWithoutMiddleInitial;
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <param name="contact">The c.</param>
		/// <returns></returns>
		public static string GetDisplayName(Contact contact)
		{
			return GetDisplayName(contact, string.Empty);
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <param name="contact">The c.</param>
		/// <param name="nullValue">The null value to return when contact is null.</param>
		/// <returns></returns>
		public static string GetDisplayName(Contact contact, string nullValue)
		{
			if (contact != null)
			{
				return GetDisplayName(contact.IsIndividual, contact.CompanyName, null,
					contact.Name.FirstName, contact.Name.LastName);
			}

			return nullValue;
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <param name="contact">The contact.</param>
		/// <returns></returns>
		public static string GetDisplayName(ContactSimple contact)
		{
			if (contact == null)
			{
				return string.Empty;
			}

			return GetDisplayName(contact.IsIndividual, contact.CompanyName,
				null, contact.FirstName, contact.LastName);
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <param name="companyName">Name of the company.</param>
		/// <param name="firstName">The first name.</param>
		/// <param name="lastName">The last name.</param>
		/// <returns></returns>
		public static string GetDisplayName(string companyName, string firstName, string lastName)
		{
			// With no company name, the contact is treated as an individual; otherwise the company
			// name is returned as the display name.
			bool isIndividual = string.IsNullOrEmpty(companyName);
			return GetDisplayName(isIndividual, companyName, null, firstName, null, lastName);
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <param name="isIndividual">if set to <c>true</c> [is individual].</param>
		/// <param name="companyName">Name of the company.</param>
		/// <param name="displayName">The display name.</param>
		/// <param name="firstName">The first name.</param>
		/// <param name="lastName">The last name.</param>
		/// <returns></returns>
		public static string GetDisplayName(bool isIndividual, string companyName, string displayName,
			string firstName, string lastName)
		{			
			return GetDisplayName(isIndividual, companyName, displayName, firstName, (string)null, lastName);
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <param name="isIndividual">if set to <c>true</c> [is individual].</param>
		/// <param name="companyName">Name of the company.</param>
		/// <param name="displayName">The display name.</param>
		/// <param name="firstName">The first name.</param>
		/// <param name="lastName">The last name.</param>
		/// <returns></returns>
		public static string GetDisplayName(bool isIndividual, string companyName, string displayName,
            string firstName, string middleInitial, string lastName)
		{
            if (isIndividual)
			{
				if (string.IsNullOrEmpty(displayName))
				{
					return GetFullNameReverse(firstName, middleInitial, lastName);
				}

				return displayName;
			}

			return companyName;
		}
		#endregion Display Name formatting

		#region FullName formatting
		/// <summary>
		/// Gets full name from ContactName.
		/// </summary>
		/// <param name="contactName">The contact name.</param>
		/// <returns></returns>
		public static string GetFullName(ContactName contactName)
		{
			if (contactName != null)
			{
				return GetFullName(contactName.FirstName, contactName.MiddleInitial,
					contactName.LastName);
			}

			return string.Empty;
		}

		/// <summary>
		/// Combines the first name and last name into one string.
		/// </summary>
		/// <param name="firstName"></param>
		/// <param name="lastName"></param>
		/// <returns></returns>
		public static string GetFullName(string firstName, string lastName)
		{
			return GetFullName(firstName, null, lastName);
		}

		/// <summary>
		/// Combines the first name and last name into one string
		/// </summary>
		/// <param name="firstName"></param>
		/// <param name="middleInitial"></param>
		/// <param name="lastName"></param>
		/// <returns></returns>
		public static string GetFullName(string firstName, string middleInitial, string lastName)
		{
			if (!string.IsNullOrEmpty(middleInitial))
			{
				return string.Format("{0} {1}. {2}", firstName, middleInitial, lastName).Trim();
			}

			return string.Format("{0} {1}", firstName, lastName).Trim();
		}

		/// <summary>
		/// Gets full name of the reverse from ContactName.
		/// </summary>
		/// <param name="contactName">The contact name.</param>
		/// <returns></returns>
		public static string GetFullNameReverse(ContactName contactName)
		{
			if (contactName != null)
			{
				return GetFullNameReverse(contactName.FirstName, contactName.MiddleInitial,
					contactName.LastName);
			}

			return string.Empty;
		}

		/// <summary>
		/// Combines the first name and last name into one string.
		/// </summary>
		/// <param name="firstName">The first name.</param>
		/// <param name="lastName">The last name.</param>
		/// <returns></returns>
		public static string GetFullNameReverse(string firstName, string lastName)
		{
			return GetFullNameReverse(firstName, null, lastName);
		}

        /// <summary>
        /// Combines the first name and last name into one string.
        /// </summary>
        /// <param name="firstName">The first name.</param>
        /// <param name="middleInitial">The middle initial.</param>
        /// <param name="lastName">The last name.</param>
        /// <returns></returns>
        public static string GetFullNameReverse(string firstName, string middleInitial, string lastName)
        {
            string fullName;
            if (string.IsNullOrEmpty(firstName))
            {
                fullName = lastName ?? string.Empty;
            }
            else if (string.IsNullOrEmpty(lastName))
            {
                fullName = firstName;
            }
            else
            {
                fullName = string.Format("{0}, {1}", lastName, firstName);
            }

            if (!string.IsNullOrEmpty(middleInitial))
            {
                fullName = string.Format("{0} {1}.", fullName, middleInitial);
            }

            return fullName.Trim();
        }

		/// <summary>
		/// Attempts to parse the full name.
		/// </summary>
		/// <param name="fullName">The full name.</param>
		/// <param name="contactName">The contact name.</param>
		/// <returns>True if able to parse other false.</returns>
		public static bool TryParseFullName(string fullName, ContactName contactName)
		{
			if (StringUtility.IsNullOrEmptyTrim(fullName))
			{
				return false;
			}

			//ensure whitespace is removed
			fullName = fullName.Trim();

			// A comma at index 0 has no last name before it, so that input falls through to the
			// space-based parsing below.
			int commaIndex = fullName.IndexOf(',');

			// lastname, firstname middlename
			if (commaIndex > 0) // as compared to commaIndex >= 0
			{
				//last name is before the comma
				contactName.LastName = fullName.Substring(0, commaIndex).Truncate(50);

				// A trailing comma, as in "Smith,", sets only the last name.
				if (commaIndex < fullName.Length - 1)
				{
					//get firstname and middlename
					string firstName = fullName.Substring(commaIndex + 1).Trim();
					// For example, "Smith, John Quincy" gives last "Smith", first "John", middle
					// initial "Q".
					int spaceIndex = firstName.IndexOf(' ');

					// firstname middlename
					if (spaceIndex > 0)
					{
						contactName.FirstName = firstName.Substring(0, spaceIndex).Truncate(50);

						// take the first character
						contactName.MiddleInitial = firstName.Substring(spaceIndex + 1).Truncate(1);
					}
					else
					{
						contactName.FirstName = firstName.Truncate(50);					
					}
				}

				return true;
			}
			
			// A space cannot be at index 0 here because of the trim, so "John Smith" always splits
			// into first and last. Everything after the first space becomes the last name.
			int spaceIndex1 = fullName.IndexOf(' ');

			// firstname lastname
			if (spaceIndex1 > 0)
			{
				contactName.FirstName = fullName.Substring(0, spaceIndex1).Truncate(50);
				contactName.LastName = fullName.Substring(spaceIndex1 + 1).Truncate(50);
				return true;
			}

			//lastname
			contactName.LastName = fullName.Truncate(50);
			return true;
		}
		#endregion FullName formatting

		#region Address formatting
		/// <summary>
		/// Gets the single line street address.
		/// </summary>
		/// <param name="contactAddress">The contact address.</param>
		/// <returns></returns>
		public static string GetSingleLineStreetAddress(ContactAddress contactAddress)
		{
			if (contactAddress == null)
			{
				return string.Empty;
			}

			return GetSingleLineStreetAddress(contactAddress.StreetAddress, contactAddress.StreetAddress2);
		}

		/// <summary>
		/// Gets the single line street address.
		/// </summary>
		/// <param name="streetAddress">The street address.</param>
		/// <param name="streetAddress2">The street address2.</param>
		/// <returns></returns>
		public static string GetSingleLineStreetAddress(string streetAddress, string streetAddress2)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("{0}", streetAddress);

			if (!string.IsNullOrEmpty(streetAddress2) && streetAddress2.Trim().Length > 0)
			{
				sb.AppendWithComma(streetAddress2);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Gets the single line city address.
		/// </summary>
		/// <param name="contactAddress">The contact address.</param>
		/// <returns></returns>
		public static string GetSingleLineCityAddress(ContactAddress contactAddress)
		{
			if (contactAddress == null)
			{
				return string.Empty;
			}

			return GetSingleLineCityAddress(contactAddress.City, contactAddress.StateCode,
				contactAddress.Zip, contactAddress.ZipExtension);
		}

		/// <summary>
		/// Gets the single line city address.
		/// </summary>
		/// <param name="city">The city.</param>
		/// <param name="stateCode">The state code.</param>
		/// <param name="zip">The zip.</param>
		/// <param name="zipExtension">The zip extension.</param>
		/// <returns></returns>
		public static string GetSingleLineCityAddress(string city,
			string stateCode, string zip, string zipExtension)
		{
			StringBuilder sb = new StringBuilder();

			if (!string.IsNullOrEmpty(city) && city.Trim().Length > 0)
			{
				sb.AppendFormat("{0}", city);
			}

			if (!string.IsNullOrEmpty(stateCode))
			{
				if (stateCode.Trim().Length > 0)
				{
					sb.AppendWithComma(stateCode);
					if (!string.IsNullOrEmpty(zip) && zip.Trim().Length > 0)
					{
						sb.AppendFormat(" {0}", zip);
						if (!string.IsNullOrEmpty(zipExtension))
						{
							sb.AppendFormat("-{0}", zipExtension);
						}
					}
				}
			}
			else if (!string.IsNullOrEmpty(zip) && zip.Trim().Length > 0)
			{
				sb.AppendWithComma(zip);
				if (!string.IsNullOrEmpty(zipExtension))
				{
					sb.AppendFormat("-{0}", zipExtension);
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Gets the single line full address.
		/// </summary>
		/// <param name="contactAddress">The contact address.</param>
		/// <returns></returns>
		public static string GetSingleLineFullAddress(ContactAddress contactAddress)
		{
			if (contactAddress == null)
			{
				return string.Empty;
			}

			return GetSingleLineFullAddress(contactAddress.StreetAddress, contactAddress.StreetAddress2,
				contactAddress.City, contactAddress.StateCode, contactAddress.Zip);
		}

		/// <summary>
		/// Gets the single line full address.
		/// </summary>
		/// <param name="streetAddress">The street address.</param>
		/// <param name="streetAddress2">The street address2.</param>
		/// <param name="city">The city.</param>
		/// <param name="stateCode">The state code.</param>
		/// <param name="zip">The zip.</param>
		/// <returns></returns>
		public static string GetSingleLineFullAddress(string streetAddress, string streetAddress2,
			string city, string stateCode, string zip)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("{0}", GetSingleLineStreetAddress(streetAddress, streetAddress2));

			if (!string.IsNullOrEmpty(city) && city.Trim().Length > 0)
			{
				sb.AppendWithComma(city);
			}

			if (!string.IsNullOrEmpty(stateCode))
			{
				if (stateCode.Trim().Length > 0)
				{
					sb.AppendWithComma(stateCode);

					if (!string.IsNullOrEmpty(zip) && zip.Trim().Length > 0)
					{
						sb.AppendFormat(" {0}", zip);
					}
				}
			}
			else if (!string.IsNullOrEmpty(zip) && zip.Trim().Length > 0)
			{
				sb.AppendWithComma(zip);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Gets the two line full address.
		/// </summary>
		/// <param name="streetAddress">The street address.</param>
		/// <param name="streetAddress2">The street address2.</param>
		/// <param name="city">The city.</param>
		/// <param name="stateCode">The state code.</param>
		/// <param name="zip">The zip.</param>
		/// <returns></returns>
		public static string GetTwoLineFullAddress(string streetAddress, string streetAddress2,
			string city, string stateCode, string zip)
		{
			// A line break always follows the street part, even when the city, state and zip are
			// all empty.
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("{0}", GetSingleLineStreetAddress(streetAddress, streetAddress2));
			sb.AppendLine();

			if (!string.IsNullOrEmpty(city) && city.Trim().Length > 0)
			{
				sb.Append(city);
			}

			if (!string.IsNullOrEmpty(stateCode))
			{
				if (stateCode.Trim().Length > 0)
				{
					sb.AppendWithComma(stateCode);

					if (!string.IsNullOrEmpty(zip) && zip.Trim().Length > 0)
					{
						sb.AppendFormat(" {0}", zip);
					}
				}
			}
			else if (!string.IsNullOrEmpty(zip) && zip.Trim().Length > 0)
			{
				sb.AppendWithComma(zip);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Gets the multi line full address.
		/// </summary>
		/// <param name="contactAddress">The contact address.</param>
		/// <returns></returns>
		public static string GetMultiLineFullAddress(ContactAddress contactAddress)
		{
			StringBuilder sb = new StringBuilder();

			if (contactAddress == null)
			{
				return string.Empty;
			}

			//Append StreetAddress and StreetAddress2
			sb.AppendLine(contactAddress.StreetAddress);
			if (!string.IsNullOrEmpty(contactAddress.StreetAddress2))
			{
				sb.AppendLine(contactAddress.StreetAddress2);
			}

			//Append City
			if (!string.IsNullOrEmpty(contactAddress.City) && contactAddress.City.Trim().Length > 0)
			{
				sb.Append(contactAddress.City);
			}

			//Append State & Zip
			if (!string.IsNullOrEmpty(contactAddress.StateCode))
			{
				if (contactAddress.StateCode.Trim().Length > 0)
				{
					sb.AppendWithComma(contactAddress.StateCode);

					if (!string.IsNullOrEmpty(contactAddress.Zip) && contactAddress.Zip.Trim().Length > 0)
					{
						sb.AppendFormat(" {0}", contactAddress.Zip);
					}
				}
			}
			else if (!string.IsNullOrEmpty(contactAddress.Zip) && contactAddress.Zip.Trim().Length > 0)
			{
				sb.AppendWithComma(contactAddress.Zip);
			}

			return sb.ToString();
		}
		#endregion Address formatting

		#region Phone and Address copy functions

		/// <summary>
		/// Copies the address from one contactAddress to another.
		/// </summary>
		/// <param name="contactAddress">The contact address.</param>
		/// <param name="contactAddressSource">The vehicle owner address.</param>
		public static void CopyAddress(ContactAddress contactAddress, ContactAddress contactAddressSource)
		{
			contactAddress.CopyValues(contactAddressSource);
		}

		/// <summary>
		/// Gets the address by type.
		/// </summary>
		/// <param name="contact">The contact.</param>
		/// <param name="type">The type.</param>
		/// <returns></returns>
		public static ContactAddress GetAddressByType(this Contact contact, ContactAddressType type)
		{
			// The primary address is checked first; the secondary addresses are searched only when
			// it does not match.
			Asserter.AssertIsNotNull("Contact", contact);

			if (contact.PrimaryAddress != null && contact.PrimaryAddress.Type == type)
			{
				return contact.PrimaryAddress;
			}

			return contact.SecondaryAddresses.Find(x => x.Type == type);
		}
		#endregion Phone and Address copy functions

		#region Zip code formatting and parsing
		/// <summary>
		/// Gets the formatted full zip.
		/// </summary>
		/// <param name="zip">The zip.</param>
		/// <param name="extension">The extension.</param>
		/// <returns></returns>
		public static string GetFormattedFullZip(string zip, string extension)
		{
			if (string.IsNullOrEmpty(zip))
			{
				return string.Empty;
			}

			if (string.IsNullOrEmpty(extension))
			{
				return zip;
			}

			return string.Format("{0}-{1}", zip, extension);
		}

		/// <summary>
		/// Parses the formatted zip.
		/// </summary>
		/// <param name="formattedZip">The formatted zip.</param>
		/// <param name="zip">The zip.</param>
		/// <param name="extension">The extension.</param>
		/// <returns>True if it was able to parse the zip otherwise false</returns>
		public static bool TryParseFormattedZip(string formattedZip, out string zip, out string extension)
		{
			zip = null;
			extension = null;
			if (string.IsNullOrEmpty(formattedZip))
			{
				return true;
			}

			string[] groups = System.Text.RegularExpressions.Regex.Split(formattedZip, @"^([0-9]{5})[- /]?([0-9]{4})?$");
			// 4 parts means an extension was captured, 3 means only the zip was, and 1 means no
			// match.
			switch (groups.Length)
			{
				case 4:
					zip = groups[1];
					extension = groups[2];
					break;

				case 3:
					zip = groups[1];
					break;

				default:
					return false;
			}
			return true;
		}
		#endregion Zip code formatting and parsing


		/// <summary>
		/// Internal method to assign Communication preferences on the Contactobj while it is saved to database
		/// based on PhoneType == Cellular
		/// </summary>
		/// <param name="contact"></param>
		public static void AssignCommPreferenceType(Contact contact)
		{
			try
			{
				bool isCommPreferenceTypeTxt = false;

				if ((contact.PrimaryPhone != null) && (contact.PrimaryPhone.Type == ContactPhoneType.Cellular))
				{
					isCommPreferenceTypeTxt = true;
				}
				else if ((contact.SecondaryPhone != null) && (contact.SecondaryPhone.Type == ContactPhoneType.Cellular))
				{
					isCommPreferenceTypeTxt = true;
				}
				else
				{
					foreach(ContactPhone contactPhone in contact.SecondaryPhoneNumbers)
					{
						if (contactPhone.Type == ContactPhoneType.Cellular)
						{
							isCommPreferenceTypeTxt = true;
							break;
						}
					}
				}

				if (isCommPreferenceTypeTxt)
				{
					contact.CommPreferenceType = CommPreferenceType.Text;	
				}
			}
			catch { }

		}

	}
}
