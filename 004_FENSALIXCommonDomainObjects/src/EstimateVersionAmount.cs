namespace FENSALIX.Common.DomainObjects {
	using FENSALIX.Framework;
	using FENSALIX.Framework.Xml;
	using System;
	using System.Xml;

	/// <summary>
	/// Amount of one estimate version at a point in time.
	/// </summary>
	public class EstimateVersionAmount : XmlConvertableBase {
		private static class XmlTag {
			public const string Root = "estimateVersionAmount";
			public const string EstimateVersion = "estimateVersion";
			public const string EstimateAmount = "estimateAmount";
			public const string CreatedDateTime = "createdDateTime";
		}

		#region --- Public Properties ---
		/// <summary>
		/// May be null; it is read and written as an optional element.
		/// </summary>
		public string EstimateVersion { get; private set; } // "E01" or "Sxx"; but xx will range from 01 to 99
		public decimal EstimateAmount { get; private set; }
		public DateTime CreatedDateTime { get; private set; }
		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		#endregion

		#region --- Constructors ---
		public EstimateVersionAmount() {
		}

		public EstimateVersionAmount(string estimateVersion, decimal estimateAmount, DateTime createdDateTime) {
			EstimateVersion = estimateVersion;
			EstimateAmount = estimateAmount;
			CreatedDateTime = createdDateTime;
		}
		#endregion

		#region --- Methods ---
		// Do not read the root element here, it is the responsibility of the caller to have already read it.  
		public override void ReadXml(XmlReader xmlReader) {
			// Order matters: the version is optional but must still come first, ahead of amount
			// and date, on both read and write.
			EstimateVersion = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.EstimateVersion);
			EstimateAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.EstimateAmount);
			CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
		}

		/// <summary>
		/// Do not write a root element here, it is the responsibility of the caller to have already started the root element.  
		/// </summary>
		/// <param name="xmlWriter"></param>
		public override void WriteXml(XmlWriter xmlWriter) {
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateVersion, EstimateVersion); // could be null
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EstimateAmount, EstimateAmount);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
		}
		#endregion
	}
}
