/*
 * Pairs a numeric history type ID with its display text and reads and writes both as required XML
 * elements, ID before display. It also publishes a set of well-known type IDs and a description
 * prefix as constants.
 */
namespace FENSALIX.Common.DomainObjects {
	using System.Xml;
	using FENSALIX.Framework;
	using FENSALIX.Framework.Xml;

	public class ItemHistoryType : XmlConvertableBase {
		private class XmlTag {
			public const string Root = "itemHistoryType";
			public const string ID = "id";
			public const string Display = "display";
		}

		public const short PartPriceChangesExported = 43;
		public const short OwnerObtainedEstimateRequest = 63;
		public const short EstimateReviewChangeAccepted = 72;
		public const short EstimateReviewChangeDeclined = 73;
		public const short EstimateReviewBypassCentralReview = 74;
		/// <summary>
		/// These two evaluate to 75 and 76, the IDs directly after
		/// EstimateReviewBypassCentralReview.
		/// </summary>
		public const short WorkfileCreatedNotByDesktop = (short)74 + 1; // eValue (this is from EZ-Estimate)
		public const short WorkfileUpdatedNotByDesktop = (short)74 + 2; // eValue (this is from EZ-Estimate)

		public const string RepairOrderClosedDescriptionStart = "Repair Order closed with a close date of";

		private short _id;
		private string _diplay;

		public ItemHistoryType() {
		}
		
		public ItemHistoryType(short id, string display) {
			_id = id;
			_diplay = display;
		}


		public short ID {
			get { return _id; }
		}

		public string Display {
			get { return _diplay; }
		}

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Both elements are required and must appear in this order. The id goes through the Int16
		/// reader, so it must fit in a short.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader) {
			_id = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.ID);
			_diplay = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Display);
		}

		public override void WriteXml(XmlWriter xmlWriter) {
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, _id);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Display, _diplay);
		}
	}
}
