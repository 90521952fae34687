/*
 * Represents a vendor record scoped to an accounting group, with contact fields, two phones, a fax
 * and an address. It converts to and from XML and explicitly to the Vendor and
 * AccountingGroupVendor types. The setters for Name, EmailAddress, AccountNumber, Contact and
 * AlternateContact run Asserter checks, so values read from XML pass the same checks as values set
 * in code. The phone, fax and address objects are readonly and are filled in place during ReadXml.
 * The casts build new objects rather than sharing these nested instances.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class AccountingVendor : XmlConvertableBase
    {
        #region Fields

        /// <summary>
        /// ID is nullable and is read and written as an optional element, and the cast to
        /// AccountingGroupVendor needs it to have a value.
        /// </summary>
        private Nullable<long> _id;

        private int _accountingGroupID;
        private string _name;
        private string _emailAddress;
        private string _webAddress;
        private string _accountNumber;
        private string _externalAccountingID;
        private string _contact;
        private string _alternateContact;

        #endregion

        #region Contact Properties

        public Nullable<long> ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int AccountingGroupID
        {
            get { return _accountingGroupID; }
            set { _accountingGroupID = value; }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // Asserter checks the name with bounds 1 and 100 before it is stored, both when
                // code sets it and when ReadXml assigns the required name element.
                Asserter.AssertIsValidString("Name", value, 1, 100, true);
                _name = value;
            }
        }

        /// <summary>
        /// Phone and Phone2 start with type Unknown and Fax starts with type Fax. ReadXml and
        /// WriteXml address the three by the distinct prefixes phone, phone2 and fax, and those
        /// prefixes keep their elements apart.
        /// </summary>
        public readonly ContactPhone Phone = new ContactPhone(ContactPhoneType.Unknown);

        public readonly ContactPhone Phone2 = new ContactPhone(ContactPhoneType.Unknown);

        public readonly ContactPhone Fax = new ContactPhone(ContactPhoneType.Fax);

        public readonly ContactAddress Address = new ContactAddress();

        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                // The value is trimmed first, so the length check with bounds 0 and 128 applies to
                // the trimmed text, and the trimmed form is what gets stored.
                string trimmedEmail = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("EmailAddress", trimmedEmail, 0, 128, true);
                _emailAddress = trimmedEmail;
            }
        }

        public string WebAddress
        {
            get { return _webAddress; }
            set { _webAddress = value; }
        }

        public string AccountNumber
        {
            get { return _accountNumber; }
            set
            {
                // This follows the same trim-then-check pattern as EmailAddress, with bounds 0 and
                // 50; the XML methods treat it as a required element.
                string trimmedAccountNumber = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("AccountNumber", trimmedAccountNumber, 0, 50, true);
                _accountNumber = trimmedAccountNumber;
            }
        }

        public string ExternalAccountingID
        {
            get { return _externalAccountingID; }
            set { _externalAccountingID = value; }
        }

        public string Contact
        {
            get { return _contact; }
            set
            {
                // Unlike EmailAddress, the value is not trimmed before the check with bounds 1 and
                // 100.
                Asserter.AssertIsValidString("Contact", value, 1, 100, true);
                _contact = value;
            }
        }

        public string AlternateContact
        {
            get { return _alternateContact; }
            set 
            {
                Asserter.AssertIsValidString("AlternateContact", value, 1, 100, true);
                _alternateContact = value;
            }
        }
        #endregion

        #region Xml Tags

        private static class XmlTag
        {
            public const string Root = "accountingVendor";

            public const string ID = "id";
            public const string AccountingGroupID = "accountingGroupID";
            public const string Name = "name";
            public const string PhonePrefix = "phone";
            public const string Phone2Prefix = "phone2";
            public const string FaxPrefix = "fax";
            public const string EmailAddress = "emailAddress";
            public const string WebAddress = "webAddress";
            public const string AccountNumber = "accountNumber";
            public const string ExternalAccountingID = "extAccountingID";
            public const string Contact = "contact";
            public const string AlternateContact = "alternateContact";
        }

        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Order matters here: ID, group ID, name, the three phones, the address, then the
            // remaining strings. WriteXml emits the same sequence and the forward-only reader
            // expects it.
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            
            AccountingGroupID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AccountingGroupID);
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);

            Phone.ReadXml(xmlReader, XmlTag.PhonePrefix);
            Phone2.ReadXml(xmlReader, XmlTag.Phone2Prefix);
            Fax.ReadXml(xmlReader, XmlTag.FaxPrefix);

            // The address reads its own elements in place and, unlike the phones, takes no prefix.
            Address.ReadXml(xmlReader);

            EmailAddress = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EmailAddress);
            WebAddress = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.WebAddress);
            AccountNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.AccountNumber);
            ExternalAccountingID = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ExternalAccountingID);
            Contact = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Contact);
            AlternateContact = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.AlternateContact);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountingGroupID, AccountingGroupID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
            
            Phone.WriteXml(xmlWriter, XmlTag.PhonePrefix);
            Phone2.WriteXml(xmlWriter, XmlTag.Phone2Prefix);
            Fax.WriteXml(xmlWriter, XmlTag.FaxPrefix);

            Address.WriteXml(xmlWriter);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EmailAddress, EmailAddress);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WebAddress, WebAddress);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AccountNumber, AccountNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ExternalAccountingID, ExternalAccountingID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Contact, Contact);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AlternateContact, AlternateContact);
        }

        #endregion

        #region Casting

        /// <summary>
        /// Builds a new Vendor by copying the ID, name, address fields, email, web address and
        /// account number; AccountingGroupID and ExternalAccountingID are not carried over. Each
        /// phone entry is a new ContactPhone, so the Vendor does not share this object's readonly
        /// instances.
        /// </summary>
        public static explicit operator Vendor(AccountingVendor av)
        {
            Vendor retval = new Vendor();

            retval.ID = av.ID;
            retval.Name = av.Name;

            // Only phones with a non-empty number are added, in the order Phone, Phone2, Fax. For
            // example, a set Phone, an empty Phone2 and a set Fax give two entries: the phone,
            // then the fax.
            if (!string.IsNullOrEmpty(av.Phone.Number))
            {
                retval.PhoneNumbers.Add(new ContactPhone {
                    Number = av.Phone.Number, 
                    Extension = av.Phone.Extension,
                    Type = av.Phone.Type
                });
            }

            if (!string.IsNullOrEmpty(av.Phone2.Number))
            {
                retval.PhoneNumbers.Add(new ContactPhone
                                            {
                                                Number = av.Phone2.Number,
                                                Extension = av.Phone2.Extension,
                                                Type = av.Phone2.Type
                                            });
            }

            if (!string.IsNullOrEmpty(av.Fax.Number))
            {
                retval.PhoneNumbers.Add(new ContactPhone
                {
                    Number = av.Fax.Number,
                    Extension = av.Fax.Extension,
                    Type = av.Fax.Type
                });
            }

            // Each non-empty contact name becomes its own VendorContact with only DisplayName set,
            // so the Vendor gets zero, one or two contacts.
            if (!string.IsNullOrEmpty(av.Contact))
            {
                retval.Contacts.Add(new VendorContact { DisplayName = av.Contact });
            }

            if (!string.IsNullOrEmpty(av.AlternateContact))
            {
                retval.Contacts.Add(new VendorContact { DisplayName = av.AlternateContact});
            }

            // The fax number and extension are copied to the notification fields even when the
            // number is empty, unlike the phone list above.
            retval.NotificationFaxNumber = av.Fax.Number;
            retval.NotificationFaxExtension = av.Fax.Extension;

            retval.Address.StreetAddress = av.Address.StreetAddress;
            retval.Address.StreetAddress2 = av.Address.StreetAddress2;
            retval.Address.City = av.Address.City;
            retval.Address.StateCode = av.Address.StateCode;
            retval.Address.Zip = av.Address.Zip;
            retval.Address.ZipExtension = av.Address.ZipExtension;

            retval.EmailAddress = av.EmailAddress;
            // The single email address fills both EmailAddress and NotificationEmail on the
            // Vendor.
            retval.NotificationEmail = av.EmailAddress;
            retval.WebAddress = av.WebAddress;
            retval.AccountNumber = av.AccountNumber;

            return retval;
        }

        /// <summary>
        /// Keeps only the ID, name and external accounting ID. The (long) cast of the nullable ID
        /// throws InvalidOperationException when ID is null, so only vendors that have an ID can be
        /// converted.
        /// </summary>
        public static explicit operator AccountingGroupVendor(AccountingVendor av)
        {
            return new AccountingGroupVendor
                       {
                           VendorID = (long) av.ID,
                           VendorName = av.Name,
                           ExternalAccountingID = av.ExternalAccountingID
                       };
        }

        #endregion
    }
}
