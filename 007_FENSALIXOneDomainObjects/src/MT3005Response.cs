namespace FENSALIX.One.DomainObjects
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    using FENSALIX.Common.DomainObjects;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;


    /// <summary>
    /// The response containing the accounting session, the missing vendors and the repair facilities
    /// </summary>
    public sealed class MT3005Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// Holds the AccountingSession ID 
        /// </summary>
        private long? _sessionID;

        /// <summary>
        /// Holds the Missing Vendor List
        /// </summary>
        private List<AccountingVendor> _missingVendors;

        /// <summary>
        /// Holds the repair facilities
        /// </summary>
        private RepairFacilities _repairFacilities;

        /// <summary>
        /// Creates an instance of MT3005Response used during de/serialization
        /// </summary>
        public MT3005Response()
        {
            // The list and the facilities object are created here because ReadXml reads into them
            // in place and never creates them itself.
            _missingVendors = new List<AccountingVendor>();
            _repairFacilities = new RepairFacilities();
        }


        /// <summary>
        /// Creates an instance of an MT3005Response
        /// </summary>
        /// <param name="sessionID">The accounting session ID</param>
        /// <param name="missingVendors">The missing vendors</param>
        /// <param name="repairFacilities">The repair facilities</param>
        public MT3005Response(Int64? sessionID, List<AccountingVendor> missingVendors, RepairFacilities repairFacilities)
        {
            this._sessionID = sessionID;
            // The vendor list and facilities are stored exactly as passed, with no substitution
            // for null.
            _missingVendors = missingVendors;
            _repairFacilities = repairFacilities;
        }

        /// <summary>
        /// Gets the accounting session ID
        /// </summary>
        public Int64? SessionID
        {
            get
            {
                return _sessionID;
            }
        }

        /// <summary>
        /// Gets the missing vendors
        /// </summary>
        public List<AccountingVendor> MissingVendors
        {
            get
            {
                return _missingVendors;
            }
        }

        /// <summary>
        /// Gets the repair facilities
        /// </summary>
        public RepairFacilities RepairFacilities
        {
            get
            {
                return _repairFacilities;
            }
        }

        /// <summary>
        /// Gets the root xml tag when de/serializing the object
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the object from an xml stream.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        /// <param name="versionNumber">the version number</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The session ID is optional, so an absent element leaves it null.
            _sessionID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.AccountingSessionID);   
            // Missing vendors use the non-versioned collection format, so the version number is
            // not passed to this read.
            CollectionXmlConverter.ReadFullXml(xmlReader, _missingVendors, XmlTag.MissingVendors);
            // The repair facilities are read into the existing instance in place; the read order
            // matches WriteXml.
            _repairFacilities.ReadFullXml(xmlReader, versionNumber);
        }


        /// <summary>
        /// Writes the object contents to an xml stream.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        /// <param name="versionNumber">the version number</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AccountingSessionID, _sessionID);    
            CollectionXmlConverter.WriteFullXml(xmlWriter, _missingVendors, XmlTag.MissingVendors);
            _repairFacilities.WriteFullXml(xmlWriter, versionNumber);
        }

        
        /// <summary>
        /// Contains the names of the xml reader/writer
        /// </summary>
        static class XmlTag
        {
            public const string Root = "mt3005Response";
            /// <summary>
            /// The wire tag is "sessionID", not the constant's name, and it is the same tag the
            /// other accounting messages use.
            /// </summary>
            public const string AccountingSessionID = "sessionID";
            public const string MissingVendors = "missingVendors";
        }
    }
}
