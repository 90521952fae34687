/*
 * Holds one line of a repair order's accounting invoice and converts it to and from XML. ReadXml
 * fills the properties from child elements in the same sequence that WriteXml emits them. Both
 * money setters round to two decimal places, so values read from XML get the same rounding as
 * values set in code. Only SalesAccountCode and TaxableAmount are read as optional.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class AccountingRepairOrderInvoiceItem : XmlVersionConvertableBase
    {
        private decimal _amount;
        private decimal? _taxableAmount;

        public string SalesItemCode { get; set; }
        public string SalesAccountCode { get; set; }
        public string ItemDescription { get; set; }
        public int Quantity { get; set; }

        public decimal Amount
        {
            get { return _amount; }
            // Multiplying by 1.00m gives the decimal at least two digits of scale, and the round
            // then keeps two places with halves moving away from zero: 5 becomes 5.00, 2.345
            // becomes 2.35, 2.344 becomes 2.34 and -2.345 becomes -2.35.
            set { _amount = Math.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); }
        }

        public bool IsTaxable { get; set; }

        public decimal? TaxableAmount
        {
            get { return _taxableAmount; }
            set
            {
                // Null stays null; any other value gets the same two-place, away-from-zero
                // rounding as Amount, so 0.125 becomes 0.13.
                _taxableAmount = value == null ? (decimal?) null : Math.Round(value.Value * 1.00m, 2, MidpointRounding.AwayFromZero);
            }
        }

        public override string XmlTagRoot {get { return XmlTag.Root; }}

        /// <exception cref="ArgumentNullException">xmlReader is null.</exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            SalesItemCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.SalesItemCode);
            SalesAccountCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SalesAccountCode);
            ItemDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ItemDescription);
            Quantity = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Quantity);
            Amount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.Amount);
            IsTaxable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsTaxable);
            // Read as optional whatever the version number, so documents written with or without
            // this element are both accepted.
            TaxableAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TaxableAmount);
        }

        /// <exception cref="ArgumentNullException">xmlWriter is null.</exception>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SalesItemCode, SalesItemCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SalesAccountCode, SalesAccountCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemDescription, ItemDescription);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Quantity, Quantity);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Amount, Amount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsTaxable, IsTaxable);
            // This is the only call here that receives the version number, with 28 as its gate;
            // the other elements are written without regard to versionNumber.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.TaxableAmount, versionNumber,
                28, TaxableAmount);
        }

        private static class XmlTag
        {
            public const string Root = "accountingVendorBillItem";
            public const string SalesItemCode = "salesItemCode";
            public const string SalesAccountCode = "salesAccountCode";
            public const string ItemDescription = "itemDesc";
            public const string Quantity = "quantity";
            public const string Amount = "amount";
            public const string IsTaxable = "isTaxable";
            public const string TaxableAmount = "taxableAmount";
        }
    }
}
