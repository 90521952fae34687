/*
 * Describes a transfer of labor hours onto a repair order as versioned XML. It carries the repair
 * order and new part IDs, a nested labor account, the amount, the operation type, a description
 * and the hours. All properties have public setters, so callers fill the object directly through
 * the implicit constructor. The nested LaborAccount is written and read through its own full XML
 * with the same version number, placed between the part ID and the amount.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Xml;

    public sealed class MT0480Request : XmlVersionConvertableBase
    {
        /// <summary>The ROID we are adding hours to</summary>
        public long RepairOrderID { get; set; }

        /// <summary>New ROPartID we will be creating</summary>
        public long RepairOrderPartID { get; set; }

        /// <summary>The transfer account ID that will be used</summary>
        public LaborAccount LaborAccount { get; set; }

        /// <summary>Amount to transfer ($)</summary>
        public decimal TransferAmount { get; set; }

        /// <summary>The operation type ID</summary>
        public OperationType OperationType { get; set; }

        /// <summary>Description that will be used</summary>
        public string Description { get; set; }

        /// <summary>The labor hours amount transferred</summary>
        public decimal LaborHours { get; set; }

        #region XmlConvertableBase Implementation

        /// <summary>
        /// Returns the root xml tag for the object
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Elements are consumed strictly in the order WriteXml writes them, so changing the order
        /// on one side alone would make the reader meet the wrong tag.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID     = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderPartID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderPartID);

            // A new LaborAccount is created on each read and filled from its own root element,
            // replacing any account set before.
            this.LaborAccount = new LaborAccount();
            LaborAccount.ReadFullXml(xmlReader,versionNumber);

            TransferAmount    = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TransferAmount);
            // OperationType travels as its numeric ID, matching the int cast in WriteXml. For
            // example, a member with value 3 is written as 3 and read back as that member.
            this.OperationType = XmlUtility.ReadRequiredElementAsEnumID<OperationType>(xmlReader, XmlTag.OperationType);
            Description       = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Description);
            LaborHours        = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.LaborHours);;
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderPartID, RepairOrderPartID);
            // LaborAccount must be set before writing because it is called directly here, and the
            // version number is passed through unchanged.
            LaborAccount.WriteFullXml(xmlWriter,versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransferAmount, TransferAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OperationType, (int)OperationType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Description, Description);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborHours, LaborHours);
        }

        #endregion

        /// <summary>
        /// XmlTag Helper class for MT0480Request
        /// </summary>
        internal static class XmlTag
        {
            public const string Root              = "mt0480Request";
            public const string RepairOrderID     = "repairOrderID";
            public const string RepairOrderPartID = "repairOrderPartID";
            public const string TransferAmount    = "transferAmount";
            public const string OperationType     = "operationType";
            public const string Description       = "description";
            public const string LaborHours        = "laborHours";
        }
    }
}
