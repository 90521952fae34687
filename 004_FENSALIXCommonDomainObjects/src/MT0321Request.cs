#region

using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request to save a new repair order for a lead, optionally with an estimate adjustment. Its
    /// XML carries no version number.
    /// </summary>
    public sealed class MT0321Request: XmlConvertableBase
    {
        #region Private Member Variables

        private long _leadID;
        private RepairOrder _repairOrder;
        private EstimateAdjustment _estimateAdjustment;
        #endregion

        public MT0321Request()
        {
        }

        public MT0321Request(long leadID, RepairOrder repairOrder, EstimateAdjustment estimateAdjustment)
        {
            LeadID = leadID;
            RepairOrder = repairOrder;
            EstimateAdjustment = estimateAdjustment;
        }

        #region Public Properties

        /// <summary>
        /// The unique identifier for this lead.
        /// </summary>
        public long LeadID
        {
            get { return _leadID; }

            // Private setters make the request fixed once it is built or read.
            private set { _leadID = value; }
        }

        /// <summary>
        /// The new repair order to be saved to the database.
        /// </summary>
        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }

            private set
            {
                // A request can't be built or read without a repair order.
                Asserter.AssertIsNotNull("RepairOrder", value);
                _repairOrder = value;
            }
        }

        /// <summary>
        /// The associated estimate adjustment to be updated when the repair order is saved.
        /// Estimate adjustments are used when the repair order total should not be automatically
        /// calculated.
        /// </summary>
        public EstimateAdjustment EstimateAdjustment
        {
            get { return _estimateAdjustment; }

            private set { _estimateAdjustment = value; }
        }
        #endregion

        #region Protected Properties
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion

        #region Public Methods

        #region XML Serialize Methods

        /// <summary>
        /// This method assumes that the appropriate root start tag has been consumed.
        /// It will read nested child items until it reaches the end tag of the root.
        /// </summary>
        /// <param name="xmlReader">An instance opened on an XML stream.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            LeadID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LeadID);
            RepairOrder = new RepairOrder();
            RepairOrder.ReadFullXml(xmlReader);

            // The adjustment is optional and is recognised only by its element name right after
            // the repair order; it must stay last.
            if (xmlReader.Name == EstimateAdjustment.RootXmlTag) 
            {
                EstimateAdjustment = new EstimateAdjustment();
                EstimateAdjustment.ReadFullXml(xmlReader);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LeadID, LeadID);

            Asserter.AssertIsNotNull("RepairOrder", RepairOrder);
            RepairOrder.WriteFullXml(xmlWriter);

            // An absent adjustment writes nothing, which is how ReadXml sees it as missing.
            if (EstimateAdjustment != null)
            {
                EstimateAdjustment.WriteFullXml(xmlWriter);
            }
        }
        #endregion
        #region XmlTag Class

        private sealed class XmlTag
        {
            public const string Root = "mt0321Request";
            public const string LeadID = "leadID";
        }
        #endregion

        #endregion
    }
}
