/*
 * Models one supplier record as 21 fixed-width character fields held in the base class's Fields
 * collection, and moves that record to and from XML. The constructor registers each field by name
 * and width, and each property reads or writes one field through the same name string. ReadXml and
 * WriteXml walk the same 21 properties in the same order, so a row written by WriteXml reads back
 * field for field. The private XmlTag constants supply the element names used when writing, plus
 * the root and row tag names.
 */
using System;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Cieca EMS Version 2.6 - Non-OEM Supplier
    /// </summary>
    public class Ems26NonOemSupplier : XBaseFileRecordBase
    {
        /// <summary>
        /// Sets up the record layout before any property is used. Every getter and setter indexes
        /// Fields by one of these names, so a name not registered here leaves its property with
        /// nothing to read or write. The order of these calls matches the order used by ReadXml and
        /// WriteXml. Keep all three aligned when adding or moving a field.
        /// </summary>
        public Ems26NonOemSupplier() : base(false)
        {
            // Each call passes the name, the type, the width and a decimal count of 0, since every
            // field here is character data. For example, vnd_co_id is 5 characters wide.
            Fields.Add("vnd_co_id", FieldType.Character, 5, 0);
            Fields.Add("vnd_co_nm", FieldType.Character, 35, 0);
            Fields.Add("vnd_addr1", FieldType.Character, 40, 0);
            Fields.Add("vnd_addr2", FieldType.Character, 40, 0);
            Fields.Add("vnd_city", FieldType.Character, 30, 0);
            Fields.Add("vnd_state", FieldType.Character, 2, 0);
            Fields.Add("vnd_zip", FieldType.Character, 11, 0);
            Fields.Add("vnd_ctry", FieldType.Character, 3, 0);
            Fields.Add("vnd_ph1", FieldType.Character, 10, 0);
            Fields.Add("vnd_ph1x", FieldType.Character, 8, 0);
            Fields.Add("vnd_ph2", FieldType.Character, 10, 0);
            Fields.Add("vnd_ph2x", FieldType.Character, 8, 0);
            Fields.Add("vnd_fax", FieldType.Character, 10, 0);
            Fields.Add("vnd_faxx", FieldType.Character, 8, 0);
            Fields.Add("vnd_ct_ln", FieldType.Character, 35, 0);
            Fields.Add("vnd_ct_fn", FieldType.Character, 35, 0);
            Fields.Add("vnd_ct_tit", FieldType.Character, 35, 0);
            Fields.Add("vnd_ct_ph", FieldType.Character, 10, 0);
            Fields.Add("vnd_ct_phx", FieldType.Character, 8, 0);
            // This is the widest field at 80 characters. Widths in this record run from 2
            // (vnd_state) to 80.
            Fields.Add("vnd_ea", FieldType.Character, 80, 0);
            Fields.Add("vnd_tax_id", FieldType.Character, 30, 0);
        }

        /// <summary>
        /// Each property below is a thin wrapper. The getter returns the field's ToString() form,
        /// and the setter assigns the field's Value, using the same literal name that the
        /// constructor registered. The Category and Description attributes group and label the
        /// property for tools that read System.ComponentModel metadata, such as a property grid.
        /// </summary>
        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_CO_ID(5) - Non-OEM Supplier company ID code")]
        public string CompanyIDCode
        {
            // The key must equal the name given to Fields.Add in the constructor. Changing the
            // spelling in only one of the two places breaks this lookup.
            get { return Fields["vnd_co_id"].ToString(); }
            set { Fields["vnd_co_id"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_CO_NM(35) - Non-OEM Supplier company name")]
        public string CompanyName
        {
            get { return Fields["vnd_co_nm"].ToString(); }
            set { Fields["vnd_co_nm"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_ADDR1(40) - Non-OEM Supplier address 1")]
        public string Address1
        {
            get { return Fields["vnd_addr1"].ToString(); }
            set { Fields["vnd_addr1"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_ADDR2(40) - Non-OEM Supplier address 2")]
        public string Address2
        {
            get { return Fields["vnd_addr2"].ToString(); }
            set { Fields["vnd_addr2"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_CITY(30) - Non-OEM Supplier city")]
        public string City
        {
            get { return Fields["vnd_city"].ToString(); }
            set { Fields["vnd_city"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_STATE(2) - Non-OEM Supplier state/province")]
        public string StateProvince
        {
            get { return Fields["vnd_state"].ToString(); }
            set { Fields["vnd_state"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_ZIP(11) - Non-OEM Supplier zip/postal code")]
        public string ZipPostalCode
        {
            get { return Fields["vnd_zip"].ToString(); }
            set { Fields["vnd_zip"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_CTRY(3) - Non-OEM Supplier Country Code - refer to Cieca Code Table #24 for more details")]
        public string Country
        {
            get { return Fields["vnd_ctry"].ToString(); }
            set { Fields["vnd_ctry"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_PH1(10) - Non-OEM Supplier phone number 1")]
        public string PhoneNumber1
        {
            get { return Fields["vnd_ph1"].ToString(); }
            set { Fields["vnd_ph1"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_PH1X(8) - Non-OEM Supplier phone number 1 extension")]
        public string PhoneExtension1
        {
            get { return Fields["vnd_ph1x"].ToString(); }
            set { Fields["vnd_ph1x"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_PH2(10) - Non-OEM Supplier phone number 2")]
        public string PhoneNumber2
        {
            get { return Fields["vnd_ph2"].ToString(); }
            set { Fields["vnd_ph2"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_PH2X(8) - Non-OEM Supplier phone number 2 extension")]
        public string PhoneExtension2
        {
            get { return Fields["vnd_ph2x"].ToString(); }
            set { Fields["vnd_ph2x"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_FAX(10) - Non-OEM Supplier FAX number")]
        public string FaxNumber
        {
            get { return Fields["vnd_fax"].ToString(); }
            set { Fields["vnd_fax"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_FAXX(8) - Non-OEM Supplier FAX number extension")]
        public string FaxExtension
        {
            get { return Fields["vnd_faxx"].ToString(); }
            set { Fields["vnd_faxx"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_CT_LN(35) - Non-OEM Supplier contact last name")]
        public string ContactLastName
        {
            get { return Fields["vnd_ct_ln"].ToString(); }
            set { Fields["vnd_ct_ln"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_CT_FN(35) - Non-OEM Supplier contact first name")]
        public string ContactFirstName
        {
            get { return Fields["vnd_ct_fn"].ToString(); }
            set { Fields["vnd_ct_fn"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_CT_TIT(35) - Non-OEM Supplier contact job title")]
        public string ContactJobTitle
        {
            get { return Fields["vnd_ct_tit"].ToString(); }
            set { Fields["vnd_ct_tit"].Value = value; }
        }

        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_CT_PH(10) - Non-OEM Supplier phone number")]
        public string ContactPhoneNumber
        {
            get { return Fields["vnd_ct_ph"].ToString(); }
            set { Fields["vnd_ct_ph"].Value = value; }
        }
        
        [System.ComponentModel.Category("Non-Oem Supplier")]
        [System.ComponentModel.Description("VND_CT_PHX(8) - Non-Oem Supplier contact phone number extension")]
        public string ContactPhoneNumberExtension
        {
            get { return Fields["vnd_ct_phx"].ToString(); }
            set { Fields["vnd_ct_phx"].Value = value; }
        }
        
        [System.ComponentModel.Category("Non-Oem Supplier")]
        [System.ComponentModel.Description("VND_EA(80) - Non-OEM Supplier contact e-mail address")]
        public string ContactEmailAddress
        {
            get { return Fields["vnd_ea"].ToString(); }
            set { Fields["vnd_ea"].Value = value; }
        }
        
        [System.ComponentModel.Category("Non-OEM Supplier")]
        [System.ComponentModel.Description("VND_TAX_ID(30) - Non-OEM Supplier federal tax ID number for taxing purposes")]
        public string FederalTaxIDNumber
        {
            // This is the last field in every sequence: registered last, read last before the end
            // tag and written last.
            get { return Fields["vnd_tax_id"].ToString(); }
            set { Fields["vnd_tax_id"].Value = value; }
        }

        #region XBaseFileRecordBase

        /// <summary>
        /// Gives the base class the root element name for this record type. Each record itself is a
        /// row element, as written by WriteXml.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.ROOT; }
        }

        /// <summary>
        /// Fills every property from one row element whose 21 children appear in the order WriteXml
        /// writes them.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // When the reader is not on a row element, nothing is read, the reader is not moved
            // and the properties keep their values.
            if (xmlReader.Name == XmlTag.ROW)
            {
                // Consumes the row start tag so that the reader moves on to the first child
                // element.
                xmlReader.ReadStartElement();
                // Values are assigned by position, because no element name is passed. The first
                // child goes to CompanyIDCode, the second to CompanyName, and so on. For a row
                // written by WriteXml, the fifth child, vnd_city, lands in City.
                CompanyIDCode = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                CompanyName = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                Address1 = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                Address2 = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                City = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                StateProvince = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                ZipPostalCode = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                Country = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                PhoneNumber1 = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                PhoneExtension1 = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                PhoneNumber2 = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                PhoneExtension2 = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                FaxNumber = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                FaxExtension = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                ContactLastName = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                ContactFirstName = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                ContactJobTitle = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                ContactPhoneNumber = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                ContactPhoneNumberExtension = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                ContactEmailAddress = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                FederalTaxIDNumber = FENSALIX.Framework.Xml.XmlUtility.ReadElementString(xmlReader);
                // After the 21 reads the reader must be on the row end tag. XmlReader throws an
                // XmlException if it is on anything else, such as an extra child element.
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes one row element with 21 child elements named from XmlTag. They follow the order
        /// in which the constructor registers the fields and ReadXml reads them, so the output
        /// reads back field for field.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // Opens the row element, which the WriteEndElement call at the end closes. No root
            // element is written by this method.
            xmlWriter.WriteStartElement(XmlTag.ROW);
            // Each value comes through its property getter, so the text written is the field's
            // ToString() form.
            xmlWriter.WriteElementString(XmlTag.VND_CO_ID, CompanyIDCode);
            xmlWriter.WriteElementString(XmlTag.VND_CO_NM, CompanyName);
            xmlWriter.WriteElementString(XmlTag.VND_ADDR1, Address1);
            xmlWriter.WriteElementString(XmlTag.VND_ADDR2, Address2);
            xmlWriter.WriteElementString(XmlTag.VND_CITY, City);
            xmlWriter.WriteElementString(XmlTag.VND_STATE, StateProvince);
            xmlWriter.WriteElementString(XmlTag.VND_ZIP, ZipPostalCode);
            xmlWriter.WriteElementString(XmlTag.VND_CTRY, Country);
            xmlWriter.WriteElementString(XmlTag.VND_PH1, PhoneNumber1);
            xmlWriter.WriteElementString(XmlTag.VND_PH1X, PhoneExtension1);
            xmlWriter.WriteElementString(XmlTag.VND_PH2, PhoneNumber2);
            xmlWriter.WriteElementString(XmlTag.VND_PH2X, PhoneExtension2);
            xmlWriter.WriteElementString(XmlTag.VND_FAX, FaxNumber);
            xmlWriter.WriteElementString(XmlTag.VND_FAXX, FaxExtension);
            xmlWriter.WriteElementString(XmlTag.VND_CT_LN, ContactLastName);
            xmlWriter.WriteElementString(XmlTag.VND_CT_FN, ContactFirstName);
            xmlWriter.WriteElementString(XmlTag.VND_CT_TIT, ContactJobTitle);
            xmlWriter.WriteElementString(XmlTag.VND_CT_PH, ContactPhoneNumber);
            xmlWriter.WriteElementString(XmlTag.VND_CT_PHX, ContactPhoneNumberExtension);
            xmlWriter.WriteElementString(XmlTag.VND_EA, ContactEmailAddress);
            xmlWriter.WriteElementString(XmlTag.VND_TAX_ID, FederalTaxIDNumber);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Holds the element names for this record. ROOT and ROW frame the record, and each
        /// remaining constant matches one field name registered by the constructor. The properties
        /// and the constructor use their own literal strings rather than these constants, so a
        /// rename must be made in both places.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// Returned by XmlTagRoot.
            /// </summary>
            public const string ROOT = "ven";
            /// <summary>
            /// ReadXml checks for this name before reading, and WriteXml writes it as the record's
            /// own element.
            /// </summary>
            public const string ROW = "row";
            public const string VND_CO_ID = "vnd_co_id";
            public const string VND_CO_NM = "vnd_co_nm";
            public const string VND_ADDR1 = "vnd_addr1";
            public const string VND_ADDR2 = "vnd_addr2";
            public const string VND_CITY = "vnd_city";
            public const string VND_STATE = "vnd_state";
            public const string VND_ZIP = "vnd_zip";
            public const string VND_CTRY = "vnd_ctry";
            public const string VND_PH1 = "vnd_ph1";
            public const string VND_PH1X = "vnd_ph1x";
            public const string VND_PH2 = "vnd_ph2";
            public const string VND_PH2X = "vnd_ph2x";
            public const string VND_FAX = "vnd_fax";
            public const string VND_FAXX = "vnd_faxx";
            public const string VND_CT_LN = "vnd_ct_ln";
            public const string VND_CT_FN = "vnd_ct_fn";
            public const string VND_CT_TIT = "vnd_ct_tit";
            public const string VND_CT_PH = "vnd_ct_ph";
            public const string VND_CT_PHX = "vnd_ct_phx";
            public const string VND_EA = "vnd_ea";
            public const string VND_TAX_ID = "vnd_tax_id";
        }

        #endregion XBaseFileRecordBase
    }
}
