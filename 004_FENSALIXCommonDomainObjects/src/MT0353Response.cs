/*
 * Serializes a repair order together with an optional estimate as one versioned XML message.
 * ReadXml always reads the repair order first and then reads an estimate only if the next element
 * carries the estimate root name. WriteXml mirrors that order and writes the estimate only when
 * one is set. The version number is passed to the repair order, while the estimate is read and
 * written without it.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class MT0353Response : FENSALIX.Framework.XmlVersionConvertableBase
    {
        #region Classes (begin)
        /// <summary>
        /// Defines the names of the Xml elements of an MT0353Response instance.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The name of the root element of the XML encoded MT0353Response.
            /// </summary>
            public const string Root = "mt0353Response";
        }
        #endregion Classes (end)

        #region Fields (begin)
        RepairOrder _repairOrder;
        Estimate _estimate;
        #endregion Fields (end)


        #region Constructors (begin)

        public MT0353Response() : base()
        {
        }

        /// <summary>
        /// Stores both values as given; passing a null estimate makes WriteXml leave out the
        /// estimate element.
        /// </summary>
        public MT0353Response(RepairOrder repairOrder, Estimate estimate)
            : base()
        {
            _repairOrder = repairOrder;
            _estimate = estimate;
        }

        #endregion Constructors (end)

        #region Interfaces (begin)

        #region IVersionConvertableXml Members

        /// <summary>
        /// #Xml Tag# The name of the root element of the XML encoded MT0353Response.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _repairOrder = new RepairOrder();
            _repairOrder.ReadFullXml(xmlReader, versionNumber);

            // Reads an estimate only when the reader sits on an element named Estimate.XmlRootTag;
            // otherwise _estimate keeps its earlier value, which is null on a fresh instance.
            if (xmlReader.Name == Estimate.XmlRootTag)
            {
                _estimate = new Estimate();
                _estimate.ReadFullXml(xmlReader);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Written without a null check, so a repair order must be set first; the parameterless
            // constructor leaves it null.
            _repairOrder.WriteFullXml(xmlWriter, versionNumber);

            if (_estimate != null)
            {
                _estimate.WriteFullXml(xmlWriter);
            }
        }
        #endregion IVersionConvertableXml Members

        #endregion Interfaces (end)

        #region Properties (begin)

        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }
        }

        public Estimate Estimate
        {
            get { return _estimate; }
        }
        #endregion Properties (end)
    }
}
