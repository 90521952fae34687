/*
 * Report parameter that holds a list of worker IDs, on top of ReportViewListParameterBase<int>. It
 * parses items with int.Parse and persists the list through CollectionXmlConverter after the base
 * fields. In report output it writes one display name per ID, taken from
 * ITemplateParameterValueProvider.GetAbstractWorkerDisplayName. Apart from its ReportParameterType
 * and its XML root tag it works like ServiceWriterReportViewParameter, and the distinct XmlRootTag
 * is what lets ReportViewParameterFactory tell the two apart.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class WorkerReportViewParameter : ReportViewListParameterBase<int>
    {
        public WorkerReportViewParameter()
        {
        }

        public WorkerReportViewParameter(int? id, int reportID,
            string displayName, Int16 displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
                base(id, reportID, ReportParameterType.Worker, displayName, displayIndex, isEditable, isExpanded,
                     isValueNotSet, value)
        {
        }

        public WorkerReportViewParameter(int? id, int reportID, string displayName, Int16 displayIndex,
            bool isEditable, bool isExpanded, bool isValueNotSet, IEnumerable<int> workerIDs) :
                base(id, reportID, ReportParameterType.Worker, displayName, displayIndex, isEditable, isExpanded,
                     isValueNotSet, workerIDs)
        {
        }

        public List<int> WorkerIDs
        {
            get { return ValueList; }
        }

        protected override int convertFromString(string value)
        {
            // int.Parse throws FormatException for non-numeric text and OverflowException outside
            // the int range.
            return int.Parse(value);
        }

        private static class XmlTag
        {
            public static string Root = "workerReportViewParameter";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

#pragma warning disable 612,618
        public override void ReadXml(System.Xml.XmlReader xmlReader, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // A new list replaces the current one, so the items read are not appended to old ones.
            ValueList = new List<int>();
            CollectionXmlConverter.ReadFullXml(xmlReader, ValueList);
        }

        public override void WriteXml(XmlWriter xmlWriter, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "versionNumber")] int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            CollectionXmlConverter.WriteFullXml(xmlWriter, ValueList);
        }
#pragma warning restore 612,618

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            xmlWriter.WriteRequiredElement("displayName", DisplayName);
            // Writes one item per worker ID, in list order; an empty list still produces an empty
            // list element.
            xmlWriter.WriteStartElement("list");
            foreach (var worker in WorkerIDs)
            {
                xmlWriter.WriteElementString("item",
                                             valueProvider.GetAbstractWorkerDisplayName(worker));
            }
            xmlWriter.WriteEndElement();
        }
    }
}
