/*
 * Report parameter for an hours filter made of an optional comparison type and an optional hours
 * amount. Value joins the comparison type as its integer value, the base class's separator and the
 * hours, and the setter splits that text back into exactly two parts. Each part is converted
 * inside its own catch-all block, so a part that fails to convert leaves that half null instead of
 * throwing, and hours outside 0.0 to 999.9 fail an assertion. Saved XML instead stores the
 * comparison type by enum name, and report XML writes the enum's description.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {

	public sealed class HoursReportViewParameter : ReportViewParameterBase {
		private static class XmlTag {
			// ReSharper disable MemberHidesStaticFromOuterClass
			public const string Root = "hoursReportViewParameter";
			public const string ComparisonType = "comparisonType";
			public const string Hours = "hours";
			// ReSharper restore MemberHidesStaticFromOuterClass
		}

		public HoursReportViewParameter() { }

		public HoursReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value )
			: base( id, reportID, ReportParameterType.Hours, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			Value = value;
		}

		public HoursReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, ReportSimpleComparisonType? comparisonType, decimal? hours )
			: base( id, reportID, ReportParameterType.Hours, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			ComparisonType = comparisonType;
			Hours = hours;
		}

		/// <summary>
		/// Null if "All"
		/// </summary>
		public ReportSimpleComparisonType? ComparisonType { get; private set; }

		/// <summary>
		/// Null if "All"
		/// </summary>
		public decimal? Hours { get; private set; }

		public override string Value {
			// Example: a comparison type whose enum value is 2 with 8 hours gives "2", the
			// separator, then "8"; with both unset the result is the separator alone, which the
			// setter treats as All.
			get { return string.Format( "{0}{1}{2}", ComparisonType == null ? (int?) null :(int) ComparisonType.Value , ValueSeperator, Hours ); }
			protected set {
				// The literal "All" and the bare separator, which the getter emits when both parts
				// are null, clear both parts together.
				if( value == null || value == "All" || value == ValueSeperator) {
					ComparisonType = null;
					Hours = null;
					return;
				}
				var values = value.Split( SeperatorArray );
				Asserter.Assert( values.Length == 2, "Invalid value passed to HoursParameter: " + value );
				try {
					// Reading .Value throws when the converter returns null, and the catch turns
					// that, or any conversion failure, into a null comparison type.
					ComparisonType = ( ReportSimpleComparisonType ) TextConverter.ToNullableInt32( values[ 0 ] ).Value;
				} catch {
					ComparisonType = null;
					//BT257 - problem for sqlite db - for xml we have enum sqlite sending string not number - cast exception
					// ReSharper disable EmptyGeneralCatchClause
				}
				// ReSharper restore EmptyGeneralCatchClause
				decimal? hours = null;
				// hours is built in a local so the range check runs before the property is
				// assigned.
				try {
					hours = TextConverter.ToNullableDecimal( values[ 1 ] );
				} catch {
					hours = null;
					//BT257 - problem for sqlite db - for xml we have enum sqlite sending string not number - cast exception
					// ReSharper disable EmptyGeneralCatchClause
				}
				// ReSharper restore EmptyGeneralCatchClause
				if( hours != null )
					Asserter.AssertRange( "hours", 0.0M, 999.9M, hours.Value );
				Hours = hours;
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

			// Both elements are read as optional, so either property can come back null
			// independently of the other.
			ComparisonType = xmlReader.ReadOptionalElementAsEnumName<ReportSimpleComparisonType>( XmlTag.ComparisonType );
			Hours = xmlReader.ReadOptionalElementAsDecimal( XmlTag.Hours );
		}

		public override void WriteXml( XmlWriter xmlWriter, int versionNumber ) {
			base.WriteXml( xmlWriter, versionNumber );

			xmlWriter.WriteOptionalElement( XmlTag.ComparisonType, ComparisonType );
			xmlWriter.WriteOptionalElement( XmlTag.Hours, Hours );
		}

		public override void WriteReportXml( XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider ) {
			xmlWriter.WriteRequiredElement( "displayName", DisplayName );
			// The comparison element is always written, with the enum description or null when
			// there is no comparison type.
			xmlWriter.WriteRequiredElement( "comparisonType", ComparisonType == null ? null : ComparisonType.Value.GetDescription() );
			xmlWriter.WriteOptionalElement( XmlTag.Hours, Hours );
		}
	}
}
