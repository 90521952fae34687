/*
 * Represents one labor line of a repair order: the labor type, an inclusion flag, units, list and
 * sale rates, a linked part number and quantity, and an optional units adjustment. The item-wide
 * fields come from RepairOrderItemBase, while these overrides supply only the labor-specific part
 * of the item's XML. An embedded labor account is written only for versions below 12. The reader
 * detects the account by its element name rather than by version.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Shows the labor type and units when the object is inspected in the debugger.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Labor: {LaborType} {LineUnits}")]
	public class RepairOrderLabor : RepairOrderItemBase
	{
		public RepairOrderLabor()
			:
			base(RepairOrderItemType.Labor)
		{
		}

		public LaborType LaborType { get; set; }

		public bool IsIncluded { get; set; }

		public decimal LineUnits { get; set; }

		public decimal ListUnitRateAmount { get; set; }

		public decimal SaleUnitRateAmount { get; set; }

		public string LinePartNumber { get; set; }

		public short LinePartQuantity { get; set; }

		public decimal? LineUnitsAdjustment { get; set; }

		#region XmlConvertableBase (overrides)

		/// <summary>
		/// Reads labor fields in the order writeExtendedXml writes them; every field before the
		/// account is required.
		/// </summary>
		protected override void readExtendedXml(XmlReader xmlReader, int versionNumber)
		{
			this.LaborType = XmlUtility.ReadRequiredElementAsEnumName<LaborType>(xmlReader, XmlTag.LaborType);
			IsIncluded = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsIncluded);
			LineUnits = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.LineUnits);
			ListUnitRateAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ListUnitRateAmount);
			SaleUnitRateAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.SaleUnitRateAmount);
			LinePartNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.LinePartNumber);
			LinePartQuantity = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.LinePartQuantity);

			// The account element exists only in XML written below version 12. When it is absent,
			// Account is left untouched here.
			if (xmlReader.Name == LaborAccount.XmlRootTag)
			{
				this.Account = new LaborAccount();
				((LaborAccount)this.Account).ReadFullXml(xmlReader, versionNumber);
			}

			// Read as a plain optional element whatever the version, unlike the version-aware call
			// that writes it.
			LineUnitsAdjustment = xmlReader.ReadOptionalElementAsDecimal(XmlTag.LineUnitsAdjustment);
		}

		protected override void writeExtendedXml(XmlWriter xmlWriter, int versionNumber)
		{
			xmlWriter.WriteRequiredElement(XmlTag.LaborType, this.LaborType);
			xmlWriter.WriteRequiredElement(XmlTag.IsIncluded, IsIncluded);
			xmlWriter.WriteRequiredElement(XmlTag.LineUnits, LineUnits);
			xmlWriter.WriteRequiredElement(XmlTag.ListUnitRateAmount, ListUnitRateAmount);
			xmlWriter.WriteRequiredElement(XmlTag.SaleUnitRateAmount, SaleUnitRateAmount);
			xmlWriter.WriteRequiredElement(XmlTag.LinePartNumber, LinePartNumber);
			xmlWriter.WriteRequiredElement(XmlTag.LinePartQuantity, LinePartQuantity);

			// Before version 12 the account must be set and must be a LaborAccount; any other
			// Account type makes the cast throw InvalidCastException.
			if (versionNumber < 12)
			{
				Asserter.AssertIsNotNull("LaborAccount", this.Account);
				((LaborAccount)this.Account).WriteFullXml(xmlWriter, versionNumber);
			}

			// The adjustment is written through the version-aware optional writer, which is given
			// the current version and the number 37.
			xmlWriter.WriteOptionalElementVersionXml(
			XmlTag.LineUnitsAdjustment,
			versionNumber,
			   37,
			   this.LineUnitsAdjustment);
		}

		#endregion

		#region Xml Tags

		/// <summary>
		/// LineUnits is stored as "units" and LinePartNumber as "partNumber". Renaming either
		/// breaks reading existing XML.
		/// </summary>
		private static class XmlTag
		{
			public const string LaborType = "laborType";
			public const string IsIncluded = "isIncluded";
			public const string LineUnits = "units";
			public const string ListUnitRateAmount = "listUnitRateAmount";
			public const string SaleUnitRateAmount = "saleUnitRateAmount";
			public const string LinePartNumber = "partNumber";
			public const string LinePartQuantity = "partQuantity";
			public const string LineUnitsAdjustment = "lineUnitsAdjustment";
		}

		#endregion
	}
}
