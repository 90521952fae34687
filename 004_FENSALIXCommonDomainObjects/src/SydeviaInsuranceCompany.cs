/*
 * Holds an insurance carrier's code, name and active flag, and converts it to and from XML under
 * the sydeviaInsuranceCompany root element. ReadXml and WriteXml handle the three fields as
 * required child elements, in the same order.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class SydeviaInsuranceCompany : XmlConvertableBase
    {
        /// <summary>
        /// Element names shared by ReadXml, WriteXml and XmlTagRoot.
        /// </summary>
        private class XmlTag
        {
            public const string XmlRoot = "sydeviaInsuranceCompany";
            public const string CarrierCode = "carrierCode";
            public const string CarrierName = "carrierName";
            public const string IsActive = "isActive";
        }
        public string CarrierCode { get; set; }
        public string CarrierName { get; set; }
        public bool IsActive { get; set; }
        #region XmlConvertable Implementation
        /// <summary>
        /// Read object from xml using specified reader.
        /// </summary>
        /// <param name="xmlReader">reader for reading xml object</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            this.CarrierCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierCode);
            this.CarrierName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierName);
            // Read as a boolean element; it must come after the name element, matching the order
            // in WriteXml.
            this.IsActive = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsActive);
        }
        /// <summary>
        /// Write object to xml using specified writer.
        /// </summary>
        /// <param name="xmlWriter">writer for writing xml object</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // Written in the order ReadXml expects, which is code, then name, then active flag.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CarrierCode, this.CarrierCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CarrierName, this.CarrierName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsActive, this.IsActive);
        }

        public override string XmlTagRoot
        {
            // Root element name that wraps the three child elements.
            get { return SydeviaInsuranceCompany.XmlTag.XmlRoot; }
        }

        #endregion

    }
}
