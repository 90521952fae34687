/*
 * Holds the result of committing a credit memo and, when the caller also gets refreshed data, a
 * repair order, the invoice vendors and the next credit memo number. Two shapes exist: the result
 * alone, or the result followed by the repair order, the vendor list and the number. ReadXml tells
 * them apart by checking whether the element after the result is a repair order root. WriteXml
 * chooses the shape by whether _repairOrder is null. The commit result is written and read without
 * the version number, while the other parts take it.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1510Response : XmlVersionConvertableBase
    {
        private RepairOrder _repairOrder;
        private CommitCreditMemoResult _commitCreditMemoResult;
        private List<Vendor> _invoiceVendors;
        /// <summary>
        /// Nullable so that a result-only response can carry no number; the explicit null
        /// initializer is the same as the default.
        /// </summary>
        private int? _nextCreditMemoNumber=null;

        public MT1510Response()
        {
        }

        /// <summary>
        /// Result-only shape: every other part is null, so WriteXml writes just the commit result.
        /// </summary>
        public MT1510Response(CommitCreditMemoResult commitCreditMemoResult)
        {
            CommitCreditMemoResult = commitCreditMemoResult;
            RepairOrder = null;
            InvoiceVendors = null;
            NextCreditMemoNumber = null;
        }

        /// <summary>
        /// Full shape. The int argument becomes the nullable NextCreditMemoNumber, so this
        /// constructor always sets a number.
        /// </summary>
        public MT1510Response
        (
            CommitCreditMemoResult commitCreditMemoResult,
            RepairOrder repairOrder, 
            List<Vendor> invoiceVendors,
            int nextCreditMemoNumber
        )
        {
            CommitCreditMemoResult=commitCreditMemoResult;
            RepairOrder = repairOrder;
            InvoiceVendors = invoiceVendors;
            NextCreditMemoNumber = nextCreditMemoNumber;
        }

        #region properties

            public CommitCreditMemoResult CommitCreditMemoResult
            {
                get{ return _commitCreditMemoResult; }
                private set{ _commitCreditMemoResult= value; }
            }
            
            public RepairOrder RepairOrder
            {
                get{ return _repairOrder; }
                private set{ _repairOrder = value; }
            }

            public List<Vendor> InvoiceVendors
            {
                get{ return _invoiceVendors; }
                private set{ _invoiceVendors = value; }
            }

            public int? NextCreditMemoNumber
            {
                get{ return _nextCreditMemoNumber; }
                private set{ _nextCreditMemoNumber = value; }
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
            // these are required
            _commitCreditMemoResult = new CommitCreditMemoResult();
            _commitCreditMemoResult.ReadFullXml(xmlReader);

            //see what is next for the DO's
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                // these are required
                _repairOrder = new RepairOrder();
                _repairOrder.ReadFullXml(xmlReader, versionNumber);
                // The vendor list is read right after the repair order and before the number, the
                // same order WriteXml uses.
                _invoiceVendors = new List<Vendor>();
                CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, _invoiceVendors,XmlTag.InvoiceVendors);

                _nextCreditMemoNumber = xmlReader.ReadRequiredElementAsInt32(XmlTag.NextCreditMemoNumber);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // these are required
            Asserter.AssertIsNotNull("CommitCreditMemoResult",_commitCreditMemoResult);
            _commitCreditMemoResult.WriteFullXml(xmlWriter);

            //see what is next for the DO's
            if(_repairOrder!= null)
            {
                // these are required
                _repairOrder.WriteFullXml(xmlWriter,versionNumber);
                // Reached only when a repair order is present. The vendors are written only in
                // this branch, so a result-only response carries no vendor list.
                CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, _invoiceVendors,XmlTag.InvoiceVendors);

                // these are optional, in the sense that if they have a RO but no credit memo number, 
                // if the DB call failed to return one, they can return The RO only, and allow someone else
                // to deal with it.  So for this to work, we much make the following call optional.
                xmlWriter.WriteOptionalElement(XmlTag.NextCreditMemoNumber, _nextCreditMemoNumber);
            }
        }
        #endregion
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1510Response";
            public const string InvoiceVendors = "invoiceVendors";
            public const string NextCreditMemoNumber = "nextCreditMemoNumber";
        }

        #endregion
    }
}
