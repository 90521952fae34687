/*
 * Defines the XML shape of a credit-acknowledgement response as a tree of small records, each
 * deriving from XmlConvertableBase and pairing a ReadXml with a WriteXml. The root record carries
 * a result code, a message and three child lists. Response items in turn hold acknowledged
 * credit-memo IDs, voided items with history entries, and attachment items whose copied
 * attachments pair original GUIDs with copied ones. Each record reads its elements in exactly the
 * order it writes them, because the XmlReader is forward-only. Each record names its elements
 * through its own private XmlTag class, which both directions share.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{

    #region AcknowledgeCreditsResponse

    /// <summary>
    /// Root of the response. The two scalar header elements come first, then the three wrapped
    /// child lists, so a read consumes resultCode, message, responseItems, newAttachments and
    /// originalAttachments in that sequence.
    /// </summary>
    public sealed class AcknowledgeCreditsResponse : XmlConvertableBase
    {

        #region Public Properties

        public CreditMemoChangeResultCode ResultCode { get; set; }

        public string Message { get; set; }

        #endregion

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            ResultCode = xmlReader.ReadRequiredElementAsEnumName<CreditMemoChangeResultCode>(XmlTag.ResultCode);
            Message = xmlReader.ReadRequiredElement(XmlTag.Message);

            // The child lists are handed to the reader helper together with their wrapper tag
            // names. The fields are readonly and cannot be reassigned, so the helper can only fill
            // the lists this instance already owns.
            xmlReader.ReadFullXml(ResponseItems, XmlTag.ResponseItems);
            xmlReader.ReadFullXml(NewAttachments, XmlTag.NewAttachments);
            xmlReader.ReadFullXml(OriginalAttachments, XmlTag.OriginalAttachments);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Writes in the same order that ReadXml reads. If one of these five calls is moved
            // without moving its counterpart in ReadXml, a round trip reads the wrong element at
            // that position.
            xmlWriter.WriteRequiredElement(XmlTag.ResultCode, ResultCode);
            xmlWriter.WriteRequiredElement(XmlTag.Message, Message);

            xmlWriter.WriteFullXml(ResponseItems, XmlTag.ResponseItems);
            xmlWriter.WriteFullXml(NewAttachments, XmlTag.NewAttachments);
            xmlWriter.WriteFullXml(OriginalAttachments, XmlTag.OriginalAttachments);
        }

        #endregion

        #region Child Items

        /// <summary>
        /// Readonly and initialised here, so these lists are never null even when nothing was read.
        /// Callers add items to them instead of assigning new lists.
        /// </summary>
        public readonly List<AcknowledgeCreditsResponseItem> ResponseItems = new List<AcknowledgeCreditsResponseItem>();
        public readonly List<AcknowledgeCreditsNewAttachmentItem> NewAttachments = new List<AcknowledgeCreditsNewAttachmentItem>();
        public readonly List<AcknowledgeCreditsOriginalAttachmentItem> OriginalAttachments = new List<AcknowledgeCreditsOriginalAttachmentItem>();

        #endregion

        #region XmlTag

        /// <summary>
        /// Element names for this record only. ReadXml and WriteXml use the same constants, so
        /// renaming one changes the format on both sides at once and stops XML written with the old
        /// name from reading back.
        /// </summary>
        private class XmlTag
        {

            public const string Root = "acknowledgeCreditsResponse";

            public const string ResultCode = "resultCode";
            public const string Message = "message";
            public const string ResponseItems = "responseItems";
            public const string NewAttachments = "newAttachments";
            public const string OriginalAttachments = "originalAttachments";

        }

        #endregion

    }

    #endregion


    #region AcknowledgeCreditsResponseItem

    /// <summary>
    /// One entry per repair order in the response. It holds the order's ID and a
    /// credit-memo-created flag, followed by three child lists.
    /// </summary>
    public sealed class AcknowledgeCreditsResponseItem : XmlConvertableBase
    {

        #region Public Properties

        public long RepairOrderID { get; set; }

        public bool CreditMemoCreated { get; set; }

        #endregion

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            CreditMemoCreated = xmlReader.ReadRequiredElementAsBoolean(XmlTag.CreditMemoCreated);

            // Acknowledged credit memos are plain long IDs, so they use the ReadXml list overload
            // rather than ReadFullXml, which the lists of XmlConvertableBase records use. The tag
            // is acknowledgedCreditMemos, while the field is AcknowledgedCreditMemoIDs.
            xmlReader.ReadXml(AcknowledgedCreditMemoIDs, XmlTag.AcknowledgedCreditMemos);
            xmlReader.ReadFullXml(VoidedItems, XmlTag.VoidedItems);
            xmlReader.ReadFullXml(AttachmentItems, XmlTag.AttachmentItems);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            xmlWriter.WriteRequiredElement(XmlTag.CreditMemoCreated, CreditMemoCreated);

            xmlWriter.WriteXml(AcknowledgedCreditMemoIDs, XmlTag.AcknowledgedCreditMemos);
            xmlWriter.WriteFullXml(VoidedItems, XmlTag.VoidedItems);
            xmlWriter.WriteFullXml(AttachmentItems, XmlTag.AttachmentItems);
        }

        #endregion

        #region Child Items

        /// <summary>
        /// Raw credit-memo IDs with no wrapper record per entry, unlike the two lists that follow.
        /// </summary>
        public readonly List<long> AcknowledgedCreditMemoIDs = new List<long>();
        public readonly List<AcknowledgeCreditsVoidedItem> VoidedItems = new List<AcknowledgeCreditsVoidedItem>();
        public readonly List<AcknowledgeCreditsCreditMemoAttachmentItem> AttachmentItems = new List<AcknowledgeCreditsCreditMemoAttachmentItem>();

        #endregion

        #region XmlTag

        private class XmlTag
        {

            public const string Root = "acknowledgeCreditsResponseItem";

            public const string RepairOrderID = "repairOrderID";
            public const string CreditMemoCreated = "creditMemoCreated";
            public const string AcknowledgedCreditMemos = "acknowledgedCreditMemos";
            public const string VoidedItems = "voidedItems";
            public const string AttachmentItems = "attachmentItems";

        }

        #endregion

    }

    #endregion


    #region AcknowledgeCreditsCreditMemoAttachmentItem

    /// <summary>
    /// Links one credit memo, identified by ID and type, to the attachments copied onto it.
    /// </summary>
    public sealed class AcknowledgeCreditsCreditMemoAttachmentItem : XmlConvertableBase
    {

        #region Public Properties

        public long CreditMemoID { get; set; }
        public CreditMemoType CreditMemoType { get; set; }

        #endregion

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            CreditMemoID = xmlReader.ReadRequiredElementAsInt64(XmlTag.CreditMemoID);
            CreditMemoType = xmlReader.ReadRequiredElementAsEnumName<CreditMemoType>(XmlTag.CreditMemoType);

            // The copied attachments come after the ID and type, matching the write order below.
            xmlReader.ReadFullXml(CopiedAttachments, XmlTag.CopiedAttachments);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.CreditMemoID, CreditMemoID);
            xmlWriter.WriteRequiredElement(XmlTag.CreditMemoType, CreditMemoType);

            xmlWriter.WriteFullXml(CopiedAttachments, XmlTag.CopiedAttachments);
        }

        #endregion

        #region Child Items

        public readonly List<AcknowledgeCreditsCopiedAttachmentItem> CopiedAttachments = new List<AcknowledgeCreditsCopiedAttachmentItem>();

        #endregion

        #region XmlTag

        private class XmlTag
        {

            public const string Root = "acknowledgeCreditsCreditMemoAttachmentItem";

            public const string CreditMemoID = "creditMemoID";
            public const string CreditMemoType = "creditMemoType";
            public const string CopiedAttachments = "copiedAttachments";

        }

        #endregion

    }

    #endregion


    #region AcknowledgeCreditsCopiedAttachmentItem

    /// <summary>
    /// Pairs one attachment's original GUID with the GUID of its copy. Both directions handle
    /// originalGuid first and copiedGuid second.
    /// </summary>
    public sealed class AcknowledgeCreditsCopiedAttachmentItem : XmlConvertableBase
    {

        #region Public Properties

        public Guid OriginalGuid { get; set; }
        public Guid CopiedGuid { get; set; }

        #endregion

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            OriginalGuid = xmlReader.ReadRequiredElementAsGuid(XmlTag.OriginalGuid);
            CopiedGuid = xmlReader.ReadRequiredElementAsGuid(XmlTag.CopiedGuid);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.OriginalGuid, OriginalGuid);
            xmlWriter.WriteRequiredElement(XmlTag.CopiedGuid, CopiedGuid);
        }

        #endregion

        #region XmlTag

        private class XmlTag
        {

            public const string Root = "acknowledgeCreditsCopiedAttachmentItem";

            public const string OriginalGuid = "originalGuid";
            public const string CopiedGuid = "copiedGuid";

        }

        #endregion

    }

    #endregion


    #region AcknowledgeCreditsVoidedItem

    /// <summary>
    /// A voided credit memo identified by ID, together with the HistoryWorkFileEvent entries
    /// carried for it.
    /// </summary>
    public sealed class AcknowledgeCreditsVoidedItem : XmlConvertableBase
    {

        #region Public Properties

        public long CreditMemoID { get; set; }

        #endregion

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            CreditMemoID = xmlReader.ReadRequiredElementAsInt64(XmlTag.CreditMemoID);

            xmlReader.ReadFullXml(HistoryEntries, XmlTag.HistoryEntries);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.CreditMemoID, CreditMemoID);

            xmlWriter.WriteFullXml(HistoryEntries, XmlTag.HistoryEntries);
        }

        #endregion

        #region Child Items

        public readonly List<HistoryWorkFileEvent> HistoryEntries = new List<HistoryWorkFileEvent>();

        #endregion

        #region XmlTag

        private class XmlTag
        {

            public const string Root = "acknowledgeCreditsVoidedItem";

            public const string CreditMemoID = "creditMemoID";
            public const string HistoryEntries = "historyEntries";

        }

        #endregion

    }

    #endregion


    #region AcknowledgeCreditsNewAttachmentItem

    /// <summary>
    /// Describes a newly added attachment: its original GUID, its file extension, its photo and
    /// thumbnail flags, and the GUIDs of its copies. Unlike every other GUID in these records, the
    /// copies travel through a list of strings.
    /// </summary>
    public sealed class AcknowledgeCreditsNewAttachmentItem : XmlConvertableBase
    {

        #region Public Properties

        public Guid OriginalGuid { get; set; }

        public string Extension { get; set; }
        public bool IsPhoto { get; set; }
        public bool HasThumbnail { get; set; }

        #endregion

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Scratch list for the string detour. The copied GUIDs are read as text first and
            // converted only after all scalar elements have been read.
            List<string> copiedGuidStrings = new List<string>();

            OriginalGuid = xmlReader.ReadRequiredElementAsGuid(XmlTag.OriginalGuid);

            Extension = xmlReader.ReadRequiredElement(XmlTag.Extension);
            IsPhoto = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsPhoto);
            HasThumbnail = xmlReader.ReadRequiredElementAsBoolean(XmlTag.HasThumbnail);

            xmlReader.ReadXml(copiedGuidStrings, XmlTag.CopiedGuids);
            foreach (string s in copiedGuidStrings)
            {
                // new Guid(string) throws FormatException on text that is not a GUID, which ends
                // the read with the earlier copies already added. Entries are appended, so reading
                // into an instance that already holds GUIDs keeps the old ones in front of the new
                // ones.
                CopiedGuids.Add(new Guid(s));
            }
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Guid.ToString() gives the hyphenated 32-hex-digit form, which new Guid(string) in
            // ReadXml parses back to an equal value, so the string detour round-trips. The list is
            // built before any element is written.
            List<string> copiedGuidStrings = new List<string>(CopiedGuids.Select(g => g.ToString()));

            xmlWriter.WriteRequiredElement(XmlTag.OriginalGuid, OriginalGuid);

            xmlWriter.WriteRequiredElement(XmlTag.Extension, Extension);
            xmlWriter.WriteRequiredElement(XmlTag.IsPhoto, IsPhoto);
            xmlWriter.WriteRequiredElement(XmlTag.HasThumbnail, HasThumbnail);
            // The copied GUIDs are written last, matching their position in ReadXml.
            xmlWriter.WriteXml(copiedGuidStrings, XmlTag.CopiedGuids);
        }

        #endregion

        #region Child Items

        public readonly List<Guid> CopiedGuids = new List<Guid>();

        #endregion

        #region XmlTag

        private class XmlTag
        {

            public const string Root = "acknowledgeCreditsNewAttachmentItem";

            public const string OriginalGuid = "originalGuid";
            public const string Extension = "extension";
            public const string IsPhoto = "isPhoto";
            public const string HasThumbnail = "hasThumbnail";
            public const string CopiedGuids = "copiedGuids";

        }

        #endregion

    }

    #endregion


    #region AcknowledgeCreditsOriginalAttachmentItem

    /// <summary>
    /// Attachments that belong to an existing credit memo on a repair order, carried as
    /// AttachmentHeader records after the two IDs.
    /// </summary>
    public sealed class AcknowledgeCreditsOriginalAttachmentItem : XmlConvertableBase
    {

        #region Public Properties

        public long CreditMemoID { get; set; }
        public long RepairOrderID { get; set; }

        #endregion

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            CreditMemoID = xmlReader.ReadRequiredElementAsInt64(XmlTag.CreditMemoID);
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);

            xmlReader.ReadFullXml(Attachments, XmlTag.Attachments);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.CreditMemoID, CreditMemoID);
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);

            xmlWriter.WriteFullXml(Attachments, XmlTag.Attachments);
        }

        #endregion

        #region Child Items

        public readonly List<AttachmentHeader> Attachments = new List<AttachmentHeader>();

        #endregion

        #region XmlTag

        private class XmlTag
        {

            public const string Root = "acknowledgeCreditsOriginalAttachmentItem";

            public const string CreditMemoID = "creditMemoID";
            public const string RepairOrderID = "repairOrderID";
            public const string Attachments = "attachments";

        }

        #endregion

    }

    #endregion

}
