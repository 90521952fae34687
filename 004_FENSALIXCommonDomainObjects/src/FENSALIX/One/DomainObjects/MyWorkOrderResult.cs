/*
 * Converts a single work-order entry to and from XML. It holds labor assignment and repair order
 * identifiers, facility details, timestamps, vehicle in and out state, a hat number, and nested
 * owner, vehicle and priority objects. ReadXml and WriteXml walk the same element sequence: first
 * the required scalar elements, then the optional ones, then the three nested objects through
 * their own ReadFullXml and WriteFullXml. Both directions take their element names from the
 * private XmlTag constants, and XmlTagRoot hands the enclosing element name to the base class.
 * TotalAssignedHours is normalised to one decimal place on every assignment, including the one
 * made while reading.
 */
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Represents the XML contained within the workAssignmentResults node which is defined in the 
    /// MT9211 MessageType response XML.
    /// </summary>
    public sealed class MyWorkOrderResult : XmlConvertableBase
    {
        #region XmlTag

        /// <summary>
        /// Element names shared by ReadXml and WriteXml; changing a value here changes both what is
        /// written and what is expected on reading, so the two stay consistent with each other but
        /// not with XML already produced under the old name.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "myWorkOrderResult";
            public const string LaborAssignmentID = "laborAssignmentID";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            //START SHOPMGT-919
            public const string IsCompletable = "isCompletable";
            //END SHOPMGT-919
            public const string TotalAssignedHours = "totalAssignedHours";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityName = "repairFacilityName";
            public const string CreatedDateTime = "createdDateTime";
            public const string UpdatedDateTime = "updatedDateTime";
            // SHOPS-2940 added serviceWriterDisplayName tag
            public const string ServiceWriterDisplayName = "serviceWriterDisplayName";
            //SM25 start
            public const string VehicleInDateTime = "vehicleInDateTime";
            public const string VehicleOutDateTime = "vehicleOutDateTime";
            //SM25 end
            //START Ids, Priority, HatNumber
            public const string IsVehicleIn = "isVehicleIn";
            public const string IsVehicleOut = "isVehicleOut";

            public const string HatNumber = "hatNumber"; 
            //END

        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public MyWorkOrderResult()
            : base()
        {
        }
        #endregion


        public long LaborAssignmentID { get; set; }
        public long RepairOrderID { get; set; }
        public string RepairOrderNumber { get; set; }
        //START SHOPMGT-919
        public bool IsCompletable { get; set; }
        //END SHOPMGT-919
        private decimal _totalAssignedHours;
        /// <summary>
        /// Backed by a field so the setter can normalise the value; no unrounded figure can be
        /// stored, because ReadXml also assigns through this property.
        /// </summary>
        public decimal TotalAssignedHours
        {
            get
            {
                return _totalAssignedHours;
            }
            set
            {
                // Multiplying by 1.0m gives the decimal a scale of at least one, so 3 is held as
                // 3.0; rounding then keeps one place with halves away from zero, so 2.25 becomes
                // 2.3, 2.24 becomes 2.2 and -2.25 becomes -2.3.
                _totalAssignedHours = decimal.Round(value * 1.0m, 1, System.MidpointRounding.AwayFromZero);
            }
        }
   
        public int RepairFacilityID { get; set; }
        public string RepairFacilityName { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public System.DateTime UpdatedDateTime { get; set; }
        // SHOPS-2940 added serviceWriterDisplayName
        public string ServiceWriterDisplayName { get; set; }
        //START SM25 Completability (IsVehicleInOrOut)
        public System.DateTime? VehicleInDateTime { get; set; }
        /// <summary>
        /// The vehicle in and out dates and flags are nullable and go through the optional read and
        /// write helpers, unlike the required fields above.
        /// </summary>
        public bool? IsVehicleIn { get; set; }

        public System.DateTime? VehicleOutDateTime { get; set; }
        public bool? IsVehicleOut { get; set; }
        //END - SM25
        public readonly ContactSimple Owner = new ContactSimple();
        /// <summary>
        /// Owner and Vehicle are readonly and created with the object, so ReadXml fills these same
        /// instances in place rather than replacing them, and WriteXml can call them without a null
        /// check.
        /// </summary>
        public readonly VehicleSimple Vehicle = new VehicleSimple();

        /// <summary>
        /// Priority starts as null; it must be assigned, directly or by ReadXml, before WriteXml
        /// runs, since WriteXml calls WriteFullXml on it.
        /// </summary>
        public RepairOrderPriority Priority { get; set; }
        public string HatNumber { get; set; }
        //End Ids, Priority, HatNumber
        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// XmlReader is forward-only, so the elements must be consumed in exactly the order
        /// WriteXml emits them; a new field has to be added at the same position in both methods.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            LaborAssignmentID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LaborAssignmentID);
            RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            RepairOrderNumber = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            //START SHOPMGT-919
            IsCompletable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsCompletable);
            //END SHOPMGT-919
            TotalAssignedHours = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalAssignedHours);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            UpdatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.UpdatedDateTime);
            // SHOPS-2940 added serviceWriterDisplayName
            ServiceWriterDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ServiceWriterDisplayName);
            //SM25 Completability start
            VehicleInDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleInDateTime);
            IsVehicleIn = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsVehicleIn);

            VehicleOutDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.VehicleOutDateTime);
            IsVehicleOut = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsVehicleOut);
            //SM25(end)


            //START New Tags and logic
            HatNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HatNumber);
            // The nested objects come after all scalar elements, in the order owner, vehicle,
            // priority, mirroring WriteXml.
            Owner.ReadFullXml(xmlReader);
            Vehicle.ReadFullXml(xmlReader);
            // A fresh RepairOrderPriority reads itself and the returned object is cast back,
            // replacing any previous Priority instead of filling it in place.
            Priority = (RepairOrderPriority)new RepairOrderPriority().ReadFullXml(xmlReader);
            //END 
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAssignmentID, LaborAssignmentID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber, RepairOrderNumber);
            //START SHOPMGT-919
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsCompletable, IsCompletable);
            //END SHOPMGT-919

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalAssignedHours, TotalAssignedHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, RepairFacilityName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UpdatedDateTime, UpdatedDateTime);
            // SHOPS-2940 added serviceWriterDisplayName
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ServiceWriterDisplayName, ServiceWriterDisplayName);
            //SM25 start
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleInDateTime, VehicleInDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleIn, IsVehicleIn);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleOutDateTime, VehicleOutDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsVehicleOut, IsVehicleOut);
            //SM25(end)
            //START New Tags and logic...
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HatNumber, HatNumber);          
            Owner.WriteFullXml(xmlWriter);
            Vehicle.WriteFullXml(xmlWriter);
            Priority.WriteFullXml(xmlWriter);
            //END
        }
        #endregion
    }
}
