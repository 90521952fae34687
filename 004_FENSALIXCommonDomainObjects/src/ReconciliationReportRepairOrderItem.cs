/*
 * Holds one repair-order line for a reconciliation report (description, part numbers, part type,
 * account, list and sale unit amounts, quantity) and converts it to and from versioned XML. The
 * full constructor fills every property and insists on an account. The parameterless constructor
 * leaves everything at its default until ReadXml sets it. ReadXml and WriteXml handle the same
 * elements in the same order, and the account sits between partType and listUnitAmount. When
 * writing, the version number decides whether the account gets an extra wrapping element.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class ReconciliationReportRepairOrderItem : XmlVersionConvertableBase
    {
        public ReconciliationReportRepairOrderItem(long id, string description, string oemPartNumber, string altPartNumber, PartType partType, Account account, decimal listUnitAmount, decimal saleUnitAmount, Int32 quantity)
        {
            // Only the account is checked here; null strings, negative amounts or a zero quantity
            // are stored as given.
            Asserter.AssertIsNotNull("Account", account);

            ID = id;
            Description = description;
            OemPartNumber = oemPartNumber;
            AltPartNumber = altPartNumber;
            PartType = partType;
            Account = account;
            ListUnitAmount = listUnitAmount;
            SaleUnitAmount = saleUnitAmount;
            Quantity = quantity;
        }

        /// <summary>
        /// Every property stays at its default (0 or null) until ReadXml assigns it.
        /// </summary>
        public ReconciliationReportRepairOrderItem()
        {
        }

        public long ID { get; private set; }

        public string Description { get; private set; }

        public string OemPartNumber { get; private set; }

        public string AltPartNumber { get; private set; }

        public PartType PartType { get; private set; }

        public Account Account { get; private set; }

        public decimal ListUnitAmount { get; private set; }

        public decimal SaleUnitAmount { get; private set; }

        public Int32 Quantity { get; private set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Only Root is referenced; the read and write methods spell the element names inline with
        /// the same text, so renaming a constant here does not change the XML.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "reconciliationReportRepairOrderItem";
            public const string ID = "id";
            public const string Description = "description";
            public const string OemPartNumber = "oemPartNumber";
            public const string AltPartNumber = "altPartNumber";
            public const string PartType = "partType";
            public const string ListUnitAmount = "listUnitAmount";
            public const string SaleUnitAmount = "saleUnitAmount";
            public const string Quantity = "quantity";
        }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            ID = xmlReader.ReadRequiredElementAsInt64("id");
            Description = xmlReader.ReadRequiredElement("description");
            OemPartNumber = xmlReader.ReadRequiredElement("oemPartNumber");
            AltPartNumber = xmlReader.ReadOptionalElement("altPartNumber");
            // The integer is cast straight to PartType, so any Int32, even one with no matching
            // member, becomes the value.
            PartType = (PartType)xmlReader.ReadRequiredElementAsInt32("partType");
            // The account is read by AccountXmlUtility, which is given the same version number as
            // this item.
            Account = AccountXmlUtility.Read(xmlReader, versionNumber);
            ListUnitAmount = xmlReader.ReadRequiredElementAsDecimal("listUnitAmount");
            SaleUnitAmount = xmlReader.ReadRequiredElementAsDecimal("saleUnitAmount");
            Quantity = xmlReader.ReadRequiredElementAsInt32("quantity");
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            xmlWriter.WriteRequiredElement("id", ID);
            xmlWriter.WriteRequiredElement("description", Description);
            xmlWriter.WriteRequiredElement("oemPartNumber", OemPartNumber);
            xmlWriter.WriteRequiredElement("altPartNumber", AltPartNumber);
            // Written as the enum's integer value, the same form that ReadXml casts back.
            xmlWriter.WriteRequiredElement("partType", (Int32) PartType);
            // Needed because the parameterless constructor leaves Account null, and WriteFullXml
            // is called on it below.
            Asserter.AssertIsNotNull("account", Account);
            // For versions up to 11 the account is nested inside a PartAccount root element; from
            // 12 on it is written directly. At version 11 the output is wrapper, account, end of
            // wrapper, and at 12 it is the account alone.
            if (versionNumber < 12)
                xmlWriter.WriteStartElement(PartAccount.XmlRootTag);
            Account.WriteFullXml(xmlWriter, versionNumber);
            if (versionNumber < 12)
                xmlWriter.WriteEndElement();

            xmlWriter.WriteRequiredElement("listUnitAmount", ListUnitAmount);
            xmlWriter.WriteRequiredElement("saleUnitAmount", SaleUnitAmount);
            xmlWriter.WriteRequiredElement("quantity", Quantity);
        }
    }
}
