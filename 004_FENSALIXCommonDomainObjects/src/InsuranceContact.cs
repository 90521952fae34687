using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents insurance contact data.
    /// </summary>
    public class InsuranceContact : XmlConvertableBase
    {
        private string _carrierName;

        /// <summary>Gets or sets the type.</summary>
        /// <value>The type.</value>
        public ContactType Type { get; set; }

        /// <summary>Gets or sets the carrier code.</summary>
        /// <value>The carrier code.</value>
        public string CarrierCode { get; set; }

        /// <summary>Gets or sets the name of the carrier.</summary>
        /// <value>The name of the carrier.</value>
        public string CarrierName
        {
            get { return _carrierName; }
            set
            {
                // The name is trimmed before its length is checked.
                string newValue = StringUtility.GetTrimmedString(value);
                // The allowed length is 0 to 100 characters after trimming. A longer name fails
                // the assertion and is not stored.
                Asserter.AssertIsValidString("CarrierName", newValue, 0, 100, true);
                _carrierName = newValue;
            }
        }

        /// <summary>The policy.</summary>
        public readonly InsurancePolicy Policy = new InsurancePolicy();

        #region Version Xml

        private static class XmlTag
        {
            public const string Root = "insuranceContact";
            public const string Type = "type";
            public const string CarrierCode = "carrierCode";
            public const string CarrierName = "carrierName";
        }

        /// <summary>Gets the XML tag root.</summary>
        /// <value>The XML tag root.</value>        
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>Reads the complete XML.</summary>
        /// <param name="xmlReader">The XML reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The type is required in the XML and is cast from an integer without range checking.
            // Insurance.InsuredContact selects contacts by this value.
            Type = (ContactType)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Type);
            CarrierCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierCode);
            CarrierName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierName);
            // The policy elements follow the carrier fields, mirroring the order WriteXml uses.
            Policy.ReadFullXml(xmlReader);
        }

        /// <summary>Writes the complete XML.</summary>
        /// <param name="xmlWriter">The XML writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order must match ReadXml: type, then carrier code, then carrier name, then
            // policy.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Type, (int)Type);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, CarrierCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierName, CarrierName);
            Policy.WriteFullXml(xmlWriter);
        }
        #endregion
    }
}
