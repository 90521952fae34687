using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request for MT0341, which moves the item given by ItemID to a new customer visit stage,
    /// optionally on behalf of a worker.
    /// </summary>
    public class MT0341Request : FENSALIX.Framework.XmlConvertableBase
    {
        #region Classes (begin)
        /// <summary>
        /// Defines the names of the Xml elements of an MT0341Request instance.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The name of the root element of the XML encoded MT0341Request.
            /// </summary>
            public const string Root = "mt0341Request";

            public const string CustomerVisitStage = "customerVisitStage";
            public const string ItemID = "itemID";
            public const string WorkerID = "workerID";

        }
        #endregion Classes (end)
        #region Fields (begin)
        
        /// <summary>
        /// The stage is written as its integer value, not its name.
        /// </summary>
        private CustomerVisitStage _customerVisitStage;
        private long _itemID;
        /// <summary>
        /// A null worker means the workerID element is left out of the XML.
        /// </summary>
        private int? _workerID;
        
        #endregion Fields (end)
        #region Constructors (begin)
        /// <summary>
        /// Creates a new instance of the object <see cref="FENSALIX.Common.DomainObjects.MT0341Request"/>
        /// </summary>
        public MT0341Request()
        {
        }

        /// <summary>
        /// Creates a new instance of the object <see cref="FENSALIX.Common.DomainObjects.MT0341Request"/>
        /// initialized with the provided values.
        /// </summary>
        
        public MT0341Request( CustomerVisitStage customerVisitStage, long itemID, int? workerID )
        {
            _customerVisitStage = customerVisitStage;
            _itemID = itemID;
            _workerID = workerID;
            
        }
        #endregion Constructors (end)
        #region Interfaces (begin)
        #region IXmlConvertable Members
        /// <summary>
        /// #Xml Tag# The name of the root element of the XML encoded MT0341Request.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The stage is read as an enum ID, so it matches the integer cast used in WriteXml;
            // sending the stage name here would not parse.
            _customerVisitStage = XmlUtility.ReadRequiredElementAsEnumID<CustomerVisitStage>(xmlReader, XmlTag.CustomerVisitStage);
            _itemID = XmlUtility.ReadRequiredElementAsInt64( xmlReader, XmlTag.ItemID );
            _workerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.WorkerID);
          
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The explicit int cast writes the numeric enum ID that ReadRequiredElementAsEnumID
            // expects.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CustomerVisitStage, (int)_customerVisitStage);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemID, _itemID);
            // This element is written only when the worker has a value, so a null worker
            // round-trips as null.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WorkerID, _workerID);
        }
        #endregion IXmlConvertable Members
        #endregion Interfaces (end)
        #region Properties (begin)
        public CustomerVisitStage CustomerVisitStage
        {
            get { return _customerVisitStage; }
        }

        public long ItemID
        {
            get { return _itemID; }
        }

        public int? WorkerID
        {
            get { return _workerID; }
        }
        
        #endregion Properties (end)

    }
}
