/*
 * Extends Agreement with the user's consent flag and an optional digital signature. Both are read
 * and written after the base elements, so reading and writing keep a single element order.
 */
#region Using Directives


using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.One.DomainObjects {
	public sealed class CompanyAgreement : Agreement {
		#region XmlTag Class

		/// <summary>
		/// This hides the base tag class, so XmlTagRoot resolves to this root name. The base
		/// methods keep using their own tags.
		/// </summary>
		protected new class XmlTag {
			public const string Root = "companyAgreement";
			public const string IsUserAgreed = "isUserAgreed";
			public const string DigitalSignature = "digitalSignature";
		}

		#endregion // XmlTag Class

		public bool IsUserAgreed {
			get;
			set;
		}

		public string DigitalSignature {
			get;
			set;
		}

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber) {
			base.ReadXml(xmlReader, versionNumber);
			this.IsUserAgreed = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsUserAgreed);
			this.DigitalSignature = xmlReader.ReadOptionalElement(XmlTag.DigitalSignature);
		}

		public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber) {
			base.WriteXml(xmlWriter, versionNumber);
			xmlWriter.WriteRequiredElement(XmlTag.IsUserAgreed, this.IsUserAgreed);
			// This is written through the versioned helper with 16, while ReadXml treats it as a
			// plain optional element.
			xmlWriter.WriteOptionalElementVersionXml(XmlTag.DigitalSignature, versionNumber, 16, this.DigitalSignature);
		}
	}
}
