/*
 * Report parameter holding an optional labor account ID. Value formats the ID as text, giving an
 * empty string when the ID is null, and the setter treats null or empty text as no ID, otherwise
 * asserting a single part and converting it with TextConverter.ToNullableInt32. ReadXml, WriteXml
 * and WriteReportXml all move the laborAccountID element through Value, so element text follows
 * the same rules as the string form.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {

	public sealed class LaborAccountReportViewParameter : ReportViewParameterBase {
		private static class XmlTag {
			// ReSharper disable MemberHidesStaticFromOuterClass
			public const string Root = "laborAccountReportViewParameter";
			public const string LaborAccountID = "laborAccountID";
			// ReSharper restore MemberHidesStaticFromOuterClass
		}

		public LaborAccountReportViewParameter() { }

		public LaborAccountReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value )
			: base( id, reportID, ReportParameterType.LaborAccount, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			Value = value;
		}

		public LaborAccountReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, int? laborAccountID )
			: base( id, reportID, ReportParameterType.LaborAccount, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			LaborAccountID = laborAccountID;
		}

		/// <summary>
		/// Null if "All"
		/// </summary>
		public int? LaborAccountID { get; private set; }

		public override string Value {
			get { return string.Format( "{0}", LaborAccountID ); }
			protected set {
				// Checking for empty matters because the getter produces an empty string for a
				// null ID, so a round trip returns null instead of failing the conversion.
				if( string.IsNullOrEmpty( value ) ) {
					LaborAccountID = null;
					return;
				}
				var values = value.Split( SeperatorArray );
				Asserter.Assert( values.Length == 1, "Invalid value passed to LaborAccountID: " + value );
				// The result stays nullable, so a null from the converter leaves no labor account
				// selected.
				LaborAccountID = TextConverter.ToNullableInt32( values[ 0 ] );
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

			// The optional element is fed through the Value setter, so its text is checked and
			// converted like any other string value.
			Value = xmlReader.ReadOptionalElement( XmlTag.LaborAccountID );
		}

		public override void WriteXml( XmlWriter xmlWriter, int versionNumber ) {
			base.WriteXml( xmlWriter, versionNumber );
			xmlWriter.WriteOptionalElement( XmlTag.LaborAccountID, Value );
		}

		public override void WriteReportXml( XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider ) {
			xmlWriter.WriteRequiredElement( "displayName", DisplayName );
			// Report XML writes the same text as saved XML: the ID itself, not a looked-up name.
			xmlWriter.WriteOptionalElement( XmlTag.LaborAccountID, Value );
		}
	}
}
