/*
 * Carries a repair facility id and an optional last-updated time as an mt1161Request message,
 * serialized through XmlConvertableBase. WriteXml writes the required id element and then the
 * optional time element, and ReadXml reads them in that same order. A null LastUpdateDateTime goes
 * through the optional-element helpers in both directions instead of being stored as a special
 * value.
 */
using System;
using System.Xml ;
using FENSALIX.Framework.Xml;

/************************************************************************
 Message Type: MT1161

     <mt1161Request>
   	    <repairFacilityID>324</repairFacilityID>
   	    <lastUpdatedDateTime>12312134341</lastUpdatedDateTime>   <!-- optional -->
    </mt1161Request>
 
***********************************************************************/

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT1161Request : FENSALIX.Framework.XmlConvertableBase
    {
        /// <summary>
        /// The property is LastUpdateDateTime but its element is lastUpdatedDateTime, so the wire
        /// name comes from this constant and not from the property name.
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root                = "mt1161Request";
            public const string RepairFacilityID    = "repairFacilityID";
            public const string LastUpdatedDateTime = "lastUpdatedDateTime";
        }

        public MT1161Request()
        { }
        /// <summary>
        /// lastUpdatedDateTime may be null; WriteXml passes it to the optional-element helper
        /// unchanged.
        /// </summary>
        public MT1161Request (int repairFacilityID, DateTime? lastUpdatedDateTime)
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
            // The id is read before the time because WriteXml writes them in that order.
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
