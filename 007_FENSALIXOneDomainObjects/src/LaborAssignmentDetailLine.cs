/*
 * Holds one labor assignment line that ties a labor account, a worker and a detail to two
 * completion flags, and converts it to and from versioned XML. ReadXml builds fresh child objects
 * and reads elements in a fixed sequence. That sequence is the one WriteXml emits, so the two
 * methods must change together. The version number goes only to the labor account; the worker and
 * detail use their unversioned XML methods. Apart from IsComplete, the values can be set only by
 * the constructor or by ReadXml.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class LaborAssignmentDetailLine : XmlVersionConvertableBase
    {
        #region XmlTag

        [SuppressMessage("Microsoft.Performance", "CA1812")]
        static class XmlTag
        {
            public const string Root = "laborAssignmentDetailLine";
            public const string LaborAssignmentID = "laborAssignmentID";
            public const string IsCompletable = "isCompletable";
            public const string IsComplete = "isComplete";
        }
        #endregion

        #region Fields

        /// <summary>
        /// Nullable, so a line can exist without an assignment ID. The XML read and write handle
        /// this value as an optional element.
        /// </summary>
        private long? _laborAssignmentID;
        private LaborAccount _laborAccount;
        private AbstractWorker _worker;
        private LaborAssignmentDetail _detail;
        private bool _isCompletable;
        /// <summary>
        /// Tri-state: null is kept apart from false. It is read and written through the
        /// optional-element helpers.
        /// </summary>
        private bool? _isComplete;
        #endregion

        #region Constructors
        public LaborAssignmentDetailLine()
        {
        }

        public LaborAssignmentDetailLine(long? laborAssignmentID, LaborAccount laborAccount, AbstractWorker worker, LaborAssignmentDetail detail, bool isCompletable, bool? isComplete)
        {
            _laborAssignmentID = laborAssignmentID;
            _laborAccount = laborAccount;
            _worker = worker;
            _detail = detail;
            _isCompletable = isCompletable;
            _isComplete = isComplete;
        }
        #endregion

        #region Properties
        public long? LaborAssignmentID
        {
            get { return _laborAssignmentID; }
        }

        public LaborAccount LaborAccount
        {
            get { return _laborAccount; }
        }

        public AbstractWorker Worker
        {
            get { return _worker; }
        }

        public LaborAssignmentDetail Detail
        {
            get { return _detail; }
        }

        public bool IsCompletable
        {
            get { return _isCompletable; }
        }

        /// <summary>
        /// The only settable property, so a caller can record completion on a line it has read
        /// without rebuilding the line.
        /// </summary>
        public bool? IsComplete
        {
            get { return _isComplete; }
            set { _isComplete = value; }
        }
        #endregion

        #region Overrides
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Each child object is newly created before reading, so values from an earlier read are
        /// replaced rather than merged. The element order here must match WriteXml exactly: ID,
        /// account, worker, detail, isCompletable, isComplete.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _laborAssignmentID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.LaborAssignmentID);

            _laborAccount = new LaborAccount();
            _laborAccount.ReadXml(xmlReader, versionNumber);

            _worker = new AbstractWorker();
            _worker.ReadXml(xmlReader);
            
            _detail = new LaborAssignmentDetail();
            _detail.ReadXml(xmlReader);

            _isCompletable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsCompletable);

            _isComplete = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsComplete);
        }

        /// <summary>
        /// The null checks come before any output because the three child objects are dereferenced
        /// below. Only the ID and IsComplete may be absent.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            Asserter.AssertIsNotNull("LaborAccount", _laborAccount);
            Asserter.AssertIsNotNull("AbstractWorker", _worker);
            Asserter.AssertIsNotNull("Detail", _detail);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LaborAssignmentID, _laborAssignmentID);
            _laborAccount.WriteXml(xmlWriter, versionNumber);
            _worker.WriteXml(xmlWriter);
            _detail.WriteXml(xmlWriter);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsCompletable, _isCompletable);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsComplete, _isComplete);
        }
        #endregion
    }
}
