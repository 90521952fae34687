/*
 * Carries seven optional decimal totals of a repair order version and converts them to and from
 * XML. The totals are the gross total, taxable total, tax, bottom-line sales and tax adjustments,
 * and taxable and non-taxable bottom-line discounts. ReadXml and WriteXml handle the same seven
 * elements in the same fixed order, so a new amount must be added at the same position in both.
 * Neither method consults versionNumber, so every version reads and writes the same elements.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    //------------------------------------------------------------------------------------------------
    /// <summary>
    /// Lightweight version of the RepairOrderVersion.
    /// 
    /// NOTE: be careful about seriailization/deserialization. Keeping this lightweight for perfomrnace.
    /// </summary>
    public sealed class RepairOrderVersionSimple : XmlVersionConvertableBase
    {
        #region XmlTag
        /// <summary>
        /// One element name per amount, listed in the order both ReadXml and WriteXml use.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "repairOrderVersionSimple";
            public const string GrossTotalAmount = "grossTotalAmount";
            public const string TotalTaxableAmount = "totalTaxableAmount";
            public const string TotalTaxAmount = "totalTaxAmount";
            public const string BottomlineSalesAdjustmentAmount = "bottomlineSalesAdjustmentAmount";
            public const string BottomlineTaxAdjustmentAmount = "bottomlineTaxAdjustmentAmount";
            public const string TaxableBottomlineDiscountAmount = "taxableBottomlineDiscountAmount";
            public const string NonTaxableBottomlineDiscountAmount = "nonTaxableBottomlineDiscountAmount";
        }
        #endregion

        #region TotalsAmounts
        #region GrossTotalAmount
        /// <summary>
        /// Like the six amounts after it, this is a nullable auto-property with no rounding, sign
        /// or range check. A value read from XML is kept as parsed, and null stands for an amount
        /// that was not given.
        /// </summary>
        public Decimal? GrossTotalAmount
        {
            get; set;
        }
        #endregion

        #region TotalTaxableAmount
        public Decimal? TotalTaxableAmount
        {
            get; set;
        }
        #endregion

        #region TotalTaxAmount
        public Decimal? TotalTaxAmount
        {
            get; set;
        }
        #endregion

        #region BottomlineSalesAdjustmentAmount
        public Decimal? BottomlineSalesAdjustmentAmount
        {
            get; set;
        }
        #endregion

        #region BottomlineTaxAdjustmentAmount
        public Decimal? BottomlineTaxAdjustmentAmount
        {
            get; set;
        }
        #endregion

        #region TaxableBottomlineDiscountAmount
        /// <summary>
        /// The bottom-line discount is kept as separate taxable and non-taxable amounts, and
        /// nothing here checks them against the totals.
        /// </summary>
        public Decimal? TaxableBottomlineDiscountAmount
        {
            get; set;
        }
        #endregion

        #region NonTaxableBottomlineDiscountAmount
        public Decimal? NonTaxableBottomlineDiscountAmount
        {
            get; set;
        }
        #endregion

        #endregion

        #region XmlTagRoot
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion

        #region ReadXml
        /// <summary>
        /// The reads run in a fixed sequence against the reader's current position, so the elements
        /// must appear in this order. An absent element leaves its amount null.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.GrossTotalAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.GrossTotalAmount);
            this.TotalTaxableAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TotalTaxableAmount);
            this.TotalTaxAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TotalTaxAmount);
            this.BottomlineSalesAdjustmentAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.BottomlineSalesAdjustmentAmount);
            this.BottomlineTaxAdjustmentAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.BottomlineTaxAdjustmentAmount);
            this.TaxableBottomlineDiscountAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TaxableBottomlineDiscountAmount);
            this.NonTaxableBottomlineDiscountAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.NonTaxableBottomlineDiscountAmount);
        }
        #endregion

        #region WriteXml
        /// <summary>
        /// Every amount, null or not, goes to the optional-element helper, in an order that must
        /// match the reads above.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.GrossTotalAmount, this.GrossTotalAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TotalTaxableAmount, this.TotalTaxableAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TotalTaxAmount, this.TotalTaxAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BottomlineSalesAdjustmentAmount, this.BottomlineSalesAdjustmentAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BottomlineTaxAdjustmentAmount, this.BottomlineTaxAdjustmentAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TaxableBottomlineDiscountAmount, this.TaxableBottomlineDiscountAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NonTaxableBottomlineDiscountAmount, this.NonTaxableBottomlineDiscountAmount);
        }
        #endregion
    }
}
