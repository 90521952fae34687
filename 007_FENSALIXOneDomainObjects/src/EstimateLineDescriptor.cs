/*
 * Describes one estimate line (line number, part description, and optional component and group
 * identifiers) and reads or writes itself as an XML element named by TagRoot. The constructor and
 * IsValidDescriptor apply the same line-number and description rules. ReadXml fills the fields
 * directly and skips those rules.
 */
#region Using Directives

using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.One.DomainObjects {
	public sealed class EstimateLineDescriptor {
		#region Constants

		/// <summary>
		/// This is public because EstimateAdditionalInfo compares reader names against it to find
		/// descriptors.
		/// </summary>
		public const string TagRoot = "estimate_line_descrptor";

		private const string tagLineNumber = "line_number";

		private const string tagPartDescription = "part_description";

		private const string tagComponentID = "component_id";

		private const string tagGroupID = "group_id";

		#endregion // Constants

		#region Private Fields

		private int _lineNumber;

		private string _partDescription;

		private string _componentID;

		private string _groupID;

		#endregion

		#region Constructors

		/// <summary>
		/// Serialization Constructor
		/// </summary>
		public EstimateLineDescriptor() {
		}

		/// <summary>
		/// Initializes a new instance of <see cref="EstimateLineDescriptor"/>.
		/// </summary>
		/// <param name="lineNumber">The line number.</param>
		/// <param name="partDescription">The part description.</param>
		/// <param name="componentID">The component identifier.</param>
		/// <param name="groupID">The group identifier.</param>
		public EstimateLineDescriptor(int? lineNumber, string partDescription, string componentID, string groupID) {
			// The line number arrives as a nullable value but must have a value. The
			// PartDescription setter then asserts that the description is 1 to 256 characters
			// long.
			Asserter.AssertIsNotNull("LineNumber", lineNumber);

			_lineNumber = lineNumber.Value;

			this.PartDescription = partDescription;
			this.ComponentID = componentID;
			this.GroupID = groupID;
		}

		#endregion // Constructors


		#region Properties

		public int LineNumber {
			get { return _lineNumber; }
		}

		public string PartDescription {
			get { return _partDescription; }
			private set {
				// Only the constructor goes through this check. ReadXml writes the field directly,
				// so a longer description read from XML is kept.
				Asserter.Assert(IsValidPartDescription(value), "PartDescription");
				_partDescription = value;
			}
		}

		public string ComponentID {
			get { return _componentID; }
			private set { _componentID = value; }
		}

		public string GroupID {
			get { return _groupID; }
			private set {_groupID = value; }
		}

		#endregion // Properties


		/// <summary>
		/// Lets callers test inputs before constructing. For example, (3, "Bumper", null, null)
		/// passes, while a null line number, an empty description or a 257-character description
		/// returns false. Component and group identifiers are not checked.
		/// </summary>
		public static bool IsValidDescriptor(int? lineNumber, string partDescription, string componentID, string groupID) {
			if (!IsValidLineNumber(lineNumber)) {
				return false;
			}
			if (!IsValidPartDescription(partDescription)) {
				return false;
			}
			return true;
		}


		#region

		/// <summary>
		/// Expects the reader to be on the descriptor's start tag. Read steps inside, and
		/// ReadEndElement consumes the closing tag, so the reader lands on the next sibling for the
		/// caller's loop.
		/// </summary>
		internal void ReadXml(XmlReader xmlReader) {
			xmlReader.Read();
			this._lineNumber = xmlReader.ReadRequiredElementAsInt32(tagLineNumber);
			this._partDescription = xmlReader.ReadRequiredElement(tagPartDescription);
			this._componentID = xmlReader.ReadOptionalElement(tagComponentID);
			this._groupID = xmlReader.ReadOptionalElement(tagGroupID);
			xmlReader.ReadEndElement();
		}

		internal void WriteXml(XmlWriter xmlWriter) {
			// Writes its own wrapping element, which matches the element that ReadXml steps into
			// and out of.
			xmlWriter.WriteStartElement(TagRoot);
			xmlWriter.WriteRequiredElement(tagLineNumber, this._lineNumber);
			xmlWriter.WriteRequiredElement(tagPartDescription, this._partDescription);
			xmlWriter.WriteOptionalElement(tagComponentID, this._componentID);
			xmlWriter.WriteOptionalElement(tagGroupID, this._groupID);
			xmlWriter.WriteEndElement();
		}

		#endregion

		#region PrivateMethods

		private static bool IsValidLineNumber(int? lineNumber) {
			if (!lineNumber.HasValue) {
				return false;
			}
			return true;
		}

		private static bool IsValidPartDescription(string partDescription) {
			if (partDescription == null) {
				return false;
			}
			if (partDescription.Length <= 0) {
				return false;
			}
			if (partDescription.Length > 256) {
				return false;
			}
			return true;
		}

		#endregion // PrivateMethods
	}
}
