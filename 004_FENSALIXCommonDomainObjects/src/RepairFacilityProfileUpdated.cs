/*
 * Records that a repair facility's profile changed, as the facility ID and the time of the update,
 * and converts that pair to and from XML. It derives from the plain XmlConvertableBase, so ReadXml
 * and WriteXml take no version number. Both properties have private setters, so values come only
 * from the two-argument constructor or from ReadXml. Its tag names are capitalized, unlike the
 * camel-case tags of the other classes here.
 */
using System;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class RepairFacilityProfileUpdated : Framework.XmlConvertableBase
    {
    #region Member Variables
        /// <summary>
        /// Hidden from the debugger's variable view, so only the properties show there.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _repairFacilityID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _lastUpdatedDateTime;
    #endregion

        /// <summary>
        /// Until ReadXml fills it, the ID is 0 and the time is DateTime.MinValue.
        /// </summary>
        public RepairFacilityProfileUpdated() { } //needed for serialization

        #region Constructors
        public RepairFacilityProfileUpdated(int rfID, DateTime updatedDateTime)
        {
            RepairFacilityID = rfID;
            LastUpdatedDateTime = updatedDateTime;
        }
        #endregion

        #region Public Class Properties
        public int RepairFacilityID
        {
            // DebuggerStepThrough makes the debugger step over this getter instead of into it.
            [System.Diagnostics.DebuggerStepThrough]
            get { return _repairFacilityID; }
            private set { _repairFacilityID = value; }
        }

        public DateTime LastUpdatedDateTime
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _lastUpdatedDateTime; }
            private set { _lastUpdatedDateTime = value; }
        }
        #endregion


        #region IXmlConvertable implementation
        /// <summary>
        /// Gets the root XML tag of the XML body produced by this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public override string XmlTagRoot
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets this object from XML.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The ID is read before the time, in the same order WriteXml writes them.
            RepairFacilityID = Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            LastUpdatedDateTime = Framework.Xml.XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.LastUpdatedDateTime);
        }

        /// <summary>
        /// Writes this object as XML.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastUpdatedDateTime, LastUpdatedDateTime);
        }
        #endregion

        #region Private XmlTag Class
        private class XmlTag {
            /// <summary>
            /// XML names are case-sensitive, so changing the capitalization of these tags would
            /// stop existing XML from matching.
            /// </summary>
            public const string Root = "ProfileUpdated";
            public const string RepairFacilityID = "RepairFacilityID";
            public const string LastUpdatedDateTime = "LastUpdatedDateTime";
        }
        #endregion

    }
}
