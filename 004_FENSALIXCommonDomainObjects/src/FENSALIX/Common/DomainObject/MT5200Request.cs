using System;
using System.Xml ;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

/*********************************************************************************
Message Type: MT5200

If reversed then it would mean that the RFO Created by the PSP external supplier 
which then needs to be sent to the PSP. So, it should be a MRTP reversal. 

   <mt5200Request>
 	    <repairFacilityID></repairFacilityID>
 	    <supplierCode></supplierCode>
    </mt5200Request>
 
 MRTP - IPartSupplierFeederInterface.GetSearchResults

*********************************************************************************/

namespace FENSALIX.Common.DomainObject
{
    /// <summary>
    /// Versioned request for a supplier's search results at a facility. The version number is
    /// accepted but changes no fields yet.
    /// </summary>
    public sealed class MT5200Request : XmlVersionConvertableBase
    {
        #region Construction
        public MT5200Request() { }
        public MT5200Request(int repairFacilityID, string supplierCode)
        {
            RepairFacilityID   = repairFacilityID;
            SupplierCode = supplierCode;
        }
        #endregion
        #region Properties
        public int RepairFacilityID  { get; private set; }
        /// <summary>
        /// Written as a required element, so the receiver expects the supplierCode element to
        /// always be present.
        /// </summary>
        public string SupplierCode { get; private set; }
        #endregion

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The facility ID comes before the supplier code, in the same order WriteXml uses.
            RepairFacilityID   = XmlUtility.ReadRequiredElementAsInt32 (xmlReader,XmlTag.RepairFacilityID );
            SupplierCode       = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.SupplierCode);
        }

        /// <summary>
        /// The version is ignored here; adding a field later would need a version-gated write to
        /// stay compatible.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SupplierCode, SupplierCode);
        }
        #endregion

        private static class XmlTag
        {
            public const string Root                = "mt5200Request";
            public const string RepairFacilityID    = "repairFacilityID";
            public const string SupplierCode        = "supplierCode";
        }
    }
}
