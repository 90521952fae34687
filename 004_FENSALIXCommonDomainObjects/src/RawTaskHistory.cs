using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Domain object about a Raw Task History.
    /// </summary>
    public sealed class RawTaskHistory : XmlConvertableBase
    {
        /// <summary>
        /// Element names for the serialized history record; they must stay in step with stored XML.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "rawTaskHistory";
            public const string ID = "id";
            public const string TaskGuid = "taskGuid";
            public const string TaskStatus = "taskStatus";
            public const string RetryNumber = "retryNumber";
            public const string CreateDate = "createDate";
            public const string ExecutionMilliseconds = "executionMilliseconds";
            public const string ExecutionDetails = "executionDetails";
        }
        
        /// <summary>
        /// Fields are set only by the constructors and ReadXml, so callers cannot change a record
        /// after creation.
        /// </summary>
        private long _id;
        private Guid _taskGuid;
        private RawTaskStatus _taskStatus;
        private byte _retryNumber;
        private DateTime _createDate;
        private int _executionMilliseconds;
        private string _executionDetails;

        /// <summary>
        /// Creates a blank RawTaskHistory.
        /// </summary>
        public RawTaskHistory()
        {
        }

        /// <summary>
        /// Creates a RawTaskHistory
        /// </summary>
        /// <param name="id"></param>
        /// <param name="taskGuid"></param>
        /// <param name="taskStatus"></param>
        /// <param name="retryNumber"></param>
        /// <param name="createDate"></param>
        /// <param name="executionMilliseconds"></param>
        /// <param name="executionDetails"></param>
        public RawTaskHistory(long id, Guid taskGuid, RawTaskStatus taskStatus, byte retryNumber, DateTime createDate, int executionMilliseconds, string executionDetails)
        {
            _id = id;
            _taskGuid = taskGuid;
            _taskStatus = taskStatus;
            _retryNumber = retryNumber;
            _createDate = createDate;
            _executionMilliseconds = executionMilliseconds;
            _executionDetails = executionDetails;
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        public long ID
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the guid.
        /// </summary>
        public Guid TaskGuid
        {
            get { return _taskGuid; }
        }

        /// <summary>
        /// Gets the task status.
        /// </summary>
        public RawTaskStatus TaskStatus
        {
            get { return _taskStatus; }
        }

        /// <summary>
        /// Gets the retry number.
        /// </summary>
        public byte RetryNumber
        {
            get { return _retryNumber; }
        }

        /// <summary>
        /// Gets the create date.
        /// </summary>
        public DateTime CreateDate
        {
            get { return _createDate; }
        }

        /// <summary>
        /// Gets the execution milliseconds.
        /// </summary>
        public int ExecutionMilliseconds
        {
            get { return _executionMilliseconds; }
        }

        /// <summary>
        /// Gets the execution details.
        /// </summary>
        public string ExecutionDetails
        {
            get { return _executionDetails; }
        }

        #region XmlConvertableBase Overrides
        /// <summary>
        /// Gets the xml root tag.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets the xml root tag.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// RawTaskHistory does not have versioning so the signature is different from other domain objects that do have versions.
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Read order matches WriteXml; the two must change together.
            _id = xmlReader.ReadRequiredElementAsInt64(XmlTag.ID);
            _taskGuid = xmlReader.ReadRequiredElementAsGuid(XmlTag.TaskGuid);
            // Status is carried as a byte, so RawTaskStatus values must not be renumbered.
            _taskStatus = (RawTaskStatus) xmlReader.ReadRequiredElementAsByte(XmlTag.TaskStatus);
            _retryNumber = xmlReader.ReadRequiredElementAsByte(XmlTag.RetryNumber);
            _createDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.CreateDate);
            _executionMilliseconds = xmlReader.ReadRequiredElementAsInt32(XmlTag.ExecutionMilliseconds);
            // Execution details are optional and read back as null when absent.
            _executionDetails = xmlReader.ReadOptionalElement(XmlTag.ExecutionDetails);
        }

        /// <summary>
        /// Performs the writing of the xml.
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Order must match ReadXml.
            xmlWriter.WriteRequiredElement(XmlTag.ID, _id);
            xmlWriter.WriteRequiredElement(XmlTag.TaskGuid, _taskGuid);
            xmlWriter.WriteRequiredElement(XmlTag.TaskStatus, (byte)_taskStatus);
            xmlWriter.WriteRequiredElement(XmlTag.RetryNumber, _retryNumber);
            xmlWriter.WriteRequiredElement(XmlTag.CreateDate, _createDate);
            xmlWriter.WriteRequiredElement(XmlTag.ExecutionMilliseconds, _executionMilliseconds);
            xmlWriter.WriteOptionalElement(XmlTag.ExecutionDetails, _executionDetails);
        }
        #endregion
    }
}
