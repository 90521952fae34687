/*
 * Carries a repair order ID, labor account ID, abstract worker ID and completion flag, and
 * converts them to and from XML through the XmlConvertableBase overrides. Values are set either by
 * the four-argument constructor or by ReadXml, and are exposed only through read-only getters.
 */
namespace FENSALIX.One.DomainObjects
{
    #region Imports...

    using System.Xml;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    #endregion Imports...

    /// <summary>
    /// Contains all the information to change a repair order's property modes.
    /// </summary>
    public sealed class MT1640Request : XmlConvertableBase
    {
        #region Constants...

        /// <summary>
        /// Element names shared by ReadXml and WriteXml, so renaming one changes both sides of the
        /// XML format at once.
        /// </summary>
        static class XmlTag
        {
            public const string Root = "mt1640Request";
            public const string RepairOrderID = "repairOrderID";
            public const string LaborAccountID = "laborAccountID";
            public const string AbstractWorkerID = "abstractWorkerID";
            public const string IsComplete = "isComplete";

        }

        #endregion
        #region Data members...

        /// <summary>
        /// These stay at their defaults (zero and false) after the parameterless constructor until
        /// ReadXml fills them.
        /// </summary>
        private long  _repairOrderID;
        private int   _laborAccountID;
        private int   _abstractWorkerID;

        public bool IsComplete { get { return _isComplete; } }
        private bool _isComplete;
        #endregion

        /// <summary>
        /// Creates an empty instance that ReadXml is expected to populate.
        /// </summary>
        public MT1640Request() { }

        public MT1640Request(long repairOrderID, int laborAccountID, int abstractWorkerID, bool isComplete)
        {
            _repairOrderID   = repairOrderID;
            _laborAccountID  = laborAccountID;
            _abstractWorkerID = abstractWorkerID;
            _isComplete      = isComplete;
        }



        #region Data properties...

        public long  RepairOrderID   { get { return _repairOrderID; } }
        public int   LaborAccountID  { get { return _laborAccountID; } }
        public int   AbstractWorkerID { get { return _abstractWorkerID; } }
              
        #endregion

        #region XML Reading

        /// <summary>
        /// Root element name for this request.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the four elements in a fixed order: repair order (Int64), labor account, abstract
        /// worker (both Int32), then completion. This order must match WriteXml.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            _repairOrderID   = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            _laborAccountID  = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.LaborAccountID);
            _abstractWorkerID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AbstractWorkerID);
            _isComplete      = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsComplete);
        }

        /// <summary>
        /// Writes the elements in the same order that ReadXml consumes them.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, _repairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAccountID, _laborAccountID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AbstractWorkerID, _abstractWorkerID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsComplete, _isComplete);
        }

        #endregion
    }
}
