using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a representation of the MT0356 Response message which is used to retrieve detail information about a
    /// repair order.
    /// </summary>
    public class MT0356Response : XmlVersionConvertableBase
    {
        #region Variables (3)

        private RepairOrder _repairOrder;
        private Estimate _repairOrderEstimate;
        private Estimate _selectedEstimate;

        #endregion

        #region Constructors (2)

        /// <summary>
        /// Initializes a new instances of the <see cref="MT0356Response" /> class.
        /// </summary>
        public MT0356Response()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT0356Response" /> class.
        /// </summary>
        /// <param name="repairOrder">The repair order as requested by the user.</param>
        /// <param name="repairOrderEstimate">The estimate associated with the given repair order.</param>
        /// <param name="selectedEstimate">The selected estimate that was requested by the user.</param>
        public MT0356Response(RepairOrder repairOrder, Estimate repairOrderEstimate, Estimate selectedEstimate)
        {
            RepairOrder = repairOrder;
            RepairOrderEstimate = repairOrderEstimate;
            SelectedEstimate = selectedEstimate;
        }

        #endregion

        #region Properties (4)

        /// <summary>
        /// Gets the repair order as requested by the user.
        /// </summary>
        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }
            // Only the constructor uses this setter, so a response built through it always has a
            // repair order.
            private set
            {
                Asserter.AssertIsNotNull("RepairOrder", value);
                _repairOrder = value;
            }
        }

        /// <summary>
        /// Gets the estimate associated with the given repair order. May be null.
        /// </summary>
        public Estimate RepairOrderEstimate
        {
            get { return _repairOrderEstimate; }
            // This is the one part allowed to be null, and WriteXml skips it when it is null.
            private set { _repairOrderEstimate = value; }
        }

        /// <summary>
        /// Gets the selected estimate.
        /// </summary>
        public Estimate SelectedEstimate
        {
            get { return _selectedEstimate; }
            private set
            {
                Asserter.AssertIsNotNull("SelectedEstimate", value);
                _selectedEstimate = value;
            }
        }

        /// <summary>
        /// Gets the string that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader" />  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The repair order always comes first in the stream and is read with the protocol
            // version, unlike the two estimates below, which are read without it.
            _repairOrder = new RepairOrder();
            _repairOrder.ReadFullXml(xmlReader, versionNumber);

            // The repair order estimate is optional, so the current element name is checked to see
            // whether an estimate element follows. If it is absent, the field stays null and
            // reading moves on to the selected estimate.
            if (xmlReader.Name == Estimate.XmlRootTag)
            {
                _repairOrderEstimate = new Estimate();
                _repairOrderEstimate.ReadFullXml(xmlReader);
            }

            // The selected estimate is always present and always comes last, so it is read without
            // checking the element name.
            _selectedEstimate = new Estimate();
            _selectedEstimate.ReadFullXml(xmlReader);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter" />.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Direct field writes in ReadXml bypass the null checks in the property setters, so
            // the required parts are checked again before writing.
            Asserter.AssertIsNotNull("RepairOrder", _repairOrder);
            _repairOrder.WriteFullXml(xmlWriter, versionNumber);

            // Repair Order Estimate is optional so only write it if there is one.
            if (_repairOrderEstimate != null)
            {
                _repairOrderEstimate.WriteFullXml(xmlWriter);
            }

            Asserter.AssertIsNotNull("SelectedEstimate", _selectedEstimate);
            _selectedEstimate.WriteFullXml(xmlWriter);
        }

        #endregion

        /// <summary>
        /// Represents the schema for the MT0356Response XML.
        /// </summary>
        private static class XmlTag
        {
            #region Constants (1)

            public const string Root = "mt0356Response";

            #endregion
        }
    }
}
