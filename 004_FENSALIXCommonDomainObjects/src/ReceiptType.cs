/*
 * A reference entry for a customer payment type. After the base fields it adds whether the type is
 * depositable, whether it is an adjustment, and an optional adjustment limit, each tied to an XML
 * version number when written.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class ReceiptType : IDMapBase, IActive
	{
		private class XmlTag : ListConvertableBase.XmlTag
		{
			/// <summary>
			/// Hides the base Root, so this entry is serialised under its own root tag.
			/// </summary>
			public new const string Root = "customerPaymentType";

			public const string IsDepositable = "isDepositable";
			public const string IsAdjustment = "isAdjustment";
			public const string AdjustmentLimit = "adjustmentLimit";
		}

		public static string XmlRootTag { get { return XmlTag.Root; } }
		protected override string xmlTagRoot { get { return XmlTag.Root; } }

		public bool IsDepositable { get; set; }
		public bool IsAdjustment { get; set; }
		
		public decimal? AdjustmentLimit { get; set; }
				
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			base.ReadXml(xmlReader, versionNumber);

			// A missing boolean element leaves its property unchanged, which is false on a new
			// instance. AdjustmentLimit, by contrast, is assigned whatever the optional read
			// returns.
			bool? isDepositableNullable = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsDepositable);
			if (isDepositableNullable != null)
			{
				IsDepositable = (bool)isDepositableNullable;
			}

			bool? isAdjustmentNullable = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsAdjustment);
			if (isAdjustmentNullable != null)
			{
				IsAdjustment = (bool)isAdjustmentNullable;
			}

			AdjustmentLimit = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.AdjustmentLimit);
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			base.WriteXml(xmlWriter,  versionNumber);

			// Written in the order ReadXml reads. isDepositable is paired with version 3, and both
			// adjustment elements with version 19.
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsDepositable, versionNumber, 3, IsDepositable);

			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsAdjustment, versionNumber, 19, IsAdjustment);
			XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.AdjustmentLimit, versionNumber, 19, AdjustmentLimit);
		}				
	}
}
