#region Using Directives

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

#endregion // Using Directives

namespace FENSALIX.One.DomainObjects {
	/// <summary>
	/// Represents the result of a CommitLaborAssignment service call.
	/// </summary>
	public sealed class CommitLaborAssignmentResult : XmlConvertableBase {

		#region Private Fields

		private long? _laborAssignmentID;
		private LaborAssignmentChangeResultCode _laborAssignmentChangeResultCode;
		#endregion // Private Fields

		/// <summary>
		/// Required Default Constructor for XML Serialization
		/// </summary>
		public CommitLaborAssignmentResult() { }

		/// <summary>
		/// Creates a new CommitLaborAssignmentResult;
		/// </summary>
		/// <param name="laborAssignmentChangeResultCode"></param>
		public CommitLaborAssignmentResult(LaborAssignmentChangeResultCode laborAssignmentChangeResultCode) {
			// A failure code must come with no assignment ID; a success must use the ID
			// constructor.
			Asserter.Assert(laborAssignmentChangeResultCode != LaborAssignmentChangeResultCode.Success, "Successful results must use another constructor.");
			_laborAssignmentID = null;
			_laborAssignmentChangeResultCode = laborAssignmentChangeResultCode;
		}

		/// <summary>
		/// Creates a new sucessful CommitLaborAssignmentResult;
		/// </summary>
		/// <param name="laborAssignmentID"></param>
		public CommitLaborAssignmentResult(long laborAssignmentID) {
			// Success always carries an ID. Documents read from XML are not checked for this
			// pairing.
			_laborAssignmentID = laborAssignmentID;
			_laborAssignmentChangeResultCode = LaborAssignmentChangeResultCode.Success;
		}

		#region XmlTag Class

		private class XmlTag {
			public const string Root = "commitLaborAssignmentResult";
			public const string LaborAssignmentChangeResultCode = "resultCode";
			public const string LaborAssignmentID = "laborAssignmentID";
		}
		#endregion // XmlTag Class

		public LaborAssignmentChangeResultCode LaborAssignmentChangeResultCode {
			get { return _laborAssignmentChangeResultCode; }
		}

		public long? LaborAssignmentID {
			get { return _laborAssignmentID; }
		}

		#region XmlConvertableBase Members

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads all properties from the XmlReader.
		/// </summary>
		/// <param name="xmlReader">The XmlReader to read the data from.</param>
		public override void ReadXml(XmlReader xmlReader) {
			_laborAssignmentChangeResultCode = xmlReader.ReadRequiredElementAsEnumName<LaborAssignmentChangeResultCode>(XmlTag.LaborAssignmentChangeResultCode);
			// Missing for failure results, so the ID reads back as null.
			_laborAssignmentID = xmlReader.ReadOptionalElementAsInt64(XmlTag.LaborAssignmentID);
		}

		/// <summary>
		/// Writes all properties to the XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to write the data to.</param>
		public override void WriteXml(XmlWriter xmlWriter) {
			xmlWriter.WriteRequiredElement(XmlTag.LaborAssignmentChangeResultCode, _laborAssignmentChangeResultCode);
			// Left out when the ID is null, which happens for every failure result.
			xmlWriter.WriteOptionalElement(XmlTag.LaborAssignmentID, _laborAssignmentID);
		}
		#endregion
	}
}
