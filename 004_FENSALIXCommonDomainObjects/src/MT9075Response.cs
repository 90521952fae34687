/*
 * Response payload returning two lists, worker task templates and task-assignable worker headers,
 * each serialized as its own collection in that order. The parameterised constructor routes both
 * lists through private setters that assert they are not null. The default constructor leaves both
 * null until ReadXml creates fresh lists and fills them. WriteXml repeats the null checks because
 * a default-constructed instance can reach it without either list set.
 */
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// MT9075Response class is the response for the class MT9075Request which is used to invoke the web service 
    /// GetTaskAssignmentData.
    /// </summary>
    public sealed class MT9075Response : XmlConvertableBase
    {
        #region "Fields"
        /// <summary>
        /// Both lists are exposed by reference through the getters, so callers can add or remove
        /// entries even though the properties cannot be reassigned from outside.
        /// </summary>
        private List<WorkerTaskTemplate> _workerTaskTemplates;//workerTaskTemplates - collection of Worker Task Templates
        private List<WorkerHeader> _taskAssignableWorkers;//taskAssignableWorkers - collection of Task Assignable Workers
        #endregion

        #region "Construction"
        /// <summary>
        /// Default constructor.
        /// </summary>
        public MT9075Response()
        {
        }

        /// <summary>
        /// Overloaded constructor.
        /// </summary>
        /// <param name="workerTaskTemplates">List of WorkerTaskTemplates</param>
        /// <param name="taskAssignableWorkers">List of Task Assignable WorkerHeaders</param>
        public MT9075Response(List<WorkerTaskTemplate> workerTaskTemplates, List<WorkerHeader> taskAssignableWorkers)
        {
            WorkerTaskTemplates = workerTaskTemplates;
            TaskAssignableWorkers = taskAssignableWorkers;
        }
        #endregion

        #region "Properties"
        public List<WorkerTaskTemplate> WorkerTaskTemplates
        {
            get
            {
                return _workerTaskTemplates;
            }
            private set
            {
                Asserter.AssertIsNotNull("WorkerTaskTemplates", value);
                _workerTaskTemplates = value;
            }
        }

        public List<WorkerHeader> TaskAssignableWorkers
        {
            get
            {
                return _taskAssignableWorkers;
            }
            private set
            {
                Asserter.AssertIsNotNull("TaskAssignableWorkers", value);
                _taskAssignableWorkers = value;
            }
        }
        #endregion

        #region XmlConvertableBase implementation

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// The templates collection must precede the workers collection in the XML, because the
        /// forward-only reader consumes them in the same sequence WriteXml writes them.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            _workerTaskTemplates = new List<WorkerTaskTemplate>();
            CollectionXmlConverter.ReadFullXml<WorkerTaskTemplate>(xmlReader, _workerTaskTemplates, XmlTag.WorkerTaskTemplates);

            // Each read replaces the list with a new one, so calling ReadXml twice does not mix
            // old and new entries.
            _taskAssignableWorkers = new List<WorkerHeader>();
            CollectionXmlConverter.ReadFullXml<WorkerHeader>(xmlReader, _taskAssignableWorkers, XmlTag.TaskAssignableWorkers);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Only null is rejected; an empty list passes and is handed to the converter as is.
            Asserter.AssertIsNotNull("WorkerTaskTemplates", _workerTaskTemplates);
            CollectionXmlConverter.WriteFullXml<WorkerTaskTemplate>(xmlWriter, _workerTaskTemplates, XmlTag.WorkerTaskTemplates);
            
            Asserter.AssertIsNotNull("TaskAssignableWorkers", _taskAssignableWorkers);
            CollectionXmlConverter.WriteFullXml<WorkerHeader>(xmlWriter, _taskAssignableWorkers, XmlTag.TaskAssignableWorkers);
        }

        #endregion

        #region "XmlTag"
            /// <summary>
            /// Root is returned by XmlTagRoot; the two collection names are passed to
            /// CollectionXmlConverter on both read and write, so they must match what the other
            /// side uses.
            /// </summary>
            private class XmlTag
            {
                public const string Root = "mt9075Response";
                public const string WorkerTaskTemplates = "workerTaskTemplates";
                public const string TaskAssignableWorkers = "taskAssignableWorkers";
            }
        #endregion
    }
}
