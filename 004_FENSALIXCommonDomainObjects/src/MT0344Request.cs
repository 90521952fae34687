/*
 * Asks for data by any mix of three optional 64-bit identifiers (customer visit, repair order and
 * assignment), each carried as an optional XML element in a fixed order.
 */
namespace FENSALIX.Common.DomainObjects
{
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;
    using System.Xml;

    public class MT0344Request : XmlConvertableBase
    {
        public MT0344Request()
        {
        }

        /// <summary>
        /// At least one identifier must have a value, and all three null fails the assert. For
        /// example, (null, 42, null) passes and leaves the other two null.
        /// </summary>
        public MT0344Request(long? customerVisitID, long? repairOrderID, long? assignmentID)
        {
            Asserter.Assert(customerVisitID.HasValue || repairOrderID.HasValue || assignmentID.HasValue, "Invalid parameter detected.");

            this.CustomerVisitID = customerVisitID;
            this.RepairOrderID = repairOrderID;
            this.AssignmentID = assignmentID;
        }

        public long? CustomerVisitID { get; private set; }

        public long? RepairOrderID { get; private set; }

        public long? AssignmentID { get; private set; }

        #region XmlConvertableBase Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the three elements in the order WriteXml writes them. No at-least-one check is
        /// made here, unlike the constructor, so a read object can hold three nulls.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            CustomerVisitID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.CustomerVisitID);
            RepairOrderID   = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            AssignmentID    = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.AssignmentID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The order here must stay in step with ReadXml, which consumes the elements one after
            // another.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CustomerVisitID, CustomerVisitID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderID,   RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.AssignmentID,    AssignmentID);
        }

        #endregion

        #region XmlTag Helper Class

        private static class XmlTag
        {
            public const string Root             = "mt0344Request";
            public const string CustomerVisitID  = "customerVisitID";
            public const string RepairOrderID    = "repairOrderID";
            public const string AssignmentID     = "assignmentID";
        }

        #endregion
    }
}
