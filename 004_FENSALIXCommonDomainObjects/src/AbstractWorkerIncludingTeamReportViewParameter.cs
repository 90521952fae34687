/*
 * Holds a report parameter whose value is a list of integer worker IDs, on top of the
 * list-parameter base that keeps the values in ValueList. The string constructor passes joined
 * text to the base, which splits it and turns each piece into an int through convertFromString.
 * The enumerable constructor copies the IDs instead. ReadXml and WriteXml let the base handle its
 * own elements first and then the ID collection, so both must keep that order. WriteReportXml
 * writes the display name and one item per ID, and each item carries the name the value provider
 * returns for that ID.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class AbstractWorkerIncludingTeamReportViewParameter : ReportViewListParameterBase<Int32>
    {
        private static class XmlTag
        {
            public const string Root = "abstractWorkerIncludingTeamReportViewParameter";
        }

        public AbstractWorkerIncludingTeamReportViewParameter()
        {
        }

        public AbstractWorkerIncludingTeamReportViewParameter(int? id, int reportID, string displayName,
                                                              short displayIndex, bool isEditable, bool isExpanded,
                                                              bool isValueNotSet,
                                                              string value)
            : base(id, reportID, ReportParameterType.AbstractWorkerIncludingTeam, displayName,
                   displayIndex, isEditable, isExpanded, isValueNotSet, value)
        {
        }

        public AbstractWorkerIncludingTeamReportViewParameter(int? id, int reportID, string displayName,
                                                              short displayIndex, bool isEditable, bool isExpanded,
                                                              bool isValueNotSet,
                                                              IEnumerable<Int32> abstractWorkerIDs)
            : base(id, reportID, ReportParameterType.AbstractWorkerIncludingTeam, displayName,
                   displayIndex, isEditable, isExpanded, isValueNotSet, abstractWorkerIDs)
        {
        }

        /// <summary>
        /// WorkerType is neither read nor written by the XML methods here, so it does not survive a
        /// round trip through WriteXml and ReadXml.
        /// </summary>
        public AbstractWorkerType? WorkerType { get; set; }

        public List<Int32> AbstractWorkerIDs
        {
            // Returns the base's own list rather than a copy, so a caller that adds or removes IDs
            // changes the parameter's value. After the default constructor it stays null until
            // Value is set or ReadXml runs.
            get { return ValueList; }
        }

        protected override Int32 convertFromString(string value)
        {
            // Int32.Parse throws FormatException on any piece that is not a plain integer, empty
            // pieces included, so one bad piece fails the whole Value assignment.
            return Int32.Parse(value);
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // A new list replaces the old one, so reading into a reused object does not append to
            // earlier IDs.
            ValueList = new List<Int32>();
            CollectionXmlConverter.ReadFullXml(xmlReader, ValueList);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            CollectionXmlConverter.WriteFullXml(xmlWriter, ValueList);
        }

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);

            xmlWriter.WriteStartElement(ReportViewListParameterBase<Int32>.XmlTag.List);
            foreach (var id in AbstractWorkerIDs)
            {
                // The report shows names, not numbers: each ID is passed to valueProvider and only
                // the returned display name is written as an item.
                xmlWriter.WriteElementString(ReportViewListParameterBase<Int32>.XmlTag.Item, valueProvider.GetAbstractWorkerDisplayName(id));
            }
            xmlWriter.WriteEndElement();
        }
    }
}
