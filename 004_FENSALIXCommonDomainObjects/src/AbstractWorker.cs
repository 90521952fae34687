using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a public or private entity that sells or owns parts, can do repairs, produce parts, etc.
    /// </summary>
    public class AbstractWorker : XmlVersionConvertableBase
    {
        /// <summary>
        /// Compact constructor
        /// </summary>
        public AbstractWorker()
        { }

        /// <summary>
        /// Maximum constructor
        /// </summary>
        public AbstractWorker(
            int abstractWorkerID,
            AbstractWorkerType abstractWorkerType,
            string workerName)
        {
            ID = abstractWorkerID;
            AbstractWorkerType = abstractWorkerType;
            WorkerName = workerName;
        }

        /// <summary>
        /// Same as run-time database pimary key
        /// </summary>
        public int ID
        {
            get { return _id; }
            private set { _id = value; }
        }

        /// <summary>
        /// Implicit worker role: Shop, Procurement etc...
        /// </summary>
        public AbstractWorkerType AbstractWorkerType
        {
            get { return _abstractWorkerType; }
            private set { _abstractWorkerType = value; }
        }

        /// <summary>
        /// User-friendly name that identifies this entity
        /// </summary>
        public string WorkerName
        {
            get { return _workerName; }
            set
            {
                // Accepts 0 to 50 characters; the final argument rejects null.
                Asserter.AssertIsValidString("WorkerName", value, 0, 50, false);
                _workerName = value;
            }
        }

        /// <summary>
        /// Format: {WorkerName}
        /// </summary>
        public override string ToString()
        {
            return WorkerName;
        }

        #region XML helpers

        /// <summary>
        /// Element name of object in XML
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// XML tag naming the AbstractWorkerType (human readable)
        /// </summary>
        public static string XmlWorkerTypeTag
        {
            get { return XmlTag.AbstractWorkerType; }
        }

        /// <summary>
        /// Element name of object in XML
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlRootTag; }
        }

        /// <summary>
        /// Read/write AbstractWorker object to an XML reader, which should be in an element named XmlRootTag
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read in the order WriteXml emits them (id, type, name), so a reordering
            // in one method must be mirrored in the other.
            ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AbstractWorkerID);
            // The type is stored by enum name rather than numeric value, so renaming an
            // AbstractWorkerType member breaks reading of existing XML.
            AbstractWorkerType = XmlUtility.ReadRequiredElementAsEnumName<AbstractWorkerType>(xmlReader, XmlTag.AbstractWorkerType);
            // Assigning through the property runs the length check, so a stored name longer than
            // 50 characters fails on read.
            WorkerName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkerName);
        }

        /// <summary>
        /// Read/write AbstractWorker object to an XML reader, which should be in an element named XmlRootTag
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AbstractWorkerID, ID);
            // The cast to Enum selects the overload that writes the member name, which matches
            // ReadRequiredElementAsEnumName.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AbstractWorkerType, (Enum)AbstractWorkerType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerName, WorkerName);
        }

        /// <summary>
        /// XML tags
        /// </summary>
        private class XmlTag
        {
            public const string Root = "abstractWorker";
            public const string AbstractWorkerID = "id";
            public const string AbstractWorkerType = "abstractWorkerType";
            public const string WorkerName = "workerName";
        }

        #endregion XML helpers

        #region instance data

        private int _id;

        private AbstractWorkerType _abstractWorkerType;

        private string _workerName;

        #endregion instance data
    }
}
