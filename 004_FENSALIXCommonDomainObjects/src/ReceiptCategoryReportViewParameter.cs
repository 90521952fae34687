/*
 * Report parameter holding an optional receipt category, carried in every form as the enum's text.
 * Value formats the nullable enum, giving an empty string when unset, and the setter maps null or
 * an empty single part to null and parses anything else with EnumUtility.ExplicitParse after
 * asserting there is exactly one part. ReadXml, WriteXml and WriteReportXml all move the value
 * through Value in an enumValue element, so report output shows the raw text rather than a
 * description.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {
	public sealed class ReceiptCategoryReportViewParameter : ReportViewParameterBase {
		private static class XmlTag {
			// ReSharper disable MemberHidesStaticFromOuterClass
			public const string Root = "receiptCategoryReportViewParameter";
			/// <summary>
			/// The XML element is named enumValue, not after the ReceiptCategory property.
			/// </summary>
			public const string Value = "enumValue";
			// ReSharper restore MemberHidesStaticFromOuterClass
		}

		public ReceiptCategoryReportViewParameter() { }

		public ReceiptCategoryReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value )
			: base( id, reportID, ReportParameterType.ReceiptCategory, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			Value = value;
		}

		public ReceiptCategoryReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, ReceiptCategory? receiptCategory )
			: base( id, reportID, ReportParameterType.ReceiptCategory, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			ReceiptCategory = receiptCategory;
		}

		public ReceiptCategory? ReceiptCategory { get; private set; }

		public override string Value {
			get { return string.Format( "{0}", ReceiptCategory ); }
			protected set {
				if( value == null ) {
					ReceiptCategory = null;
					return;
				}
				var values = value.Split( SeperatorArray );
				Asserter.Assert( values.Length == 1, "Invalid value passed to ReceiptCategoryReportViewParameter: " + value );

				// The empty case covers the getter's own output for an unset category, so a round
				// trip gives null instead of a parse failure.
				if( string.IsNullOrEmpty( values[ 0 ] ) ) {
					ReceiptCategory = null;
					return;
				}

				ReceiptCategory = EnumUtility.ExplicitParse<ReceiptCategory>( values[ 0 ] );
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

			// The element is required, but an empty element still reads back as no category
			// through the setter.
			Value = xmlReader.ReadRequiredElement( XmlTag.Value );
		}

		public override void WriteXml( XmlWriter xmlWriter, int versionNumber ) {
			base.WriteXml( xmlWriter, versionNumber );
			xmlWriter.WriteRequiredElement( XmlTag.Value, Value );
		}

		public override void WriteReportXml( XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider ) {
			xmlWriter.WriteRequiredElement( "displayName", DisplayName );
			xmlWriter.WriteRequiredElement( XmlTag.Value, Value );
		}
	}
}
