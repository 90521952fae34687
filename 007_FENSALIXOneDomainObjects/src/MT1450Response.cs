/*
 * Holds a versioned reply made of an invoice change result code and an optional repair order, and
 * converts it to and from XML. WriteXml writes the code and then the repair order through the
 * optional versioned helper. For protocol versions below 40 it replaces ChangeApproved with
 * ChangedWithoutRepairOrderUpdate in the output. ReadXml reads both values back in the same order
 * and does no such mapping.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

using System.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1450Response : XmlVersionConvertableBase
    {
        #region Fields

        private InvoiceChangeResultCode                      _invoiceChangeResultCode;
        private RepairOrder                                  _repairOrder;
        #endregion //Fields

        #region Constructors

        public MT1450Response() { }

        /// <summary>
        /// Neither argument is checked; the repair order is only ever written through the
        /// optional-element helper.
        /// </summary>
        public MT1450Response(InvoiceChangeResultCode invoiceChangeResultCode,  RepairOrder repairOrder)
        {
            _invoiceChangeResultCode = invoiceChangeResultCode;
            _repairOrder = repairOrder;
            
        }
        #endregion //Constructors

        #region Properties
        public InvoiceChangeResultCode InvoiceChangeResultCode
        {
            get { return _invoiceChangeResultCode; }
        }
     
        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion //Properties      

        #region Xml Methods

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The code is stored exactly as read, by enum name, with no version mapping.
            _invoiceChangeResultCode = XmlUtility.ReadRequiredElementAsEnumName<InvoiceChangeResultCode>(xmlReader, XmlTag.InvoiceChangeResultCode);
            _repairOrder = XmlUtility.ReadOptionalVersionedElement<RepairOrder>(xmlReader, XmlTag.RepairOrder, versionNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // If old protocol, invoice header update will return a pass since NeedRo will always be false
            if (versionNumber < 40 
                && _invoiceChangeResultCode == InvoiceChangeResultCode.ChangeApproved)
            {
                // Only the written value changes; the field keeps ChangeApproved. Example: version
                // 39 with ChangeApproved writes ChangedWithoutRepairOrderUpdate, while version 40,
                // or any other code, writes the stored value.
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceChangeResultCode, InvoiceChangeResultCode.ChangedWithoutRepairOrderUpdate);
            }
            else
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.InvoiceChangeResultCode, _invoiceChangeResultCode);
            }

            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RepairOrder, versionNumber, _repairOrder);
        }
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1450Response";
            public const string InvoiceChangeResultCode = "resultCode";
            public const string RepairOrder = "repairOrder";
        }
    }
}
