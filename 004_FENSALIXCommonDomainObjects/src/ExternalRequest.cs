/*
 * Records one external request and converts it to and from XML. The request has an optional
 * numeric ID, a required GUID, a data payload, a source IP address and a creation time. WriteXml
 * writes the five elements in the order ReadXml expects. Neither method uses versionNumber.
 */
using System;

using FENSALIX.Framework;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {
    public class ExternalRequest : XmlVersionConvertableBase {
        /// <summary>
        /// A nullable 64-bit ID; when it is null it still goes through the optional writer rather
        /// than the required one.
        /// </summary>
        public Int64? ID { get; set; }
        public Guid CCCID { get; set; }
        public string Data { get; set; }
        public string IPAddress { get; set; }
        public DateTime? CreatedDateTime { get; set; }

        /// <summary>
        /// The root constant is named XmlRoot in this tag class, not Root as in the neighbouring
        /// domain objects.
        /// </summary>
        public override string XmlTagRoot {
            get { return XmlTag.XmlRoot; }
        }

        #region | Overrides

        /// <summary>
        /// CCCID is the only required element and is carried under the tag "fensalixID". Every
        /// other field is optional and stays null when its element is missing.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber) {
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            CCCID = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.CCCID);
            Data = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Data);
            IPAddress = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.IPAddress);
            CreatedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
        }

        /// <summary>
        /// Mirrors ReadXml: only CCCID goes through the required writer, and the other four values
        /// go through the optional writer and may be null.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber) {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CCCID, this.CCCID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Data, this.Data);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IPAddress, this.IPAddress);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
        }

        #endregion

        #region | XML Constants

        private static class XmlTag {
            public const string XmlRoot = "externalRequest";
            public const string ID = "id";
            public const string CCCID = "fensalixID";
            public const string Data = "data";
            public const string IPAddress = "ipAddress";
            public const string CreatedDateTime = "createdDateTime";
        }

        #endregion
    }
}
