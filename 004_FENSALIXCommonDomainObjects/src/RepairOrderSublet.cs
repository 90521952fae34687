/*
 * Represents one sublet line of a repair order, adding only an additional cost type to the
 * item-wide fields in RepairOrderItemBase. Its XML is that type followed, for versions below 12,
 * by an embedded MiscAccount. When reading, the account is recognised by its element name rather
 * than by version.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class RepairOrderSublet : RepairOrderItemBase
	{
		public RepairOrderSublet()
			:
			base(RepairOrderItemType.Sublet)
		{
		}

		public AdditionalCostType AdditionalCostType { get; set; }

		#region XmlConvertableBase (overrides)

		protected override void readExtendedXml(XmlReader xmlReader, int versionNumber)
		{
			this.AdditionalCostType = XmlUtility.ReadRequiredElementAsEnumName<AdditionalCostType>(xmlReader, XmlTag.AdditionalCostType);

			// The account appears only in XML written before version 12; when it is absent,
			// Account is left as it was.
			if (xmlReader.Name == MiscAccount.XmlRootTag)
			{
				this.Account = new MiscAccount();
				((MiscAccount)this.Account).ReadFullXml(xmlReader, versionNumber);
			}
		}

		protected override void writeExtendedXml(XmlWriter xmlWriter, int versionNumber)
		{
			xmlWriter.WriteRequiredElement(XmlTag.AdditionalCostType, this.AdditionalCostType);

			// Before version 12 the account must be non-null and a MiscAccount, or the cast
			// throws.
			if (versionNumber < 12)
			{
				Asserter.AssertIsNotNull("AdditionalCostAccount", this.Account);
				((MiscAccount)this.Account).WriteFullXml(xmlWriter, versionNumber);
			}
		}

		#endregion

		#region Xml Tags

		private static class XmlTag
		{
			public const string AdditionalCostType = "additionalCostType";
		}

		#endregion
	}
}
