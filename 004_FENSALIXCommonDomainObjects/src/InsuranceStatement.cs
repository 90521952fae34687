/*
 * Holds one insurance statement (its source, type, date, contact name, company, phone numbers and
 * text) and converts it to and from XML in a fixed element order. The enum-valued source and type
 * are written as nullable integers. The name is always written as a nested element, and the phone
 * list is wrapped in a phoneNumbers collection element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class InsuranceStatement : XmlConvertableBase
    {
        /// <summary>
        /// Name is created up front and is always read and written through ReadFullXml and
        /// WriteFullXml on this instance. Setting the public field to null would make both calls
        /// fail.
        /// </summary>
        public ContactName Name = new ContactName();
        /// <summary>
        /// Readonly, so the list object is never replaced; ReadXml passes this same list to the
        /// collection converter.
        /// </summary>
        public readonly List<ContactPhone> PhoneNumbers = new List<ContactPhone>();

        public InsuranceStatementSource? From { get; set; }
        public InsuranceStatementType? Type { get; set; }
        public DateTime? Date { get; set; }
        public string Company { get; set; }
        public string Statement { get; set; }

        #region XML Serialization

        private static class XmlTag
        {
            public const string Root = "insuranceStatement";
            public const string From = "from";
            public const string Type = "type";
            public const string Date = "date";
            public const string Company = "company";
            public const string PhoneNumbers = "phoneNumbers";
            public const string Statement = "statement";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        public override void ReadXml(XmlReader xmlReader)
        {
            // The integers are cast straight to the enums, so a number with no matching member is
            // stored as is, not rejected. A null from the reader stays null.
            From = (InsuranceStatementSource?)(XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.From));
            Type = (InsuranceStatementType?)(XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.Type));
            Date = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.Date);
            Name.ReadFullXml(xmlReader);
            Company = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Company);
            // ReadXml itself does not clear PhoneNumbers before passing it to the converter.
            CollectionXmlConverter.ReadFullXml(xmlReader, PhoneNumbers, XmlTag.PhoneNumbers);
            Statement = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Statement);
        }
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The (int?) casts mirror the reads, so the numeric enum value is written, not its
            // name.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.From, (int?)From);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Type, (int?)Type);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Date, Date);
            Name.WriteFullXml(xmlWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Company, Company);
            CollectionXmlConverter.WriteFullXml(xmlWriter, PhoneNumbers, XmlTag.PhoneNumbers);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Statement, Statement);
        }

        #endregion
    }
}
