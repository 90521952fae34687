using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MT4500 response message which is used to retrieve repair facility employee node data.
    /// </summary>
    public sealed class MT4500Response : XmlVersionConvertableBase
    {
        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="MT4500Response"/> class.
        /// </summary>
        public MT4500Response()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT4500Response"/> class.
        /// </summary>
        /// <param name="workerTasks">List of type <see cref="WorkerTask"/>.</param>
        /// <param name="serviceWriters">List of type <see cref="ServiceWriterWorker"/>.</param>
        public MT4500Response(List<WorkerTask> workerTasks, List<ServiceWriterWorker> serviceWriters)
        {
            WorkerTasks = workerTasks;
            ServiceWriters = serviceWriters;
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Gets or sets a list of WorkerTask values, which will be empty if none are found.
        /// </summary>
        public List<WorkerTask> WorkerTasks { get; set; }

        /// <summary>
        /// Gets or sets a list of <see cref="ServiceWriterWorker"/> values, which will be empty if none are found.
        /// </summary>
        public List<ServiceWriterWorker> ServiceWriters { get; set; }

        /// <summary>
        /// Gets the String that defines the Xml Tag that should be placed around the object represented by this class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion

        #region Methods (2)

        /// <summary>
        /// Converts from <see cref="XmlReader"/>  to object represented by this class.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            //Read the WorkerTasks
            WorkerTasks = new List<WorkerTask>();
            // Worker tasks precede service writers in the stream, and both collections are read
            // with the protocol version.
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, WorkerTasks, XmlTag.WorkerTasks);

            //Read the ServiceWriters
            ServiceWriters = new List<ServiceWriterWorker>();
            CollectionXmlConverter.ReadFullVersionXml(xmlReader, versionNumber, ServiceWriters, XmlTag.ServiceWriters);
        }

        /// <summary>
        /// Converts from the current state of the object represented by this class to <see cref="XmlWriter"/>.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Both lists have public setters with no null check, so null is caught only when
            // writing.
            Asserter.AssertIsNotNull("WorkerTasks", WorkerTasks);
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, WorkerTasks, XmlTag.WorkerTasks);

            Asserter.AssertIsNotNull("ServiceWriters", ServiceWriters);
            // Service writers are written second, matching the read order.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, ServiceWriters, XmlTag.ServiceWriters);
        }

        #endregion

        #region Nested Types (1)

        /// <summary>
        /// Represents the schema for the MT4500Response XML.
        /// </summary>
        private class XmlTag
        {
            #region Constants (3)

            /// <summary>
            /// These tag names, including the "mT" casing, must match the peer.
            /// </summary>
            public const string Root = "mT4500Response";
            public const string WorkerTasks = "workerTasks";
            public const string ServiceWriters = "serviceWriters";

            #endregion
        }

        #endregion
    }
}
