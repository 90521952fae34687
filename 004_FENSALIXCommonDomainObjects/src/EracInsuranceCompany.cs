namespace FENSALIX.Common.DomainObjects
{
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Represents an Erac Insurance Company.
    /// </summary>
    public class EracInsuranceCompany : XmlConvertableBase
    {
        /// <summary>
        /// Constants for the XML tags.
        /// </summary>
        private class XmlTag
        {
            /// <summary>
            /// The carrier code and name are not trimmed or length-checked here.
            /// </summary>
            public const string XmlRoot = "eracInsuranceCompany";
            public const string CarrierCode = "carrierCode";
            public const string CarrierName = "carrierName";
            public const string IsActive = "isActive";
        }

        /// <summary>
        /// Gets or sets the carrier code.
        /// </summary>
        /// <value>The carrier code.</value>
        public string CarrierCode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the carrier.
        /// </summary>
        /// <value>The name of the carrier.</value>
        public string CarrierName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public bool IsActive
        {
            get; 
            set;
        }

        /// <summary>
        /// Reads the <see cref="XmlReader"/>'s contents and populates this instance with them.
        /// </summary>
        /// <param name="xmlReader">The <see cref="XmlReader"/>.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // All three elements are required, in this order, on both the read and write sides.
            this.CarrierCode = xmlReader.ReadRequiredElement(XmlTag.CarrierCode);
            this.CarrierName = xmlReader.ReadRequiredElement(XmlTag.CarrierName);
            this.IsActive = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsActive);
        }

        /// <summary>
        /// Writes the contents from this object to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter">The <see cref="XmlWriter"/>.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.CarrierCode, this.CarrierCode);
            xmlWriter.WriteRequiredElement(XmlTag.CarrierName, this.CarrierName);
            xmlWriter.WriteRequiredElement(XmlTag.IsActive, this.IsActive);
        }
        
        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.XmlRoot;
            }
        }
    }
}
