/*
 * Holds one accounting customer and converts it to and from XML under the accountingCustomer root.
 * Scalar fields are read and written in a fixed element order, and the nested name, address and
 * three phone objects are handled partway through that sequence by their own XML methods. The four
 * checked string properties trim and check their values in their setters. ReadXml assigns through
 * those setters, so XML input gets the same checks as code that sets them directly.
 * AccountingRepairOrder nests one of these objects at the end of its own XML.
 */
using System.Diagnostics;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    public sealed class AccountingCustomer : XmlConvertableBase
    {
        #region Private Constants

        /// <summary>
        /// Element names for ReadXml and WriteXml. The three phone entries are passed to
        /// ContactPhone as prefixes rather than used directly as element names.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "accountingCustomer";

            public const string ID = "id";
            public const string AccountingGroupID = "accountingGroupID";
            public const string PhonePrefix = "phone";
            public const string Phone2Prefix = "phone2";
            public const string FaxPrefix = "fax";
            public const string IsIndividual = "isIndividual";
            public const string CompanyName = "companyName";
            public const string Email = "email";
            public const string Email2 = "email2";
            public const string Notes = "notes";
            public const string ExternalAccountingID = "externalAccountingID";
            public const string IsExternalInsurance = "isExternalInsurance";
        }

        #endregion

        /// <summary>
        /// Backing fields for the four string properties whose setters check their input. The other
        /// members are auto-properties or readonly fields.
        /// </summary>
        private string _companyName;
        private string _email;
        private string _email2;
        private string _notes;

        #region Public Properties

        /// <summary>
        /// The contact parts are readonly and created here, so they are never replaced. ReadXml
        /// fills these same instances, and a caller holding a reference to one sees the loaded
        /// values.
        /// </summary>
        public readonly ContactName Name = new ContactName();
        /// <summary>
        /// PrimaryPhone and SecondaryPhone share the Telephone type, so the prefix passed with each
        /// read and write call is the only argument that differs between them.
        /// </summary>
        public readonly ContactPhone PrimaryPhone = new ContactPhone(ContactPhoneType.Telephone);
        public readonly ContactPhone SecondaryPhone = new ContactPhone(ContactPhoneType.Telephone);
        public readonly ContactPhone PrimaryFax = new ContactPhone(ContactPhoneType.Fax);
        public readonly ContactAddress PrimaryAddress = new ContactAddress();

        public int ID { get; set; }
        public int AccountingGroupID { get; set; }
        public bool IsIndividual { get; set; }

        public string CompanyName
        {
            get
            {
                return _companyName;
            }
            set
            {
                // Only the GetTrimmedString result, not the raw value, reaches the check and the
                // field. The bounds passed for CompanyName are 0 and 40.
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("CompanyName", trimmedString, 0, 40, true);

                _companyName = trimmedString;
            }
        }

        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                // Same pattern as CompanyName, with bounds 0 and 80. Email2 below uses the same
                // bounds.
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Email", trimmedString, 0, 80, true);

                _email = trimmedString;
            }
        }

        public string Email2
        {
            get
            {
                return _email2;
            }
            set
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                Asserter.AssertIsValidString("Email2", trimmedString, 0, 80, true);

                _email2 = trimmedString;
            }
        }

        public string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                // Notes has the widest bounds in this class, 0 and 1000.
                Asserter.AssertIsValidString("Notes", trimmedString, 0, 1000, true);

                _notes = trimmedString;
            }
        }
        /// <summary>
        /// ExternalAccountingID and IsExternalInsurance store values as given, with no trimming or
        /// check.
        /// </summary>
        public string ExternalAccountingID { get; set; }
        public bool IsExternalInsurance { get; set; }

        #endregion

        public AccountingCustomer()
            : base()
        {
            // A new customer counts as an individual until ReadXml or a caller sets IsIndividual.
            this.IsIndividual = true;
        }

        /// <summary>
        /// Hidden from debugger variable windows. It only returns the constant root tag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override string XmlTagRoot
        {
            get { return AccountingCustomer.XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in the exact order WriteXml emits them, so adding or moving a
            // field means changing both methods together. There is no version parameter, so the
            // layout cannot differ between documents.
            ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingCustomer.XmlTag.ID);
            AccountingGroupID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingCustomer.XmlTag.AccountingGroupID);
            IsIndividual = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, AccountingCustomer.XmlTag.IsIndividual);
            // CompanyName, Email, Email2 and Notes are assigned through their setters, so values
            // from XML are trimmed and checked like any other assignment.
            CompanyName = XmlUtility.ReadRequiredElement(xmlReader, AccountingCustomer.XmlTag.CompanyName);
            this.Name.ReadXml(xmlReader);
            this.PrimaryAddress.ReadFullXml(xmlReader);
            this.PrimaryPhone.ReadXml(xmlReader, AccountingCustomer.XmlTag.PhonePrefix);
            this.SecondaryPhone.ReadXml(xmlReader, AccountingCustomer.XmlTag.Phone2Prefix);
            this.PrimaryFax.ReadXml(xmlReader, AccountingCustomer.XmlTag.FaxPrefix);
            Email = XmlUtility.ReadRequiredElement(xmlReader, AccountingCustomer.XmlTag.Email);
            Email2 = XmlUtility.ReadRequiredElement(xmlReader, AccountingCustomer.XmlTag.Email2);
            Notes = XmlUtility.ReadRequiredElement(xmlReader, AccountingCustomer.XmlTag.Notes);
            // ExternalAccountingID is the only scalar read as optional. Every other scalar element
            // in this sequence is read as required.
            ExternalAccountingID = XmlUtility.ReadOptionalElement(xmlReader, AccountingCustomer.XmlTag.ExternalAccountingID);
            IsExternalInsurance = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, AccountingCustomer.XmlTag.IsExternalInsurance);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Follows ReadXml's sequence: scalars, then name, address and the three phones, then
            // the emails, notes and the two external fields.
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingCustomer.XmlTag.ID,  this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingCustomer.XmlTag.AccountingGroupID,  this.AccountingGroupID);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingCustomer.XmlTag.IsIndividual, this.IsIndividual);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingCustomer.XmlTag.CompanyName, this.CompanyName);
            this.Name.WriteXml(xmlWriter);
            this.PrimaryAddress.WriteFullXml(xmlWriter);
            this.PrimaryPhone.WriteXml(xmlWriter, AccountingCustomer.XmlTag.PhonePrefix);
            this.SecondaryPhone.WriteXml(xmlWriter, AccountingCustomer.XmlTag.Phone2Prefix);
            this.PrimaryFax.WriteXml(xmlWriter, AccountingCustomer.XmlTag.FaxPrefix);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingCustomer.XmlTag.Email, this.Email);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingCustomer.XmlTag.Email2, this.Email2);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingCustomer.XmlTag.Notes, this.Notes);
            XmlUtility.WriteOptionalElement(xmlWriter, AccountingCustomer.XmlTag.ExternalAccountingID, this.ExternalAccountingID);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingCustomer.XmlTag.IsExternalInsurance, this.IsExternalInsurance);
        }
    }
}
