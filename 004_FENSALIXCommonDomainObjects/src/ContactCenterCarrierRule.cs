/*
 * Holds one carrier's contact-center timing rule for a repairer and persists it as XML child
 * elements. ReadXml and WriteXml walk the same six elements in the same order, and the dispatched
 * call timeframe is the only optional one. IsNew is never read or written, and versionNumber is
 * ignored by both methods, so every schema version sees the same elements. When adding a field,
 * keep both methods and the XmlTag constants in step.
 */
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class ContactCenterCarrierRule : Framework.XmlVersionConvertableBase
    {
        #region Child Tag persistence
        /// <summary>
        /// Not part of the XML, so ReadXml leaves it as it was and a deserialized rule has false
        /// unless code sets it.
        /// </summary>
        public bool IsNew { get; set; }
        public int RepairerID { get; set; }
        public string CarrierCode { get; set; }
        public short NewAssignmentCallTimeframe { get; set; }
        public short ReassignmentCallTimeframe  { get; set; }
        public bool AllowLeveling { get; set; }
        /// <summary>
        /// Nullable because it goes through the optional-element read and write helpers, unlike the
        /// two required timeframes above.
        /// </summary>
        public short? DispatchedCallTimeframe { get; set; }
        #endregion

        #region Xml Tags and Read/Write methods
        /// <summary>
        /// Static twin of XmlTagRoot, usable without an instance; both return the same tag.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairerID = Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairerID);
            CarrierCode = Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.CarrierCode);
            NewAssignmentCallTimeframe = Framework.Xml.XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.NewAssignmentCallTimeframe);
            ReassignmentCallTimeframe = Framework.Xml.XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.ReassignmentCallTimeframe);
            AllowLeveling = Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.AllowLeveling);
            DispatchedCallTimeframe = Framework.Xml.XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.DispatchCallTimeframe);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairerID, RepairerID);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CarrierCode, CarrierCode);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NewAssignmentCallTimeframe, NewAssignmentCallTimeframe);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReassignmentCallTimeframe, ReassignmentCallTimeframe);
            Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AllowLeveling, AllowLeveling);
		    Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DispatchCallTimeframe, DispatchedCallTimeframe);
        }

        private static class XmlTag
        {
            public const string Root = "contactCenterCarrierRule";
            public const string RepairerID = "repairerID";
            public const string CarrierCode = "carrierCode";
            public const string NewAssignmentCallTimeframe = "newAssignmentCallTimeframe";
            public const string ReassignmentCallTimeframe = "reassignmentCallTimeframe";
            public const string AllowLeveling = "allowLeveling";
            /// <summary>
            /// The constant is named DispatchCallTimeframe while the property and element text use
            /// "dispatched"; the element text is what has to match existing XML.
            /// </summary>
            public const string DispatchCallTimeframe = "dispatchedCallTimeframe";
        }

        #endregion
    }
}
