/*
 * Report parameter holding a list of CSI template IDs on top of ReportViewListParameterBase<int>,
 * which receives either the raw string value or the ID sequence through the constructors.
 * convertFromString parses each ID with Int32.Parse, so non-numeric text throws FormatException.
 * ReadXml and WriteXml handle the base fields first and then the whole ID list through
 * CollectionXmlConverter, while WriteReportXml writes each ID as the template name the value
 * provider returns.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {
	public class CsiTemplateReportViewParameter : ReportViewListParameterBase<int> {
		private static class XmlTag {
			public const string Root = "csiTemplateReportViewParameter";
		}

		public CsiTemplateReportViewParameter() {
		}

		public CsiTemplateReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value )
			: base(id, reportID, ReportParameterType.CSITemplate, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, value) {

		}

		public CsiTemplateReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, IEnumerable<int> templateIDs )
			: base(id, reportID, ReportParameterType.CSITemplate, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, templateIDs) {
		}

		public List<int> CsiTemplateIDs {
			get { return ValueList; }
		}

		protected override int convertFromString( string value ) {
			return Int32.Parse (value);
		}

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		public static string XmlRootTag {
			get { return XmlTag.Root; }
		}

		public override void ReadXml( XmlReader xmlReader, int versionNumber ) {
			base.ReadXml( xmlReader, versionNumber );

			// A new list is assigned before reading so IDs from earlier state are not kept; the
			// converter is then handed that list to fill.
			ValueList = new List<int>();
			CollectionXmlConverter.ReadFullXml( xmlReader, ValueList );
		}

		public override void WriteXml( XmlWriter xmlWriter, int versionNumber ) {
			base.WriteXml( xmlWriter, versionNumber );

			CollectionXmlConverter.WriteFullXml( xmlWriter, ValueList );
		}

		public override void WriteReportXml( XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider ) {

			xmlWriter.WriteRequiredElement( "displayName", DisplayName );

			// The report output lists template names from the value provider, one item element per
			// ID in list order, rather than the raw IDs.
			xmlWriter.WriteStartElement("list");
			foreach (var item in CsiTemplateIDs)
				xmlWriter.WriteElementString("item", valueProvider.GetCsiTemplateName(item));
			xmlWriter.WriteEndElement();
		}
	}
}
