using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// One row of an owner obtained estimate search, written and read as unversioned XML.
    /// </summary>
    public sealed class OwnerObtainedEstimatingSearchResult : XmlConvertableBase
    {
        private sealed class XmlTag
        {
            public const string Root = "ownerObtainedEstimatingSearchResult";
            public const string RequestID = "requestID";
            public const string AuditID = "auditID";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairerID = "repairerID";
            public const string RepairFacilityID = "repairFacilityID";
            public const string CarrierCode = "carrierCode";
            public const string OwnerFirstName = "ownerFirstName";
            public const string OwnerLastName = "ownerLastName";
            public const string OwnerCompanyName = "ownerCompanyName";
            public const string VehicleYear = "vehicleYear";
            public const string VehicleMake = "vehicleMake";
            public const string VehicleModel = "vehicleModel";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string FileStatus = "fileStatus";
        }

        /// <summary>
        /// The request ID of the original inbound file request message.
        /// </summary>
        public System.Guid RequestID { get; set; }

        /// <summary>
        /// The ID of the ownerObtainedEstimatingAudit record within the assigned Workfile Request Processing database.
        /// </summary>
        /// <remarks>
        /// This is used as the relational ID between the OE and Workfile Request Processing databases for cases where the request resulted in the creation of a new repair order within the repair facility's Vehicle Scoping database.
        /// </remarks>
        public int AuditID { get; set; }

        /// <summary>
        /// The repair order ID within the repair facility's Vehicle Scoping database associated with the repair order that these receipt details belong to.
        /// </summary>
        public long? RepairOrderID { get; set; } 

        /// <summary>
        /// The facility ID of the estimating repairer associated with the inbound file request.
        /// </summary>
        public int? RepairerID { get; set; }

        /// <summary>
        /// The repair facility ID of the repair order that the new estimate data is associated with.
        /// </summary>
        public int? RepairFacilityID { get; set; }

        /// <summary>
        /// The carrier code of the insurance estimate as reported by the insurer.
        /// </summary>
        public string CarrierCode { get; set; }

        /// <summary>
        /// The owner/customer first name of the repair order that the new estimate data is associated with.
        /// </summary>
        public string OwnerFirstName { get; set; }

        /// <summary>
        /// The owner/customer last name of the repair order that the new estimate data is associated with.
        /// </summary>
        public string OwnerLastName { get; set; }

        /// <summary>
        /// The owner/customer company name of the repair order that the new estimate data is associated with.
        /// </summary>
        public string OwnerCompanyName { get; set; }

        /// <summary>
        /// The year of the vehicle of the repair order that the new estimate data is associated with.
        /// </summary>
        public short? VehicleYear { get; set; }

        /// <summary>
        /// The make of the vehicle of the repair order that the new estimate data is associated with.
        /// </summary>
        public string VehicleMake { get; set; }

        /// <summary>
        /// The model of the vehicle of the repair order that the new estimate data is associated with.
        /// </summary>
        public string VehicleModel { get; set; }

        /// <summary>
        /// The repair facility specific repair order number of the repair order that the new estimate data is associated with.
        /// </summary>
        public string RepairOrderNumber { get; set; }

        /// <summary>
        /// Plain text status with no fixed set of values in this class.
        /// </summary>
        public string FileStatus { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Only requestID and auditID are required; every other element may be missing and then
        /// reads as null.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Read order must match WriteXml element for element.
            RequestID = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.RequestID);
            AuditID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AuditID);
            RepairOrderID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairerID);
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            CarrierCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierCode);
            OwnerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerFirstName);
            OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);
            OwnerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerCompanyName);
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);
            RepairOrderNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairOrderNumber);
            FileStatus = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FileStatus);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The null optional values are omitted from the output, which the optional reads
            // tolerate.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RequestID, RequestID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AuditID, AuditID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairerID, RepairerID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, CarrierCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerFirstName, OwnerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerLastName, OwnerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerCompanyName, OwnerCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FileStatus, FileStatus);
        }
    }
}
