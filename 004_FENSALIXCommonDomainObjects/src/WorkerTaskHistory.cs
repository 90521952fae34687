/*
 * Records one change to a worker task: the kind of change, who made it and when, and the old and
 * new values as text. ReadXml and WriteXml walk the same six elements in the same order, with no
 * version number involved.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkerTaskHistory : XmlConvertableBase
    {
        private class XmlTag
        {
            public const string Root = "workerTaskHistory";
            public const string HistoryType = "historyType";
            public const string ModifiedByWorkerID = "modifiedByWorkerID";
            public const string ModifiedByWorkerName = "modifiedByWorkerName";
            public const string ModifiedDateTime = "modifiedDateTime";
            public const string PreviousValue = "previousValue";
            public const string NewValue = "newValue";
        }

        public WorkerTaskHistoryType HistoryType { get; set; }

        public int? ModifiedByWorkerID { get; set; }

        public string ModifiedByWorkerName { get; set; }

        public DateTime ModifiedDateTime { get; set; }
        /// <summary>
        /// Previous and new values are plain strings for every HistoryType.
        /// </summary>
        public string PreviousValue { get; set; }

        public string NewValue { get; set; }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        public override void ReadXml(XmlReader xmlReader)
        {
            // History type travels as its numeric enum value, matching the int cast in WriteXml.
            HistoryType = XmlUtility.ReadRequiredElementAsEnumID<WorkerTaskHistoryType>(xmlReader, XmlTag.HistoryType);
            ModifiedByWorkerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ModifiedByWorkerID);
            // The worker name is read as a required element while the worker ID is optional, so a
            // record can carry a name with no ID.
            ModifiedByWorkerName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ModifiedByWorkerName);
            ModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ModifiedDateTime);
            PreviousValue = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PreviousValue);
            NewValue = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NewValue);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.HistoryType, (int)HistoryType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ModifiedByWorkerID, ModifiedByWorkerID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ModifiedByWorkerName, ModifiedByWorkerName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ModifiedDateTime, ModifiedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PreviousValue, PreviousValue);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NewValue, NewValue);
        }
    }
}
