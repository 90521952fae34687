using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Response to a labor assignment commit: a required result, optionally followed by the repair
	/// order.
	/// </summary>
	public sealed class MT1620Response : XmlVersionConvertableBase
    {
		#region XML Constants

        private sealed class XmlTag
		{
            public const string Root = "mt1620Response";
		}

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an instance of the MT1620Response class.
        /// </summary>
        public MT1620Response()
		{
		}

        /// <summary>
        /// Initializes an instance of the MT1620Response class, specifying the commit labor assignment result.
        /// </summary>
        /// <param name="commitLaborAssignmentResult">The commit labor assignment result.</param>
        public MT1620Response(CommitLaborAssignmentResult commitLaborAssignmentResult)
		{
            this.CommitLaborAssignmentResult = commitLaborAssignmentResult;
            // Assigned to the field because the RepairOrder setter rejects null.
            _repairOrder = null;
		}

        /// <summary>
        /// Initializes an instance of the MT1620Response class, specifying the commit labor assignment result and a repair order.
        /// </summary>
        /// <param name="commitLaborAssignmentResult">The commit labor assignment result.</param>
        /// <param name="repairOrder">The repair order.</param>
        public MT1620Response(CommitLaborAssignmentResult commitLaborAssignmentResult, RepairOrder repairOrder)
        {
            this.CommitLaborAssignmentResult = commitLaborAssignmentResult;
            this.RepairOrder = repairOrder;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The commit labor assignment result.
        /// </summary>
        public CommitLaborAssignmentResult CommitLaborAssignmentResult
		{
            get { return _commitLaborAssignmentResult; }
            private set 
            {
                Framework.Asserter.AssertIsNotNull("CommitLaborAssignmentResult", value);
                _commitLaborAssignmentResult = value; 
            }
		}
        private CommitLaborAssignmentResult _commitLaborAssignmentResult;

        /// <summary>
        /// The repair order.
        /// </summary>
        public RepairOrder RepairOrder
		{
            get { return _repairOrder; }
            private set
            {
                // Construction requires a repair order only through this setter. ReadXml may still
                // leave the field null.
                Framework.Asserter.AssertIsNotNull("RepairOrder", value);
                _repairOrder = value;
            }
		}
        private RepairOrder _repairOrder;

		#endregion

		#region XmlConvertableBase implementation

		/// <summary>
		/// The XML tag for the root element.
		/// </summary>
		public override string XmlTagRoot
		{
            get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads XML properties from the XmlReader and stores them in the class.
		/// </summary>
		/// <param name="xmlReader">The XmlReader to read from. When the function is complete the XmlReader
		/// should be advanced to the next element following this one.</param>
		public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
		{
            _commitLaborAssignmentResult = new CommitLaborAssignmentResult();
            // The result is read with no version number, so its XML does not change between
            // versions.
            _commitLaborAssignmentResult.ReadFullXml(xmlReader);

            // Any start element after the result is taken as the repair order.
            if (xmlReader.IsStartElement())
            {
                _repairOrder = new RepairOrder();
                _repairOrder.ReadFullXml(xmlReader, versionNumber);
            }
		}

		/// <summary>
		/// Writes XML tags to the XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to write to.</param>
		public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
		{
            // Writing fails fast when the result is missing instead of producing XML that cannot
            // be read.
            Framework.Asserter.AssertIsNotNull("CommitLaborAssignmentResult", _commitLaborAssignmentResult);
            _commitLaborAssignmentResult.WriteFullXml(xmlWriter);

            if (_repairOrder != null)
            {
                _repairOrder.WriteFullXml(xmlWriter, versionNumber);
            }
		}

		#endregion
    }
}
