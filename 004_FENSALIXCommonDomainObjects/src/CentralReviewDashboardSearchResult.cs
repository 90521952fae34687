/*
 * Carries one row of the central review dashboard search as versioned XML, flattening repair
 * order, customer, vehicle, insurer, facility and review fields into a single list of child
 * elements. ReadXml and WriteXml walk the same tags in the same order. The priority is embedded as
 * its own nested XML object right after ActionDateTime. The versionNumber supplied through the
 * versioned base decides whether the writer includes the trailing claim and review fields (minimum
 * 29) and HasMoreResults (minimum 47), so both sides must agree on it.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class CentralReviewDashboardSearchResult : XmlVersionConvertableBase
    {

        /// <summary>
        /// Element names for every field except Priority, which brings its own root tag. Reader and
        /// writer share these strings, so changing one changes the format for both sides.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "centralReviewDashboardSearchResult";
            public const string RepairOrderID = "repairOrderID";
            /// <summary>
            /// Despite the "ID" in its name, this tag carries the Stage enum, which ReadXml reads
            /// back by enum name.
            /// </summary>
            public const string CustomerVisitStageID = "customerVisitStageID";
            public const string ActionDateTime = "actionDateTime";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string HatNumber = "hatNumber";
            public const string IsLinked = "isLinked";
            public const string CustomerFirstName = "customerFirstName";
            public const string CustomerLastName = "customerLastName";
            public const string CustomerCompanyName = "customerCompanyName";
            public const string VehicleYear = "vehicleYear";
            public const string VehicleMake = "vehicleMake";
            public const string VehicleModel = "vehicleModel";
            public const string InsuranceCompanyName = "insuranceCompanyName";
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            public const string AdvisorScore = "advisorScore";
            public const string EstimateAmount = "estimateAmount";
            public const string VehicleIn = "vehicleIn";
            public const string VehicleOut = "vehicleOut";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityName = "repairFacilityName";
            public const string InsuranceClaimNumber = "insuranceClaimNumber";
            public const string EstimateSupplementNumber = "estimateSupplementNumber";
            public const string PrimaryPointOfImpact = "primaryPointOfImpact";
            public const string ClaimOfficeCode = "claimOfficeCode";
            public const string LastReviewerDisplayName = "lastReviewerDisplayName";
            public const string SentForReviewCount = "sentForReviewCount";
            public const string HasMoreResults = "hasMoreResults";
        }

        public long RepairOrderID { get; set; }

        public CustomerVisitStage Stage { get; set; }

        public DateTime ActionDateTime { get; set; }

        /// <summary>
        /// Has no tag of its own and is serialized as a nested RepairOrderPriority element. It must
        /// be non-null before WriteXml, which calls WriteFullXml on it directly.
        /// </summary>
        public RepairOrderPriority Priority { get; set; }

        public string RepairOrderNumber { get; set; }

        public string HatNumber { get; set; }

        public bool IsLinked { get; set;}

        public string CustomerFirstName { get; set; }

        public string CustomerLastName { get; set; }

        public string CustomerCompanyName { get; set; }

        /// <summary>
        /// Nullable because the element is optional; an absent element reads back as null rather
        /// than zero.
        /// </summary>
        public short? VehicleYear { get; set; }

        public string VehicleMake { get; set; }

        public string VehicleModel { get; set; }

        public string InsuranceCompanyName { get; set; }

        public string ServiceWriterDisplayName { get; set; }

        public short? AdvisorScore { get; set; }


        public decimal? EstimateAmount { get; set; }

        public DateTime? VehicleIn { get; set; }

        public DateTime? VehicleOut { get; set; }

        /// <summary>
        /// Required on both read and write, unlike the nullable fields around it, so every row
        /// names its facility.
        /// </summary>
        public int RepairFacilityID { get; set; }

        public string RepairFacilityName { get; set; }

        public string InsuranceClaimNumber { get; set; }

        public string EstimateSupplementNumber { get; set; }

        /// <summary>
        /// Primary Point of Impact shown on the Central Review Dashboard screen
        /// </summary>
        public PointOfImpact? PrimaryPointOfImpact { get; set; }
        /// <summary>
        /// Claim Office Code shown on the Central Review Dashboard grid
        /// </summary>
        public string ClaimOfficeCode { get; set; }
        
        public string LastReviewerDisplayName { get; set; }

        public int? SentForReviewCount { get; set; }

        public bool HasMoreResults { get; set; }

        #region XML Serialization
        /// <summary>
        /// Static twin of XmlTagRoot, so callers can find this element's root name without creating
        /// an instance.
        /// </summary>
        public static string XmlRootTag { get { return XmlTag.Root; } }
        public override string XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// Reads strictly in write order; a missing required element or one read out of sequence
        /// makes the whole row fail instead of being skipped.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            // Read as an enum name rather than a number, so renaming a CustomerVisitStage member
            // would stop payloads that use the old name from parsing.
            Stage = xmlReader.ReadRequiredElementAsEnumName<CustomerVisitStage>(XmlTag.CustomerVisitStageID);
            ActionDateTime = xmlReader.ReadRequiredElementAsDateTime(XmlTag.ActionDateTime);

            // A fresh RepairOrderPriority reads its own nested element, and the returned object is
            // cast back to that type before being stored.
            Priority = (RepairOrderPriority)new RepairOrderPriority().ReadFullXml(xmlReader);
            RepairOrderNumber = xmlReader.ReadRequiredElement(XmlTag.RepairOrderNumber);
            HatNumber = xmlReader.ReadOptionalElement(XmlTag.HatNumber);
            IsLinked = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsLinked);            
            CustomerFirstName = xmlReader.ReadOptionalElement(XmlTag.CustomerFirstName);            
            CustomerLastName = xmlReader.ReadOptionalElement(XmlTag.CustomerLastName);
            CustomerCompanyName = xmlReader.ReadOptionalElement(XmlTag.CustomerCompanyName);
            VehicleYear = xmlReader.ReadOptionalElementAsInt16(XmlTag.VehicleYear);
            VehicleMake = xmlReader.ReadOptionalElement(XmlTag.VehicleMake);
            VehicleModel = xmlReader.ReadOptionalElement(XmlTag.VehicleModel);
            InsuranceCompanyName = xmlReader.ReadOptionalElement(XmlTag.InsuranceCompanyName);

            ServiceWriterDisplayName = xmlReader.ReadOptionalElement(XmlTag.ServiceWriterDisplayName);

            // Optional and nullable, so a row without an advisor score keeps null here, which is
            // different from a score of 0.
            AdvisorScore = xmlReader.ReadOptionalElementAsInt16(XmlTag.AdvisorScore);


            EstimateAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.EstimateAmount);
            VehicleIn = xmlReader.ReadOptionalElementAsDateTime(XmlTag.VehicleIn);
            VehicleOut = xmlReader.ReadOptionalElementAsDateTime(XmlTag.VehicleOut);
            // Required again after the run of optional fields; payloads must always include the
            // facility id and name.
            RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
            RepairFacilityName = xmlReader.ReadRequiredElement(XmlTag.RepairFacilityName);
            // These fields are read with optional readers and no version check, so a payload
            // written below version 29 without them leaves each as null.
            InsuranceClaimNumber = xmlReader.ReadOptionalElement(XmlTag.InsuranceClaimNumber);
            EstimateSupplementNumber = xmlReader.ReadOptionalElement(XmlTag.EstimateSupplementNumber);
            // The point of impact travels as a plain integer and is cast straight to the enum
            // without checking it is defined. For example, an absent element gives null and a
            // value of 3 gives (PointOfImpact)3.
            int? primaryPointOfImpact = xmlReader.ReadOptionalElementAsInt32(XmlTag.PrimaryPointOfImpact);
            PrimaryPointOfImpact = (primaryPointOfImpact == null) ? (PointOfImpact?)null : (PointOfImpact)primaryPointOfImpact;
            ClaimOfficeCode = xmlReader.ReadOptionalElement(XmlTag.ClaimOfficeCode);
            LastReviewerDisplayName = xmlReader.ReadOptionalElement(XmlTag.LastReviewerDisplayName);
            SentForReviewCount = xmlReader.ReadOptionalElementAsInt32(XmlTag.SentForReviewCount);
            // HasMoreResults is required from version 47 up; WriteXml leaves it out below that,
            // so older payloads read it as false.
            HasMoreResults = (versionNumber >= 47) && xmlReader.ReadRequiredElementAsBoolean(XmlTag.HasMoreResults);
        }

        /// <summary>
        /// Writes in exactly the order ReadXml expects; any new field has to go into both methods
        /// at the same position.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            // Stage is passed as the enum itself under the CustomerVisitStageID tag, matching the
            // enum-name read above.
            xmlWriter.WriteRequiredElement(XmlTag.CustomerVisitStageID, Stage);
            xmlWriter.WriteRequiredElement(XmlTag.ActionDateTime, ActionDateTime);
            ((XmlConvertableBase)Priority).WriteFullXml(xmlWriter);
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderNumber, RepairOrderNumber);
            xmlWriter.WriteOptionalElement(XmlTag.HatNumber, HatNumber);
            xmlWriter.WriteRequiredElement(XmlTag.IsLinked, IsLinked);
            xmlWriter.WriteOptionalElement(XmlTag.CustomerFirstName, CustomerFirstName);
            xmlWriter.WriteOptionalElement(XmlTag.CustomerLastName, CustomerLastName);
            xmlWriter.WriteOptionalElement(XmlTag.CustomerCompanyName, CustomerCompanyName);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleYear, VehicleYear);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleMake, VehicleMake);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleModel, VehicleModel);
            xmlWriter.WriteOptionalElement(XmlTag.InsuranceCompanyName, InsuranceCompanyName);
            xmlWriter.WriteOptionalElement(XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            xmlWriter.WriteOptionalElement(XmlTag.AdvisorScore, AdvisorScore);            
            xmlWriter.WriteOptionalElement(XmlTag.EstimateAmount, EstimateAmount);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleIn, VehicleIn);
            xmlWriter.WriteOptionalElement(XmlTag.VehicleOut, VehicleOut);
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, RepairFacilityID);
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityName, RepairFacilityName);
            // Each of these six optional elements is passed with a minimum version of 29. At
            // version 28 they are left out, and the reader's optional calls then return null.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.InsuranceClaimNumber, versionNumber, 29, InsuranceClaimNumber);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.EstimateSupplementNumber, versionNumber, 29, EstimateSupplementNumber);
            // Converts the nullable enum back to a nullable int so that a null point of impact
            // stays null on the wire instead of becoming 0.
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.PrimaryPointOfImpact, versionNumber, 29,
                (PrimaryPointOfImpact == null) ? (int?)null : (int)PrimaryPointOfImpact);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.ClaimOfficeCode, versionNumber, 29, ClaimOfficeCode);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.LastReviewerDisplayName, versionNumber, 29, LastReviewerDisplayName);
            xmlWriter.WriteOptionalElementVersionXml(XmlTag.SentForReviewCount, versionNumber, 29,
                SentForReviewCount);

            // Uses the same threshold of 47 as ReadXml, so changing one number without the other
            // would misalign the last element.
            xmlWriter.WriteRequiredElementVersionXml(XmlTag.HasMoreResults, versionNumber, 47, HasMoreResults);
        }

        #endregion
    }
}
