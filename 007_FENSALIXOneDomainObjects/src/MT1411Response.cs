/*
 * Holds a versioned reply pairing a commit-invoice result with an optional repair order, and
 * converts it to and from XML. The result is always written first and without a version number.
 * The repair order follows only when it is set and is written with the caller's version. ReadXml
 * reverses this and reads a repair order whenever another start element follows the result.
 */
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1411Response : XmlVersionConvertableBase
    {
        #region Fields

        private RepairOrder         _repairOrder;
        private CommitInvoiceResult _commitInvoiceResult;
        #endregion //Fields


        #region Properties

        #endregion //Properties

        public MT1411Response() { }
        public MT1411Response(CommitInvoiceResult commitInvoiceResult)
        {
            CommitInvoiceResult = commitInvoiceResult;
            // Set on the field directly so the null-checking RepairOrder setter is bypassed,
            // leaving no repair order to write.
            _repairOrder = null;
        }
        public MT1411Response(CommitInvoiceResult commitInvoiceResult, RepairOrder repairOrder)
        {
            CommitInvoiceResult = commitInvoiceResult;
            RepairOrder = repairOrder;
        }

        #region Properties
        public CommitInvoiceResult CommitInvoiceResult
        {
            get { return _commitInvoiceResult; }
            private set
            {
                Asserter.AssertIsNotNull("CommitInvoiceResult", value); 
                _commitInvoiceResult = value;
            }
        }

        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }
            private set
            {
                Asserter.AssertIsNotNull("RepairOrder", value); 
                _repairOrder = value;
            }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion //Properties      

        #region Xml Methods

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _commitInvoiceResult = new CommitInvoiceResult();
            // The result has no version argument, unlike the repair order read below.
            _commitInvoiceResult.ReadFullXml(xmlReader);

            // Any start element after the result is read as a repair order. If none follows, the
            // field stays as it was, so a new instance keeps null.
            if (xmlReader.IsStartElement())
            {
                _repairOrder = new RepairOrder();
                _repairOrder.ReadFullXml(xmlReader, versionNumber);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // An instance from the default constructor has no result until ReadXml runs, so
            // writing one before that hits this check.
            Asserter.AssertIsNotNull("CommitInvoiceResult", _commitInvoiceResult);
            _commitInvoiceResult.WriteFullXml(xmlWriter);

            if(_repairOrder != null)
            {
                _repairOrder.WriteFullXml(xmlWriter, versionNumber);
            }
        }
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1411Response";
        }
    }
}
