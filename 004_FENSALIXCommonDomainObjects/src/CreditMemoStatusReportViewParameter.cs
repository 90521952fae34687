/*
 * Holds a report parameter that filters by an optional credit memo status and converts it between
 * a string Value, saved XML and report XML. Value's getter formats the nullable enum, and its
 * setter splits the text on the base class's separator, requires exactly one part and parses it
 * with EnumUtility.ExplicitParse, treating null or empty text as no status. ReadXml and WriteXml
 * handle the base fields first and then the single creditMemoStatus element through Value, so
 * saved text and the in-memory status follow the same parsing rules.
 */
using System.Xml;
using FENSALIX.Common.DomainObjects.ReportView;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {

	public sealed class CreditMemoStatusReportViewParameter : ReportViewParameterBase {
		private static class XmlTag {
			// ReSharper disable MemberHidesStaticFromOuterClass
			public const string Root = "creditMemoStatusReportViewParameter";
			public const string Value = "creditMemoStatus";
			// ReSharper restore MemberHidesStaticFromOuterClass
		}

		public CreditMemoStatusReportViewParameter() { }

		public CreditMemoStatusReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value )
			: base( id, reportID, ReportParameterType.CreditMemoStatus, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			Value = value;
		}

		public CreditMemoStatusReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, ReportViewCreditMemoStatus? creditMemoStatus )
			: base( id, reportID, ReportParameterType.CreditMemoStatus, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			CreditMemoStatus = creditMemoStatus;
		}

		public ReportViewCreditMemoStatus? CreditMemoStatus { get; private set; }

		public override string Value {
			// string.Format with "{0}" turns a null status into an empty string rather than null,
			// and the setter reads that empty part back as a null status.
			get { return string.Format( "{0}", CreditMemoStatus ); }
			protected set {
				if( value == null ) {
					CreditMemoStatus = null;
					return;
				}
				// Splitting first lets the assertion reject text that holds the separator, so two
				// joined values cannot be passed as one status.
				var values = value.Split( SeperatorArray );
				Asserter.Assert( values.Length == 1, "Invalid value passed to CreditMemoStatusReportViewParameter: " + value );

				if( string.IsNullOrEmpty( values[ 0 ] ) ) {
					CreditMemoStatus = null;
					return;
				}

				CreditMemoStatus = EnumUtility.ExplicitParse<ReportViewCreditMemoStatus>( values[ 0 ] );
			}
		}

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		public static string XmlRootTag {
			get { return XmlTag.Root; }
		}

		public override void ReadXml( XmlReader xmlReader, int versionNumber ) {
			base.ReadXml( xmlReader, versionNumber );

			// Going through the Value setter means an empty element yields a null status instead
			// of a parse error.
			Value = xmlReader.ReadRequiredElement( XmlTag.Value );
		}

		public override void WriteXml( XmlWriter xmlWriter, int versionNumber ) {
			base.WriteXml( xmlWriter, versionNumber );
			xmlWriter.WriteRequiredElement( XmlTag.Value, Value );
		}

		/// <summary>
		/// Report XML shows the enum text as Value produces it, not a description.
		/// </summary>
		public override void WriteReportXml( XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider ) {
			xmlWriter.WriteRequiredElement( "displayName", DisplayName );
			xmlWriter.WriteRequiredElement( XmlTag.Value, Value );
		}
	}
}
