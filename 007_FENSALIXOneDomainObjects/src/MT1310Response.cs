/*
 * Carries the outcome of placing an order: a required PlaceOrderResult, optionally the
 * RepairFacility and RepairOrder involved, and an optional next purchase order number. ReadXml and
 * WriteXml handle the elements in one fixed order (result, facility, order, number). The reader
 * relies on that order because it checks the current element name to decide whether each optional
 * object is present. The four-argument constructor goes through property setters that assert
 * non-null values. ReadXml and the one-argument constructor assign backing fields directly, so an
 * instance can hold a null RepairOrder or RepairFacility.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Response to a place order request.
    /// </summary>
    public sealed class MT1310Response : XmlVersionConvertableBase
    {
        #region Xml tags
        private static class XmlTag
        {
            public const string Root = "mt1310Response";
            public const string NextPurchaseOrderNumber = "nextPurchaseOrderNumber";
        } 
        #endregion

        #region Constructors
        public MT1310Response() 
        { }

        public MT1310Response(
            PlaceOrderResult placeOrderResult)
        {
            this.PlaceOrderResult = placeOrderResult;
            // Setting the field directly leaves RepairOrder null; assigning null through the
            // RepairOrder setter would trip its not-null assertion instead.
            this._repairOrder = null;
        }

        /// <summary>
        /// Every argument passes through an asserting setter, so a null result, order or facility
        /// fails here; the int number is stored in the nullable field.
        /// </summary>
        public MT1310Response(
            PlaceOrderResult placeOrderResult,
            RepairOrder repairOrder,
            RepairFacility repairFacility,
            int nextPurchaseOrderNumber)
        {
            this.PlaceOrderResult = placeOrderResult;
            this.RepairOrder = repairOrder;
            this.RepairFacility = repairFacility;
            this.NextPurchaseOrderNumber = nextPurchaseOrderNumber;
        } 
        #endregion

        private RepairOrder _repairOrder;
        public RepairOrder RepairOrder
        {
            get 
            {
                return _repairOrder; 
            }
            private set 
            {
                Asserter.AssertIsNotNull("RepairOrder", value);
                _repairOrder = value; 
            }
        }

        private RepairFacility _repairFacility;

        /// <summary>
        /// Gets facility from which the PO was sent
        /// </summary>
        public RepairFacility RepairFacility
        {
            get
            {
                return _repairFacility;
            }
            private set
            {
                Asserter.AssertIsNotNull("RepairFacility", value);
                _repairFacility = value;
            }
        }

        private PlaceOrderResult _placeOrderResult;
        public PlaceOrderResult PlaceOrderResult
        {
            get 
            {
                return _placeOrderResult; 
            }
            private set 
            {
                Asserter.AssertIsNotNull("PlaceOrderResult", value);
                _placeOrderResult = value; 
            }
        }

        private int? _nextPurchaseOrderNumber;
        public int? NextPurchaseOrderNumber
        {
            get 
            { 
                return _nextPurchaseOrderNumber; 
            }
            private set 
            {
                Asserter.AssertIsNotNull("NextPurchaseOrderNumber", value);
                _nextPurchaseOrderNumber = value; 
            }
        }

        #region Standard Xml convertable methods
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The place order result is read first and unconditionally, so it must be the first
            // child element.
            _placeOrderResult = new PlaceOrderResult();
            _placeOrderResult.ReadFullXml(xmlReader, versionNumber);

            // Facility and order are read only when the reader stands on their root tag; otherwise
            // the fields keep whatever they held, which is null on a new instance.
            if(xmlReader.Name == RepairFacility.XmlRootTag)
            {
                _repairFacility = new RepairFacility();
                _repairFacility.ReadFullXml(xmlReader, versionNumber);
            }
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                _repairOrder = new RepairOrder();
                _repairOrder.ReadFullXml(xmlReader, versionNumber);
            }

            // The number is read last and may be absent.
            _nextPurchaseOrderNumber = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.NextPurchaseOrderNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Writing asserts the result is present because ReadXml expects it unconditionally as
            // the first element.
            Asserter.AssertIsNotNull("PlaceOrderResult", _placeOrderResult);
            _placeOrderResult.WriteFullXml(xmlWriter, versionNumber);

            if(_repairFacility != null)
            {
                _repairFacility.WriteFullXml(xmlWriter, versionNumber);
            }
            if (_repairOrder != null)
            {
                _repairOrder.WriteFullXml(xmlWriter, versionNumber);
            }

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NextPurchaseOrderNumber, _nextPurchaseOrderNumber);
        } 
        #endregion
    }
}
