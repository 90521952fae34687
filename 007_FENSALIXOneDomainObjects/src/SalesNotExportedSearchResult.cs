/*
 * Holds one search result row about a repair order and converts it to and from XML whose layout
 * depends on a version number. The row covers the order's identifiers and linked flag, service
 * writer, insurance, owner, vehicle, in and out times, gross estimate, status, closed time and
 * priority. WriteXml emits the elements in one fixed order, and ReadXml consumes them in that
 * order, as a forward-only XmlReader requires. Among the elements written here, only isLinked is
 * version-gated, from 13 on, and the priority travels last as a nested block.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class SalesNotExportedSearchResult : XmlVersionConvertableBase
    {
        public Int64 RepairOrderID { get; set; }
        /// <summary>
        /// Declared second but serialized last, after closedDateTime, by both ReadXml and WriteXml.
        /// Declaration order has no effect on the XML, so moving this property changes nothing,
        /// while moving either serialization call would.
        /// </summary>
        public RepairOrderPriority Priority { get; set; }
        public String RepairOrderNumber { get; set; }
        public Boolean IsLinked { get; set; }
        
        public String ServiceWriterDisplayName { get; set; }

        public String InsuranceCompanyName { get; set; }
        public String InsuranceClaimNumber { get; set; }

        public String OwnerCompanyName { get; set; }
        public String OwnerFirstName { get; set; }
        public String OwnerLastName { get; set; }

        public Int16? VehicleYear { get; set; }
        public String VehicleMake { get; set; }
        public String VehicleModel { get; set; }

        public DateTime? VehicleInDateTime { get; set; }
        public DateTime? VehicleOutDateTime { get; set; }

        public Decimal? EstimateGrossAmount { get; set; }

        public FileStatus FileStatus { get; set; }

        public DateTime? ClosedDateTime { get; set; } 
	    
        /// <summary>
        /// Both root properties return the literal repeated in XmlTag.Root. The static one needs no
        /// instance, and all three must match.
        /// </summary>
        public static string XmlRootTag { get { return "salesNotExportedSearchResult"; } }
        public override string XmlTagRoot { get { return "salesNotExportedSearchResult"; } }


        private static class XmlTag
        {
            public const String Root = "salesNotExportedSearchResult";

            public const String RepairOrderID = "repairOrderID";
            public const String RepairOrderNumber = "repairOrderNumber";
            public const String IsLinked = "isLinked";

            public const String ServiceWriterDisplayName = "serviceWriterDisplayName";

            public const String InsuranceCompanyName = "insuranceCompanyName";
            public const String InsuranceClaimNumber = "insuranceClaimNumber";

            public const String OwnerCompanyName = "ownerCompanyName";
            public const String OwnerFirstName = "ownerFirstName";
            public const String OwnerLastName = "ownerLastName";

            public const String VehicleYear = "vehicleYear";
            public const String VehicleMake = "vehicleMake";
            public const String VehicleModel = "vehicleModel";

            public const String VehicleInDateTime = "vehicleInDateTime";
            public const String VehicleOutDateTime = "vehicleOutDateTime";

            public const String EstimateGrossAmount = "estimateGrossAmount";

            /// <summary>
            /// The status element is named status, not fileStatus.
            /// </summary>
            public const String FileStatus = "status";

            public const String ClosedDateTime = "closedDateTime"; 
        }

        /// <summary>
        /// Reads in WriteXml's order. Below version 13, IsLinked is set explicitly to false, so an
        /// instance that is read twice does not keep a value from an earlier read. Optional
        /// elements feed reference or nullable properties, and required ones feed the non-nullable
        /// ID, number and status.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {   
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // Present only from version 13 on, matching the version number and 13 the writer passes.
            if (versionNumber >= 13)
                IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);
            else
                IsLinked = false;

            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);

            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
            InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);

            OwnerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerCompanyName);
            OwnerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerFirstName);
            OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);

            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);

            VehicleInDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleInDateTime);
            VehicleOutDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOutDateTime);

            EstimateGrossAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateGrossAmount);

            FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);

            // ClosedDateTime is optional and nullable, and it is read just before the priority
            // block, where WriteXml writes it.
            ClosedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ClosedDateTime);
		
            // A fresh RepairOrderPriority reads its own nested block through ReadFullXml, and the
            // result is cast back. Priority is replaced on every call, and this step must stay
            // last to match WriteXml.
            Priority = (RepairOrderPriority)(new RepairOrderPriority()).ReadFullXml(xmlReader); 
        }

        /// <summary>
        /// Writes in the exact order ReadXml reads. IsLinked uses threshold 13, the same value
        /// ReadXml checks, so the two must change together.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {   
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsLinked, versionNumber, 13, IsLinked);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyName, InsuranceCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceClaimNumber, InsuranceClaimNumber);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerCompanyName, OwnerCompanyName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerFirstName, OwnerFirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.OwnerLastName, OwnerLastName);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleYear, VehicleYear);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMake, VehicleMake);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleModel, VehicleModel);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInDateTime, VehicleInDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutDateTime, VehicleOutDateTime);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateGrossAmount, EstimateGrossAmount);

            // Written as a required element, which ReadXml parses back with the enum-name helper.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, FileStatus);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClosedDateTime, ClosedDateTime);
		
            // Priority must be set before writing, because WriteFullXml is called on it directly
            // and a null value throws a NullReferenceException.
            Priority.WriteFullXml(xmlWriter); 
        }
    }
}
