/*
 * Describes moving an amount into parts on a repair order as versioned XML. It carries the IDs, a
 * nested part account, the amount, a part number, a description, a list of labor-assignment
 * updates and an optional line-units adjustment. The list and the adjustment are written with
 * version 37 passed as their minimum version. ReadXml handles the list's absence by checking the
 * current element name and reads the adjustment with the optional reader. All other elements are
 * required and must keep the same order on both sides.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Collections.Generic;
    using System.Xml;

    public sealed class MT0481Request : XmlVersionConvertableBase
    {
        public MT0481Request() {}

        /// <summary>The ROID we are adding parts to</summary>
        public long RepairOrderID { get; set; }

        /// <summary>The ROLaborID we are transferring to</summary>
        public long RepairOrderLaborID { get; set; }

        /// <summary>The ROLaborOpCode TransferAccountID we are transferring to</summary>
        public PartAccount PartAccount { get; set; }

        /// <summary>Amount to transfer ($)</summary>
        public decimal TransferAmount { get; set; }

        /// <summary>Part Number to use</summary>
        public string PartNumber { get; set; }

        /// <summary>Part description to use</summary>
        public string Description { get; set; }

        /// <summary>The Operation assignment adjustment items</summary>
        public readonly List<LaborAssignmentUpdateItem> LaborAssignmentUpdateItems = new List<LaborAssignmentUpdateItem>();

        /// <summary>Line Units to sent to estimating system</summary>
        public decimal? LineUnitsAdjustment { get; set; }

        /// <summary>Returns the root xml tag for the object</summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {

            // Required elements are read strictly in WriteXml's order. The nested PartAccount sits
            // between the labor ID and the amount.
            RepairOrderID          = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderLaborID     = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderLaborID);
            // A new PartAccount replaces any earlier one and reads its own root element using the
            // same version number.
            PartAccount            = new PartAccount();
            PartAccount.ReadFullXml(xmlReader, versionNumber);
            TransferAmount         = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TransferAmount);
            PartNumber             = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.PartNumber);
            Description            = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Description);

            // The list element may be absent. In that case the reader is already on the next
            // element, the name check fails, and the list is left as it was.
            if (xmlReader.Name == XmlTag.LaborAssignmentUpdateItems)
            {
                // Items are added to the readonly list created with the object, so a freshly
                // constructed request ends up with exactly the items read.
                CollectionXmlConverter.ReadFullXml(xmlReader, LaborAssignmentUpdateItems, XmlTag.LaborAssignmentUpdateItems);  
            }

            // Read with the optional reader after the list, matching the version-gated write of
            // this element.
            LineUnitsAdjustment    = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.LineUnitsAdjustment);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderLaborID, RepairOrderLaborID);
            PartAccount.WriteFullXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransferAmount, TransferAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PartNumber, PartNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Description, Description);
            // Here 37 is passed alongside versionNumber as the minimum version, the same way
            // MT0327Response passes 3 for its flag, and the adjustment on the next line uses the
            // same gate.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, 37, LaborAssignmentUpdateItems, XmlTag.LaborAssignmentUpdateItems);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.LineUnitsAdjustment, versionNumber, 37, LineUnitsAdjustment);
        }

        internal static class XmlTag
        {
            public const string Root                     = "mt0481Request";
            public const string RepairOrderID            = "repairOrderID";
            public const string RepairOrderLaborID       = "repairOrderLaborID";
            public const string TransferAccountID        = "transferAccountID";
            public const string TransferAmount           = "transferAmount";
            public const string PartNumber               = "partNumber";
            public const string Description              = "description";
            public const string LaborAssignmentUpdateItems = "laborAssignmentUpdateItems";
            public const string LineUnitsAdjustment = "lineUnitsAdjustment";
        }
    }
}
