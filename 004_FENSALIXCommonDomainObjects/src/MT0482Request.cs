/*
 * Describes moving an amount into a miscellaneous account on a repair order as versioned XML. It
 * carries the repair order and part IDs, a nested MiscAccount, the amount and a description. All
 * properties have public setters, and the nested account is read and written through its own full
 * XML with the caller's version number, between the part ID and the amount.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Xml;

    public sealed class MT0482Request : XmlVersionConvertableBase
    {
        /// <summary>
        /// Leaves MiscAccount null and the IDs at 0. A caller must set MiscAccount before WriteXml,
        /// which calls into it.
        /// </summary>
        public MT0482Request() { }

        /// <summary>The ROID we are adding parts to</summary>
        public long RepairOrderID { get; set; }

        /// <summary>The ROPartID we are transferring to</summary>
        public long RepairOrderPartID { get; set; }

        /// <summary>The ROPartOpCode TransferAccountID we are transferring to</summary>
        public MiscAccount MiscAccount { get; set; }

        /// <summary>Amount to transfer ($)</summary>
        public decimal TransferAmount { get; set; }

        /// <summary>Description to use</summary>
        public string Description { get; set; }

        /// <summary>Returns the root xml tag for the object</summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read in the exact order WriteXml writes them, since each read expects
            // the next tag in sequence.
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderPartID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderPartID);
            // A new MiscAccount is created on every read and fills itself from its own root
            // element.
            MiscAccount = new MiscAccount();
            this.MiscAccount.ReadFullXml(xmlReader, versionNumber);
            TransferAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TransferAmount);
            Description = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Description);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderPartID, RepairOrderPartID);
            // The account's full XML goes between the part ID and the amount, matching where
            // ReadXml expects it.
            MiscAccount.WriteFullXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransferAmount, TransferAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Description, Description);
        }

        internal static class XmlTag
        {
            public const string Root = "mt0482Request";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderPartID = "repairOrderPartID";
            public const string TransferAccountID = "transferAccountID";
            public const string TransferAmount = "transferAmount";
            public const string Description = "description";
        }
    }
}
