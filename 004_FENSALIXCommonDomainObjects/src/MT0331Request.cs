/*
 * Carries a repair order ID, a customer visit ID, a list of attachment headers and an optional
 * byte array as versioned XML under the mt0331Request root. The parameterless constructor creates
 * an empty attachment list so ReadXml can fill it through CollectionXmlConverter. The
 * four-argument constructor instead stores the caller's list and byte array directly. The version
 * number is passed only to the attachment collection converter; the other elements do not depend
 * on it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class MT0331Request : XmlVersionConvertableBase
    {
        #region Construction

        /// <summary>
        /// Constructor for this class. This constructor is required for XML deserialization.
        /// </summary>
        public MT0331Request()
        {
            // ReadXml hands this list to the converter instead of assigning a new one, so it must
            // exist before reading.
            Attachments = new List<AttachmentHeader>();
        }

        public MT0331Request(Int64 repairOrderID, Int64 customerVisitID, List<AttachmentHeader> attachmentHeaders, byte[] compressedPathwaysXml)
        {
            RepairOrderID = repairOrderID;
            CustomerVisitID = customerVisitID;
            // The list and array are kept by reference, not copied, so later changes the caller
            // makes to them show up in what WriteXml writes.
            Attachments = attachmentHeaders;
            CompressedPathwaysXml = compressedPathwaysXml;
        }

        #endregion

        #region Properties

        public long RepairOrderID { get; private set; }
        public long CustomerVisitID { get; private set; }
        public List<AttachmentHeader> Attachments { get; private set; }
        public byte[] CompressedPathwaysXml { get; private set; }

        #endregion

        #region XmlVersionConvertableBase Members

        private static class XmlTag
        {
            public const string Root = "mt0331Request";
            public const string RepairOrderID = "repairOrderID";
            public const string CustomerVisitID = "customerVisitID";
            public const string Attachments = "attachments";
            public const string CompressedPathwaysXml = "compressedPathwaysXml";
        }

        /// <summary>
        /// Static root tag for comparing a reader's element name without an instance; XmlTagRoot
        /// returns the same value.
        /// </summary>
        public static string XmlRootTag
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            CustomerVisitID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.CustomerVisitID);
            // The converter receives the existing Attachments list and the message's version
            // number, and ReadXml does not clear the list first.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, Attachments, XmlTag.Attachments);            
            // The bytes are stored as read; nothing in this class decompresses or inspects them.
            CompressedPathwaysXml = XmlUtility.ReadOptionalElementAsByteArray(xmlReader, XmlTag.CompressedPathwaysXml);
        }
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitID, CustomerVisitID);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, Attachments, XmlTag.Attachments);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompressedPathwaysXml, CompressedPathwaysXml);
        }

        #endregion
    }
}
