/*
 * Holds a labor assignment line for a worker, with no labor account, and converts it to and from
 * unversioned XML. It derives from XmlConvertableBase rather than the versioned base that the
 * other line classes use. ReadXml and WriteXml share the sequence ID, worker, detail,
 * isCompletable, isComplete, so a change to one needs the same change to the other.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class LaborAssignmentTechnicianLine : XmlConvertableBase
    {
        #region XmlTag

        [SuppressMessage("Microsoft.Performance", "CA1812")]
        static class XmlTag
        {
            public const string Root = "laborAssignmentTechnicianLine";
            public const string LaborAssignmentID = "laborAssignmentID";
            public const string IsCompletable = "isCompletable";
            public const string IsComplete = "isComplete";
        }
        #endregion

        #region Fields

        /// <summary>
        /// Non-nullable, so the ID element is always read and written as required. A default
        /// instance that was never read writes 0.
        /// </summary>
        private long _laborAssignmentID;
        private AbstractWorker _worker;
        private LaborAssignmentDetail _detail;
        private bool _isCompletable;
        /// <summary>
        /// Null is kept separate from false and is handled through the optional-element helpers.
        /// </summary>
        private bool? _isComplete;
        #endregion

        #region Constructors
        public LaborAssignmentTechnicianLine()
        {
        }

        public LaborAssignmentTechnicianLine(long laborAssignmentID, AbstractWorker worker, LaborAssignmentDetail detail, bool isCompletable, bool? isComplete)
        {
            _laborAssignmentID = laborAssignmentID;
            _worker = worker;
            _detail = detail;
            _isCompletable = isCompletable;
            _isComplete = isComplete;
        }

        #endregion

        #region Properties
        public long LaborAssignmentID
        {
            get { return _laborAssignmentID; }
        }

        public AbstractWorker Worker
        {
            get { return _worker; }
        }

        public LaborAssignmentDetail Detail
        {
            get { return _detail; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public bool IsCompletable
        {
            get { return _isCompletable; }
            set { _isCompletable = value; }
        }

        public bool? IsComplete
        {
            get { return _isComplete; }
            set { _isComplete = value; }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Fresh worker and detail objects are created on each call, so a reused instance holds
        /// only the newly read values.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            _laborAssignmentID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LaborAssignmentID);

            _worker = new AbstractWorker();
            _worker.ReadXml(xmlReader);

            _detail = new LaborAssignmentDetail();
            _detail.ReadXml(xmlReader);

            _isCompletable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsCompletable);

            _isComplete = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsComplete);
        }

        /// <summary>
        /// Worker and detail are dereferenced below, so they are checked before the first element
        /// is written. The ID and IsCompletable are value types and need no check.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            Asserter.AssertIsNotNull("AbstractWorker", _worker);
            Asserter.AssertIsNotNull("Detail", _detail);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAssignmentID, _laborAssignmentID);
            _worker.WriteXml(xmlWriter);
            _detail.WriteXml(xmlWriter);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsCompletable, _isCompletable);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsComplete, _isComplete);
        }
        #endregion
    }
}
