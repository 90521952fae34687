/*
 * Represents one material line of a repair order: the material type, units, and list and sale
 * rates. RepairOrderItemBase holds the item-wide fields, and these overrides add the
 * material-specific part of the item's XML. An embedded MiscAccount is written only for versions
 * below 12. When reading, the account is recognised by its element name rather than by version.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Shows the material type and units in the debugger.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Material: {MaterialType} {LineUnits}")]
	public class RepairOrderMaterial : RepairOrderItemBase
	{
		public RepairOrderMaterial()
			:
			base(RepairOrderItemType.Material)
		{
		}

		public MaterialType MaterialType { get; set; }

		public decimal ListUnitRateAmount { get; set; }

		public decimal SaleUnitRateAmount { get; set; }

		public decimal LineUnits { get; set; }

		#region XmlConvertableBase (overrides)

		/// <summary>
		/// Reads material fields in the order writeExtendedXml writes them; the account check must
		/// come last to match that order.
		/// </summary>
		protected override void readExtendedXml(XmlReader xmlReader, int versionNumber)
		{
			this.MaterialType = XmlUtility.ReadRequiredElementAsEnumName<MaterialType>(xmlReader, XmlTag.MaterialType);
			LineUnits = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.LineUnits);
			ListUnitRateAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ListUnitRateAmount);
			SaleUnitRateAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.SaleUnitRateAmount);

			// The account element appears only in XML written before version 12; when it is
			// missing, Account is left unchanged.
			if (xmlReader.Name == MiscAccount.XmlRootTag)
			{
				this.Account = new MiscAccount();
				((MiscAccount)this.Account).ReadFullXml(xmlReader, versionNumber);
			}
		}

		protected override void writeExtendedXml(XmlWriter xmlWriter, int versionNumber)
		{
			xmlWriter.WriteRequiredElement(XmlTag.MaterialType, this.MaterialType);
			xmlWriter.WriteRequiredElement(XmlTag.LineUnits, LineUnits);
			xmlWriter.WriteRequiredElement(XmlTag.ListUnitRateAmount, ListUnitRateAmount);
			xmlWriter.WriteRequiredElement(XmlTag.SaleUnitRateAmount, SaleUnitRateAmount);

			// Before version 12 the account must be non-null and a MiscAccount, or the cast
			// throws.
			if (versionNumber < 12)
			{
				Asserter.AssertIsNotNull("MaterialAccount", this.Account);
				((MiscAccount)this.Account).WriteFullXml(xmlWriter, versionNumber);
			}
		}

		#endregion

		#region Xml Tags

		/// <summary>
		/// LineUnits uses the tag "lineUnits" here, whereas labor lines use "units".
		/// </summary>
		private static class XmlTag
		{
			public const string MaterialType = "materialType";
			public const string LineUnits = "lineUnits";
			public const string ListUnitRateAmount = "listUnitRateAmount";
			public const string SaleUnitRateAmount = "saleUnitRateAmount";
		}

		#endregion
	}
}
