/*
 * Carries a repair facility ID, a repair order number and an optional 64-bit repair order ID as an
 * XML message under the mt0311Request root. Instances come either from the parameterless
 * constructor followed by ReadXml, or from the three-argument constructor, which copies its
 * arguments into the properties without checks. The facility ID and order number use the required
 * helpers and the repair order ID the optional ones, in the same order on read and write.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT0311Request : XmlConvertableBase
    {
        #region XmlConvertableBase Members

        private sealed class XmlTag
        {
            public const string Root = "mt0311Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string RepairOrderID = "repairOrderID";
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            // The repair order ID is nullable. A null from the optional reader is stored as null,
            // and WriteXml hands the nullable value to the optional writer.
            RepairOrderID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderID);
        }
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor for this class. This constructor is required for XML deserialization.
        /// </summary>
        public MT0311Request()
        {
            // Intentionally left blank
        }

        /// <summary>
        /// An overloaded constructor.
        /// </summary>
        public MT0311Request(int repairFacilityID, string repairOrderNumber, long? repairOrderID)
        {
            // No argument is checked here. A null repairOrderNumber, for example, is stored as
            // given and later passed to WriteRequiredElement.
            RepairFacilityID = repairFacilityID;
            RepairOrderNumber = repairOrderNumber;
            RepairOrderID = repairOrderID;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The facility ID defaults to 0 on an instance that is neither read nor constructed with
        /// arguments.
        /// </summary>
        public int RepairFacilityID { get; set; }
        public string RepairOrderNumber { get; set; }
        public long? RepairOrderID { get; set; }

        #endregion
    }
}
