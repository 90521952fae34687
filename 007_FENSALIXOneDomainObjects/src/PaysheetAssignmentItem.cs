/*
 * Holds one paysheet row that ties a repair order and its vehicle status flags to a labor account,
 * with assigned, unpaid and pay figures, and converts the row to and from XML. The constructor and
 * ReadXml both assign through the property setters, so hours are always stored rounded to tenths
 * and money to hundredths, and LaborAccount is checked for null however the row is filled.
 * WriteXml emits elements in the same order ReadXml consumes them, nested OwnerContact and
 * LaborAccount blocks included, and passes some elements through version-aware helpers with a
 * threshold of 16 or 37. CompareTo sorts rows by repair order number, then by labor account name,
 * with nulls ordered first.
 */
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// This class encapsulates a row of assignment pseudo-labor item information for the Paysheet.
    /// </summary>
    public sealed class PaysheetAssignmentItem : XmlVersionConvertableBase, IComparable<PaysheetAssignmentItem>
    {
        /// <summary>
        /// Backing field for LaborAccount; its setter rejects null, but the default constructor
        /// leaves it null until ReadXml assigns it.
        /// </summary>
        private LaborAccount _laborAccount;
        /// <summary>
        /// Null means no composite rate; the setter keeps null as is and rounds only real values.
        /// </summary>
        private decimal?     _compositePayRateAmount;
        /// <summary>
        /// Each hours field is stored rounded to one decimal place and each amount field to two, by
        /// the matching property setter.
        /// </summary>
        private decimal      _assignedHours;
        private decimal      _assignedAmount;
        private decimal      _unpaidHours;
        private decimal      _unpaidAmount;
        private decimal      _payHours;
        private decimal      _payAmount;

        /// <summary>
        /// Leaves every field at its default, with OwnerContact and LaborAccount null, until
        /// ReadXml fills the item; sorting or writing such an item before that fails on those
        /// nulls.
        /// </summary>
        public PaysheetAssignmentItem()
        {
        }

        /// <summary>
        /// Every argument goes through its property setter, so rounding and the LaborAccount null
        /// check apply here too; for example, assignedHours 2.25 becomes 2.3 and payAmount 10.005
        /// becomes 10.01.
        /// </summary>
        public PaysheetAssignmentItem(long? id, long repairOrderID, string repairOrderNumber, ContactSimple ownerContact,
                                      string vehicleDescription, string vehicleVin, string currentRepairPhaseName, bool isVehicleIn, 
                                      bool isRepairStarted, bool isRepairCompleted, bool isVehicleOut, LaborAccount laborAccount, decimal? compositePayRateAmount, 
                                      decimal assignedHours, decimal assignedAmount, decimal unpaidHours, decimal unpaidAmount, 
                                      decimal payHours, decimal payAmount, bool isComplete, decimal flaggedPercent)
        {
            this.ID                     = id;
            this.RepairOrderID          = repairOrderID;
            this.RepairOrderNumber      = repairOrderNumber;
            this.OwnerContact           = ownerContact;
            this.VehicleDescription     = vehicleDescription;
            this.VehicleVin             = vehicleVin;
            this.CurrentRepairPhaseName = currentRepairPhaseName;
            this.IsVehicleIn            = isVehicleIn;
            this.IsRepairStarted        = isRepairStarted;
            this.IsRepairCompleted      = isRepairCompleted;
            this.IsVehicleOut           = isVehicleOut;
            this.LaborAccount           = laborAccount;
            this.CompositePayRateAmount = compositePayRateAmount; 
            this.AssignedHours          = assignedHours;
            this.AssignedAmount         = assignedAmount;
            this.UnpaidHours            = unpaidHours;
            this.UnpaidAmount           = unpaidAmount;
            this.PayHours               = payHours;
            this.PayAmount              = payAmount;
            this.IsComplete             = isComplete;
            this.FlaggedPercent         = flaggedPercent;
            // RepairFacilityID and RepairFacilityNumber are not taken by this constructor and stay
            // null unless set later.
            this.IsSelected             = (id != null); //is selected when persisted 
        }

        public long? ID { get; private set; }

        public long RepairOrderID { get; private set; }

        public string RepairOrderNumber { get; private set; }

        public ContactSimple OwnerContact { get; private set; }

        public string VehicleDescription { get; private set; }
           
        public string VehicleVin { get; private set; }

        public string CurrentRepairPhaseName { get; private set; }

        public bool IsVehicleIn { get; private set; }

        public bool IsRepairStarted { get; private set; }

        public bool IsRepairCompleted { get; private set; }

        public bool IsVehicleOut { get; private set; }

        public LaborAccount LaborAccount 
        { 
            get { return _laborAccount; }
            private set 
            {
                // Doing the check in the setter means both the constructor and ReadXml pass
                // through it.
                Asserter.AssertIsNotNull("LaborAccount", value);
                _laborAccount = value;
            }
        }
        
        public decimal? CompositePayRateAmount 
        { 
            get { return _compositePayRateAmount; }
            private set 
            { 
                _compositePayRateAmount = value;

                // Multiplying by 1.00m before rounding gives the result exactly two decimal
                // places, so 12 is stored as 12.00 and 12.345 as 12.35; AwayFromZero turns -12.345
                // into -12.35.
                if (value.HasValue) 
                {
                    _compositePayRateAmount = Decimal.Round(value.Value * 1.00m, 2, MidpointRounding.AwayFromZero);
                }
            }
        }

        public decimal AssignedHours 
        { 
            get { return _assignedHours; } 
            // The 1.0m factor fixes one decimal place: 4 is stored as 4.0 and 2.25 as 2.3.
            private set { _assignedHours = Decimal.Round(value * 1.0m, 1, MidpointRounding.AwayFromZero); } // store tenths
        }

        public decimal AssignedAmount 
        { 
            get { return _assignedAmount; } 
            private set { _assignedAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); } // store hundredths
        }

        public decimal UnpaidHours 
        { 
            get { return _unpaidHours; } 
            private set { _unpaidHours = Decimal.Round(value * 1.0m, 1, MidpointRounding.AwayFromZero); } // store tenths 
        }

        public decimal UnpaidAmount 
        { 
            get { return _unpaidAmount; } 
            private set { _unpaidAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); } // store hundredths 
        }

        public decimal PayHours 
        { 
            get { return _payHours; } 
            // PayHours and PayAmount have public setters, unlike the other figures, so callers can
            // change them after construction; the same rounding still applies.
            set { _payHours = Decimal.Round(value * 1.0m, 1, MidpointRounding.AwayFromZero); } // store tenths 
        }

        public decimal PayAmount 
        { 
            get { return _payAmount; } 
            set { _payAmount = Decimal.Round(value * 1.00m, 2, MidpointRounding.AwayFromZero); } // store hundredths 
        }

        public bool IsComplete { get; private set; }

        public decimal FlaggedPercent { get; private set; }

        /// <summary>
        /// Public and settable; WriteXml writes it as a required element, and ReadXml restores it
        /// directly rather than deriving it from ID.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Filled only by this setter or by ReadXml; WriteXml passes it through the version-aware
        /// helper with threshold 37.
        /// </summary>
        public int? RepairFacilityID { get; set; }

        public string RepairFacilityNumber { get; set; }

        // constants ------------------------------------

        private static class XmlTag
        {
            /// <summary>
            /// Element names shared by ReadXml and WriteXml; changing one alters the XML format on
            /// both sides.
            /// </summary>
            public const string Root = "paysheetAssignmentItem";
            public const string ID = "id";
            public const string RepairOrderID = "repairOrderID";
            public const string RepairOrderNumber = "repairOrderNumber";
            public const string VehicleDescription = "vehicleDescription";
            public const string VehicleVin = "vehicleVin";
            public const string CurrentRepairPhaseName = "currentRepairPhaseName";
            public const string IsVehicleIn = "isVehicleIn";
            public const string IsRepairStarted = "isRepairStarted";
            public const string IsRepairCompleted = "isRepairCompleted";
            public const string IsVehicleOut = "isVehicleOut";
            public const string CompositePayRateAmount = "compositePayRateAmount";
            public const string AssignedHours = "assignedHours";
            public const string AssignedAmount = "assignedAmount";
            public const string UnpaidHours = "unpaidHours";
            public const string UnpaidAmount = "unpaidAmount";
            public const string PayHours = "payHours";
            public const string PayAmount = "payAmount";
            public const string IsComplete = "isComplete";
            public const string FlaggedPercent = "flaggedPercent";
            public const string IsSelected = "isSelected";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityNumber = "repairFacilityNumber";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads elements in the same sequence WriteXml writes them. versionNumber is not checked
        /// here and is only passed on to LaborAccount.ReadFullXml.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.ID                     = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            this.RepairOrderID          = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            this.RepairOrderNumber      = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairOrderNumber);
            this.VehicleDescription     = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleDescription);
            this.VehicleVin             = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
            this.CurrentRepairPhaseName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CurrentRepairPhaseName);
            
            // Missing vehicle status flags read as false, so XML that leaves them out still loads.
            this.IsVehicleIn            = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsVehicleIn) ??  false;
            this.IsRepairStarted        = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsRepairStarted) ?? false;
            this.IsRepairCompleted      = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsRepairCompleted) ?? false;
            this.IsVehicleOut           = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsVehicleOut) ?? false;
                      
            this.CompositePayRateAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.CompositePayRateAmount);
            // Read values go through the setters, so an hours value of 7.35 in the XML is held as
            // 7.4.
            this.AssignedHours          = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AssignedHours);
            this.AssignedAmount         = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.AssignedAmount);
            this.UnpaidHours            = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.UnpaidHours);
            this.UnpaidAmount           = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.UnpaidAmount);
            this.PayHours               = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PayHours);
            this.PayAmount              = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.PayAmount);
            this.IsComplete             = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsComplete);
            // A missing flagged percent reads as 0.
            this.FlaggedPercent         = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.FlaggedPercent) ?? 0m;
            this.IsSelected             = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsSelected);

            // The nested contact and labor account blocks sit between isSelected and the repair
            // facility elements, matching their position in WriteXml.
            this.OwnerContact = new ContactSimple();
            this.OwnerContact.ReadFullXml(xmlReader);
            
            // The new empty account is assigned first, so the setter's null check passes before
            // ReadFullXml fills it.
            this.LaborAccount = new LaborAccount();
            this.LaborAccount.ReadFullXml(xmlReader, versionNumber);

            // Both facility values stay null when their elements are absent.
            this.RepairFacilityID     = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            this.RepairFacilityNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.RepairFacilityNumber);
        }

        /// <summary>
        /// The element order here must stay in step with ReadXml. Versioned elements are handed the
        /// version number together with a threshold of 16 or 37.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID,          this.RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderNumber,      this.RepairOrderNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleDescription,     this.VehicleDescription);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin,             this.VehicleVin);

            // ------------ VERSIONED TAGS
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.CurrentRepairPhaseName, versionNumber, 16, this.CurrentRepairPhaseName); 
            // The status flags use the required variant of the versioned helper, while the phase
            // name above uses the optional one.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsVehicleIn,            versionNumber, 16, this.IsVehicleIn);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsRepairStarted,        versionNumber, 16, this.IsRepairStarted);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsRepairCompleted,      versionNumber, 16, this.IsRepairCompleted);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsVehicleOut,           versionNumber, 16, this.IsVehicleOut);
            // -----------------------------------
           
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompositePayRateAmount, this.CompositePayRateAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignedHours, this.AssignedHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignedAmount, this.AssignedAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UnpaidHours, this.UnpaidHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UnpaidAmount, this.UnpaidAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayHours, this.PayHours);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayAmount, this.PayAmount);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsComplete, this.IsComplete);

            // ------------ VERSIONED TAGS
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.FlaggedPercent, versionNumber, 16, this.FlaggedPercent);
            // -----------------------------------

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsSelected, this.IsSelected);

            // Fails for an item built with the default constructor that has not been filled by
            // ReadXml.
            Asserter.AssertIsNotNull("OwnerContact", this.OwnerContact);
            this.OwnerContact.WriteFullXml(xmlWriter);
            
            Asserter.AssertIsNotNull("LaborAccount", this.LaborAccount);
            this.LaborAccount.WriteFullXml(xmlWriter, versionNumber);

            // ------------ VERSIONED TAGS
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RepairFacilityID,     versionNumber, 37, this.RepairFacilityID);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RepairFacilityNumber, versionNumber, 37, this.RepairFacilityNumber);
            // -----------------------------------

        }

        /// <summary>
        ///  Handles comparison of items when sorting.
        /// </summary>
        public int CompareTo(PaysheetAssignmentItem otherItem)
        {
            // A null other item sorts before this one.
            if (otherItem == null)
            {
                return 1;
            }

            // Primary key is the repair order number compared as a string, so "RO10" sorts before
            // "RO9" because '1' precedes '9'.
            int compareValue = this.compareByRepairOrderNumber(otherItem);

            // *** secondary ordering
            if (compareValue == 0) 
            {
                // Rows on the same repair order are then ordered by labor account name.
                compareValue = this.compareByLaborType(otherItem);
            }

            return compareValue;
        }

        /// <summary>
        /// Two null numbers compare equal, and a null number sorts before any non-null one.
        /// </summary>
        private int compareByRepairOrderNumber(PaysheetAssignmentItem otherItem)
        {
            if (this.RepairOrderNumber != null && otherItem.RepairOrderNumber != null)
            {
                return this.RepairOrderNumber.CompareTo(otherItem.RepairOrderNumber);
            }
            if (this.RepairOrderNumber != null && otherItem.RepairOrderNumber == null)
            {
                return 1;
            }
            if (this.RepairOrderNumber == null && otherItem.RepairOrderNumber != null)
            {
                return - 1;
            }

            return 0;
        }

        /// <summary>
        /// Same null rules as for repair order numbers; both items must have a non-null
        /// LaborAccount, or reading Name throws.
        /// </summary>
        private int compareByLaborType(PaysheetAssignmentItem otherItem)
        {
            if (this.LaborAccount.Name != null && otherItem.LaborAccount.Name != null) 
            {
                return this.LaborAccount.Name.CompareTo(otherItem.LaborAccount.Name);
            }
            if (this.LaborAccount.Name != null && otherItem.LaborAccount.Name == null) 
            {
                return 1;
            }
            if (this.LaborAccount.Name == null && otherItem.LaborAccount.Name != null) 
            {
                return -1;
            }

            return 0;
        }
            
    }
}
