using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a representation of the MT9070 Response message which is used to retrieve a list of available
    /// worker task templates and a list of taskable workers.
    /// </summary>
    public sealed class MT9070Response : XmlConvertableBase
    {
        #region Variables (2)

        private List<WorkerTaskTemplate> _workerTaskTemplates;
        private List<WorkerHeader> _taskAssignableWorkers;

        #endregion

        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT9070Response" /> class.
        /// </summary>
        public MT9070Response()
        {
        }

        /// <summary>
        /// Initializes a new instance of the MT9070Response class.
        /// </summary>
        /// <param name="workerTaskTemplates">The list of available worker task templates.</param>
        /// <param name="taskAssignableWorkers">The list of workers that can be assigned worker tasks.</param>
        public MT9070Response(List<WorkerTaskTemplate> workerTaskTemplates, List<WorkerHeader> taskAssignableWorkers)
        {
            // The setters reject null, so callers pass empty lists when nothing is found.
            WorkerTaskTemplates = workerTaskTemplates;
            TaskAssignableWorkers = taskAssignableWorkers;
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets the list of available worker task templates.
        /// </summary>
        public List<WorkerTaskTemplate> WorkerTaskTemplates
        {
            get { return _workerTaskTemplates; }
            private set
            {
                Asserter.AssertIsNotNull("WorkerTaskTemplates", value);
                _workerTaskTemplates = value;
            }
        }

        /// <summary>
        /// Gets the list of workers that can be assigned worker tasks.
        /// </summary>
        public List<WorkerHeader> TaskAssignableWorkers
        {
            get { return _taskAssignableWorkers; }
            private set
            {
                Asserter.AssertIsNotNull("TaskAssignableWorkers", value);
                _taskAssignableWorkers = value;
            }
        }

        /// <summary>
        /// Gets the String that defines the XML Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader" />  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Templates come before workers in the stream. Each list is created fresh, so empty
            // collections read as empty lists.
            _workerTaskTemplates = new List<WorkerTaskTemplate>();
            CollectionXmlConverter.ReadFullXml(xmlReader, _workerTaskTemplates, XmlTag.WorkerTaskTemplates);

            // Workers are read second, in the order they were written.
            _taskAssignableWorkers = new List<WorkerHeader>();
            CollectionXmlConverter.ReadFullXml(xmlReader, _taskAssignableWorkers, XmlTag.TaskAssignableWorkers);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter" />.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Direct field writes in ReadXml skip the setter checks, so both lists are checked
            // again before writing.
            Asserter.AssertIsNotNull("WorkerTaskTemplates", _workerTaskTemplates);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _workerTaskTemplates, XmlTag.WorkerTaskTemplates);

            Asserter.AssertIsNotNull("TaskAssignableWorkers", _taskAssignableWorkers);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _taskAssignableWorkers, XmlTag.TaskAssignableWorkers);
        }

        #endregion

        /// <summary>
        /// Represents the schema for the MT9070Response XML.
        /// </summary>
        private class XmlTag
        {
            #region Constants (3)

            /// <summary>
            /// The tag names are the wire format shared with peers.
            /// </summary>
            public const string Root = "mt9070Response";
            public const string WorkerTaskTemplates = "workerTaskTemplates";
            public const string TaskAssignableWorkers = "taskAssignableWorkers";

            #endregion
        }
    }
}
