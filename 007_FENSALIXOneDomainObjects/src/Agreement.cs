/*
 * Represents an agreement record and converts it to and from XML, with a schema version number
 * passed to both directions. Reading and writing follow one fixed element order. CompanyAgreement
 * extends both methods by adding its own elements after these.
 */
#region Using Directives

using System;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

#endregion

namespace FENSALIX.One.DomainObjects {
	public class Agreement : XmlVersionConvertableBase {
		#region XmlTag Class

		/// <summary>
		/// This class is protected so that the derived class can hide it with its own tag set. The
		/// methods in this class still resolve to these names.
		/// </summary>
		protected class XmlTag {
			public const string Root = "agreement";
			public const string ID = "id";
			public const string Type = "type";
			public const string Text = "text";
			public const string IsActive = "isActive";
			public const string CreatedDateTime = "createdDateTime";
			public const string SignatureRequired = "signatureRequired";
		}

		#endregion // XmlTag Class


		public int ID {
			get;
			set;
		}

		public AgreementType AgreementType {
			get;
			set;
		}

		public string AgreementText {
			get;
			set;
		}

		public bool IsActive {
			get;
			set;
		}

		public DateTime CreatedDateTime {
			get;
			set;
		}

		public bool SignatureRequired {
			get;
			set;
		}

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber) {
			this.ID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ID);
			this.AgreementType = xmlReader.ReadRequiredElementAsEnumName<AgreementType>(XmlTag.Type);
			this.AgreementText = xmlReader.ReadRequiredElement(XmlTag.Text);
			this.IsActive = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsActive);
			this.CreatedDateTime = xmlReader.ReadRequiredElementAsDateTime(XmlTag.CreatedDateTime);
			// The last element is optional on input. It is read only when the reader is positioned
			// on it; otherwise SignatureRequired keeps its default of false. The version number is
			// not consulted when reading.
			if (xmlReader.Name == XmlTag.SignatureRequired) {
				this.SignatureRequired = xmlReader.ReadRequiredElementAsBoolean(XmlTag.SignatureRequired);
			}
		}

		public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber) {
			xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
			xmlWriter.WriteRequiredElement(XmlTag.Type, AgreementType);
			xmlWriter.WriteRequiredElement(XmlTag.Text, AgreementText);
			xmlWriter.WriteRequiredElement(XmlTag.IsActive, IsActive);
			xmlWriter.WriteRequiredElement(XmlTag.CreatedDateTime, CreatedDateTime);
			// Unlike the read side, the write passes versionNumber and 16 to the framework's
			// versioned helper.
			xmlWriter.WriteRequiredElementVersionXml(XmlTag.SignatureRequired, versionNumber, 16, SignatureRequired);
		}
	}
}
