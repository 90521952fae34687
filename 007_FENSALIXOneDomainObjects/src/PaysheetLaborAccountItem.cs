/*
 * Represents one configured labor account row on a paysheet, with all values held in
 * DirectPayEntry. This class supplies its own root element name and a WriteXml that emits the
 * account's name, then flat rate, commission percent and assign percent, and it defines no ReadXml
 * of its own.
 */
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// This class encapsulates a row of configured labor account item information for the Paysheet.
    /// </summary>
    public sealed class PaysheetLaborAccountItem : DirectPayEntry
    {
        public PaysheetLaborAccountItem()
            : base()
        {
        }

        /// <summary>
        /// Passes all four values unchanged to the DirectPayEntry constructor.
        /// </summary>
        public PaysheetLaborAccountItem(LaborAccount laborAccount, decimal? flatRateAmount, decimal? commissionPercent, decimal assignPercent)
            : base(laborAccount, flatRateAmount, commissionPercent, assignPercent)
        {
        }

        private static class XmlTag
        {
            public const string Root = "configuredLaborAccountItem";
            public const string LaborAccountType = "laborAccountType";
            public const string FlatRateAmount = "flatRateAmount";
            public const string CommissionPercent = "commissionPercent";
            public const string AssignPercent = "assignPercent";
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Only the account's name is written, under laborAccountType, so LaborAccount must be
            // non-null here.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAccountType, this.LaborAccount.Name);
            // Flat rate and commission are nullable and go through the optional-element helper.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FlatRateAmount, this.FlatRateAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CommissionPercent, this.CommissionPercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignPercent, this.AssignPercent);
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
    }
}
