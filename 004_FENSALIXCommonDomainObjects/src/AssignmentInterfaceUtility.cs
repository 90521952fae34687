/*
 * Converts between an AssignmentInterface object and a fixed-width ASCII record of TotalLength
 * characters, in both directions. Parse walks the bytes with one running offset: first the header
 * fields, read through reflection over properties that carry AssignmentInterfaceFieldAttribute,
 * then the name, address and phone tables, whose record counts come from that header. Build does
 * the reverse. It first counts contacts, addresses and phones and stores those counts on the
 * assignment so the header carries them, then writes the header and tables in the same order and
 * pads with spaces. The convertTo and convertFrom pairs translate enum values to and from the
 * short codes of the record; several of them fold many values into one code, so parsing a built
 * record does not always give back the same values.
 */
using System.Text;
using System;
using System.Globalization;
using System.Reflection;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This helper class is used to build and parse the ASCII Assignment Interface file.
    /// </summary>
    public static class AssignmentInterfaceUtility
    {

        /// <summary>
        /// Parses the assignment interface bytes into a new Assignment Interface.
        /// </summary>
        /// <param name="assignmentBytes">The assignment bytes.</param>
        /// <returns></returns>
        public static AssignmentInterface Parse(byte[] assignmentBytes)
        {
            // The result is filled in order; header values read first decide how many table
            // records are read below.
            AssignmentInterface assignment = new AssignmentInterface();

            // Header widths can differ by direction, so the format must be known before any header
            // field is read. This check needs at least 766 bytes in the array.
            bool isServerToClient = isServerToClientFormat(assignmentBytes);

            #region Parse Header ---------------------

            // A single running offset is shared by every section. Each read must advance it by
            // exactly the width it consumed, or every later field shifts.
            int readFieldIndex = 0;

            // Header fields are taken in the order GetProperties returns them, and the attribute
            // stores no offsets. Build walks the same property list, so both sides must see the
            // same order for a record to round-trip.
            foreach (var propertyInfo in typeof(AssignmentInterface).GetProperties())
            {
                var attributes = propertyInfo.GetCustomAttributes(typeof(AssignmentInterfaceFieldAttribute), true);

                // get the attribute
                if (attributes != null)
                {

                    // Only the first matching attribute on a property is used.
                    AssignmentInterfaceFieldAttribute field = attributes[0] as AssignmentInterfaceFieldAttribute;
                    // The width depends on direction. A server-to-client record may use different
                    // widths from the client-to-server ones that Build always writes with
                    // GetLength(false).
                    int fieldLength = field.GetLength(isServerToClient);

                    // Converts the trimmed slice to the property's type. Blank text becomes null
                    // for nullable types and 0 for int.
                    var propValue = getFieldValue(assignmentBytes, readFieldIndex, fieldLength, propertyInfo.PropertyType);

                    propertyInfo.SetValue(assignment, propValue, null);

                    // Advances by the declared width even when the field was blank, so the next
                    // field still lines up.
                    readFieldIndex += fieldLength;
                }
            }
            #endregion

            #region Parse Name/Contact Table ---------

            // Each name record is 43 bytes: a 2-character contact code, a 1-character
            // person/company flag, then 40 characters of name.
            for (int counter = 0; counter < assignment.NumberOfNameTableOccurrences; counter++)
            {
                ContactVehicleOwnerType? vehicleOwnerType;

                // VI and VO also yield the owner type. Any unknown code, blank included, throws
                // and aborts the whole parse.
                ContactType type = convertFromContactType(getFieldValue(assignmentBytes,
                                readFieldIndex, ContactIndicatorLength), out vehicleOwnerType);
                readFieldIndex += ContactIndicatorLength;

                // The owner type is stored on the contact so the address and phone lookups below
                // can tell insured-owned vehicles from claimant-owned ones.
                Contact contact = new Contact(type) { VehicleOwnerType = vehicleOwnerType };
                
                // Only "P" marks a person; any other value, including a blank, treats the record
                // as a company.
                contact.IsIndividual = getFieldValue(assignmentBytes,
                                readFieldIndex, ContactTypeLength) == "P";
                readFieldIndex += ContactTypeLength;

                if (contact.IsIndividual)
                {
                    // A person's 40 name characters split into two 20-character halves, first name
                    // then last name.
                    contact.Name.FirstName = getFieldValue(assignmentBytes,
                                    readFieldIndex, PersonNameLength);

                    contact.Name.LastName = getFieldValue(assignmentBytes,
                                    readFieldIndex + PersonNameLength, PersonNameLength);
                }
                else
                {
                    contact.CompanyName = getFieldValue(assignmentBytes,
                                    readFieldIndex, CompanyNameLength);
                }

                // The offset advances by 40 in both branches, because the two 20-character person
                // halves equal the company name width. Both record shapes therefore stay 43 bytes.
                readFieldIndex += CompanyNameLength;

                // Contacts keep file order. The address and phone lookups below take the first
                // match, so this order decides who owns each address and phone.
                assignment.Contacts.Add(contact);
            }
            #endregion

            // empty address fields reserved for the insured
            // requires 2 times one address and one phone per rec exist before empty fields are present
            if (assignment.NumberOfAddressTableOccurrences > 0 ||
                assignment.NumberOfPhoneTableOccurrences > 0)
            {
                // While the next two characters are blank, a 43-byte block is skipped, the width
                // of one name record. The first non-blank pair is taken as the start of the
                // address table; for example, two blank blocks after the last name record move the
                // offset by 86.
                while (readFieldIndex + 2 < assignmentBytes.Length)
                {
                    if (getFieldValue(assignmentBytes, readFieldIndex, 2) == null)
                    {
                        readFieldIndex += 43;
                    }
                    else
                    {
                        break;
                    }
                }

                // still at eof? 
                if (readFieldIndex + 2 >= assignmentBytes.Length)
                    throw new FENSALIXException("Invalid AF format!");
            }


            #region Parse Address Table --------------

            // Each address record is 114 bytes: 2 contact code, 1 type letter, two 40-character
            // street lines, 20 city, 2 state, 5 zip and 4 zip extension.
            for (int counter = 0; counter < assignment.NumberOfAddressTableOccurrences; counter++)
            {
                ContactVehicleOwnerType? vehicleOwnerType;

                // The code is read in place here; the offset moves past it only after the owning
                // contact is found.
                ContactType contactType = convertFromContactType(getFieldValue(assignmentBytes,
                                readFieldIndex, ContactIndicatorLength), out vehicleOwnerType);

                // An address belongs to the first contact of its type and owner type. With two
                // drivers, or two owners of the same type, all of their addresses go to the first one.
                Contact contact = assignment.Contacts.Find(c => c.Type == contactType && c.VehicleOwnerType == vehicleOwnerType);

                // An IN-coded address that finds no Insured contact goes to the VehicleOwner
                // contact whose owner type is Insured, if the list has one.
                if (contact == null && contactType == ContactType.Insured)
                {
                    contact = assignment.Contacts.Find(c => c.Type == ContactType.VehicleOwner && c.VehicleOwnerType == ContactVehicleOwnerType.Insured);
                }

                readFieldIndex += ContactIndicatorLength;

                // The meaning of the type letter depends on the owner. H and W give Home and Work
                // for a person but Street for a company, which is why the contact is looked up
                // first.
                ContactAddressType type = convertFromAddressType(getFieldValue(assignmentBytes,
                                readFieldIndex, ContactTypeLength), contact.IsIndividual);
                readFieldIndex += ContactTypeLength;

                // Each field below is trimmed on read, so a blank field leaves its property null.
                ContactAddress contactAddress = new ContactAddress(type);

                contactAddress.StreetAddress = getFieldValue(assignmentBytes,
                                readFieldIndex, 40);
                readFieldIndex += 40;

                // read street address 2
                contactAddress.StreetAddress2 = getFieldValue(assignmentBytes,
                                readFieldIndex, 40);
                readFieldIndex += 40;

                // Read city
                contactAddress.City = getFieldValue(assignmentBytes,
                                readFieldIndex, 20);
                readFieldIndex += 20;

                // Read state
                contactAddress.StateCode = getFieldValue(assignmentBytes,
                                readFieldIndex, 2);
                readFieldIndex += 2;

                contactAddress.Zip = getFieldValue(assignmentBytes,
                                readFieldIndex, 5);
                readFieldIndex += 5;

                // THen read the zip 4
                contactAddress.ZipExtension = getFieldValue(assignmentBytes,
                                readFieldIndex, 4);
                readFieldIndex += 4;

                // The first address seen for a contact becomes primary and later ones are appended
                // in file order. This matches Build, which writes primary before the secondary
                // list.
                if (contact.PrimaryAddress == null)
                {
                    contact.PrimaryAddress = contactAddress;
                }
                else
                {
                    contact.SecondaryAddresses.Add(contactAddress);
                }
            }
            #endregion

            #region Parse Phone Table ----------------

            // Each phone record is 17 bytes: 2 contact code, 1 type letter, 10 number characters
            // and a 4-character extension.
            for (int counter = 0; counter < assignment.NumberOfPhoneTableOccurrences; counter++)
            {
                ContactVehicleOwnerType? vehicleOwnerType;

                ContactType contactType = convertFromContactType(getFieldValue(assignmentBytes,
                                readFieldIndex, ContactIndicatorLength), out vehicleOwnerType);

                // Same lookup as for addresses: the first contact with a matching type and owner
                // type, with the same insured fallback below.
                Contact contact = assignment.Contacts.Find(c => c.Type == contactType && c.VehicleOwnerType == vehicleOwnerType);

                if (contact == null && contactType == ContactType.Insured)
                {
                    contact = assignment.Contacts.Find(c => c.Type == ContactType.VehicleOwner && c.VehicleOwnerType == ContactVehicleOwnerType.Insured);
                }

                readFieldIndex += ContactIndicatorLength;

                // A blank or unknown type letter throws, so a phone record must always carry one
                // of the nine known letters.
                ContactPhoneType type = convertFromPhoneType(getFieldValue(assignmentBytes,
                                readFieldIndex, ContactTypeLength));
                readFieldIndex += ContactTypeLength;

                ContactPhone contactPhone = new ContactPhone(type);

                string number = getFieldValue(assignmentBytes,
                                readFieldIndex, PhoneNumberLength);

                // A number is kept only when it fills all 10 characters after trimming. A 7-digit
                // value becomes null, while its extension is still read from the next 4 bytes.
                contactPhone.Number = !string.IsNullOrEmpty(number) && number.Length == PhoneNumberLength ? number : null;
                readFieldIndex += PhoneNumberLength;

                contactPhone.Extension = getFieldValue(assignmentBytes,
                                readFieldIndex, 4);
                readFieldIndex += 4;

                // Records with neither number nor extension are dropped, so blank phone records
                // add nothing to the contact.
                if (!string.IsNullOrEmpty(contactPhone.Number) || !string.IsNullOrEmpty(contactPhone.Extension))
                {
                    // Slots fill in order: the first two non-fax numbers become primary and
                    // secondary phone, the first fax becomes primary fax, and all others go to the
                    // list. For example, types B, D, E, F give Business as primary, Day as
                    // secondary, Evening in the list and Fax as primary fax.
                    if (contactPhone.Type != ContactPhoneType.Fax && contact.PrimaryPhone == null)
                    {
                        contact.PrimaryPhone = contactPhone;
                    }
                    else if (contactPhone.Type != ContactPhoneType.Fax && contact.SecondaryPhone == null)
                    {
                        contact.SecondaryPhone = contactPhone;
                    }
                    else if (contactPhone.Type == ContactPhoneType.Fax && contact.PrimaryFax == null)
                    {
                        contact.PrimaryFax = contactPhone;
                    }
                    else
                    {
                        contact.SecondaryPhoneNumbers.Add(contactPhone);
                    }
                }
            }
            #endregion

            // Bytes after the last phone record are not read; they are the space padding Build
            // adds.
            return assignment;
        }

        /// <summary>
        /// Builds the specified assignment.
        /// The assignent header must already be built.
        /// </summary>
        /// <param name="assignment">The assignment.</param>
        /// <param name="ignoreRequiredAttributes">if set to <c>true</c> required fields may be null.</param>
        public static byte[] Build(AssignmentInterface assignment, bool ignoreRequiredAttributes)
        {
            // The capacity is the fixed record size; the builder still grows if the content runs
            // longer.
            StringBuilder output = new StringBuilder(TotalLength);

            #region Calculate Table Record Counts ----

            // These counts must be known before the header is written, because the header carries
            // them.
            int addressRecordCount = 0;
            int phoneRecordCount = 0;

            // go through the contacts and calculate the number of records and exceptions
            foreach (Contact contact in assignment.Contacts)
            {
                // Every VehicleOwner contact overwrites the flag, so the last one in the list
                // decides it. With no VehicleOwner contact, the value already on the assignment is
                // kept.
                if (contact.Type == ContactType.VehicleOwner)
                {
                    assignment.InsuredIsVehicleOwner = contact.VehicleOwnerType == ContactVehicleOwnerType.Insured && contact.VehicleOwnerType != null;
                }

                if (contact.PrimaryAddress != null)
                {
                    addressRecordCount++;
                }

                // The counts mirror the table loops below: one address record per primary address
                // plus one per secondary, and one phone record per non-null phone slot plus one
                // per listed number.
                addressRecordCount += contact.SecondaryAddresses.Count;

                if (contact.PrimaryPhone != null)
                {
                    phoneRecordCount++;
                }
                if (contact.SecondaryPhone != null)
                {
                    phoneRecordCount++;
                }
                if (contact.PrimaryFax != null)
                {
                    phoneRecordCount++;
                }

                phoneRecordCount += contact.SecondaryPhoneNumbers.Count;
            }

            // Parse uses these header values as loop limits, so they must equal the number of
            // records actually appended below.
            assignment.NumberOfNameTableOccurrences = assignment.Contacts.Count;
            assignment.NumberOfAddressTableOccurrences = addressRecordCount;
            assignment.NumberOfPhoneTableOccurrences = phoneRecordCount;

            #endregion ------------------------------

            #region Build Header ---------------------

            // The header is written in the same reflection order that Parse reads, with each field
            // padded to its width.
            foreach (var propertyInfo in typeof(AssignmentInterface).GetProperties())
            {
                var attributes = propertyInfo.GetCustomAttributes(typeof(AssignmentInterfaceFieldAttribute), true);

                // get the attribute
                if (attributes != null)
                {

                    AssignmentInterfaceFieldAttribute field = attributes[0] as AssignmentInterfaceFieldAttribute;
                    var value = propertyInfo.GetValue(assignment, null);

                    // When ignoreRequiredAttributes is false, Asserter fails if a required field
                    // is null.
                    setFieldValue(output, field, propertyInfo.PropertyType, value, ignoreRequiredAttributes);
                }
            }
            #endregion ------------------------------

            #region Build Name/Contact Table ---------

            // Name record: the 2-character code, P or C, then 40 characters. Person names are
            // truncated to 20 each and left-aligned by the -20 width, so every record is the 43
            // characters Parse expects.
            foreach (Contact contact in assignment.Contacts)
            {
                // A VehicleOwner contact must have VehicleOwnerType set, because
                // convertToContactType reads its Value.
                output.Append(convertToContactType(contact.Type, contact.VehicleOwnerType));
                output.Append(convertToNameType(contact.IsIndividual));

                if (contact.IsIndividual)
                {
                    output.Append(string.Format("{0, -20}{1, -20}",
                                    StringUtility.Truncate(contact.Name.FirstName, 20),
                                    StringUtility.Truncate(contact.Name.LastName, 20)
                                  ));
                }
                else
                {
                    // The company name fills the full 40 characters that hold the two name halves
                    // for a person.
                    output.Append(string.Format("{0, -40}",
                                  StringUtility.Truncate(contact.CompanyName, 40)
                                ));
                }
            }
            #endregion ------------------------------

            #region Build Address Table --------------

            // Addresses are grouped per contact, primary first. Parse routes each record back by
            // its contact code alone, not by position.
            foreach (Contact contact in assignment.Contacts)
            {
                if (contact.PrimaryAddress != null)
                {
                    output.Append(convertToContactType(contact.Type, contact.VehicleOwnerType));
                    outputAddress(output, contact.PrimaryAddress, contact.IsIndividual);
                }
                foreach (ContactAddress address in contact.SecondaryAddresses)
                {
                    output.Append(convertToContactType(contact.Type, contact.VehicleOwnerType));
                    outputAddress(output, address, contact.IsIndividual);
                }
            }
            #endregion ------------------------------

            #region Build Phone Table ----------------

            // Phone slots are written primary, secondary, fax, then the list. Parse refills the
            // slots in this same order.
            foreach (Contact contact in assignment.Contacts)
            {
                if (contact.PrimaryPhone != null)
                {
                    output.Append(convertToContactType(contact.Type, contact.VehicleOwnerType));
                    outputPhone(output, contact.PrimaryPhone);
                }
                if (contact.SecondaryPhone != null)
                {
                    output.Append(convertToContactType(contact.Type, contact.VehicleOwnerType));
                    outputPhone(output, contact.SecondaryPhone);
                }
                if (contact.PrimaryFax != null)
                {
                    output.Append(convertToContactType(contact.Type, contact.VehicleOwnerType));
                    outputPhone(output, contact.PrimaryFax);
                }
                foreach (ContactPhone phone in contact.SecondaryPhoneNumbers)
                {
                    output.Append(convertToContactType(contact.Type, contact.VehicleOwnerType));
                    outputPhone(output, phone);
                }
            }
            #endregion ------------------------------

            #region Fill Remainder Record ------------

            // Pads with spaces up to TotalLength. If the tables already exceed 3920 characters,
            // the negative width makes PadRight throw.
            output.Append(
                string.Empty.PadRight(TotalLength - output.Length)
					 );
            #endregion ------------------------------

            // ASCII encoding replaces any character outside 7-bit ASCII with '?'. That keeps one
            // byte per character, so every offset stays fixed.
            return Encoding.ASCII.GetBytes(output.ToString());
        }

        #region Private Members ------------------------------------ 

        /// <summary>
        /// Outputs an address
        /// </summary>
        /// <param name="output">The output.</param>
        /// <param name="address">The address.</param>
        /// <param name="isIndividual">if set to <c>true</c> [is individual].</param>
        private static void outputAddress(StringBuilder output, ContactAddress address, bool isIndividual)
        {
            // Writes 1 type letter plus 111 characters. Each value is truncated and then
            // left-aligned to its width, so with the contact code the record is always 114
            // characters.
            output.Append(convertToAddressType(address.Type, isIndividual));

            output.Append(string.Format("{0, -40}",
                                StringUtility.Truncate(address.StreetAddress, 40)
                          ));

            output.Append(string.Format("{0, -40}",
                                StringUtility.Truncate(address.StreetAddress2, 40)
                          ));

            output.Append(string.Format("{0, -20}",
                              StringUtility.Truncate(address.City, 20)
                        ));

            output.Append(string.Format("{0, -2}",
                              StringUtility.Truncate(address.StateCode, 2)
                        ));

            output.Append(string.Format("{0, -5}",
                              StringUtility.Truncate(address.Zip, 5)
                        ));

            output.Append(string.Format("{0, -4}",
                              StringUtility.Truncate(address.ZipExtension, 4)
                        ));
        }

        /// <summary>
        /// Outputs a phone / Fax number.
        /// </summary>
        /// <param name="output">The output.</param>
        /// <param name="phone">The phone.</param>
        private static void outputPhone(StringBuilder output, ContactPhone phone)
        {
            // The type letter comes first, then one combined 14-character digits field.
            output.Append(convertToPhoneType(phone.Type));

            // Number and extension are joined before filtering. The field then holds the 10 number
            // digits followed by up to 4 extension digits, matching Parse's 10 + 4 split.
            string phoneExtension = phone.Number;

            if (!string.IsNullOrEmpty(phone.Extension))
            {
                phoneExtension += phone.Extension;
            }

            char[] characters = phoneExtension.ToCharArray();
            string newString = string.Empty;
            foreach (char character in characters)
            {
                // Only digits survive: "(555) 010-2000" with extension "12" becomes
                // "555010200012", padded to 14. char.IsNumber also accepts non-ASCII numeric
                // characters, which then turn into '?' when Build encodes to ASCII.
                if (char.IsNumber(character))
                {
                    newString += character;
                }
            }

            // A number shorter than 10 digits shifts the extension digits into the number field,
            // and Parse then drops the number for not being 10 characters long.
            output.Append(string.Format("{0, -14}",
                                StringUtility.Truncate(newString, 14)
                          ));
        }

        /// <summary>
        /// Gets the string value of the byte array for the field.
        /// </summary>
        /// <param name="assignmentBytes">The assignment bytes.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="length">The length.</param>
        /// <returns>The string value of the byte array for the field. Null if empty</returns>
        private static string getFieldValue(byte[] assignmentBytes, int startIndex, int length)
        {
            // Decodes a fixed ASCII slice and trims it. A field of only spaces returns null rather
            // than an empty string, and callers treat null as absent.
            string value = Encoding.ASCII.GetString(
                                    assignmentBytes, startIndex, length).Trim();

            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
            
            return null;
        }

        /// <summary>
        /// Gets the string value of the byte array for the field.
        /// </summary>
        /// <param name="assignmentBytes">The assignment bytes.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="length">The length.</param>
        /// <param name="propertyType">Type of the property.</param>
        /// <returns></returns>
        private static object getFieldValue(byte[] assignmentBytes, int startIndex, int length, Type propertyType)
        {
            // Same slice and trim as the string overload; the text is then converted by property
            // type, and a type with no branch throws.
            string value = Encoding.ASCII.GetString(
                                    assignmentBytes, startIndex, length).Trim();

            if (propertyType == typeof(string))
            {
                if (!String.IsNullOrEmpty(value))
                {
                    return value;
                }
                else
                {
                    return null;
                }
            }

            // A non-nullable int falls back to 0 for blank or non-numeric text, so an empty count
            // field makes the table loops run zero times.
            if (propertyType == typeof(Int32))
            {
                int retValue;

                if (int.TryParse(value, out retValue))
                    return retValue;
                else
                    return 0;
            }

            // Nullable ints keep blank as null instead of 0.
            if (propertyType == typeof(Int32?))
            {
                int retValue;

                if (int.TryParse(value, out retValue))
                    return retValue;
                else
                    return null;
            }

            if (propertyType == typeof(Int16?))
            {
                Int16 retValue;

                if (Int16.TryParse(value, out retValue))
                    return retValue;
                else
                    return null;
            }

            // Money is stored as whole cents: "1250" becomes 12.50. Text containing a decimal
            // point fails integer parsing and yields null.
            if (propertyType == typeof(decimal?))
            {
                int retValue;

                if (int.TryParse(value, out retValue))
                    return Convert.ToDecimal(retValue) / 100M; 
                else
                    return null;
                    
            }

            // Only an exact "Y" or "N" maps. "U", which Build writes for null, and anything else
            // give null.
            if (propertyType == typeof(bool?))
            {
                switch (value)
                {
                    case "Y":
                        return true;

                    case "N":
                        return false;

                    default:
                        return null;
                }
            }

            // Four digits in HHmm form are rewritten as "HH:mm" for TimeSpan.TryParse, so "0905"
            // becomes 9 hours 5 minutes. Any other length gives null.
            if (propertyType == typeof(TimeSpan?))
            {
                if (value.Length == 4)
                {
                    string strValue = value.Substring(0, 2) + ":" + value.Substring(2);

                    TimeSpan retValue;
                    if (TimeSpan.TryParse(strValue, out retValue))
                        return retValue;
                }

                return null;
            }

            // Eight characters are read as MMddyyyy and six as MMyyyy, which yields the first day
            // of that month. Any other length, or digits that form no valid date, give null.
            if (propertyType == typeof(DateTime?))
            {
                DateTime dateObj;

                if (value.Length == 8)
                {
                    if (DateTime.TryParseExact(value, "MMddyyyy", null, DateTimeStyles.None, out dateObj))
                        return dateObj;
                }
                else if (value.Length == 6)
                {
                    if (DateTime.TryParseExact(value, "MMyyyy", null, DateTimeStyles.None, out dateObj))
                        return dateObj;
                }

                return null;
            }   

            if (propertyType == typeof(PointOfImpact?))
            {
                short AIValue;

                // Zero, negative or non-numeric codes give null. Positive codes go through the
                // lookup, whose default catches codes above 28.
                if (Int16.TryParse(value, out AIValue) && AIValue > 0)
                {
                    return convertFromImpactArea(AIValue);
                }
                else
                {
                    return null;
                }
            }

            if (propertyType == typeof(InsuranceDeductibleType?))
            {
                switch (value)
                {
                    // The value was trimmed, so a blank field arrives as "" and means Amount.
                    // Build writes Amount as blank, so this pair round-trips.
                    case "":
                        return InsuranceDeductibleType.Amount;

                    case "P":
                        return InsuranceDeductibleType.Percent;

                    case "V":
                        return InsuranceDeductibleType.ActualCashValue;

                    default:
                        return null;
                }
            }

            throw new FENSALIXEnumSwitchException(propertyType.ToString());
        }


        /// <summary>
        /// Sets the string value of the specified field and appends to the output.
        /// </summary>
        /// <param name="output">The output string builder.</param>
        /// <param name="fieldAttribute">The field attribute.</param>
        /// <param name="propertyType">Type of the property.</param>
        /// <param name="value">The value.</param>
		/// <param name="ignoreRequiredAttributes">if set to <c>true</c> required fields may be null.</param>
        private static void setFieldValue(StringBuilder output, AssignmentInterfaceFieldAttribute fieldAttribute, Type propertyType, object value, bool ignoreRequiredAttributes)
        {
			// The required check runs before any cast. For a non-nullable int property the value
			// is never null.
			Asserter.Assert(ignoreRequiredAttributes || (!fieldAttribute.IsRequired || value != null), "Required field is null");

			// Output widths always come from the client-to-server layout, whatever format was
			// parsed.
			int length = fieldAttribute.GetLength(false);
            string strValue = String.Empty;

            if (propertyType == typeof(string))
            {
                if (value != null)
                {
                    strValue = value.ToString();
                }
            }
            else if (propertyType == typeof(Int32))
            {
                int intValue = (Int32)value;

                // The format string is a run of zeros as wide as the field, so the number is
                // zero-padded: width 3 and value 7 give "007".
                strValue = intValue.ToString(String.Empty.PadRight(length, '0'));
            }
            else if (propertyType == typeof(Int32?))
            {
                // Nullable ints get no zero padding; they are padded with trailing spaces at the
                // end instead.
                if (value != null)
                {
                    strValue = value.ToString();
                }
            }
            else if (propertyType == typeof(Int16?))
            {
                if (value != null)
                {
                    strValue = value.ToString();
                }
            }
            else if (propertyType == typeof(decimal?))
            {
                if (value != null)
                {
                    // Stored as cents with no decimal point: 12.50 becomes 1250, printed "1250". A
                    // zero amount prints as an empty string under "######", and Parse reads that
                    // back as null.
                    strValue = (((decimal?)value).Value * 100M).ToString("######");
                }
            }
            else if (propertyType == typeof(bool?))
            {
                if (value == null)
                {
                    // Null is written as "U". Parse has no mapping for "U", so it returns null
                    // again.
                    strValue = "U";
                }
                else
                {
                    strValue = (bool?)value == true ? "Y" : "N";
                }
            }
            else if (propertyType == typeof(TimeSpan?))
            {
                if (value != null)
                {
                    var timeValue = (TimeSpan?)value;
                    // Only the hours and minutes components are written, and days and seconds are
                    // dropped. A span of 1 day 2 hours prints "0200".
                    strValue = timeValue.Value.Hours.ToString("00") + timeValue.Value.Minutes.ToString("00");
                }
            }
            else if (propertyType == typeof(DateTime?))
            {
                if (value != null)
                {
                    var dateValue = (DateTime?)value;

                    // The date format is chosen by the attribute's declared Length, not by
                    // GetLength. Any width other than 8 or 6 throws.
                    if(fieldAttribute.Length == 8)
                        strValue = dateValue.Value.ToString("MMddyyyy");
                    else if(fieldAttribute.Length == 6)
                        strValue = dateValue.Value.ToString("MMyyyy");
                    else
                        throw new FENSALIXException("Invalid date length attribute");
                }
            }
            else if (propertyType == typeof(PointOfImpact?))
            {
                if (value != null)
                {
                    var impactArea = (PointOfImpact?)value;
                    // Enum values with no code of their own are written as "0".
                    strValue = convertToImpactArea(impactArea.Value);
                }
            }
            else if (propertyType == typeof(InsuranceDeductibleType?))
            {
                if (value != null)
                {
                    var deductibleType = (InsuranceDeductibleType?)value;

                    switch (deductibleType.Value)
                    {
                        case InsuranceDeductibleType.Amount:
                            // Amount is written as blank, matching Parse's "" case.
                            strValue = String.Empty;
                            break;

                        case InsuranceDeductibleType.Percent:
                            strValue = "P";
                            break;

                        case InsuranceDeductibleType.ActualCashValue:
                            strValue = "V";
                            break;

                        default:
                            throw new FENSALIXEnumSwitchException(deductibleType.Value);
                    }
                }
            }
            else
            {
				throw new FENSALIXEnumSwitchException(propertyType.ToString());
            }

			// Strings are cut to the field width. Every other type must already fit, otherwise
			// Asserter fails instead of truncating a number.
			if(propertyType == typeof(string))
			{
				Asserter.AssertIsNotNull("strValue", strValue);
				strValue = StringUtility.Truncate(strValue, length);
			}
			else
				Asserter.AssertIsValidString("strValue", strValue, 0, length);

            // Left-aligned and space-padded to exactly the field width, so the next field starts
            // at the offset Parse expects.
            strValue = strValue.PadRight(length);
            output.Append(strValue);
        }

        /// <summary>
        /// Converts the impact area.
        /// </summary>
        /// <param name="impactCode">The impact code.</param>
        /// <returns></returns>
        private static PointOfImpact convertFromImpactArea(short impactCode)
        {
            // Codes 1 to 16 map one to one. Codes 17, 18, 20 and 22 fold into existing values, and
            // any code without a case becomes POI14, so a record read and rebuilt can change
            // codes: 17 reads as POI15 and is written back as "15". POI25 to POI28 are read here
            // but have no case in convertToImpactArea, so they are written as "0".
            switch (impactCode)
            {
                case 1: return PointOfImpact.POI1;

                case 2: return PointOfImpact.POI2;

                case 3: return PointOfImpact.POI3;

                case 4: return PointOfImpact.POI4;

                case 5: return PointOfImpact.POI5;

                case 6: return PointOfImpact.POI6;

                case 7: return PointOfImpact.POI7;

                case 8: return PointOfImpact.POI8;

                case 9: return PointOfImpact.POI9;

                case 10: return PointOfImpact.POI10;

                case 11: return PointOfImpact.POI11;

                case 12: return PointOfImpact.POI12;

                case 13: return PointOfImpact.POI13;

                case 14: return PointOfImpact.POI14;

                case 15: return PointOfImpact.POI15;

                case 16: return PointOfImpact.POI16;

                case 17: return PointOfImpact.POI15;

                case 18: return PointOfImpact.POI14;

                case 19: return PointOfImpact.POI22;

                case 20: return PointOfImpact.POI14;

                case 21: return PointOfImpact.POI29;

                case 22: return PointOfImpact.POI14;

                case 23: return PointOfImpact.POIGlass;

                case 24: return PointOfImpact.POI32;

                case 25: return PointOfImpact.POI25;

                case 26: return PointOfImpact.POI26;

                case 27: return PointOfImpact.POI27;

                case 28: return PointOfImpact.POI28;

                default: return PointOfImpact.POI14;
            }
        }

        /// <summary>
        /// Converts from contact type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="vehicleOwnerType">The vehicle owner type, if any.</param>
        /// <returns></returns>
        private static ContactType convertFromContactType(string type, out ContactVehicleOwnerType? vehicleOwnerType)
        {
            // Cleared first so every non-owner code leaves it null; the contact lookups compare
            // against that null.
            vehicleOwnerType = null;

            switch (type)
            {
                case "VI":
                    vehicleOwnerType = ContactVehicleOwnerType.Insured;
                    return ContactType.VehicleOwner;


                case "VO":
                    vehicleOwnerType = ContactVehicleOwnerType.Claimant;
                    return ContactType.VehicleOwner;

                case "IN":
                    return ContactType.Insured;

                case "DR":
                    return ContactType.VehicleDriver;

                case "LH":
                    return ContactType.Lienholder;

                case "AT":
                    return ContactType.Attorney;

                case "WI":
                    return ContactType.Witness;

                // Three codes collapse into Other, so the specific code is lost. Build writes
                // Other back as "OT".
                case "OT":
                case "CM":
                case "CT":
                    return ContactType.Other;

                default:
                    throw new FENSALIXEnumSwitchException(type);
            }
        }

        /// <summary>
        /// For a company, H and W both become Street; M means Mailing for either kind. A blank
        /// letter throws.
        /// </summary>
        private static ContactAddressType convertFromAddressType(string type, bool isIndividual)
        {
            switch (type)
            {
                case "H":
                    return isIndividual ? ContactAddressType.Home : ContactAddressType.Street;

                case "W":
                    return isIndividual ? ContactAddressType.Work : ContactAddressType.Street;

                case "M":
                    return ContactAddressType.Mailing;

                default:
                    throw new FENSALIXEnumSwitchException(type);
            }
        }

        /// <summary>
        /// Converts from phone type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        private static ContactPhoneType convertFromPhoneType(string type)
        {
            // A blank letter arrives as null from getFieldValue and falls to the default, so it
            // throws like any unknown letter.
            switch (type)
            {
                case "B":
                    return ContactPhoneType.Business;

                case "C":
                    return ContactPhoneType.Car;

                case "D":
                    return ContactPhoneType.Day;

                case "E":
                    return ContactPhoneType.Evening;

                case "F":
                    return ContactPhoneType.Fax;

                case "L":
                    return ContactPhoneType.Cellular;

                case "M":
                    return ContactPhoneType.Modem;

                case "O":
                    return ContactPhoneType.Other;

                case "P":
                    return ContactPhoneType.Pager;

                default:
                    throw new FENSALIXEnumSwitchException(type);
            }
        }



        /// <summary>
        /// Converts the impact area.
        /// </summary>
        /// <param name="pointOfImpact">The point of impact.</param>
        /// <returns></returns>
        private static string convertToImpactArea(PointOfImpact pointOfImpact)
        {
            // Several enum values share one code. POI23 and POI24 both write "20", which Parse
            // reads as POI14, and POI37 to POI51 and POIGlass write "23", which reads back as
            // POIGlass.
            switch (pointOfImpact)
            {
                case PointOfImpact.POI1:
                    return "1";

                case PointOfImpact.POI2:
                    return "2";

                case PointOfImpact.POI3:
                    return "3";

                case PointOfImpact.POI4:
                    return "4";

                case PointOfImpact.POI5:
                    return "5";

                case PointOfImpact.POI6:
                    return "6";

                case PointOfImpact.POI7:
                    return "7";

                case PointOfImpact.POI8:
                    return "8";

                case PointOfImpact.POI9:
                    return "9";

                case PointOfImpact.POI10:
                    return "10";

                case PointOfImpact.POI11:
                    return "11";

                case PointOfImpact.POI12:
                    return "12";

                case PointOfImpact.POI13:
                    return "13";

                case PointOfImpact.POI14:
                    return "14";

                case PointOfImpact.POI15:
                    return "15";

                case PointOfImpact.POI16:
                    return "16";

                case PointOfImpact.POI22:
                    return "19";

                case PointOfImpact.POI23:
                case PointOfImpact.POI24:
                    return "20";

                case PointOfImpact.POI29:
                case PointOfImpact.POI30:
                    return "21";

                case PointOfImpact.POI37:
                case PointOfImpact.POI38:
                case PointOfImpact.POI39:
                case PointOfImpact.POI40:
                case PointOfImpact.POI41:
                case PointOfImpact.POI42:
                case PointOfImpact.POI43:
                case PointOfImpact.POI44:
                case PointOfImpact.POI45:
                case PointOfImpact.POI46:
                case PointOfImpact.POI47:
                case PointOfImpact.POI48:
                case PointOfImpact.POI49:
                case PointOfImpact.POI50:
                case PointOfImpact.POI51:
                case PointOfImpact.POIGlass:
                    return "23";

                case PointOfImpact.POI32:
                    return "24";

				// Unlisted values give "0", which Parse turns into null because it only maps
				// positive codes.
				default:
					return "0";
            }
        }



        /// <summary>
        /// Converts to contact type.
        /// </summary>
        /// <param name="type">The contact type.</param>
        /// <param name="vehicleOwnerType">The vehicle owner type.</param>
        /// <returns></returns>
        private static string convertToContactType(ContactType type, ContactVehicleOwnerType? vehicleOwnerType)
        {
            // Adjuster, Police and Other all become "OT" and read back as Other.
            switch (type)
            {
                case ContactType.Insured:
                    return "IN";

                case ContactType.VehicleOwner:
                    // Any owner type other than Claimant writes "VI". A null owner type throws
                    // here through Nullable.Value.
                    return vehicleOwnerType.Value == ContactVehicleOwnerType.Claimant ? "VO" : "VI";

                case ContactType.VehicleDriver:
                    return "DR";

                case ContactType.Lienholder:
                    return "LH";

                case ContactType.Attorney:
                    return "AT";

                case ContactType.Witness:
                    return "WI";

                case ContactType.Adjuster:
                case ContactType.Police:
                case ContactType.Other:
                    return "OT";

                default:
                    throw new FENSALIXEnumSwitchException(type);
            }
        }

        /// <summary>
        /// Converts to address type.
        /// </summary>
        /// <param name="type">The contact address type.</param>
        /// <param name="isIndividual">if set to <c>true</c> [is individual].</param>
        /// <returns></returns>
        private static string convertToAddressType(ContactAddressType type, bool isIndividual)
        {
            // Home for a company is written "W", which Parse reads back as Street.
            switch (type)
            {
                case ContactAddressType.Home:
                    return isIndividual ? "H" : "W";

                case ContactAddressType.Mailing:
                    return "M";

                case ContactAddressType.Work:
                case ContactAddressType.Street:
                    return "W";

                default:
                    throw new FENSALIXEnumSwitchException(type);
            }
        }

        /// <summary>
        /// Converts to phone type.
        /// </summary>
        /// <param name="type">The contact phone type.</param>
        /// <returns></returns>
        private static string convertToPhoneType(ContactPhoneType type)
        {
            // These letters mirror convertFromPhoneType one for one, so phone types round-trip
            // unchanged.
            switch (type)
            {
                case ContactPhoneType.Business:
                    return "B";

                case ContactPhoneType.Car:
                    return "C";

                case ContactPhoneType.Day:
                    return "D";

                case ContactPhoneType.Evening:
                    return "E";

                case ContactPhoneType.Fax:
                    return "F";

                case ContactPhoneType.Cellular:
                    return "L";

                case ContactPhoneType.Modem:
                    return "M";

                case ContactPhoneType.Other:
                    return "O";

                case ContactPhoneType.Pager:
                    return "P";

                default:
                    throw new FENSALIXEnumSwitchException(type);
            }
        }


        /// <summary>
        /// Converts to name type.
        /// </summary>
        /// <param name="isIndividual">if set to <c>true</c> [is individual].</param>
        /// <returns></returns>
        private static string convertToNameType(bool isIndividual)
        {
            // Parse checks only for "P"; "C" is the company flag written here.
            return isIndividual ? "P" : "C";
        }

        /// <summary>
        /// Looks at the assignment bytes to tell us if it was sent from IM.
        /// </summary>
        /// <param name="assignmentBytes">The assignment bytes.</param>
        /// <returns></returns>
        private static bool isServerToClientFormat(byte[] assignmentBytes)
        {
            // Reads two ASCII characters at the fixed offset 764. "AF" there selects the
            // server-to-client widths; an array shorter than 766 bytes makes GetString throw.
            string isClientToServer = Encoding.ASCII.GetString(assignmentBytes, 764, 2);
            return isClientToServer == "AF";
        }

        #endregion ------------------------------------ 

        #region Constants ------------------------------------------

        /// <summary>
        /// Every built record is exactly this many characters; Build pads up to it.
        /// </summary>
        private const int TotalLength = 3920;
        /// <summary>
        /// Leads every name, address and phone record, and each record's type letter follows in the
        /// next ContactTypeLength character.
        /// </summary>
        private const int ContactIndicatorLength = 2;
        private const int ContactTypeLength = 1;
        /// <summary>
        /// Two person halves equal CompanyNameLength, which keeps each name record 43 bytes.
        /// </summary>
        private const int PersonNameLength = 20;
        private const int CompanyNameLength = 40;
        private const int StreetAddressLength = 40;
        private const int CityLength = 20;
        private const int StateLength = 2;
        private const int ZipLength = 5;
        private const int ZipExtensionLength = 4;
        /// <summary>
        /// Parse keeps a phone number only when it fills all of these characters after trimming.
        /// </summary>
        private const int PhoneNumberLength = 10;
        private const int PhoneNumberExtensionLength = 4;
        
        #endregion ------------------------------------------
    }
}
