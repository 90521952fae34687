/*
 * Carries a carrier name and a replacement carrier name, and serializes them as two required XML
 * elements under the customCarrierReassignRequest root. ReadXml expects carrierName before
 * newCarrierName, which is the order WriteXml writes them.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Used for reassigning assignments to custom carriers.  The carrier names are used to determine the ids.
    /// </summary>
    public class CustomCarrierReassignRequest : XmlConvertableBase
    {
        /// <summary>
        /// Public setters let a caller fill the request after using the no-argument constructor,
        /// which leaves both names null.
        /// </summary>
        public string CarrierName { get; set; }
        public string NewCarrierName { get; set; }

        #region XmlTag
        private static class XmlTag
        {
            public const string XmlRoot = "customCarrierReassignRequest";
            public const string CarrierName = "carrierName";
            public const string NewCarrierName = "newCarrierName";
        }
        #endregion

        public CustomCarrierReassignRequest()
        {
        }

        public CustomCarrierReassignRequest(string carrierName, string newCarrierName)
        {
            this.CarrierName = carrierName;
            this.NewCarrierName = newCarrierName;
        }

        #region IXmlConvertable Interface

        public override void ReadXml(XmlReader xmlReader)
        {
            // Both elements are read as required and in the same order that WriteXml uses.
            // Swapping these two lines would break the reading of XML written by this class.
            CarrierName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierName);
            NewCarrierName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.NewCarrierName);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CarrierName, CarrierName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NewCarrierName, NewCarrierName);
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.XmlRoot; }
        }
        #endregion
    }
}
