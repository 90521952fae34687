/*
 * Holds one row of a CSI template and converts it to and from versioned XML. A row is an insurance
 * company with an optional carrier code, a minimum estimate amount, an assignment-only flag, a
 * total-loss flag, and one flag for each kind of payer. Only the item ID and the carrier code are
 * optional; the template ID, company name, amount and all nine flags are required elements.
 * ReadXml and WriteXml both follow the declaration order of the properties. Instances sit in
 * CsiTemplate's csiTemplateItems collection.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class CsiTemplateItem : XmlVersionConvertableBase
    {
        /// <summary>
        /// Nullable and optional in the XML, like CsiTemplate.CsiTemplateID. The CsiTemplateID
        /// property below, by contrast, is a required int.
        /// </summary>
        public int? CsiTemplateItemID { get; set; }
        public int CsiTemplateID { get; set; }
        /// <summary>
        /// CarrierCode is optional while InsuranceCompanyName is required, so an item can have a
        /// company name without a code.
        /// </summary>
        public string CarrierCode { get; set; }
        public string InsuranceCompanyName { get; set; }
        /// <summary>
        /// Decimal keeps amounts such as 1500.50 exact, with no binary floating-point rounding.
        /// </summary>
        public decimal MinimumEstimateAmount { get; set; }
        public bool IsAssignmentOnly { get; set; }
        public bool IncludeTotalLoss { get; set; }
        /// <summary>
        /// The seven IsPayer flags are independent booleans. Nothing in this class enforces any
        /// combination; each is written and read as its own required element.
        /// </summary>
        public bool IsPayerInsuranceCompany { get; set; }
        public bool IsPayerInternal { get; set; }
        public bool IsPayerWarranty { get; set; }
        public bool IsPayerSelfPay { get; set; }
        public bool IsPayerFleet { get; set; }
        public bool IsPayerOther { get; set; }        
        public bool IsPayerNotSpecified { get; set; }

        #region Xml Conversion Implementation
        /// <summary>
        /// Each tag string is used once in ReadXml and once in WriteXml, so editing a string here
        /// renames the element for both methods.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "csiTemplateItem";
            public const string CsiTemplateItemID = "csiTemplateItemID";
            public const string CsiTemplateID = "csiTemplateID";
            public const string CarrierCode = "carrierCode";
            public const string InsuranceCompanyName = "insuranceCompanyName";
            public const string MinimumEstimateAmount = "minimumEstimateAmount";
            public const string IsAssignmentOnly = "isAssignmentOnly";
            public const string IncludeTotalLoss = "includeTotalLoss";
            public const string IsPayerInsuranceCompany = "isPayerInsuranceCompany";
            public const string IsPayerInternal = "isPayerInternal";
            public const string IsPayerWarranty = "isPayerWarranty";
            public const string IsPayerSelfPay = "isPayerSelfPay";
            public const string IsPayerFleet = "isPayerFleet";
            public const string IsPayerOther = "isPayerOther";
            public const string IsPayerNotSpecified = "isPayerNotSpecified";
        }

        /// <summary>
        /// Reads contents of Xml for the domain object.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            CsiTemplateItemID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.CsiTemplateItemID);
            CsiTemplateID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CsiTemplateID);
            CarrierCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierCode);
            InsuranceCompanyName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.InsuranceCompanyName);
            MinimumEstimateAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.MinimumEstimateAmount);
            IsAssignmentOnly = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAssignmentOnly);
            IncludeTotalLoss = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IncludeTotalLoss);
            // The payer flags are read from InsuranceCompany through NotSpecified, the same
            // sequence in which WriteXml writes them.
            IsPayerInsuranceCompany = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerInsuranceCompany);
            IsPayerInternal = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerInternal);
            IsPayerWarranty = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerWarranty);
            IsPayerSelfPay = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerSelfPay);
            IsPayerFleet = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerFleet);
            IsPayerOther = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerOther);
            IsPayerNotSpecified = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPayerNotSpecified);
        }

        /// <summary>
        /// Writes all the contents of the domain to Xml.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CsiTemplateItemID, CsiTemplateItemID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CsiTemplateID, CsiTemplateID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, CarrierCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InsuranceCompanyName, InsuranceCompanyName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MinimumEstimateAmount, MinimumEstimateAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAssignmentOnly, IsAssignmentOnly);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IncludeTotalLoss, IncludeTotalLoss);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerInsuranceCompany, IsPayerInsuranceCompany);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerInternal, IsPayerInternal);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerWarranty, IsPayerWarranty);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerSelfPay, IsPayerSelfPay);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerFleet, IsPayerFleet);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerOther, IsPayerOther);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPayerNotSpecified, IsPayerNotSpecified);
        }

        #region IXmlConvertable<CsiTemplateItem> members
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        #endregion
        #endregion
    }
}
