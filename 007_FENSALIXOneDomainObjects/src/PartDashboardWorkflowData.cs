namespace FENSALIX.One.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Xml;

    /// <summary>
    /// The data associated with the part dashboard.
    /// </summary>
    public sealed class PartDashboardWorkflowData : XmlVersionConvertableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PartDashboardWorkflowData"/>.
        /// </summary>
        public PartDashboardWorkflowData()
        {
        }

        /// <summary>
        /// Gets or sets Number of Parts To Order.
        /// </summary>
        public int PartsToOrder { get; set; }

        /// <summary>
        /// Gets or sets Number of Back Orders.
        /// </summary>
        public int Backordered { get; set; }

        /// <summary>
        /// Gets or sets Number of Ordered Not Received.
        /// </summary>
        public int OrderedNotReceived { get; set; }

        /// <summary>
        /// Gets or sets Number of Pending Credits.
        /// </summary>
        public int PendingCredit { get; set; }

        /// <summary>
        /// Gets or sets Number of Price Changes to Apply.
        /// </summary>
        public int UnappliedPartPriceChanges { get; set; }

        /// <summary>
        /// Gets or sets Number of Draft Invoices.
        /// </summary>
        public int DraftInvoices { get; set; }

        /// <summary>
        /// Gets or sets Number of Failed Orders.
        /// </summary>
        public int FailedToOrder { get; set; }

        /// <summary>
        /// Gets xml tag root.
        /// </summary>
        public override string XmlTagRoot
        {
            // The root element name is what identifies this record in the XML, so renaming it
            // would stop existing documents from being read as this type.
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the full xml representation.
        /// </summary>
        /// <param name="xmlReader">the xml reader being used to deserialize</param>
        /// <param name="versionNumber">version of the xml being deserialized</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read one after another in the same order WriteXml writes them, so
            // reordering either method, or adding a field to only one of them, breaks the round
            // trip.
            this.PartsToOrder = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PartsToOrder);
            this.Backordered = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Backordered);
            this.OrderedNotReceived = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.OrderedNotReceived);
            this.PendingCredit = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PendingCredit);
            this.UnappliedPartPriceChanges = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UnappliedPartPriceChanges);
            if (versionNumber >= 25)
            {
                this.DraftInvoices = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.DraftInvoices);
            }

            // The last two counts are read only for the format versions whose writer includes them,
            // using the same thresholds as WriteXml.
            if (versionNumber >= 31)
            {
                this.FailedToOrder = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.FailedToOrder);
            }
        }

        /// <summary>
        /// Writes the full xml representation.
        /// </summary>
        /// <param name="xmlWriter">the xml writer being used to serialize</param>
        /// <param name="versionNumber">the version of xml being serialized</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // The first five counts are written for every format version; only the two calls below
            // pass a version threshold.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartsToOrder, this.PartsToOrder);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Backordered, this.Backordered);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OrderedNotReceived, this.OrderedNotReceived);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PendingCredit, this.PendingCredit);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UnappliedPartPriceChanges, this.UnappliedPartPriceChanges);
            // The threshold 25 ties the draft invoice count to format version 25, so a writer
            // targeting an older version is not given an element that version does not define.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.DraftInvoices, versionNumber, 25, this.DraftInvoices);
            // The failed order count is tied to format version 31 in the same way; a new count
            // needs its own threshold here and a matching read above, in the same position.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.FailedToOrder, versionNumber, 31, this.FailedToOrder);
        }

        /// <summary>
        /// The tag names are the XML contract shared with other readers and writers, so changing a
        /// string changes the document format, not just this class.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "partDashboardWorkflowData";
            public const string PartsToOrder = "partsToOrder";
            public const string Backordered = "backordered";
            public const string OrderedNotReceived = "orderedNotReceived";
            public const string PendingCredit = "pendingCredit";
            public const string UnappliedPartPriceChanges = "unappliedPartPriceChanges";
            public const string DraftInvoices = "draftInvoices";
            public const string FailedToOrder = "failedToOrder";
        }
    }
}
