/*
 * Holds one search result row about a repair order and converts it to and from XML whose layout
 * depends on a version number. The row covers the order's identifiers and linked flag, service
 * writer, insurance, owner, vehicle, in and out times, gross estimate and priority. WriteXml emits
 * the elements in one fixed order, and ReadXml consumes them in that same order, as a forward-only
 * XmlReader requires. Among the elements written here, only isLinked is version-gated, from 13 on.
 * The priority travels last as a nested block that RepairOrderPriority handles itself.
 */
using System;
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class DeliveredNotClosedSearchResult : XmlVersionConvertableBase
    {

        public Int64 RepairOrderID { get; set; }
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
        public RepairOrderPriority Priority { get; set; }

        /// <summary>
        /// The static XmlRootTag gives the root element name without an instance, while XmlTagRoot
        /// overrides the base class member. Both return the same literal, and XmlTag.Root repeats
        /// it, so a rename must change all three.
        /// </summary>
        public static string XmlRootTag { get { return "deliveredNotClosedSearchResult"; } }
        public override string XmlTagRoot { get { return "deliveredNotClosedSearchResult"; } }

        private static class XmlTag
        {
            public const String Root = "deliveredNotClosedSearchResult";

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
        }

        /// <summary>
        /// Reads elements in WriteXml's order: required ones first, then the optional strings and
        /// nullable numbers and dates. When versionNumber is below 13, IsLinked is not assigned, so
        /// it keeps whatever value the object already held, which is false on a new instance.
        /// Priority is replaced with a new object on every call rather than merged.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // Read only from version 13 on, matching the version number and 13 that WriteXml
            // passes to a version-aware helper.
            if (versionNumber >= 13)
                IsLinked = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLinked);

            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);

            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
            InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);

            OwnerCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerCompanyName);
            OwnerFirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerFirstName);
            OwnerLastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.OwnerLastName);

            // The optional year, times and estimate land in nullable properties, so the helper's
            // result can be null rather than a default such as zero.
            VehicleYear = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.VehicleYear);
            VehicleMake = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMake);
            VehicleModel = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleModel);

            VehicleInDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleInDateTime);
            VehicleOutDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOutDateTime);

            EstimateGrossAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateGrossAmount);

            // The priority block comes after every simple element. A fresh RepairOrderPriority
            // parses itself through ReadFullXml, and the result is cast back to
            // RepairOrderPriority. Moving this line earlier would make the reader meet elements in
            // a different order than WriteXml produced them.
            Priority = (RepairOrderPriority)(new RepairOrderPriority()).ReadFullXml(xmlReader);
        }

        /// <summary>
        /// Writes in the exact order ReadXml reads. IsLinked goes through the version-aware writer
        /// with 13, the same threshold ReadXml checks before reading it, so both sides must change
        /// together if that threshold moves.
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

            // WriteFullXml is called directly on Priority, so Priority must be set before writing;
            // a null value throws a NullReferenceException.
            Priority.WriteFullXml(xmlWriter); 
        }
    }

}
