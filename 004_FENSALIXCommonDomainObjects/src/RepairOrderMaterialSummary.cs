/*
 * Summarizes amounts for one material type: taxability, tax rate and amounts, adjustments, total,
 * rate and cap, plus a nested MiscAccount. It converts to versioned XML. Eleven scalar elements
 * come first in a fixed order, and the account's own full XML follows them. ReadXml asserts that
 * the reader is positioned on the account's root element before creating a new MiscAccount to read
 * it. WriteXml asserts that MaterialAccount is not null before writing it.
 */
using System;
using System.Xml.Schema;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public class RepairOrderMaterialSummary :
        XmlVersionConvertableBase
    {
        #region Properties

        public MaterialType MaterialType { get; set; }

        /// <summary>
        /// The account has no tag in XmlTag. It writes and reads its own root element through
        /// WriteFullXml and ReadFullXml.
        /// </summary>
        public MiscAccount MaterialAccount { get; set; }

        public Boolean IsTaxable { get; set; }

        /// <summary>
        /// TaxRate is the only optional value here. Every other amount is a required element.
        /// </summary>
        public Decimal? TaxRate { get; set; }

        public Decimal TaxAmount { get; set; }

        public Decimal TaxableAmount { get; set; }

        public Decimal NonTaxableAmount { get; set; }

        public Decimal AdjustmentPercent { get; set; }

        public Decimal AdjustmentAmount { get; set; }

        public Decimal TotalAmount { get; set; }

        public Decimal Rate { get; set; }

        public Decimal Cap { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public static String XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        private static class XmlTag
        {
            /// <summary>
            /// The root element name is "nonHourlyLaborSummary". Both XmlTagRoot and XmlRootTag
            /// return it, so it is the element name this type reads and writes.
            /// </summary>
            public const string Root = "nonHourlyLaborSummary";
            public const string MaterialType = "materialType";
            public const string IsTaxable = "isTaxable";
            public const string TaxRate = "taxRate";
            public const string TaxAmount = "taxAmount";
            public const string TaxableAmount = "taxableAmount";
            public const string NonTaxableAmount = "nonTaxableAmount";
            public const string AdjustmentPercent = "adjustmentPercent";
            public const string AdjustmentAmount = "adjustmentAmount";
            public const string TotalAmount = "totalAmount";
            public const String Rate = "rate";
            public const String Cap = "cap";
        }

        /// <summary>
        /// Reads the eleven scalars in the same order WriteXml writes them, then the nested
        /// account. versionNumber is passed on only to the account.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            this.MaterialType = XmlUtility.ReadRequiredElementAsEnumName<MaterialType>(xmlReader, XmlTag.MaterialType);
            this.IsTaxable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsTaxable);
            this.TaxRate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.TaxRate);
            this.TaxAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TaxAmount);
            this.TaxableAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TaxableAmount);
            this.NonTaxableAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.NonTaxableAmount);
            this.AdjustmentPercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AdjustmentPercent);
            this.AdjustmentAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AdjustmentAmount);
            this.TotalAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalAmount);
            this.Rate = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.Rate);
            this.Cap = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.Cap);
            // After the cap element, the reader must sit on MiscAccount's root. If a scalar
            // element is missing or reordered, this check fails with this message before the
            // account is read.
            Asserter.Assert(xmlReader.Name == MiscAccount.XmlRootTag, "Invalid Material Item XML detected.");
            // A new MiscAccount replaces any existing one, so earlier account data is not merged
            // into what is read.
            this.MaterialAccount = new MiscAccount();
            this.MaterialAccount.ReadFullXml(xmlReader,versionNumber);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // Element order must match ReadXml: the eleven scalars first, then the account.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MaterialType, this.MaterialType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsTaxable, this.IsTaxable);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TaxRate, this.TaxRate);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TaxAmount, this.TaxAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TaxableAmount, this.TaxableAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NonTaxableAmount, this.NonTaxableAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AdjustmentPercent, this.AdjustmentPercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AdjustmentAmount, this.AdjustmentAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalAmount, this.TotalAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Rate, this.Rate);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Cap, this.Cap);
            // A null account fails here instead of producing XML without the element that ReadXml
            // asserts is present.
            Asserter.AssertIsNotNull("MaterialAccount", this.MaterialAccount);
            this.MaterialAccount.WriteFullXml(xmlWriter, versionNumber);
        }
        #endregion
    }
}
