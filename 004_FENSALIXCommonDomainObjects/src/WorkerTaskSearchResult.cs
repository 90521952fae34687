/*
 * Pairs a worker task with a repair facility name. The name is written first and then the full
 * task XML, with the caller's version number passed through, so the task's version rules apply
 * inside each result.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkerTaskSearchResult : XmlVersionConvertableBase
    {
        private class XmlTag
        {
            public const string Root = "workerTaskSearchResult";
            public const string RepairFacilityName = "repairFacilityName";
        }

        public string RepairFacilityName { get; set; }

        public WorkerTask WorkerTask { get; set; }

        /// <summary>
        /// Forwards to the wrapped task, so it requires WorkerTask to be set; a new result has none
        /// until ReadXml or a caller assigns one.
        /// </summary>
        public long? ID { get { return WorkerTask.ID; } }

        public static string XmlRootTag { get { return XmlTag.Root; } }
        public override string XmlTagRoot { get { return XmlRootTag; } }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            WorkerTask = new WorkerTask();
            // A fresh WorkerTask is created on each read, so any task this result held before is
            // replaced.
            WorkerTask.ReadFullXml(xmlReader, versionNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, RepairFacilityName);
            WorkerTask.WriteFullXml(xmlWriter, versionNumber);
        }

    }
}
