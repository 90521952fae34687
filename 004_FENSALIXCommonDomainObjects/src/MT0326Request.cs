using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request for the MT0326 estimate adjustment, which carries the repair order, an optional
    /// lead, the estimate to adjust to, and two flags for the adjustment and its lock.
    /// </summary>
    public class MT0326Request : FENSALIX.Framework.XmlConvertableBase
    {
        #region Classes (begin)
        /// <summary>
        /// Defines the names of the Xml elements of an MT0326Request instance.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The name of the root element of the XML encoded MT0326Request.
            /// </summary>
            public const string Root = "mt0326Request";

            /// <summary>
            /// The name of the element containing the <code>RepairOrderID</code> field.
            /// </summary>
            public const string RepairOrderID = "repairOrderID";

            /// <summary>
            /// The name of the element containing the <code>LeadID</code> field.
            /// </summary>
            public const string LeadID = "leadID";

            /// <summary>
            /// The name of the element containing the <code>EstimateID</code> field.
            /// </summary>
            public const string EstimateID = "estimateID";

            /// <summary>
            /// The name of the element containing the <code>IsAutoAdjusted</code> field.
            /// </summary>
            public const string IsAutoAdjusted = "isAutoAdjusted";

            /// <summary>
            /// The name of the element containing the <code>IsLockRetained</code> field.
            /// </summary>
            public const string IsLockRetained = "isLockRetained";
        }
        #endregion Classes (end)
        #region Fields (begin)
        /// <summary>
        /// These fields are set only by a constructor or by ReadXml, because the properties expose
        /// no setters.
        /// </summary>
        private long _repairOrderID;
        /// <summary>
        /// A null lead means the leadID element is left out of the XML, so both null and a real
        /// value must survive a round trip.
        /// </summary>
        private long? _leadID;
        private long _estimateID;
        private bool _isAutoAdjusted;
        private bool _isLockRetained;
        #endregion Fields (end)
        #region Constructors (begin)
        /// <summary>
        /// Creates a new instance of the object <see cref="FENSALIX.Common.DomainObjects.MT0326Request"/>
        /// </summary>
        public MT0326Request()
        {
        }

        /// <summary>
        /// Use this overload when the lead is known; the lead is always stored, even when it is
        /// zero.
        /// </summary>
        public MT0326Request(long repairOrderID,
                             long leadID,
                             long estimateID,
                             bool isAutoAdjusted,
                             bool isLockRetained)
        {
            _repairOrderID = repairOrderID;
            _leadID = leadID;
            _estimateID = estimateID;
            _isAutoAdjusted = isAutoAdjusted;
            _isLockRetained = isLockRetained;
        }

        /// <summary>
        /// Use this overload when no lead is supplied; the lead stays null and no leadID element is
        /// written.
        /// </summary>
        public MT0326Request(long repairOrderID,
                             long recommendedEstimateID,
                             bool isAutoAdjusted,
                             bool isLockRetained)
        {
            _repairOrderID = repairOrderID;
            // Setting this to null keeps WriteOptionalElement from emitting a leadID element.
            _leadID = null;
            _estimateID = recommendedEstimateID;
            _isAutoAdjusted = isAutoAdjusted;
            _isLockRetained = isLockRetained;
        }

        #endregion Constructors (end)
        #region Interfaces (begin)
        #region IXmlConvertable Members
        /// <summary>
        /// #Xml Tag# The name of the root element of the XML encoded MT0326Request.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Elements are read in a fixed order that must match WriteXml; reordering either method
        /// breaks parsing of existing messages.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            _repairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            // An absent leadID element gives null here rather than zero.
            _leadID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.LeadID);
            _estimateID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.EstimateID);
            _isAutoAdjusted = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAutoAdjusted);
            _isLockRetained = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLockRetained);
        }

        /// <summary>
        /// Writes the same elements in the same order that ReadXml expects, with leadID emitted
        /// only when it has a value.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, _repairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LeadID, _leadID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateID, _estimateID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsAutoAdjusted, _isAutoAdjusted);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsLockRetained, _isLockRetained);
        }
        #endregion IXmlConvertable Members
        #endregion Interfaces (end)
        #region Properties (begin)

        public long RepairOrderID
        {
            get { return _repairOrderID; }
        }

        public long? LeadID
        {
            get { return _leadID; }
        }

        public long EstimateID
        {
            get { return _estimateID; }
        }

        public bool IsAutoAdjusted
        {
            get { return _isAutoAdjusted; }
        }

        public bool IsLockRetained
        {
            get { return _isLockRetained; }
        }
        #endregion Properties (end)

    }
}
