/*
 * Serializes one line of a vendor bill (name, description, quantity and amount) in a fixed order,
 * and rounds the amount to two decimal places whenever it is set.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;

namespace FENSALIX.One.DomainObjects
{
    public sealed class AccountingVendorBillItem : XmlConvertableBase
    {
        private decimal _amount;

        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// Every set, including the one in ReadXml, rounds to two places with midpoints going away
        /// from zero: 2.345 becomes 2.35 and -2.345 becomes -2.35. Multiplying by 1.00m first
        /// raises the decimal scale to at least two, so 5 is held as 5.00.
        /// </summary>
        public decimal Amount
        {
            get { return _amount; }
            set { _amount = Math.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
        }

        #region Xml Tags

        private class XmlTag
        {
            public const string Root = "accountingVendorBillItem";

            public const string ItemName = "itemName";
            public const string ItemDescription = "itemDesc";
            public const string Quantity = "quantity";
            public const string Amount = "amount";
        }

        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            ItemName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ItemName);
            ItemDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ItemDescription);
            // All four elements are required in both directions, and Amount passes through the
            // rounding setter after it is read.
            Quantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Quantity);
            Amount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.Amount);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemName, ItemName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemDescription, ItemDescription);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Quantity, Quantity);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Amount, Amount);
        }

        #endregion
    }
}
