/*
 * Reports the result of a work-file update together with either the repair order involved or a
 * list of history events. The LockNotOwned constructor supplies the repair order and an empty
 * history, and the other constructor supplies history and no repair order. WriteXml emits the
 * repair order only when one is present, and ReadXml detects it by the name of the element it is
 * positioned on, so the two methods must stay in step.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Collections.Generic;
    using System.Xml;

    public class MT0381Response : XmlVersionConvertableBase
    {
        public MT0381Response()
        {
        }

        public MT0381Response(WorkFileUpdateResult workFileUpdateResult, RepairOrder repairOrder)
        {
            // Only LockNotOwned is accepted. History is set to an empty list so WriteXml's
            // non-null assert still passes.
            Asserter.Assert(workFileUpdateResult == WorkFileUpdateResult.LockNotOwned, "Invalid lock parameter detected.");

            this.WorkFileUpdateResult = workFileUpdateResult;
            this.RepairOrder = repairOrder;
            HistoryEntries = new List<HistoryWorkFileEvent>();
        }

        public MT0381Response(WorkFileUpdateResult workFileUpdateResult, List<HistoryWorkFileEvent> historyEntries)
        {
            // Takes any result except LockNotOwned and a non-null history list. RepairOrder is
            // left null, so no repair-order element is written.
            Asserter.Assert(workFileUpdateResult != WorkFileUpdateResult.LockNotOwned, "Invalid result parameter detected.");
            Asserter.AssertIsNotNull("historyEntries", historyEntries);

            this.WorkFileUpdateResult = workFileUpdateResult;
            this.RepairOrder = null;
            HistoryEntries = historyEntries;
        }

        public WorkFileUpdateResult WorkFileUpdateResult { get; private set; }

        public RepairOrder RepairOrder { get; private set; }

        public List<HistoryWorkFileEvent> HistoryEntries { get; private set; }

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            WorkFileUpdateResult = XmlUtility.ReadRequiredElementAsEnumName<WorkFileUpdateResult>(xmlReader, XmlTag.WorkFileUpdateResult);
            // After the result element the reader sits on the next element. A repair-order root
            // tag there means the optional order was written, and anything else means it was
            // skipped.
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                RepairOrder = new RepairOrder();
                RepairOrder.ReadFullXml(xmlReader, versionNumber);
            }

            // A fresh list is created on every read, so entries from any earlier state are dropped
            // before the collection is read into it.
            HistoryEntries = new List<HistoryWorkFileEvent>();
            CollectionXmlConverter.ReadFullXml(xmlReader, HistoryEntries, XmlTag.HistoryEntries);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkFileUpdateResult, WorkFileUpdateResult);
            // A null RepairOrder writes nothing, which is what lets ReadXml tell the two shapes
            // apart by element name.
            if (RepairOrder != null)
            {
                RepairOrder.WriteFullXml(xmlWriter, versionNumber);
            }

            Asserter.AssertIsNotNull("HistoryEntries", HistoryEntries);
            CollectionXmlConverter.WriteFullXml(xmlWriter, HistoryEntries, XmlTag.HistoryEntries);
        }

        #endregion

        #region XmlTag Helper Class

        private static class XmlTag
        {
            public const string Root = "mt0381Response";
            public const string WorkFileUpdateResult = "workFileUpdateResult";
            public const string HistoryEntries = "historyEntries";
        }

        #endregion
    }
}
