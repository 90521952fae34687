using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MT2410 response message which is used to return the results
    /// of adding or modifying a worker.
    /// </summary>
    public sealed class MT2410Response : XmlVersionConvertableBase
    {
        #region Variables (3)

        private WorkerTaskChangeResultCode _resultCode;
        private long? _workerTaskID;
        private long? _customerVisitID;

        #endregion

        #region Constructors (3)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT2410Response"/> class.
        /// </summary>
        public MT2410Response()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT2410Response"/> class that has an errored 
        /// <see cref="WorkerTaskChangeResultCode"/>.
        /// </summary>
        public MT2410Response(WorkerTaskChangeResultCode resultCode)
        {
            _resultCode = resultCode;
            // Error results carry no IDs, so both stay null.
            _workerTaskID = null;
            _customerVisitID = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT2410Response"/> class that has a good 
        /// <see cref="WorkerTaskChangeResultCode"/>.
        /// </summary>
        public MT2410Response(long workerTaskID, long? customerVisitID)
        {
            // The success constructor always sets a task ID, but the visit ID may still be null.
            _resultCode = WorkerTaskChangeResultCode.Success;
            _workerTaskID = workerTaskID;
            _customerVisitID = customerVisitID;
        }

        #endregion

        #region Properties (4)

        /// <summary>
        /// Gets the result of adding a worker task.
        /// </summary>
        public WorkerTaskChangeResultCode ResultCode
        {
            get { return _resultCode; }
        }

        /// <summary>
        /// Gets the worker task that was saved or other ID-type value that identifies 
        /// the resulting record.  
        /// If ResultCode does not indicate success, this ID will be empty.
        /// </summary>
        public long? WorkerTaskID
        {
            get { return _workerTaskID; }
        }

        /// <summary>
        /// Gets the CustomerVisitID that was created from a DMS or ActivityCodesBeingCompleted.
        /// </summary>
        public long? CustomerVisitID
        {
            get { return _customerVisitID; }
        }

        /// <summary>
        /// Gets the String that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader" />  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The result code is read as a numeric enum ID to match the int written in WriteXml.
            // Other messages use enum names instead, so the two forms must not be mixed up here.
            _resultCode = 
                XmlUtility.ReadRequiredElementAsEnumID<WorkerTaskChangeResultCode>(xmlReader, XmlTag.ResultCode);
            // The task ID and the visit ID are optional elements. They are null after an error
            // result, and the visit ID may also be null after success.
            _workerTaskID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.WorkerTaskID);
            _customerVisitID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CustomerVisitID);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter" />.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // 17 is when WorkerTaskChangeResultCode.WorkfileDeleted was added.  In prior
            // highwater versions we just returned success.  Now we return an error, so
            // we need to make sure that it is only returned to clients that will handle it
            // correctly...  all other clients will get an unknown error code and will throw
            // an exception that the user can never recover from.
            WorkerTaskChangeResultCode responseResultCode = _resultCode;
            // Clients older than version 17 do not know WorkfileDeleted. For them it is rewritten
            // to Success; for example, version 16 receives the Success code, while version 17 and
            // later receive WorkfileDeleted. Only the outgoing value changes, and _resultCode is
            // left unchanged.
            if (versionNumber < 17
                && _resultCode == WorkerTaskChangeResultCode.WorkfileDeleted)
            {
                responseResultCode = WorkerTaskChangeResultCode.Success;
            }

            // We have to send an int to the client protocol... which is lame.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ResultCode, (int)responseResultCode);

            // Null IDs are passed to the optional writer as-is, matching the optional reads in
            // ReadXml.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WorkerTaskID, _workerTaskID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerVisitID, _customerVisitID);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT2410Response XML.
        /// </summary>
        private sealed class XmlTag
        {
            #region Constants (4)

            public const string Root = "mt2410Response";
            public const string ResultCode = "resultCode";
            public const string WorkerTaskID = "workerTaskID";
            public const string CustomerVisitID = "customerVisitID";
            
            #endregion
        }

        #endregion
    }
}
