/*
 * Holds the response to a credit memo setup call: the next credit memo number, the list of invoice
 * vendors and, when present, a repair order. WriteXml emits them in that order and ReadXml
 * consumes them in the same order, passing the version number down to the nested objects. The
 * repair order is optional on the wire: it is written only when set, and read only when the reader
 * is positioned on its root element. ReadXml fills the fields directly rather than through the
 * asserting setters, so an instance from the parameterless constructor gets its state only from
 * XML.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1500Response : XmlVersionConvertableBase
    {
        private RepairOrder _repairOrder;
        private int _nextCreditMemoNumber;
        private List<Vendor> _invoiceVendors;

        public MT1500Response()
        {
        }

        /// <summary>
        /// Builds a response with no repair order; RepairOrder stays null and WriteXml then leaves
        /// it out.
        /// </summary>
        public MT1500Response(int nextCreditMemoNumber, List<Vendor> invoiceVendors)
        {
            NextCreditMemoNumber=nextCreditMemoNumber;
            InvoiceVendors = invoiceVendors;
        }

        public MT1500Response(RepairOrder repairOrder,int nextCreditMemoNumber, List<Vendor> invoiceVendors)
        {
            RepairOrder = repairOrder;
            NextCreditMemoNumber=nextCreditMemoNumber;
            InvoiceVendors = invoiceVendors;
        }


        #region properties

        public int NextCreditMemoNumber
        {
            get{ return _nextCreditMemoNumber; }
            private set
            {
                Asserter.AssertIsNotNull("CreditMemoNumber",value);
                _nextCreditMemoNumber = value;
            }
        }

        public RepairOrder RepairOrder
        {
            get{ return _repairOrder; }
            private set
            {
                Asserter.AssertIsNotNull("RepairOrder",value);
                _repairOrder = value;
            }
        }
        public List<Vendor> InvoiceVendors
        {
            get{ return _invoiceVendors; }
            private set
            {
                Asserter.AssertIsNotNull("InvoiceVendors",value);
                _invoiceVendors = value;
            }
        }

        #endregion

        #region RESPONSE

        #region XML Serializable
        #region IXmlConvertable Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _nextCreditMemoNumber = xmlReader.ReadRequiredElementAsInt32(XmlTag.NextCreditMemoNumber);
            // A fresh list is created here so the read does not append to vendors from earlier
            // state; the collection converter fills it from the elements under the invoiceVendors
            // tag.
            _invoiceVendors = new List<Vendor>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, _invoiceVendors,XmlTag.InvoiceVendors);

            // NOTE: This is optional, as we may not have a RO if we are building a credit memo for the first time to attach one only.
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                // Reached only when the element after the vendor list is the repair order's root;
                // otherwise _repairOrder keeps its prior value, which is null for a new instance.
                _repairOrder = new RepairOrder();
                _repairOrder.ReadFullXml(xmlReader, versionNumber);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.NextCreditMemoNumber,_nextCreditMemoNumber);
            Asserter.AssertIsNotNull("InvoiceVendors",_invoiceVendors);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, _invoiceVendors,XmlTag.InvoiceVendors);

            // Mirrors the optional read: with no repair order nothing is written here, and ReadXml
            // on the receiving side then finds no matching element after the vendors.
            if(_repairOrder != null)
            {
                _repairOrder.WriteFullXml(xmlWriter, versionNumber);
            }
        }
        #endregion
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1500Response";
            public const string NextCreditMemoNumber = "nextCreditMemoNumber";
            public const string InvoiceVendors = "invoiceVendors";
        }

        #endregion
    }
}
