/*
 * A report parameter holding a list of integer IDs, built either from text or from an ID sequence
 * and tagged as ReportParameterType.AbstractWorker. The IDs live in the base's ValueList, which
 * AbstractWorkerIDs exposes directly. ReadXml and WriteXml add the ID collection after the base's
 * own elements. WriteReportXml turns each ID into a display name through the supplied value
 * provider.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class AbstractWorkerReportViewParameter : ReportViewListParameterBase<int>
    {
        #region Constructors

        public AbstractWorkerReportViewParameter()
        {
        }

        public AbstractWorkerReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value)
            : base(id, reportID, ReportParameterType.AbstractWorker, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, value)
        {
        }

        public AbstractWorkerReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, IEnumerable<int> abstractWorkerIDs)
            : base(id, reportID, ReportParameterType.AbstractWorker, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, abstractWorkerIDs)
        {
        }

        #endregion

        #region Public Properties

        public AbstractWorkerType? WorkerType { get; set; }
        /// <summary>
        /// Returns the base's ValueList itself, not a copy, so edits made through it change what is
        /// serialized and reported.
        /// </summary>
        public List<int> AbstractWorkerIDs => ValueList;  

        #endregion

        protected override int convertFromString(string value)
        {
            // int.Parse throws FormatException for text such as "abc" and OverflowException for
            // values past 2147483647.
            return int.Parse(value);            
        }

        #region IXmlConvartable Members

        public override string XmlTagRoot => XmlTag.Root;

        public static string XmlRootTag => XmlTag.Root;

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {            
            base.ReadXml(xmlReader, versionNumber);

            // A fresh list replaces any IDs already held, so reading into a reused object does not
            // append to earlier values.
            ValueList = new List<int>();
            CollectionXmlConverter.ReadFullXml(xmlReader, ValueList);
        }        

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            CollectionXmlConverter.WriteFullXml(xmlWriter, ValueList);
        }

        #endregion

        #region Report Xml Writer Method

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);

            // IDs [3, 7] yield two item elements in that order, each holding the provider's name
            // for that ID; an empty list yields an empty list element.
            xmlWriter.WriteStartElement("list");            
            foreach(int abstractWorkerID in AbstractWorkerIDs)
            {
                xmlWriter.WriteElementString("item", valueProvider.GetAbstractWorkerDisplayName(abstractWorkerID));
            }
            xmlWriter.WriteEndElement();
        }

        #endregion

        private static class XmlTag
        {
            public const string Root = "abstractWorkerReportViewParameter";
        }
    }
}
