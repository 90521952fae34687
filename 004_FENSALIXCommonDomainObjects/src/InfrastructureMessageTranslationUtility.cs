using System;
using System.Linq;
using FENSALIX.Common.DomainObjects.IdM;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Utility object containing methods to construct, wrap, read, and parse InfrastructureMessages.
    /// </summary>
    public static class InfrastructureMessageTranslationUtility
    {
        /// const to tell the user what and how to enter a commphone number.
        public const string PhoneNumberErrorMessageFormat = "Invalid CommPhone number detected [{0}], expected format [+001-310-9997777+392]";
        /// <summary>
        /// convert from FENSALIX Application name to an IdM application name.
        /// </summary>
        /// <param name="applicationName">The FENSALIX application name to convert..</param>
        /// <returns>An IdM application name.</returns>
        public static string ToApplicationName(string applicationName)
        {
            // Only these two application names are mapped; any other name, including null, throws.
            switch (applicationName)
            {
                case "CCCONE":            return "CCETB";
                case "FENSALIXTimeCard":       return "CCTMA";
             default:                                    
                    throw new FENSALIXEnumSwitchException(applicationName);
            }
        }

        /// <summary>
        /// Convert from a FENSALIX author contact number to an IdM Phone Number.
        /// </summary>
        /// <param name="contactPhone">The contactPhone object to convert.</param>
        /// <returns>An IdM phone number.</returns>
        public static string ToPhoneNumber(ContactPhone contactPhone)
        {
            Asserter.AssertIsNotNullOrEmptyString("contactPhone.Number", contactPhone.Number);
            // Only 10-digit numbers are accepted, for example 3109997777.
            Asserter.Assert((contactPhone.Number.Length == 10), "IdM requires 10 digit phone numbers");
            // For example, 3109997777 with extension 392 becomes +001-310-9997777+392: the last
            // seven digits are joined and the extension follows a plus sign.
            string number = string.Format("+001-{0}-{1}{2}", contactPhone.Number.Substring(0, 3), contactPhone.Number.Substring(3, 3), contactPhone.Number.Substring(6, 4));
            return string.IsNullOrEmpty(contactPhone.Extension) ? number : string.Format("{0}+{1}", number, contactPhone.Extension);
        }

        /// <summary>
        /// Convert from an IdM Phone Number to an FENSALIX contact phone.
        /// </summary>
        /// <param name="commPhone">The IdM commPhone object to convert.</param>
        /// <returns>A FENSALIX Contact phone.</returns>
        public static ContactPhone ToContactPhoneNumber(CommPhone commPhone)
        {
            Asserter.AssertIsNotNull("CommPhone", commPhone);
            Asserter.AssertIsNotNullOrEmptyString("CommPhone.TypeOfContactPhone", commPhone.TypeOfContactPhone);
            Asserter.AssertIsNotNullOrEmptyString("CommPhone.PhoneNumber", commPhone.PhoneNumber);
            ContactPhoneType phoneType = InfrastructureMessageTranslationUtility.ToContactPhoneType(commPhone.TypeOfContactPhone);
            string phoneNumber;
            string extension;
            //      12345678901234
            // +001-310-9997777+392
            // +310-9997777+392
            // +310-9997777
            // +310-9997777-0392
            string errorMessage = string.Format(InfrastructureMessageTranslationUtility.PhoneNumberErrorMessageFormat, commPhone.PhoneNumber);
            // At least 10 characters are required before the string is split, so short input fails
            // with the format message.
            Asserter.Assert((commPhone.PhoneNumber.Length >= 10), errorMessage);
            string text = commPhone.PhoneNumber;
            Asserter.Assert(commPhone.PhoneNumber[0] == '+', errorMessage);
            // This drops the leading plus sign, so "+001-310-9997777+392" becomes
            // "001-310-9997777+392".
            text = text.Right(commPhone.PhoneNumber.Length - 1);
            // Plus signs become dashes before splitting, so an extension after either separator
            // ends up as a fourth part, for example ["001","310","9997777","392"].
            string[] textParts = text.Replace('+', '-').Split('-');
            switch (textParts.Length)
            {
                // With three parts, when the first two add up to 10 digits they form the number and
                // the last part is the extension, for example "310"+"9997777" and "392"; otherwise
                // the first part is dropped and the last two are joined, so they must add up to 10
                // digits, for example "310"+"9997777".
                case 3:
                    if ((textParts[0] + textParts[1]).Length == 10)
                    {
                        phoneNumber = textParts[0] + textParts[1];
                        extension = textParts[2];
                        break;
                    }

                    phoneNumber = textParts[1] + textParts[2];
                    Asserter.Assert((phoneNumber.Length == 10), errorMessage);
                    extension = null;
                    break;
                case 4:
                    phoneNumber = textParts[1] + textParts[2];
                    Asserter.Assert((phoneNumber.Length == 10), errorMessage);
                    extension = textParts[3];
                    break;
                // Forms such as "+310-9997777", which split into only two parts, end up here and
                // throw.
                default:
                    throw new FENSALIXException(errorMessage);
            }

            return new ContactPhone() { Type = phoneType, Number = phoneNumber, Extension = extension };
        }

        /// <summary>
        /// convert from an IdM commphone to a FENSALIX contactPhone.
        /// </summary>
        /// <param name="commPhone">The IdM commPhone to convert.</param>
        /// <param name="contactPhone">parameter to store the FENSALIX contact phone.</param>
        /// <returns>A value indicating success.</returns>
        public static bool TryParseContactPhoneNumber(CommPhone commPhone, out ContactPhone contactPhone)
        {
            try
            {
                // Any failure is turned into false here, including a null commPhone, an unknown
                // phone type or a badly formed number.
                contactPhone = InfrastructureMessageTranslationUtility.ToContactPhoneNumber(commPhone);
                return true;
            }
            catch (Exception)
            {
                contactPhone = null;
                return false;
            }
        }

        /// <summary>
        /// Convert a FENSALIX phone type to an IdM phone type.
        /// </summary>
        /// <param name="contactPhoneType">The FENSALIX contact phone type.</param>
        /// <returns>The converted IdM phone type.</returns>
        public static string ToPhoneType(ContactPhoneType contactPhoneType)
        {
            switch (contactPhoneType)
            {
                case ContactPhoneType.Evening:  return "E01";
                case ContactPhoneType.Business: return "B01";
                case ContactPhoneType.Cellular: return "CE1";
                case ContactPhoneType.Fax:      return "HF1";
                case ContactPhoneType.Car:      return "A01";
                case ContactPhoneType.Day:      return "D01";
                // MM and UN are two-character codes while the other codes are three;
                // ToContactPhoneType accepts exactly these strings.
                case ContactPhoneType.Modem:    return "MM";
                case ContactPhoneType.Other:    return "UN";
                case ContactPhoneType.Pager:    return "P01";
                default:
                    throw new FENSALIXEnumSwitchException(contactPhoneType);
            }
        }

        /// <summary>
        /// Convert an IdM phone type to a FENSALIX phone type.
        /// </summary>
        /// <param name="phoneType">The IdM phone type.</param>
        /// <returns>The converted FENSALIX phone type.</returns>
        public static ContactPhoneType ToContactPhoneType(string phoneType)
        {
            // Matching ignores case, and a null type becomes an empty string, which falls to the
            // default case and throws.
            string phoneTypeUpper = (phoneType ?? String.Empty).ToUpper();
            switch (phoneTypeUpper)
            {
                case "E01":
                case "EVENING":
                    return ContactPhoneType.Evening;

                case "B01":
                case "BUSINESS":
                    return ContactPhoneType.Business;

                case "CE1":
                case "CELLULAR":
                    return ContactPhoneType.Cellular;

                case "HF1":
                case "FAX":
                    return ContactPhoneType.Fax;

                case "A01":
                case "CAR":
                    return ContactPhoneType.Car;

                case "D01":
                case "DAY":
                    return ContactPhoneType.Day;

                case "MM":
                case "MODEM":
                    return ContactPhoneType.Modem;

                case "UN":
                case "OTHER":
                    return ContactPhoneType.Other;

                case "P01":
                case "PAGER":
                    return ContactPhoneType.Pager;

                default:
                    throw new FENSALIXEnumSwitchException(phoneType);
            }
        }

        /// <summary>
        /// Convert from a FENSALIX address type to an EDS address type.
        /// </summary>
        /// <param name="contactAddressType">The ContactAddress type object to convert.</param>
        /// <returns>An EDS Location address type.</returns>
        public static string ToEdsAddressType(ContactAddressType contactAddressType)
        {
            // Each address type must map to the same code that ToContactAddressType and
            // TryParseContactAddressType accept back.
            switch (contactAddressType)
            {
                case ContactAddressType.Home: return "HM";
                case ContactAddressType.Mailing: return "MA";
                case ContactAddressType.Street: return "OT";
                case ContactAddressType.Work: return "OF";
                default:
                    throw new FENSALIXEnumSwitchException(contactAddressType);
            }
        }

        /// <summary>
        /// Convert from an EDS address type to a ContactAddressType.
        /// </summary>
        /// <param name="addressType">The Address Type to convert.</param>
        /// <returns>The converted ContactAddress type.</returns>
        public static ContactAddressType ToContactAddressType(string addressType)
        {
            // A null address type becomes an empty string and so throws in the default case
            // instead of failing on ToUpper.
            string addressTypeUpper = (addressType ?? String.Empty).ToUpper();
            switch (addressTypeUpper)
            {
                case "HM":
                case "HOME":
                    return ContactAddressType.Home;

                case "MA":
                case "MAILING":
                    return ContactAddressType.Mailing;

                case "OT":
                case "STREET":
                    return ContactAddressType.Street;

                case "OF":
                case "WORK":
                    return ContactAddressType.Work;

                default:
                    throw new FENSALIXEnumSwitchException(addressType);
            }
        }

        /// <summary>
        /// parse an EDS address type into a FENSALIX contact address type.
        /// </summary>
        /// <param name="addressType">The EDS Address type to parse.</param>
        /// <param name="contactAddressType">The parameter used to store the result.</param>
        /// <returns>A value indicating success.</returns>
        public static bool TryParseContactAddressType(string addressType, out ContactAddressType contactAddressType)
        {
            string addressTypeUpper = (addressType ?? String.Empty).ToUpper();
            switch (addressTypeUpper)
            {
                case "HM":
                case "HOME":
                    contactAddressType = ContactAddressType.Home;
                    return true;

                case "MA":
                case "MAILING":
                    contactAddressType = ContactAddressType.Mailing;
                    return true;

                case "OT":
                case "STREET":
                    contactAddressType = ContactAddressType.Street;
                    return true;

                case "OF":
                case "WORK":
                    contactAddressType = ContactAddressType.Work;
                    return true;

                default:
                    // The out value must be set before returning; Mailing is only a placeholder
                    // here and should be ignored when the method returns false.
                    contactAddressType = ContactAddressType.Mailing;
                    return false;
            }
        }
    }
}
