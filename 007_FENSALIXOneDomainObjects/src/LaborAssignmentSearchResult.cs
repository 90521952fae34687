/*
 * Holds one row of a labor assignment search and converts it to and from XML. ReadXml fills eleven
 * scalar properties from required elements. It then passes the same reader to three nested objects
 * in turn: a new AbstractWorker, then Owner, then Vehicle. WriteXml emits the same elements and
 * nested objects in the same order. TotalAssignedHours is normalized on every set, including the
 * one ReadXml makes, so the stored value always has exactly one decimal place.
 */
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;

namespace FENSALIX.One.DomainObjects
{

    /// <summary>
    /// Holds the labor assignment search result.
    /// </summary>
    public sealed class LaborAssignmentSearchResult : XmlConvertableBase
    {
        #region Nested Types

        private class XmlTag
        {
            public const string Root = "laborAssignmentSearchResult";

            public const string LaborAssignmentID = "laborAssignmentID";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string FileStatus = "fileStatus";
            public const string IsComplete = "isComplete";
            public const string IsCompletable = "isCompletable";
            public const string TotalAssignedHours = "totalAssignedHours";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityName = "repairFacilityName";
            public const string CreatedDateTime = "createdDateTime";
            public const string UpdatedDateTime = "updatedDateTime";
        }

        #endregion Nested Types

        #region Fields

        /// <summary>
        /// Only the TotalAssignedHours setter writes this backing field, so it always holds the
        /// rounded value.
        /// </summary>
        private decimal _totalAssignedHours;

        #endregion Fields

        #region Properties

        #region Labor Assignment

        public long LaborAssignmentID { get; set; }

        public long RepairOrderID { get; set; }

        public string RepairOrderNumber { get; set; }

        public FileStatus FileStatus { get; set; }

        public bool IsComplete { get; set; }

        public bool IsCompletable { get; set; }

        public decimal TotalAssignedHours
        {
            get
            {
                return _totalAssignedHours;
            }
            set
            {
                // Multiplying by 1.0m raises the decimal scale to at least one, and rounding to
                // one place away from zero caps it there. For example, 3 becomes 3.0, 2.45 becomes
                // 2.5, 2.44 becomes 2.4, and -2.45 becomes -2.5.
                _totalAssignedHours = decimal.Round((value) * (1.0m), 1, MidpointRounding.AwayFromZero);
            }
        }

        #endregion Labor Assignment

        #region Repair Facility

        public int RepairFacilityID { get; set; }

        public string RepairFacilityName { get; set; }

        #endregion Repair Facility

        #region EstimatePackage

        /// <summary>
        /// Owner and Vehicle are readonly and created with the instance, so they are never null.
        /// ReadXml fills these existing objects rather than replacing them.
        /// </summary>
        public readonly ContactSimple Owner = new ContactSimple();

        public readonly VehicleSimple Vehicle = new VehicleSimple();

        #endregion

        /// <summary>
        /// Unlike Owner and Vehicle, this property has a setter and no initializer. It is null
        /// until a caller sets it or ReadXml creates one, and WriteXml asserts that it is not null.
        /// </summary>
        public AbstractWorker AbstractWorker { get; set; }

        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// This value is stored under the updatedDateTime element, not under a name based on
        /// "modified".
        /// </summary>
        public DateTime ModifiedDateTime { get; set; }

        #endregion Properties

        #region XmlConvertableBase Methods

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Elements must arrive in the order WriteXml produces them. The forward-only reader is
        /// consumed step by step, and each nested ReadFullXml continues from where the scalar reads
        /// stopped.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            LaborAssignmentID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LaborAssignmentID);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            FileStatus = XmlUtility.ReadRequiredElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
            IsComplete = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsComplete);
            IsCompletable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsCompletable);
            TotalAssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalAssignedHours);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            ModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.UpdatedDateTime);

            // A fresh worker is created on every read, so any AbstractWorker set earlier is
            // discarded rather than filled in place.
            this.AbstractWorker = new AbstractWorker();
            this.AbstractWorker.ReadFullXml(xmlReader);
            this.Owner.ReadFullXml(xmlReader);
            this.Vehicle.ReadFullXml(xmlReader);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAssignmentID, LaborAssignmentID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, this.FileStatus);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsComplete, IsComplete);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsCompletable, IsCompletable);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalAssignedHours, TotalAssignedHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, RepairFacilityName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdatedDateTime, ModifiedDateTime);

            // This is the only nested object that needs a check before writing, because it has no
            // default instance; Owner and Vehicle are always present.
            Asserter.AssertIsNotNull("AbstractWorker", this.AbstractWorker);
            this.AbstractWorker.WriteFullXml(xmlWriter);
            this.Owner.WriteFullXml(xmlWriter);
            this.Vehicle.WriteFullXml(xmlWriter);
        }

        #endregion XmlConvertableBase Methods

    }
}
