/*
 * Holds a labor assignment line keyed by labor account, with no worker, and converts it to and
 * from versioned XML. Unlike the detail line, its assignment ID is a non-nullable long, so the ID
 * element is read and written as required. ReadXml and WriteXml walk the same element sequence:
 * ID, account, detail, isCompletable, isComplete.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class LaborAssignmentLaborTypeLine : XmlVersionConvertableBase
    {
        #region XmlTag

        [SuppressMessage("Microsoft.Performance", "CA1812")]
        static class XmlTag
        {
            public const string Root = "laborAssignmentLaborTypeLine";
            public const string LaborAssignmentID = "laborAssignmentID";
            public const string IsCompletable = "isCompletable";
            public const string IsComplete = "isComplete";
        }
        #endregion

        #region Fields
        /// <summary>
        /// A plain long, so a line built with the parameterless constructor and never read holds 0
        /// here. WriteXml emits that 0 as a real value.
        /// </summary>
        private long _laborAssignmentID;
        private LaborAccount _laborAccount;
        private LaborAssignmentDetail _detail;
        private bool _isCompletable;
        private bool? _isComplete;
        #endregion

        #region Constructors
        public LaborAssignmentLaborTypeLine()
        {
        }

        public LaborAssignmentLaborTypeLine(long laborAssignmentID, LaborAccount laborAccount, LaborAssignmentDetail detail, bool isCompletable, bool? isComplete)
        {
            _laborAssignmentID = laborAssignmentID;
            _laborAccount = laborAccount;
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

        public LaborAccount LaborAccount
        {
            get { return _laborAccount; }
        }

        public LaborAssignmentDetail Detail
        {
            get { return _detail; }
        }

        /// <summary>
        /// Settable here, unlike on the detail line, so both completion flags can be changed after
        /// construction or reading.
        /// </summary>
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
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Only the labor account receives versionNumber; the detail reads without it. New child
        /// instances are created on every call, replacing anything read earlier.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _laborAssignmentID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LaborAssignmentID);

            _laborAccount = new LaborAccount();
            _laborAccount.ReadXml(xmlReader, versionNumber);

            _detail = new LaborAssignmentDetail();
            _detail.ReadXml(xmlReader);

            _isCompletable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsCompletable);

            _isComplete = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsComplete);
        }

        /// <summary>
        /// The account and detail are dereferenced below, so they are checked before any element is
        /// written. The ID needs no check because a long cannot be null.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            Asserter.AssertIsNotNull("LaborAccount", _laborAccount);
            Asserter.AssertIsNotNull("Detail", _detail);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAssignmentID, _laborAssignmentID);
            _laborAccount.WriteXml(xmlWriter, versionNumber);
            _detail.WriteXml(xmlWriter);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsCompletable, _isCompletable);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsComplete, _isComplete);
        }
        #endregion
    }
}
