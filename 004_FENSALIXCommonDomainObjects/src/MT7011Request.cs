using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This is the MT7011 request
    /// </summary>
    public sealed class MT7011Request : XmlConvertableBase
    {
        /// <summary>
        /// Holds the template to copy and the facilities it is copied to.
        /// </summary>
        private int _csiTemplateID;
        private List<int> _repairFacilityIDs;

        private sealed class XmlTag
        {
            /// <summary>
            /// This root name is what readers and writers of this message match on, so changing it
            /// breaks existing XML.
            /// </summary>
            public const string Root = "mt7011Request";
            public const string CsiTemplateID = "csiTemplateID";
            public const string RepairFacilityIDs = "repairFacilityIDs";
        }

        /// <summary>
        /// The default constructor
        /// </summary>
        public MT7011Request()
        {
        }

        /// <summary>
        /// This constructor is used for creating new MT7011Request for sending
        /// </summary>
        /// <param name="csiTemplateID">The ID of the CSI Template</param>
        /// <param name="repairFacilityIDs">A list of repair facility IDS to copy the Csi template to.</param> 
        public MT7011Request(int csiTemplateID, List<int> repairFacilityIDs)
        {
            CsiTemplateID = csiTemplateID;
            // Stored without a null check, unlike CsiTemplateID.
            RepairFacilityIDs = repairFacilityIDs;
        }
        
        /// <summary>
        /// The list of RepairFacilityIDs
        /// </summary>
        public List<int> RepairFacilityIDs
        {
            get { return _repairFacilityIDs; }
            private set 
            {
                _repairFacilityIDs = value;
            }
        }

        /// <summary>
        /// The CSI Template ID
        /// </summary>
        public int CsiTemplateID 
        {
            get { return _csiTemplateID; }
            private set
            {
                // An int is never null, so this check always passes.
                Asserter.AssertIsNotNull("CsiTemplateID", value);
                _csiTemplateID = value;
            }
        }

        /// <summary>
        /// Returns Root of xml tag
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads MT7011Request from XmlReader stream
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml(XmlReader xmlReader)
        {
            _csiTemplateID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CsiTemplateID);

            // Read RepairFacilityIDs
            _repairFacilityIDs = new List<int>();
            // The root and collection tag names passed here must match those used in WriteXml.
            CollectionXmlConverter.ReadFullXml(xmlReader, _repairFacilityIDs, XmlTag.Root, XmlTag.RepairFacilityIDs);
        }

        /// <summary>
        /// Writes MT7011Request to XmlWriter stream
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Template ID is written before the facility list, the same order ReadXml expects.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CsiTemplateID, CsiTemplateID);

            // Write RepairFacilityIDs collection
            Asserter.AssertIsNotNull("CsiTemplates", _csiTemplateID);
            // A null facility list is not checked before this write.
            CollectionXmlConverter.WriteFullXml(xmlWriter, _repairFacilityIDs, XmlTag.Root, XmlTag.RepairFacilityIDs);
        }
    }
}
