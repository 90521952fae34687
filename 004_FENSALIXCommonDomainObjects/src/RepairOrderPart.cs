/*
 * Represents one part line of a repair order: the part type and status, the part and alternate
 * part numbers, list and sale amounts, the quantity, backorder tracking and an ordering flag.
 * RepairOrderItemBase holds the item-wide fields, and these overrides add the part-specific part
 * of the item's XML. The read and write overrides visit the elements in one shared order. A
 * PartAccount is embedded only when writing versions below 12, and the reader recognises it by
 * element name.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Shows the part type and part number in the debugger.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Part: {PartType} {PartNumber}")]
	public class RepairOrderPart : RepairOrderItemBase
	{
		public RepairOrderPart()
			:
			base(RepairOrderItemType.Part)
		{
		}

		public PartType PartType { get; set; }

		public PartStatus PartStatus { get; set; }
		public bool IsAlternate { get; set; }
		public string PartNumber { get; set; }
		public string AltPartNumber { get; set; }
		public decimal ListUnitAmount { get; set; }
		public decimal SaleUnitAmount { get; set; }
		public short LineQuantity { get; set; }
		public BackorderStatus BackorderStatus { get; set; }
		/// <summary>
		/// Both backorder dates are nullable, so they can be absent in XML and read back as null.
		/// </summary>
		public DateTime? BackorderExpectedDate { get; set; }
		public DateTime? BackorderReceivedDate { get; set; }
		public string BackorderNotes { get; set; }
		/// <summary>
		/// Written as a required boolean, so every serialized part carries an explicit value for
		/// it.
		/// </summary>
		public bool AllowOrdering { get; set; }

		#region XmlConvertableBase (overrides)

		/// <summary>
		/// Reads part fields in the fixed order written below. AltPartNumber, the two backorder
		/// dates and BackorderNotes are read as optional; everything else is required.
		/// </summary>
		protected override void readExtendedXml(XmlReader xmlReader, int versionNumber)
		{
			this.PartType = XmlUtility.ReadRequiredElementAsEnumName<PartType>(xmlReader, XmlTag.PartType);
			this.PartStatus = XmlUtility.ReadRequiredElementAsEnumName<PartStatus>(xmlReader, XmlTag.PartStatus);
			IsAlternate = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsAlternate);
			PartNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartNumber);
			AltPartNumber = XmlUtility.ReadOptionalElementAsText(xmlReader, XmlTag.AltPartNumber);
			ListUnitAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ListUnitAmount);
			SaleUnitAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.SaleUnitAmount);
			LineQuantity = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.LineQuantity);
			this.BackorderStatus = XmlUtility.ReadRequiredElementAsEnumName<BackorderStatus>(xmlReader, XmlTag.BackorderStatus);
			BackorderExpectedDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.BackorderExpectedDate);
			BackorderReceivedDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.BackorderReceivedDate);
			BackorderNotes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BackorderNotes);
			AllowOrdering = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.AllowOrdering);

			// The account is present only in XML written before version 12; otherwise Account
			// keeps whatever value it already had.
			if (xmlReader.Name == PartAccount.XmlRootTag)
			{
				this.Account = new PartAccount();
				((PartAccount)this.Account).ReadFullXml(xmlReader, versionNumber);
			}
		}

		/// <summary>
		/// Must write elements in exactly the order readExtendedXml reads them, or the required
		/// reads will fail.
		/// </summary>
		protected override void writeExtendedXml(XmlWriter xmlWriter, int versionNumber)
		{
			xmlWriter.WriteRequiredElement(XmlTag.PartType, this.PartType);
			xmlWriter.WriteRequiredElement(XmlTag.PartStatus, this.PartStatus);
			xmlWriter.WriteRequiredElement(XmlTag.IsAlternate, IsAlternate);
			xmlWriter.WriteRequiredElement(XmlTag.PartNumber, PartNumber);
			xmlWriter.WriteOptionalElement(XmlTag.AltPartNumber, AltPartNumber);
			xmlWriter.WriteRequiredElement(XmlTag.ListUnitAmount, ListUnitAmount);
			xmlWriter.WriteRequiredElement(XmlTag.SaleUnitAmount, SaleUnitAmount);
			xmlWriter.WriteRequiredElement(XmlTag.LineQuantity, LineQuantity);
			xmlWriter.WriteRequiredElement(XmlTag.BackorderStatus, this.BackorderStatus);
			xmlWriter.WriteOptionalElement(XmlTag.BackorderExpectedDate, BackorderExpectedDate);
			xmlWriter.WriteOptionalElement(XmlTag.BackorderReceivedDate, BackorderReceivedDate);
			xmlWriter.WriteOptionalElement(XmlTag.BackorderNotes, BackorderNotes);
			xmlWriter.WriteRequiredElement(XmlTag.AllowOrdering, AllowOrdering);

			// Before version 12 the account must be set and must be a PartAccount; any other type
			// makes the cast throw.
			if (versionNumber < 12)
			{
				Asserter.AssertIsNotNull("PartAccount", this.Account);
				((PartAccount)this.Account).WriteFullXml(xmlWriter, versionNumber);
			}
		}

		#endregion

		#region Xml Tags

		/// <summary>
		/// Quantity is stored as "quantity", and the backorder dates as "backorderExpDate" and
		/// "backorderRecDate". Renaming any of them breaks reading existing XML.
		/// </summary>
		private static class XmlTag
		{
			public const string PartType = "partType";
			public const string PartStatus = "partStatus";
			public const string PartNumber = "partNumber";
			public const string IsAlternate = "isAlternate";
			public const string AltPartNumber = "altPartNumber";
			public const string ListUnitAmount = "listUnitAmount";
			public const string SaleUnitAmount = "saleUnitAmount";
			public const string LineQuantity = "quantity";
			public const string BackorderStatus = "backorderStatus";
			public const string BackorderExpectedDate = "backorderExpDate";
			public const string BackorderReceivedDate = "backorderRecDate";
			public const string BackorderNotes = "backorderNotes";
			public const string AllowOrdering = "allowOrdering";
		}

		#endregion
	}
}
