using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a representation of the MT0356 Request message which is used to retrieve detail information about a
    /// repair order.
    /// </summary>
    public class MT0356Request : XmlConvertableBase
    {
        #region Variables (2)

        /// <summary>
        /// Both IDs stay at zero when the parameterless constructor is used and ReadXml has not run
        /// yet.
        /// </summary>
        private long _repairOrderID;
        private long _estimateID;

        #endregion

        #region Constructors (2)

        /// <summary>
        /// Initializes a new instances of the <see cref="MT0356Request" /> class.
        /// </summary>
        public MT0356Request()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT0356Request" /> class.
        /// </summary>
        /// <param name="repairOrderID">The ID of the repair order.</param>
        /// <param name="estimateID">The ID of the most current estimate.</param>
        public MT0356Request(long repairOrderID, long estimateID)
        {
            _repairOrderID = repairOrderID;
            _estimateID = estimateID;
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets the ID of the requested repair order.
        /// </summary>
        public long RepairOrderID
        {
            get { return _repairOrderID; }
        }

        /// <summary>
        /// Gets the ID of the most current estimate.
        /// </summary>
        public long EstimateID
        {
            get { return _estimateID; }
        }

        /// <summary>
        /// Gets the String that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader" />  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in the same order WriteXml emits them, repair order ID first and
            // then estimate ID; the reader consumes them in sequence, so the two lists must be
            // kept in step.
            _repairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            _estimateID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.EstimateID);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter" />.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The write order here is the schema order that ReadXml expects, so reordering one
            // side without the other breaks round-tripping.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, _repairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateID, _estimateID);
        }

        #endregion

        /// <summary>
        /// Represents the schema for the MT0356Request XML.
        /// </summary>
        private static class XmlTag
        {
            #region Constants (3)

            /// <summary>
            /// These tag names are the wire contract with the other side of the message; renaming
            /// one changes the XML and breaks peers that still use the old name.
            /// </summary>
            public const string Root = "mt0356Request";
            public const string RepairOrderID = "repairOrderID";
            public const string EstimateID = "estimateID";

            #endregion
        }
    }
}
