/*
 * Holds one labour-and-supplement summary line and maps it to and from a laborsupplement XML
 * element. It carries cost, tax, adjustment and rate values from the base, plus a labour type and
 * a supplement number. Key joins the supplement number and the type, and it serves both as the
 * identity and as the sort order in CompareTo. The constructor and the property setter check the
 * supplement number's length, while ReadXml stores the value it reads as it is.
 */
using System;
using System.ComponentModel;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Summarised representation of a labour and supplement subline
	/// </summary>
	public sealed class LaborSupplementSummary : CostWithTaxAndRateAndAdjustmentBase, IComparable
	{
		[Browsable(false)]
		public const string DEFAULT_SUPPLEMENT_NUMBER = "";

		private const string tagRoot = "laborsupplement";
		private const string tagItemID = "item_id";
		private const string tagLaborSupplementSummaryID = "estimate_labor_supplement_summary_id";
		private const string tagEstimateID = "estimate_id"; 
		private const string tagLaborTypeCode = "labor_type_code";
		private const string tagSupplementNumber = "supplement_number";
		
		private long? _id;
        private LaborType _type;
		private string _supplementNumber = DEFAULT_SUPPLEMENT_NUMBER;

		public LaborSupplementSummary()
		{
		}

		public LaborSupplementSummary(LaborType type, string supplementNumber)
		{
			_type = type;
			setSupplementNumber(supplementNumber);
		}

		public long? ID
		{
			get { return _id; }
			set
			{
				Asserter.AssertIsNotNull("ID", value);
				_id = value;
			}
		}

		[Browsable(false)]
		public string Key
		{
			get
			{
				return GetKey(_supplementNumber,_type);
			}
		}

		public LaborType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public string SupplementNumber
		{
			get { return _supplementNumber; }
			set { setSupplementNumber(value); }
		}

		/// <summary>
		/// Concatenates the supplement number with the labour type's string form; for example,
		/// number "2" and a type named X give "2X". The number must not be null.
		/// </summary>
		public static string GetKey(string supplementNumber, LaborType laborType)
		{
			Asserter.AssertIsNotNull("SupplementNumber", supplementNumber);
			return string.Concat(supplementNumber, laborType);
		}

		private void setSupplementNumber(string supplementNumber)
		{
			// Accepts only strings within the bounds 0 and 3 given to the asserter.
			Asserter.AssertIsValidString("supplementNumber", supplementNumber, 0, 3);
			_supplementNumber = supplementNumber;
		}

		/// <summary>
		/// Expects the reader on the element's start. If the next node is not deeper, the element
		/// has no children and nothing is read. Otherwise, children are read in the order WriteXml
		/// writes them, and the item and estimate IDs are read only to move past them.
		/// </summary>
		internal void ReadXml(XmlReader xmlReader)
		{
			int depth = xmlReader.Depth;

			xmlReader.Read();

			if (xmlReader.Depth > depth)
			{
				XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagItemID);
				_id = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagLaborSupplementSummaryID); 
				XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagEstimateID); 

				readCostXml(xmlReader);
				readTaxXml(xmlReader);
				readAdjustmentXml(xmlReader);

				string laborType = XmlUtility.ReadRequiredElement(xmlReader, tagLaborTypeCode);
				_type = EnumUtility.ExplicitParse<LaborType>(laborType);
				readRateXml(xmlReader);
				// This value is assigned directly, so the length check in setSupplementNumber does
				// not apply to values read from XML.
				_supplementNumber = XmlUtility.ReadRequiredElement(xmlReader, tagSupplementNumber);
				
				xmlReader.Read();
			}
		}

		internal void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteStartElement(tagRoot);

			XmlUtility.WriteOptionalElement(xmlWriter, tagLaborSupplementSummaryID, _id);
			writeCostXml(xmlWriter);
			writeTaxXml(xmlWriter);
			writeAdjustmentXml(xmlWriter);

			XmlUtility.WriteRequiredElement(xmlWriter, tagLaborTypeCode, _type.ToString());
			writeRateXml(xmlWriter);
			XmlUtility.WriteRequiredElement(xmlWriter, tagSupplementNumber, _supplementNumber);
			
			xmlWriter.WriteEndElement();
		}

		#region IComparable Members

		/// <summary>
		/// Returns 0 only when keys match; any other summary is ordered by key, and a null or non-summary
		/// returns 1.
		/// </summary>
		public int CompareTo(object obj)
		{
			LaborSupplementSummary obs = obj as LaborSupplementSummary;

			if(obs == null)
			{
				return (1);
			}

			else if (obs.Key == this.Key)
			{
				return 0;
			}
			else
			{
				// Ordinal comparison works on character codes, so key "10X" sorts before "2X".
				return string.CompareOrdinal(this.Key, obs.Key);
			}
		}

		#endregion
	}
}
