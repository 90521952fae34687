/*
 * Carries a repair order ID and an optional ID of an existing customer payment, and converts both
 * to and from XML in a fixed order. Both values are read-only outside the constructor and ReadXml.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    sealed public class MT2530Request : XmlConvertableBase 
    {
        private long _repairOrderID;
        /// <summary>
        /// Nullable: WriteXml hands it to the optional-element writer and ReadXml reads it with the
        /// optional-element reader, unlike the required repair order ID.
        /// </summary>
        private long? _existingCustomerPaymentID;

        /// <summary>
        /// Leaves the repair order ID at 0 and the payment ID null until ReadXml runs.
        /// </summary>
        public MT2530Request()
        {
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public MT2530Request(long repairOrderID, long? existingCustomerPaymentID)
        {
            _repairOrderID = repairOrderID;
            _existingCustomerPaymentID = existingCustomerPaymentID;
        }

        /// <summary>
        /// Repair Order ID
        /// </summary>
        public long RepairOrderID
        {
            get { return _repairOrderID; }
        }

        /// <summary>
        /// ID of existing Customer Payment
        /// </summary>
        public long? ExistingCustomerPaymentID
        {
            get { return _existingCustomerPaymentID; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The required ID is read first, matching WriteXml's order.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            _repairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            _existingCustomerPaymentID = xmlReader.ReadOptionalElementAsInt64(XmlTag.ExistingCustomerPaymentID);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, _repairOrderID);
            xmlWriter.WriteOptionalElement(XmlTag.ExistingCustomerPaymentID, _existingCustomerPaymentID);
        }

        sealed class XmlTag 
        {
            public const string Root = "mt2530Request";
            public const string RepairOrderID = "repairOrderID";
            public const string ExistingCustomerPaymentID = "existingCustomerPaymentID";
        }
    }
}
