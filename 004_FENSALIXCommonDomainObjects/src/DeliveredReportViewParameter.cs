/*
 * Report parameter holding one boolean flag, with true as the fallback whenever the string form is
 * null or does not convert. Value renders Flag with string.Format, and its setter asserts the text
 * has a single part before converting it with TextConverter.ToNullableBoolean. Saved XML and
 * report XML both carry the flag as a flag element, and ReadXml sets Flag directly rather than
 * going through Value, so the true fallback applies only on the string path.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {
	public sealed class DeliveredReportViewParameter : ReportViewParameterBase {
		private static class XmlTag {
			// ReSharper disable MemberHidesStaticFromOuterClass
			public const string Root = "deliveredReportViewParameter";
			public const string Flag = "flag";
			// ReSharper restore MemberHidesStaticFromOuterClass
		}

		public DeliveredReportViewParameter() { }

		public DeliveredReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value )
			: base( id, reportID, ReportParameterType.Delivered, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			Value = value;
		}

		public DeliveredReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, bool flag )
			: base( id, reportID, ReportParameterType.Delivered, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			Flag = flag;
		}

		public bool Flag { get; private set; }

		public override string Value {
			get { return string.Format( "{0}", Flag ); }
			protected set {
				if( value == null ) {
					// A null string sets Flag to true, not false.
					Flag = true;
					return;
				}

				var values = value.Split( SeperatorArray );
				Asserter.Assert( values.Length == 1, "Invalid value passed to DeliveredParameter: " + value );
				// When the converter returns null the flag falls back to true, the same as for a
				// null string.
				Flag = TextConverter.ToNullableBoolean( values[ 0 ] ) ?? true;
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

			// Here the flag element is required and read as a boolean, with no true fallback as on
			// the string path.
			Flag = xmlReader.ReadRequiredElementAsBoolean( XmlTag.Flag );
		}

		public override void WriteXml( XmlWriter xmlWriter, int versionNumber ) {
			base.WriteXml( xmlWriter, versionNumber );

			xmlWriter.WriteRequiredElement( XmlTag.Flag, Flag );
		}

		public override void WriteReportXml( XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider ) {
			xmlWriter.WriteRequiredElement( "displayName", DisplayName );

			xmlWriter.WriteRequiredElement( XmlTag.Flag, Flag );
		}
	}
}
