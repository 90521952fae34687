/*
 * Request payload naming a repair facility and a list of worker task templates, serialized as the
 * facility ID followed by the templates collection. The parameterised constructor goes through the
 * private setters, which reject a null list, whereas ReadXml writes the fields directly and always
 * starts a new list.
 */
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Request for web service 'WorkflowWS.GetTaskAssignmentData'.  Returns both worker task templates 
    /// and workers.
    /// </summary>
    public sealed class MT9075Request : XmlConvertableBase
    {
        private int _repairFacilityID;
        private List<WorkerTaskTemplate> _workerTaskTemplates;

        public MT9075Request()
        {
        }
        
        public MT9075Request(int repairFacilityID, List<WorkerTaskTemplate> workerTaskTemplates)
        {
            RepairFacilityID = repairFacilityID;
            WorkerTaskTemplates = workerTaskTemplates;
        }

        public int RepairFacilityID
        {
            get
            {
                return _repairFacilityID;
            }
            private set
            {
                _repairFacilityID = value;
            }
        }

        public List<WorkerTaskTemplate> WorkerTaskTemplates
        {
            get
            {
                return _workerTaskTemplates;
            }
            private set
            {
                // The default constructor leaves the list null, so this check only covers the
                // parameterised path.
                Asserter.AssertIsNotNull("WorkerTaskTemplates", value);
                _workerTaskTemplates = value;
            }
        }

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);

            // A new list per read means a second ReadXml replaces earlier contents rather than
            // appending to them.
            _workerTaskTemplates = new List<WorkerTaskTemplate>();
            CollectionXmlConverter.ReadFullXml<WorkerTaskTemplate>(xmlReader, _workerTaskTemplates, XmlTag.WorkerTaskTemplates);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);

            // Guards the default-constructed case, where the list is still null unless ReadXml has
            // run.
            Asserter.AssertIsNotNull("WorkerTaskTemplates", _workerTaskTemplates);
            CollectionXmlConverter.WriteFullXml<WorkerTaskTemplate>(xmlWriter, _workerTaskTemplates, XmlTag.WorkerTaskTemplates);
        }
        #endregion

        #region XmlTag
        /// <summary>
        /// Root names the enclosing element; the other two name the child elements in read and
        /// write order.
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt9075Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string WorkerTaskTemplates = "workerTaskTemplates";
        }
        #endregion
    }
}
