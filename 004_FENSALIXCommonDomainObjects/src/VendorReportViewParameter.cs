/*
 * Report parameter that holds a list of vendor IDs as long values, on top of
 * ReportViewListParameterBase<long>. Items are parsed with long.Parse, and the list is persisted
 * by CollectionXmlConverter after the base fields. Report output resolves each ID to a vendor name
 * through ITemplateParameterValueProvider. The static XmlRootTag lets ReportViewParameterFactory
 * find this class for its XML element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class VendorReportViewParameter : ReportViewListParameterBase<long>
    {
        public VendorReportViewParameter()
        {
        }

        public VendorReportViewParameter(int? id, int reportID,
            string displayName, Int16 displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value) :
                base(id, reportID, ReportParameterType.Vendor, displayName, displayIndex, isEditable, isExpanded,
                     isValueNotSet, value)
        {
        }

        public VendorReportViewParameter(int? id, int reportID, string displayName, Int16 displayIndex,
            bool isEditable, bool isExpanded, bool isValueNotSet, IEnumerable<long> vendorIDs) :
                base(id, reportID, ReportParameterType.Vendor, displayName, displayIndex, isEditable, isExpanded,
                     isValueNotSet, vendorIDs)
        {
        }

        public List<long> VendorIDs
        {
            get { return ValueList; }
        }

        protected override long convertFromString(string value)
        {
            // long.Parse throws FormatException on non-numeric text and OverflowException outside
            // the long range.
            return long.Parse(value);
        }

        private static class XmlTag
        {
            public static string Root = "vendorReportViewParameter";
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
            // Starting from a new list keeps earlier items out of the read result.
            ValueList = new List<long>();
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
            // Writes one item element per vendor ID, in list order; an empty list writes an empty
            // list element.
            xmlWriter.WriteStartElement("list");
            foreach (var vendorID in VendorIDs)
            {
                // The long ID is converted explicitly to int, and that int is what the name lookup
                // receives.
                var vid = (int) vendorID;
                xmlWriter.WriteElementString("item",
                                        valueProvider.GetVendorName(vid));
            }
            xmlWriter.WriteEndElement();
        }
    }
}
