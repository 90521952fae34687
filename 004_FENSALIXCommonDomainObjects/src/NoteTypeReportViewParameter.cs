/*
 * Report parameter pairing a workfile-contains flag with an optional item note type ID. Value
 * joins the flag, the base class's separator and the ID, and the setter requires exactly two
 * parts, converts the first to a boolean and sets the ID only when the second parses as an int.
 * Saved XML stores the two as separate elements, while WriteReportXml writes one display string
 * built from the flag wording and the note type name that the value provider returns.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {

	public sealed class NoteTypeReportViewParameter : ReportViewParameterBase {
		private static class XmlTag {
			// ReSharper disable MemberHidesStaticFromOuterClass
			public const string Root = "noteTypeReportViewParameter";
			public const string ItemNoteTypeID = "itemNoteTypeID";
			public const string WorkfileContains = "workfileContains";
			public const string ValueName = "ValueName";
			// ReSharper restore MemberHidesStaticFromOuterClass
		}

		public NoteTypeReportViewParameter() {
			// The parameterless constructor defaults the flag to true, the same default the Value
			// setter uses for a null string.
			WorkfileContains = true;
		}

		public NoteTypeReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value )
			: base( id, reportID, ReportParameterType.NoteType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			Value = value;
		}

		public NoteTypeReportViewParameter( int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, bool workFileContains, int? itemNoteTypeID )
			: base( id, reportID, ReportParameterType.NoteType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet ) {
			ItemNoteTypeID = itemNoteTypeID;
			WorkfileContains = workFileContains;
		}

		/// <summary>
		/// Null if "All"
		/// </summary>
		public int? ItemNoteTypeID { get; private set; }

		public bool WorkfileContains { get; private set; }

		public override string Value {
			// Example: true with ID 12 gives "True", the separator, "12"; with no ID the text ends
			// at the separator.
			get { return string.Format( "{0}{1}{2}", WorkfileContains, ValueSeperator, ItemNoteTypeID ); }
			protected set {
				// A null string resets to the defaults: flag true and no note type ID.
				if( value == null ) {
					WorkfileContains = true;
					ItemNoteTypeID = null;
					return;
				}
				var values = value.Split( SeperatorArray );
				Asserter.Assert( values.Length == 2, "Invalid value passed to Note Type Parameter: " + value );
				// TextConverter.ToBoolean is used, not the nullable form, so the first part gets
				// no fallback value here.
				WorkfileContains = TextConverter.ToBoolean( values[ 0 ] );

				int theID;
				// An empty or non-numeric second part leaves ItemNoteTypeID as it was rather than
				// setting it to null.
				if( int.TryParse( values[ 1 ], out theID ) )
					ItemNoteTypeID = theID;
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

			WorkfileContains = xmlReader.ReadRequiredElementAsBoolean( XmlTag.WorkfileContains );
			ItemNoteTypeID = xmlReader.ReadOptionalElementAsInt32( XmlTag.ItemNoteTypeID );
		}

		public override void WriteXml( XmlWriter xmlWriter, int versionNumber ) {
			base.WriteXml( xmlWriter, versionNumber );

			xmlWriter.WriteRequiredElement( XmlTag.WorkfileContains, WorkfileContains );
			xmlWriter.WriteOptionalElement( XmlTag.ItemNoteTypeID, ItemNoteTypeID );
		}

		public override void WriteReportXml( XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider ) {
			const string WORKFILE_NOTE_TYPE_NAME_FORMAT = "({0}) {1}";
			var workfileContainsName = WorkfileContains ? "Workfile contains" : "Workfile does not contain";

			xmlWriter.WriteRequiredElement( "displayName", DisplayName );
			string noteTypeValueName;
			// With no ID the text reads, for example, "(Workfile contains) Any".
			if( !ItemNoteTypeID.HasValue )
				noteTypeValueName = string.Format( WORKFILE_NOTE_TYPE_NAME_FORMAT, workfileContainsName, "Any" );
			else {
				var noteTypeName = valueProvider.GetItemNoteTypeName( ItemNoteTypeID.Value );

				// A null name from the provider is written as a fixed message asking to edit the
				// saved template in place of the formatted note type text.
				if( noteTypeName == null )
					noteTypeValueName = "NOTE TYPE DELETED (please edit your saved report template)";
				else
					noteTypeValueName = string.Format( WORKFILE_NOTE_TYPE_NAME_FORMAT, workfileContainsName, noteTypeName );
			}
			xmlWriter.WriteRequiredElement( XmlTag.ValueName, noteTypeValueName );
		}
	}
}
