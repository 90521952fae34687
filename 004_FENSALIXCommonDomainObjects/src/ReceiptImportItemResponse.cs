/*
 * Reports the outcome for one imported receipt item: a ReceiptImportItemResult plus the repair
 * order number, facility name and owner name. The ClientGuid is passed in rather than generated,
 * and it uses the same clientGuid element name as ReceiptImportItem, so a response can carry an
 * item's GUID back. Unlike ReceiptImportItem, every element here is required when reading and when
 * writing.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class ReceiptImportItemResponse : XmlConvertableBase
    {
        #region XmlTag internal class
        private static class XmlTag
        {
            internal const string Root = "receiptImportItemResponse";
            internal const string ClientGuid = "clientGuid";
            internal const string Result = "result";
            internal const string RepairOrderNumber = "repairOrderNumber";
            internal const string RepairFacilityName = "repairFacilityName";
            internal const string OwnerName = "ownerName";
        }
        #endregion

        #region Public Properties
        public Guid ClientGuid { get; private set; }
        public ReceiptImportItemResult Result { get; private set; }
        public string RepairOrderNumber { get; private set; }
        public string RepairFacilityName { get; private set; }
        public string OwnerName { get; private set; }

        #endregion

        #region Constructor(s)
        public ReceiptImportItemResponse()
        {

        }

        /// <summary>
        /// Values are stored without checks, so a null string here is later handed as is to
        /// WriteRequiredElement.
        /// </summary>
        public ReceiptImportItemResponse(Guid clientGuid, ReceiptImportItemResult result, string repairOrderNumber, string repairFacilityName, string ownerName)
        {
            ClientGuid = clientGuid;
            Result = result;
            RepairOrderNumber = repairOrderNumber;
            RepairFacilityName = repairFacilityName;
            OwnerName = ownerName;
        }
        #endregion

        #region XmlConvertableBase Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            ClientGuid = xmlReader.ReadRequiredElementAsGuid(XmlTag.ClientGuid);
            // The result is read through the enum-name helper and assigned directly to Result.
            Result = xmlReader.ReadRequiredElementAsEnumName<ReceiptImportItemResult>(XmlTag.Result);
            // The three strings are read in the order WriteXml writes them: repair order number,
            // facility name, owner name.
            RepairOrderNumber = xmlReader.ReadRequiredElement(XmlTag.RepairOrderNumber);
            RepairFacilityName = xmlReader.ReadRequiredElement(XmlTag.RepairFacilityName);
            OwnerName = xmlReader.ReadRequiredElement(XmlTag.OwnerName);
        }
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ClientGuid, ClientGuid);
            xmlWriter.WriteRequiredElement(XmlTag.Result, Result);
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderNumber, RepairOrderNumber);
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityName, RepairFacilityName);
            xmlWriter.WriteRequiredElement(XmlTag.OwnerName, OwnerName);
        }

        #endregion
    }

}
