/*
 * Holds one charge summary, a nullable ID and a ChargeType on top of the CostBase amounts, and
 * maps it to and from a charge XML element. ReadXml expects the reader on the element's start and
 * reads its children in a fixed order. WriteXml emits the summary ID, the cost elements and the
 * type code. The item, estimate and tax elements that ReadXml reads are passed over rather than
 * stored, so they are never written back.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Summarised representation of a labour charge
	/// </summary>
	public sealed class ChargeSummary : CostBase
	{
		private const string tagItemID = "item_id";
		private const string tagEstimateID = "estimate_id";

		private long? _id;
		private ChargeType _type;
		private string tagRoot = "charge";
		private string tagChargeSummaryID = "estimate_charge_summary_id";
		private string tagChargeTypeCode = "charge_type_code";

		public ChargeSummary()
		{
		}

		public ChargeSummary(ChargeType type)
		{
			_type = type;
		}

		public long? ID
		{
			get { return _id; }
			set
			{
				// Only this setter rejects null; ReadXml assigns the field directly, so an absent
				// summary ID element can still leave ID null.
				Asserter.AssertIsNotNull("ID", value);
				_id = value;
			}
		}

		public ChargeType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		internal void ReadXml(XmlReader xmlReader)
		{
			int depth = xmlReader.Depth;

			xmlReader.Read();

			if (xmlReader.Depth > depth)
			{
				XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagItemID);
				_id = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagChargeSummaryID);
				XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagEstimateID);

				readCostXml(xmlReader);

				string chargeTypeCode = XmlUtility.ReadRequiredElement(xmlReader, tagChargeTypeCode);
				_type = EnumUtility.ExplicitParse<ChargeType>(chargeTypeCode);
				XmlUtility.ReadOptionalElement(xmlReader, "tax_amount");
				XmlUtility.ReadOptionalElement(xmlReader, "taxable_amount");
				XmlUtility.ReadOptionalElement(xmlReader, "nontaxable_amount");

				xmlReader.Read();
			}
		}

		internal void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement(tagRoot);

			XmlUtility.WriteOptionalElement(xmlWriter, tagChargeSummaryID, _id);
			writeCostXml(xmlWriter);
			XmlUtility.WriteRequiredElement(xmlWriter, tagChargeTypeCode, _type.ToString());

			xmlWriter.WriteEndElement();
		}
	}
}
