/*
 * Carries a repair facility id and an optional last-updated time back as an mt1161Response, with
 * the same element layout as the request message. WriteXml emits the required id and then the
 * optional time, and ReadXml reads them back in that order. Only the root tag differs from the
 * request, so the two classes cannot read each other's XML.
 */
using System;
using System.Xml ;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

/************************************************************************
Message Type: MT1161

   <mt1161Response>
      <repairFacilityID>324</repairFacilityID>
      <lastUpdatedDateTime>12312134341</lastUpdatedDateTime>   <!-- optional -->
   </mt1161Response>

***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT1161Response : XmlConvertableBase
    {
        /// <summary>
        /// The lastUpdatedDateTime element name differs from the LastUpdateDateTime property, so
        /// the constant decides the wire name.
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt1161Response";
            public const string RepairFacilityID = "repairFacilityID";
            public const string LastUpdatedDateTime = "lastUpdatedDateTime";
        }

        public MT1161Response()
        { }
        /// <summary>
        /// A null time is kept as null and written through the optional-element helper.
        /// </summary>
        public MT1161Response (int repairFacilityID, DateTime? lastUpdatedDateTime)
        {
            RepairFacilityID = repairFacilityID ;
            LastUpdateDateTime = lastUpdatedDateTime ;
        }

        #region Properties
        public int RepairFacilityID {get; private set; }
        public DateTime? LastUpdateDateTime { get; private set; }
        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Required id first, then the optional time; the order must match WriteXml.
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32 (xmlReader, XmlTag.RepairFacilityID);
            LastUpdateDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LastUpdatedDateTime);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastUpdatedDateTime, LastUpdateDateTime);
        }
        #endregion
    }
}
