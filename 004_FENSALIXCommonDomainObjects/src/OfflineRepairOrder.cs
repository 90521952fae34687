/*
 * Bundles a RepairOrder with lead, assignment, workfile, merge-source and archive-search
 * identifiers, an optional EstimateAdjustment and gross amount, and current and original
 * LocationInformation, so the order can be cached offline and stored as versioned XML under
 * "offlineRepairOrder". Every property has a private setter, so values come only from the full
 * constructor or from ReadXml. The setters for RepairOrder and both location objects assert
 * non-null. WriteXml dereferences all three, and OfflineDocumentID dereferences the repair order.
 * ReadXml expects elements in exactly the order WriteXml writes them.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Entity allowing a user to checkout a repair order to make changes to it when they are 
    /// disconnected from their normal network environment.
    /// </summary>
    [Serializable]
    public sealed class OfflineRepairOrder : XmlVersionConvertableBase, IOfflineCacheable, IXmlConvertable
    {
        /// <summary>
        /// Backing fields for the three asserted properties. A parameterless instance leaves them
        /// null until ReadXml assigns them.
        /// </summary>
        private RepairOrder _repairOrder;
        private LocationInformation _locationInformation;
        private LocationInformation _originalLocationInformation;

        /// <summary>
        /// Single source for the type code; OfflineDocumentTypeCode returns this constant.
        /// </summary>
        public const string DocumentTypeCode = "Repair Order";

        /// <summary>
        /// Leaves every property unset for ReadXml to fill. Until then OfflineDocumentID and
        /// WriteXml would dereference null.
        /// </summary>
        public OfflineRepairOrder()
        {
        }

        /// <summary>
        /// Shared class constructor composition.
        /// </summary>
        public OfflineRepairOrder(Int64? leadID, Int64? assignmentID, Int64? pathwaysWorkfileID, Int64? repairOrderID, Int64? mergeSourceID, Int64? archiveWorkfileSearchID, CustomerVisitStage? mergeSourceStage, EstimateAdjustment estimateAdjustment, Decimal? estimateGrossAmount, RepairOrder repairOrder, LocationInformation locationInformation, LocationInformation originalLocationInformation)
        {
            // Each value goes through the private setters. A null repairOrder, locationInformation
            // or originalLocationInformation therefore reaches Asserter.AssertIsNotNull, while the
            // nullable IDs and estimateAdjustment may be null.
            LeadID = leadID;
            AssignmentID = assignmentID;
            PathwaysWorkfileID = pathwaysWorkfileID;
            RepairOrderID = repairOrderID;
            MergeSourceID = mergeSourceID;
            ArchiveWorkfileSearchID = archiveWorkfileSearchID;
            MergeSourceStage = mergeSourceStage;
            EstimateAdjustment = estimateAdjustment;
            EstimateGrossAmount = estimateGrossAmount;
            RepairOrder = repairOrder;
            LocationInformation = locationInformation;
            OriginalLocationInformation = originalLocationInformation;
        }

        public Int64? LeadID
        {
            get; private set;
        }

        public Int64? AssignmentID
        {
            get; private set;
        }

        public Int64? PathwaysWorkfileID
        {
            get; private set;
        }

        public Int64? RepairOrderID
        {
            get; private set;
        }

        /// <summary>
        /// Gets a PathwaysWorkfileID or AssignmentID, depending on whether it is a merge or a commit, respectively.
        /// </summary>
        public Int64? MergeSourceID
        {
            get; private set;
        }

        public Int64? ArchiveWorkfileSearchID
        {
            get; private set;
        }

        public CustomerVisitStage? MergeSourceStage
        {
            get; private set;
        }

        public EstimateAdjustment EstimateAdjustment
        {
            get; private set;
        }

        /// <summary>
        /// Gross associated with an estimate we may not be able to associate with the actual repair order that it belongs
        /// to because it was exported prior to the write path for gross.
        /// 
        /// The EstimateDetailUnparsedXml is not saved, it's too big; components 
        /// of it (EstimateGrossAmount, EstimateAdjustment) are saved instead, hence the reason for those properties.
        /// </summary>
        public Decimal? EstimateGrossAmount
        {
            get; private set;
        }

        public RepairOrder RepairOrder
        {
            get
            {
                return this._repairOrder;
            }
            private set
            {
                // Checks the value before storing it, so the constructor and ReadXml cannot
                // silently leave the repair order null.
                Asserter.AssertIsNotNull("RepairOrder", value);
                this._repairOrder = value;
            }
        }

        public LocationInformation LocationInformation
        {
            get
            {
                return this._locationInformation;
            }
            private set
            {
                Asserter.AssertIsNotNull("LocationInformation", value);
                this._locationInformation = value;
            }
        }

        public LocationInformation OriginalLocationInformation
        {
            get
            {
                return this._originalLocationInformation;
            }
            private set
            {
                Asserter.AssertIsNotNull("OriginalLocationInformation", value);
                this._originalLocationInformation = value;
            }
        }

        #region IOfflineCacheable Implementation

        /// <summary>
        /// The offline identity is the repair order's OfflineTrackingID, so it follows whichever
        /// RepairOrder instance is held and needs RepairOrder to be set first.
        /// </summary>
        public Guid OfflineDocumentID
        {
            get
            {
                return this._repairOrder.OfflineTrackingID;
            }
        }

        /// <summary>
        /// This property is intended to keep the code simpler over in Offline, which previously wrote hard-coded 
        /// string constants to represent the document type.
        /// </summary>
        public string OfflineDocumentTypeCode
        {
            get
            {
                return DocumentTypeCode;
            }
        }

        /// <summary>
        /// Key strings, each equal to its constant's own name. They are not used by this class's
        /// XML methods.
        /// </summary>
        public sealed class PropertyKeyNames
        {
            public const string RepairOrderNumber = "RepairOrderNumber";
            public const string OwnerName = "OwnerName";
            public const string VehicleDescription = "VehicleDescription";
            public const string PrimaryPhoneNumber = "PrimaryPhoneNumber";
            public const string InsuranceCompany = "InsuranceCompany";
            public const string ClaimNumber = "ClaimNumber";
            public const string EstimateAmount = "EstimateAmount";
        }

        #endregion

        #region WriteFullXml

        /// <summary>
        /// The "EstimateGrossAmount" tag starts with an upper-case letter, unlike the others.
        /// Changing it would stop previously written documents from reading back.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "offlineRepairOrder";
            public const string LeadID = "leadID";
            public const string AssignmentID = "assignmentID";
            public const string PathwaysWorkfileID = "pathwaysWorkfileID";
            public const string RepairOrderID = "repairOrderID";
            public const string MergeSourceID = "mergeSourceID";
            public const string ArchiveWorkfileSearchID = "archiveWorkfileSearchID";
            public const string MergeSourceStage = "mergeSourceStage";
            public const string EstimateGrossAmount = "EstimateGrossAmount";
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Reads the optional IDs and stage, then an optional estimate adjustment, the optional
        /// gross amount, and finally the repair order and the two location objects, mirroring
        /// WriteXml.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.LeadID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.LeadID);
            this.AssignmentID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.AssignmentID);
            this.PathwaysWorkfileID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.PathwaysWorkfileID);
            this.RepairOrderID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            this.MergeSourceID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.MergeSourceID);
            this.ArchiveWorkfileSearchID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ArchiveWorkfileSearchID);
            this.MergeSourceStage = XmlUtility.ReadOptionalElementAsEnumName<CustomerVisitStage>(xmlReader, XmlTag.MergeSourceStage);

            // The adjustment has no wrapper element of its own. The reader is expected to sit on
            // the next element, and the adjustment is only created and read when that element's
            // name equals EstimateAdjustment.RootXmlTag. Otherwise the property keeps its current
            // value (null on a fresh instance), matching WriteXml, which skips it when null.
            if (xmlReader.Name == DomainObjects.EstimateAdjustment.RootXmlTag)
            {
                this.EstimateAdjustment = new EstimateAdjustment();
                this.EstimateAdjustment.ReadFullXml(xmlReader);
            }

            this.EstimateGrossAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.EstimateGrossAmount);

            // Each nested object is created fresh and assigned through its asserting setter before
            // it reads itself. The order (repair order, current location, original location) must
            // match WriteXml.
            this.RepairOrder = new RepairOrder();
            this.RepairOrder.ReadFullXml(xmlReader, versionNumber);

            this.LocationInformation = new LocationInformation();
            this.LocationInformation.ReadFullXml(xmlReader, versionNumber);

            this.OriginalLocationInformation = new LocationInformation();
            this.OriginalLocationInformation.ReadFullXml(xmlReader, versionNumber);
        }

        /// <summary>
        /// Writes the optional scalars, the adjustment only when present, the gross amount, then
        /// the three nested objects.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LeadID, this.LeadID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignmentID, this.AssignmentID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PathwaysWorkfileID, this.PathwaysWorkfileID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderID, this.RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MergeSourceID, this.MergeSourceID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ArchiveWorkfileSearchID, this.ArchiveWorkfileSearchID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MergeSourceStage, this.MergeSourceStage);

            // Skipped when null; ReadXml detects its absence by checking the element name.
            if (this.EstimateAdjustment != null)
            {
                this.EstimateAdjustment.WriteFullXml(xmlWriter);
            }

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateGrossAmount, this.EstimateGrossAmount);

            // Dereferences all three objects, so they must have been set by the full constructor
            // or by ReadXml.
            this.RepairOrder.WriteFullXml(xmlWriter, versionNumber);
            this.LocationInformation.WriteFullXml(xmlWriter, versionNumber);
            this.OriginalLocationInformation.WriteFullXml(xmlWriter, versionNumber);
        }

        #endregion
    }
}
