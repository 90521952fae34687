/*
 * Stands in for an identity that is not known. Its Name is the empty string, and its XML content
 * is empty in both directions, so reading consumes nothing.
 */
using System.Xml;

namespace FENSALIX.Framework.Security {
	/// <summary>A null object for an identity representing an unknown identity</summary>
	[System.Diagnostics.DebuggerDisplay("UnknownIdentity")]
	public class UnknownIdentity : IdentityBase {
		public UnknownIdentity() : base(identityType: IdentityType.Unknown) { }


		public override string Name {
			[System.Diagnostics.DebuggerStepThrough]
			get {
				return string.Empty;
			}
		}


		public override void ReadContentXml(XmlReader xmlReader) {}
		public override void WriteContentXml(XmlWriter xmlWriter) {}
	}
}
