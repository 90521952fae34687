using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Domain object about a Raw Task.
    /// </summary>
    public class RawTask : XmlConvertableBase
    {
        /// <summary>
        /// Element names used for each field in the serialized form; renaming one breaks reading of
        /// XML written before the change.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "rawTask";
            public const string ID = "id";
            public const string Guid = "guid";
            public const string CorrelationGuid = "correlationGuid";
            public const string TypeName = "typeName";
            public const string Priority = "priority";
            public const string Status = "status";
            public const string MessageXml = "messageXml";
            public const string RetryNumber = "retryNumber";
            public const string CreateDate = "createDate";
            public const string LockExpireDate = "lockExpireDate";
            public const string ModifiedDate = "modifiedDate";
            public const string TimeoutSeconds = "timeoutSeconds";
        }
        
        /// <summary>
        /// Fields are set only by the constructors and ReadXml, so an instance is read-only to
        /// callers once built.
        /// </summary>
        private long _id;
        private Guid _guid;
        private Guid _correlationGuid;
        private string _typeName;
        private byte _priority;
        private RawTaskStatus _status;
        private string _messageXml;
        private byte _retryNumber;
        private DateTime _createDate;
        private DateTime? _lockExpireDate;
        private DateTime? _modifiedDate;
        private short _timeoutSeconds;

        /// <summary>
        /// Creates a blank RawTask.
        /// </summary>
        public RawTask()
        {
        }

        /// <summary>
        /// Creates a RawTask.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="guid"></param>
        /// <param name="correlationGuid"></param>
        /// <param name="typeName"></param>
        /// <param name="priority"></param>
        /// <param name="status"></param>
        /// <param name="messageXml"></param>
        /// <param name="retryNumber"></param>
        /// <param name="createDate"></param>
        /// <param name="lockExpireDate"></param>
        /// <param name="modifiedDate"></param>
        /// <param name="timeoutSeconds"></param>
        public RawTask(long id, Guid guid, Guid correlationGuid, string typeName, byte priority, RawTaskStatus status, string messageXml, byte retryNumber, DateTime createDate, DateTime? lockExpireDate, DateTime? modifiedDate, short timeoutSeconds)
        {
            // Values are stored as given; no range or null checks are made here.
            _id = id;
            _guid = guid;
            _correlationGuid = correlationGuid;
            _typeName = typeName;
            _priority = priority;
            _status = status;
            _messageXml = messageXml;
            _retryNumber = retryNumber;
            _createDate = createDate;
            _lockExpireDate = lockExpireDate;
            _modifiedDate = modifiedDate;
            _timeoutSeconds = timeoutSeconds;
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        public long ID
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the unique guid.
        /// </summary>
        public Guid Guid
        {
            // Distinct per run, while CorrelationGuid is shared by a task and its retries.
            get { return _guid; }
        }

        /// <summary>
        /// Gets the correlation guid.  
        /// This is the same as the Guid property if the task has not been retried.
        /// This is used to group a task with its retries in history.
        /// </summary>
        public Guid CorrelationGuid
        {
            get { return _correlationGuid; }
        }

        /// <summary>
        /// Gets the type name.
        /// </summary>
        public string TypeName
        {
            get { return _typeName; }
        }

        /// <summary>
        /// Gets the priority.
        /// </summary>
        public byte Priority
        {
            get { return _priority; }
        }

        /// <summary>
        /// Gets the status.
        /// </summary>
        public RawTaskStatus Status
        {
            get { return _status; }
        }

        /// <summary>
        /// Gets the message xml.
        /// </summary>
        public string MessageXml
        {
            get { return _messageXml; }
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
        /// Gets the lock expire date.
        /// </summary>
        public DateTime? LockExpireDate
        {
            get { return _lockExpireDate; }
        }

        /// <summary>
        /// Gets the modified date.
        /// </summary>
        public DateTime? ModifiedDate
        {
            get { return _modifiedDate; }
        }

        /// <summary>
        /// Gets the timeout in seconds.
        /// </summary>
        public short TimeoutSeconds
        {
            get { return _timeoutSeconds; }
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
        /// RawTask keeps it's own read method rather than having one that takes a version
        /// number used by most other domain objects.
        /// </summary>
        /// <param name="xmlReader"></param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in the fixed order WriteXml emits them; reordering either side
            // without the other breaks the round trip.
            _id = xmlReader.ReadRequiredElementAsInt64(XmlTag.ID);
            _guid = xmlReader.ReadRequiredElementAsGuid(XmlTag.Guid);
            _correlationGuid = xmlReader.ReadRequiredElementAsGuid(XmlTag.CorrelationGuid);
            _typeName = xmlReader.ReadRequiredElement(XmlTag.TypeName);
            _priority = xmlReader.ReadRequiredElementAsByte(XmlTag.Priority);
            // Status travels as its byte value, so the numeric values of RawTaskStatus members
            // must stay stable.
            _status = (RawTaskStatus) xmlReader.ReadRequiredElementAsByte(XmlTag.Status);
            _messageXml = xmlReader.ReadRequiredElement(XmlTag.MessageXml);
            _retryNumber = xmlReader.ReadRequiredElementAsByte(XmlTag.RetryNumber);
            _createDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.CreateDate);
            // The lock and modified dates may be absent and then read back as null.
            _lockExpireDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.LockExpireDate);
            _modifiedDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.ModifiedDate);
            _timeoutSeconds = xmlReader.ReadRequiredElementAsInt16(XmlTag.TimeoutSeconds);
        }

        /// <summary>
        /// Performs the writing of the xml.
        /// </summary>
        /// <param name="xmlWriter"></param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Order here must match ReadXml exactly.
            xmlWriter.WriteRequiredElement(XmlTag.ID, _id);
            xmlWriter.WriteRequiredElement(XmlTag.Guid, _guid);
            xmlWriter.WriteRequiredElement(XmlTag.CorrelationGuid, _correlationGuid);
            xmlWriter.WriteRequiredElement(XmlTag.TypeName, _typeName);
            xmlWriter.WriteRequiredElement(XmlTag.Priority, _priority);
            // Written as a byte to match the byte read in ReadXml.
            xmlWriter.WriteRequiredElement(XmlTag.Status, (byte)_status);
            xmlWriter.WriteRequiredElement(XmlTag.MessageXml, _messageXml);
            xmlWriter.WriteRequiredElement(XmlTag.RetryNumber, _retryNumber);
            xmlWriter.WriteRequiredElement(XmlTag.CreateDate, _createDate);
            xmlWriter.WriteOptionalElement(XmlTag.LockExpireDate, _lockExpireDate);
            xmlWriter.WriteOptionalElement(XmlTag.ModifiedDate, _modifiedDate);
            xmlWriter.WriteRequiredElement(XmlTag.TimeoutSeconds, _timeoutSeconds);
        }
        #endregion
    }
}
