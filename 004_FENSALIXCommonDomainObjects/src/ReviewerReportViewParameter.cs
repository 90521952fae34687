/*
 * Report parameter holding a list of reviewer worker IDs on top of
 * ReportViewListParameterBase<int>, which takes either the raw string value or the ID sequence
 * from the constructors. convertFromString parses each ID with int.Parse, so non-numeric text
 * throws FormatException. ReadXml and WriteXml handle the base fields first and then the full ID
 * list through CollectionXmlConverter, and WriteReportXml turns each ID into a worker display name
 * from the value provider.
 */
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {
	public sealed class ReviewerReportViewParameter : ReportViewListParameterBase<int> {
		private static class XmlTag {
			// ReSharper disable MemberHidesStaticFromOuterClass
			public const string Root = "reviewerReportViewParameter";
			// ReSharper restore MemberHidesStaticFromOuterClass
		}

		protected override int convertFromString( string value ) {
			return int.Parse( value );
		}

		public List<int> ReviewerIDs {
			get { return ValueList; }
		}

		public ReviewerReportViewParameter() { }

		public ReviewerReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value )
			: base( id, reportID, ReportParameterType.Reviewer, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, value ) {
		}

		public ReviewerReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, IEnumerable<int> reviewerIDs)
			: base( id, reportID, ReportParameterType.Reviewer, displayName, displayIndex, isEditable, isExpanded, isValueNotSet, reviewerIDs ) {
		}

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		public static string XmlRootTag {
			get { return XmlTag.Root; }
		}

		public override void ReadXml( XmlReader xmlReader, int versionNumber ) {
			base.ReadXml( xmlReader, versionNumber );

			// A new list is assigned before reading so IDs from earlier state are not mixed in;
			// the converter is then handed that list to fill.
			ValueList = new List<int>();
			CollectionXmlConverter.ReadFullXml( xmlReader, ValueList );
		}

		public override void WriteXml( XmlWriter xmlWriter, int versionNumber ) {
			base.WriteXml( xmlWriter, versionNumber );

			CollectionXmlConverter.WriteFullXml( xmlWriter, ValueList );
		}

		public override void WriteReportXml( XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider ) {
			xmlWriter.WriteRequiredElement( "displayName", DisplayName );

			// The report output holds display names, one item element per ID in list order, rather
			// than the IDs themselves.
			xmlWriter.WriteStartElement( "list" );
			foreach( var workerID in ReviewerIDs )
				xmlWriter.WriteElementString( "item", valueProvider.GetAbstractWorkerDisplayName( workerID ) );
			xmlWriter.WriteEndElement();
		}
	}
}
