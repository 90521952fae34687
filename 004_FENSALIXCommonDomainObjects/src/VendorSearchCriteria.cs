/*
 * Holds vendor search filters: a trimmed name, a repair facility, nullable flags for vendor kinds
 * and active or preferred status, an optional address and a phone number. Every flag is a nullable
 * bool, so null stays distinct from false. ReadXml takes the first eleven elements
 * unconditionally. It then reads the address and the preferred, OEM and recycled flags only when
 * the reader is positioned on their element. WriteXml emits the same sequence, skipping a null
 * address.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

using XT = FENSALIX.Common.DomainObjects.VendorSearchCriteria.XmlTag;

namespace FENSALIX.Common.DomainObjects
{
    public class VendorSearchCriteria : XmlConvertableBase
    {
        #region Properties

        /// <summary>
        /// Backing field for VendorName, holding the trimmed value or null.
        /// </summary>
        string _vendorName;
        public string VendorName
        {
            get { return _vendorName; }
            set
            {
                // Null is stored as is and only a non-null value is trimmed, so setting null never
                // throws here.
                _vendorName = value;
                if (_vendorName != null)
                    _vendorName = _vendorName.Trim();
            }
        }

        public int? RepairFacilityID { get; set; }

        public bool? IsActive { get; set; }

        public bool? IsPartsOrSubletVendor { get; set; }

        public bool? IsRentalVendor { get; set; }

        public bool? IsTowVendor { get; set; }

        public bool? IsOtherVendor { get; set; }

        public bool? IsOptionalOemVendor { get; set; }

        public bool? IsReconditionedVendor { get; set; }

        public bool? IsAftermarketVendor { get; set; }

        public bool? IsPreferredVendor { get; set; }

        public bool? IsOemVendor { get; set; }
        
        // Version 47
        public bool? IsRecycledVendor { get; set; }

        /// <summary>
        /// No constructor creates the address, so it stays null unless set or read; WriteXml then
        /// omits it.
        /// </summary>
        public ContactAddress Address { get; set; }

        public string PhoneNumber { get; set; }

        #endregion


        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XT.Root; }
        }

        /// <summary>
        /// The first eleven reads run unconditionally in a fixed order. The address and the last
        /// three flags are then picked up only when xmlReader.Name equals their tag, which relies
        /// on each earlier read leaving the reader on the next element. These four must appear in
        /// the order tested: a document holding isOemVendor without address or isPreferredVendor
        /// fails the first two checks and matches the third.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            this.RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XT.RepairFacilityID);
            this.VendorName = XmlUtility.ReadOptionalElement(xmlReader, XT.VendorName);
            this.IsActive = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsActive);
            this.IsPartsOrSubletVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsPartsOrSubletVendor);
            this.IsRentalVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsRentalVendor);
            this.IsTowVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsTowVendor);
            this.IsOtherVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsOtherVendor);
            this.IsOptionalOemVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsOptionalOemVendor);
            this.IsReconditionedVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsReconditionedVendor);
            this.IsAftermarketVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsAftermarketVendor);
            this.PhoneNumber = XmlUtility.ReadOptionalElement(xmlReader, XT.PhoneNumber);

            // Compared against ContactAddress.XmlRootTag, so the address is read only when that
            // element is present and Address otherwise keeps its previous value.
            if (xmlReader.Name == ContactAddress.XmlRootTag)
            {
                // A new ContactAddress is read, and the cast result replaces Address, unlike
                // VendorContactSearchCriteria, which fills a fixed instance.
                this.Address = (ContactAddress)new ContactAddress().ReadFullXml(xmlReader);
            }

            if (xmlReader.Name == XT.IsPreferredVendor)
            {
                // No default is applied, so when the element holds no value IsPreferredVendor can
                // become null, unlike ProcurementVendor, which maps null to false.
                this.IsPreferredVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsPreferredVendor);
            }

            if (xmlReader.Name == XT.IsOemVendor)
            {
                this.IsOemVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsOemVendor);
            }

            // Tested last, so an isRecycledVendor element is read only when it follows any
            // address, isPreferredVendor and isOemVendor elements present.
            if (xmlReader.Name == XT.IsRecycledVendor)
            {
                this.IsRecycledVendor = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XT.IsRecycledVendor);
            }
        }

        /// <summary>
        /// Emits elements in the order ReadXml expects, so the conditional reads there find the
        /// address and the last three flags in sequence.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XT.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.VendorName, this.VendorName);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsActive, this.IsActive);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsPartsOrSubletVendor, this.IsPartsOrSubletVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsRentalVendor, this.IsRentalVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsTowVendor, this.IsTowVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsOtherVendor, this.IsOtherVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsOptionalOemVendor, this.IsOptionalOemVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsReconditionedVendor, this.IsReconditionedVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsAftermarketVendor, this.IsAftermarketVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.PhoneNumber, this.PhoneNumber);

            // A null address writes nothing, and on reading back ReadXml's name check then fails,
            // leaving Address null.
            if (this.Address != null)
            {
                this.Address.WriteFullXml(xmlWriter);
            }

            // These three flags are always passed to the optional-element helper, even when null,
            // in the order ReadXml tests them.
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsPreferredVendor, this.IsPreferredVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsOemVendor, this.IsOemVendor);
            XmlUtility.WriteOptionalElement(xmlWriter, XT.IsRecycledVendor, this.IsRecycledVendor);
        }

        #endregion


        #region XmlTag Subclass

        /// <summary>
        /// Element names used by ReadXml, WriteXml and the conditional name checks through the XT
        /// alias; changing one changes both sides of the round trip.
        /// </summary>
        internal static class XmlTag
        {
            public const string Root = "vendorSearchCriteria";

            public const string RepairFacilityID = "repairFacilityID";
            public const string VendorName = "vendorName";
            public const string IsActive = "isActive";
            public const string IsPartsOrSubletVendor = "isPartsOrSubletVendor";
            public const string IsRentalVendor = "isRentalVendor";
            public const string IsTowVendor = "isTowVendor";
            public const string IsOtherVendor = "isOtherVendor";
            public const string IsOptionalOemVendor = "isOptionalOemVendor";
            public const string IsReconditionedVendor = "isReconditionedVendor";
            public const string IsAftermarketVendor = "isAftermarketVendor";
            public const string PhoneNumber = "phoneNumber";
            public const string IsPreferredVendor = "isPreferredVendor";
            public const string IsOemVendor = "isOemVendor";
            public const string IsRecycledVendor = "isRecycledVendor";
        }

        #endregion
    }
}
