/*
 * Defines XML-serializable request and response messages plus a few data holders that each turn
 * themselves into XML elements and back through framework base classes. Every serializable class
 * reports its root element name through XmlTagRoot, and its WriteXml emits child elements in a
 * fixed order that its ReadXml consumes in the same order, because the reader only moves forward
 * through the elements. MT9510Request and PartNotReceivedCounts derive from the version-aware base
 * and receive a version number in both methods, while the rest use the plain base. MT9511Request
 * writes its dictionary by hand as alternating vendor and supplier-information elements.
 * OpportunityDashboardSearchResult has no XML support and only carries values.
 */
namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Request that carries one vendor for an optional repair facility, together with two
    /// flag-and-list pairs: preferred vendor details and repair facility vendors. The version
    /// number is passed through to the write helpers for the two flags.
    /// </summary>
    public sealed class MT9510Request : FENSALIX.Framework.XmlVersionConvertableBase
    {
        public System.Nullable<int> RepairFacilityID { get; private set; }

        public FENSALIX.Common.DomainObjects.Vendor Vendor { get; private set; }

        public bool UpdatePreferredVendors { get; set; }

        /// <summary>
        /// Readonly field, so the constructors and ReadXml all work on the single list created by
        /// the parameterless constructor; callers can change its contents but cannot replace it.
        /// </summary>
        public readonly System.Collections.Generic.List<FENSALIX.Common.DomainObjects.RepairFacilityPreferredVendorDetail> PreferredVendorDetails;

        public bool UpdateRepairFacilityVendors { get; set; }

        public readonly System.Collections.Generic.List<FENSALIX.Common.DomainObjects.RepairFacilityVendor> RepairFacilityVendors;

        /// <summary>
        /// Creates both lists; the full constructor chains here through this(), so the lists exist
        /// before it calls AddRange on them.
        /// </summary>
        public MT9510Request()
        {
            PreferredVendorDetails = new System.Collections.Generic.List<FENSALIX.Common.DomainObjects.RepairFacilityPreferredVendorDetail>();
            RepairFacilityVendors = new System.Collections.Generic.List<FENSALIX.Common.DomainObjects.RepairFacilityVendor>();
        }

        public MT9510Request(
            System.Nullable<int> repairFacilityID,
            FENSALIX.Common.DomainObjects.Vendor vendor,
            bool updatePreferredVendors,
            System.Collections.Generic.List<FENSALIX.Common.DomainObjects.RepairFacilityPreferredVendorDetail> preferredVendorDetails,
            bool updateRepairFacilityVendors,
            System.Collections.Generic.List<FENSALIX.Common.DomainObjects.RepairFacilityVendor> repairFacilityVendors)
            : this()
        {
            // Runs before any property is assigned, so a null vendor stops construction outright
            // instead of leaving a half-filled request.
            FENSALIX.Framework.Asserter.AssertIsNotNull("vendor", vendor);
            RepairFacilityID = repairFacilityID; Vendor = vendor; UpdatePreferredVendors = updatePreferredVendors;
            // Copies the caller's entries into this object's own list rather than keeping the
            // caller's list, so a null or empty argument leaves the list empty. For example,
            // passing three details yields three entries, and adding a fourth to the caller's list
            // afterwards does not change this request.
            if (preferredVendorDetails != null && System.Linq.Enumerable.Any<FENSALIX.Common.DomainObjects.RepairFacilityPreferredVendorDetail>(preferredVendorDetails))
            {
                PreferredVendorDetails.AddRange(preferredVendorDetails);
            }
            UpdateRepairFacilityVendors = updateRepairFacilityVendors;
            if (repairFacilityVendors != null && System.Linq.Enumerable.Any<FENSALIX.Common.DomainObjects.RepairFacilityVendor>(repairFacilityVendors))
            {
                RepairFacilityVendors.AddRange(repairFacilityVendors);
            }
        }

        public override System.String XmlTagRoot { get { return XmlTag.Root; } }

        /// <summary>
        /// The read and write methods use string literals equal to these constants rather than the
        /// constants themselves, so changing a constant alone does not change the element names on
        /// the wire.
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt9510Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string UpdatePreferredVendors = "updatePreferredVendors";
            public const string PreferredVendorDetails = "preferredVendorDetails";
            public const string UpdateRepairFacilityVendors = "updateRepairFacilityVendors";
            public const string RepairFacilityVendors = "repairFacilityVendors";
        }

        /// <summary>
        /// The repair facility ID and the vendor are read unconditionally. The remaining four
        /// elements are read only when the reader is positioned on that element's name, so a
        /// document without them leaves the flags false and the lists unchanged.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            RepairFacilityID = global::FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, "repairFacilityID");
            Vendor = global::FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement<FENSALIX.Common.DomainObjects.Vendor>(xmlReader, FENSALIX.Common.DomainObjects.Vendor.XmlRootTag);
            // Each check looks only at the current node. If updatePreferredVendors is absent but
            // preferredVendorDetails is present, this check fails and the next one succeeds, which
            // works only because the elements keep the order used by WriteXml.
            if (xmlReader.Name == "updatePreferredVendors")
            { UpdatePreferredVendors = global::FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, "updatePreferredVendors"); }
            if (xmlReader.Name == "preferredVendorDetails")
            { FENSALIX.Framework.CollectionXmlConverter.ReadFullXml<FENSALIX.Common.DomainObjects.RepairFacilityPreferredVendorDetail>(xmlReader, PreferredVendorDetails, "preferredVendorDetails"); }
            if (xmlReader.Name == "updateRepairFacilityVendors")
            { UpdateRepairFacilityVendors = global::FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, "updateRepairFacilityVendors"); }
            if (xmlReader.Name == "repairFacilityVendors")
            { FENSALIX.Framework.CollectionXmlConverter.ReadFullXml<FENSALIX.Common.DomainObjects.RepairFacilityVendor>(xmlReader, RepairFacilityVendors, "repairFacilityVendors"); }
        }

        /// <summary>
        /// The write order must match the order in ReadXml. A reordered element would make
        /// ReadXml's name checks miss it or make its required reads fail.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, "repairFacilityID", RepairFacilityID);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, FENSALIX.Common.DomainObjects.Vendor.XmlRootTag, Vendor);
            // Both flags go through a version-aware helper that receives the caller's
            // versionNumber and the fixed value 47. Whether the flag element is emitted is decided
            // inside that helper, and the reader's name checks accept its absence.
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElementVersionXml(xmlWriter, "updatePreferredVendors", versionNumber, 47, UpdatePreferredVendors);
            // Each collection is written under its wrapper element name, which ReadXml compares
            // against reader.Name before reading it back.
            FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<FENSALIX.Common.DomainObjects.RepairFacilityPreferredVendorDetail>(xmlWriter, PreferredVendorDetails, "preferredVendorDetails");
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElementVersionXml(xmlWriter, "updateRepairFacilityVendors", versionNumber, 47, UpdateRepairFacilityVendors);
            FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<FENSALIX.Common.DomainObjects.RepairFacilityVendor>(xmlWriter, RepairFacilityVendors, "repairFacilityVendors");
        }
    }

    /// <summary>
    /// Response to the MT9510 request: an action result and, when supplied, a vendor ID. The state
    /// is readable only through getters and set by the constructors or by ReadXml.
    /// </summary>
    public sealed class MT9510Response : FENSALIX.Framework.XmlConvertableBase
    {
        private FENSALIX.Common.DomainObjects.ActionResult _actionResult;
        private System.Nullable<long> _vendorID;

        public MT9510Response()
        {
        }

        /// <summary>
        /// Leaves the vendor ID as null, which WriteXml passes to the optional-element helper.
        /// </summary>
        public MT9510Response(FENSALIX.Common.DomainObjects.ActionResult actionResult)
        {
            _actionResult = actionResult; _vendorID = default(System.Nullable<long>);
        }

        /// <summary>
        /// The long argument converts implicitly to the nullable field, so a response built here
        /// always carries a vendor ID.
        /// </summary>
        public MT9510Response(FENSALIX.Common.DomainObjects.ActionResult actionResult, long vendorID)
        {
            _actionResult = actionResult; _vendorID = vendorID;
        }

        public FENSALIX.Common.DomainObjects.ActionResult ActionResult { get { return _actionResult; } }

        public System.Nullable<long> VendorID { get { return _vendorID; } }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        private sealed class XmlTag
        {
            public const string Root = "mt9510Response";
            public const string ActionResult = "actionResult";
            public const string VendorID = "vendorID";
        }

        /// <summary>
        /// Reads in the same order WriteXml writes. The vendor ID goes through the optional Int64
        /// reader, matching the nullable field.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            _actionResult = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsEnumID<FENSALIX.Common.DomainObjects.ActionResult>(xmlReader, "actionResult");
            _vendorID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt64(xmlReader, "vendorID");
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // The enum is written as its underlying integer, and ReadRequiredElementAsEnumID turns
            // it back. For example, a member whose value is 2 is written as 2 and read back as
            // that member.
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "actionResult", (int)_actionResult);
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, "vendorID", _vendorID);
        }
    }

    /// <summary>
    /// Request that pairs each vendor with its external supplier information for an optional repair
    /// facility. The pairs are serialized manually rather than through the collection converter.
    /// </summary>
    public sealed class MT9511Request : FENSALIX.Framework.XmlConvertableBase
    {
        public System.Nullable<int> RepairFacilityID { get; private set; }

        /// <summary>
        /// Keyed by Vendor, so lookups and duplicate detection follow Vendor's own equality rules.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<FENSALIX.Common.DomainObjects.Vendor, FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation> _vendors;

        public System.Collections.Generic.Dictionary<FENSALIX.Common.DomainObjects.Vendor, FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation> Vendors { get { return _vendors; } }

        public MT9511Request()
        {
            _vendors = new System.Collections.Generic.Dictionary<FENSALIX.Common.DomainObjects.Vendor, FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation>();
        }

        /// <summary>
        /// Stores the caller's dictionary reference as is, without copying and without chaining to
        /// the parameterless constructor, so later changes the caller makes to that dictionary show
        /// up in this request.
        /// </summary>
        public MT9511Request(
            System.Nullable<int> repairFacilityID,
            System.Collections.Generic.Dictionary<FENSALIX.Common.DomainObjects.Vendor, FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation> vendors)
        {
            RepairFacilityID = repairFacilityID; _vendors = vendors;
        }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        private sealed class XmlTag
        {
            public const string Root = "mt9511Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string Vendors = "vendors";
        }

        /// <summary>
        /// After the optional repair facility ID, the reader is expected to sit on the vendors
        /// element.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            RepairFacilityID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, "repairFacilityID");
            // An empty vendors element has no end tag for ReadStartElement and ReadEndElement to
            // pair with, so it is skipped in one Read and the dictionary stays as it was.
            if (xmlReader.IsEmptyElement) { xmlReader.Read(); return; }
            xmlReader.ReadStartElement("vendors");
            // Loops while the next element is a vendor. Each pass consumes exactly one vendor
            // element and then one supplier-information element, relying on the pair order that
            // WriteXml produces.
            while (xmlReader.Name == FENSALIX.Common.DomainObjects.Vendor.XmlRootTag)
            {
                FENSALIX.Common.DomainObjects.Vendor key = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement<FENSALIX.Common.DomainObjects.Vendor>(xmlReader, FENSALIX.Common.DomainObjects.Vendor.XmlRootTag);
                FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation value =
                    FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement<FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation>
                    (xmlReader, FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation.XmlRootTag);
                // Dictionary.Add throws on a key that is already present, so two vendors that
                // compare equal in the XML make the whole read fail.
                _vendors.Add(key, value);
            }
            // Consumes the closing vendors tag so the caller's reader continues after this
            // element.
            xmlReader.ReadEndElement();
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, "repairFacilityID", RepairFacilityID);
            // The wrapper is written even for an empty dictionary. XmlWriter then closes it in the
            // self-closing form, which is the case the IsEmptyElement check in ReadXml handles.
            xmlWriter.WriteStartElement("vendors");
            foreach (System.Collections.Generic.KeyValuePair<FENSALIX.Common.DomainObjects.Vendor, FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation> item in _vendors)
            {
                FENSALIX.Common.DomainObjects.Vendor key = item.Key;
                FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation value = item.Value;
                // Key first, then value, for each pair. The pairs follow the dictionary's
                // enumeration order, and ReadXml rebuilds them by position.
                FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, FENSALIX.Common.DomainObjects.Vendor.XmlRootTag, key);
                FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, FENSALIX.Common.DomainObjects.VendorExternalSupplierInformation.XmlRootTag, value);
            }
            xmlWriter.WriteEndElement();
        }
    }

    /// <summary>
    /// Response carrying only an action result, which is settable publicly and serialized as its
    /// integer value.
    /// </summary>
    public sealed class MT9511Response : FENSALIX.Framework.XmlConvertableBase
    {
        public FENSALIX.Common.DomainObjects.ActionResult ActionResult { get; set; }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        private sealed class XmlTag
        {
            public const string Root = "mt9511Response";
            public const string ActionResult = "actionResult";
        }

        public MT9511Response() { }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            ActionResult = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsEnumID<FENSALIX.Common.DomainObjects.ActionResult>(xmlReader, "actionResult");
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // Cast to int so the value round-trips through ReadRequiredElementAsEnumID in ReadXml.
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "actionResult", (int)ActionResult);
        }
    }

    /// <summary>
    /// Request naming a repair facility and a vendor by required IDs, plus three optional supplier
    /// external IDs that the caller sets after construction.
    /// </summary>
    public class MT9512Request : FENSALIX.Framework.XmlConvertableBase, FENSALIX.Common.DomainObjects.IVendorExternalSupplierInformation
    {
        public int RepairFacilityID { get; private set; }

        public long VendorID { get; private set; }

        public System.Nullable<int> OptionalOemSupplierExternalID { get; set; }

        public System.Nullable<int> ReconditionedSupplierExternalID { get; set; }

        public System.Nullable<int> AftermarketSupplierExternalID { get; set; }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        private static class XmlTag
        {
            public const string Root = "mt9512Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string VendorID = "vendorID";
            public const string OptionalOemSupplierExternalID = "optionalOemSupplierExternalID";
            public const string ReconditionedSupplierExternalID = "reconditionedSupplierExternalID";
            public const string AftermarketSupplierExternalID = "aftermarketSupplierExternalID";
        }

        public MT9512Request()
        {
        }

        /// <summary>
        /// The three supplier IDs are set to null explicitly, which is also their default value, so
        /// a request built here writes none of them unless they are set later.
        /// </summary>
        public MT9512Request(int repairFacilityID, long vendorID)
        {
            RepairFacilityID = repairFacilityID; VendorID = vendorID;
            OptionalOemSupplierExternalID = default(System.Nullable<int>);
            ReconditionedSupplierExternalID = default(System.Nullable<int>);
            AftermarketSupplierExternalID = default(System.Nullable<int>);
        }

        /// <summary>
        /// The two required IDs are read first and then the three optional ones, in the same order
        /// WriteXml emits them.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            RepairFacilityID = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, "repairFacilityID");
            VendorID = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt64(xmlReader, "vendorID");
            OptionalOemSupplierExternalID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, "optionalOemSupplierExternalID");
            ReconditionedSupplierExternalID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, "reconditionedSupplierExternalID");
            AftermarketSupplierExternalID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, "aftermarketSupplierExternalID");
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "repairFacilityID", RepairFacilityID);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "vendorID", VendorID);
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, "optionalOemSupplierExternalID", OptionalOemSupplierExternalID);
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, "reconditionedSupplierExternalID", ReconditionedSupplierExternalID);
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, "aftermarketSupplierExternalID", AftermarketSupplierExternalID);
        }
    }

    /// <summary>
    /// Request with an optional repair facility ID and a required vendor ID. Serialization is the
    /// two elements in that order under the mt9520Request root.
    /// </summary>
    public class MT9520Request : FENSALIX.Framework.XmlConvertableBase
    {
        private System.Nullable<int> _repairFacilityID;
        private long _vendorID;

        public System.Nullable<int> RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }
        public long VendorID
        {
            get { return _vendorID; }
            set { _vendorID = value; }
        }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        private static class XmlTag
        {
            public const string Root = "mt9520Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string VendorID = "vendorID";
        }

        public MT9520Request() { }

        /// <summary>
        /// Assigns the backing fields directly; the public setters do the same thing, so later
        /// changes through the properties are equivalent.
        /// </summary>
        public MT9520Request(System.Nullable<int> repairFacilityID, long vendorID) { _repairFacilityID = repairFacilityID; _vendorID = vendorID; }

        /// <summary>
        /// The repair facility ID must come before the vendor ID, because the reader advances
        /// through the elements in order.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            RepairFacilityID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, "repairFacilityID");
            VendorID = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt64(xmlReader, "vendorID");
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, "repairFacilityID", RepairFacilityID);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "vendorID", VendorID);
        }
    }

    /// <summary>
    /// Same fields and XML layout as MT9520Request; only the root tag differs, and that tag is what
    /// tells the two messages apart on the wire.
    /// </summary>
    public class MT9530Request : FENSALIX.Framework.XmlConvertableBase
    {
        private System.Nullable<int> _repairFacilityID;
        private long _vendorID;

        public System.Nullable<int> RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }
        public long VendorID
        {
            get { return _vendorID; }
            set { _vendorID = value; }
        }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        private static class XmlTag
        {
            public const string Root = "mt9530Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string VendorID = "vendorID";
        }

        public MT9530Request() { }

        public MT9530Request(System.Nullable<int> repairFacilityID, long vendorID) { _repairFacilityID = repairFacilityID; _vendorID = vendorID; }

        /// <summary>
        /// Reads the optional repair facility ID and then the required vendor ID, in the order
        /// WriteXml writes them.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            RepairFacilityID = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsInt32(xmlReader, "repairFacilityID");
            VendorID = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt64(xmlReader, "vendorID");
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteOptionalElement(xmlWriter, "repairFacilityID", RepairFacilityID);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "vendorID", VendorID);
        }
    }

    /// <summary>
    /// Flat row of repair-order, customer, vehicle and insurance values. It has no XML methods and
    /// no validation, so every property is simply whatever the caller assigned.
    /// </summary>
    public class OpportunityDashboardSearchResult
    {
        public long RepairOrderID { get; set; }
        public string RepairOrderNumber { get; set; }
        public string CustomerCompanyName { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        /// <summary>
        /// Year and the vehicle in and out times are nullable, so a row can lack them without a
        /// placeholder value.
        /// </summary>
        public System.Nullable<short> VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public System.Nullable<System.DateTime> VehicleIn { get; set; }
        public System.Nullable<System.DateTime> VehicleOut { get; set; }
        public FENSALIX.Common.DomainObjects.RepairOrderPriority Priority { get; set; }
        public bool IsLinked { get; set; }
        public string ServiceWriterDisplayName { get; set; }
        public string HatNumber { get; set; }
        public string InsuranceCompanyName { get; set; }
        public string InsuranceClaimNumber { get; set; }
    }

    /// <summary>
    /// Package with an ID, a name, an add-on flag and a list of company features. The values are
    /// set only by the constructors or by ReadXml.
    /// </summary>
    public sealed class Package : FENSALIX.Framework.XmlConvertableBase
    {
        public int ID { get; private set; }

        public string Name { get; private set; }

        public bool IsAddOn { get; private set; }

        /// <summary>
        /// The setter is private and both constructors create the list, so outside code always
        /// receives a list instance; ReadXml fills this same instance.
        /// </summary>
        public System.Collections.Generic.List<FENSALIX.Common.DomainObjects.CompanyFeature> Features { get; private set; }

        public Package()
        {
            Features = new System.Collections.Generic.List<FENSALIX.Common.DomainObjects.CompanyFeature>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Features is created before the other values
        /// are assigned.
        /// </summary>
        public Package(int id, string name, bool isAddOn)
            : this()
        {
            ID = id; Name = name; IsAddOn = isAddOn;
        }

        /// <summary>
        /// Returns the name, so a package shows by its name wherever it is turned into text, and
        /// shows as null when the name was never set.
        /// </summary>
        public override string ToString() { return Name; }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        private static class XmlTag
        {
            public const string Root = "package";
            public const string ID = "id";
            public const string Name = "name";
            public const string IsAddOn = "isAddOn";
            public const string Features = "features";
        }

        /// <summary>
        /// All four parts are required and are read in the write order: id, name, isAddOn, then the
        /// features collection.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            ID = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, "id");
            Name = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, "name");
            IsAddOn = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsBoolean(xmlReader, "isAddOn");
            FENSALIX.Framework.CollectionXmlConverter.ReadFullXml<FENSALIX.Common.DomainObjects.CompanyFeature>(xmlReader, Features, "features");
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "id", ID);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "name", Name);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "isAddOn", IsAddOn);
            FENSALIX.Framework.CollectionXmlConverter.WriteFullXml<FENSALIX.Common.DomainObjects.CompanyFeature>(xmlWriter, Features, "features");
        }
    }

    /// <summary>
    /// Four counts of parts grouped by how soon they are due. Each is written and read as a
    /// required integer, in a fixed order.
    /// </summary>
    public sealed class PartNotReceivedCounts : FENSALIX.Framework.XmlVersionConvertableBase
    {
        public int PartsDueToday { get; set; }
        public int PartsDueTomorrow { get; set; }
        public int PartsDueInTwoDays { get; set; }
        public int PartsDueWithinWeek { get; set; }

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        private static class XmlTag
        {
            public const string Root = "partNotReceivedCounts";
            public const string PartsDueToday = "partsDueToday";
            public const string PartsDueTomorrow = "partsDueTomorrow";
            public const string PartsDueInTwoDays = "partsDueInTwoDays";
            public const string PartsDueWithinWeek = "partsDueWithinWeek";
        }

        /// <summary>
        /// Reads the four counts in the same order WriteXml writes them; a missing or reordered
        /// element makes a required read fail.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            PartsDueToday = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, "partsDueToday");
            PartsDueTomorrow = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, "partsDueTomorrow");
            PartsDueInTwoDays = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, "partsDueInTwoDays");
            PartsDueWithinWeek = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, "partsDueWithinWeek");
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "partsDueToday", PartsDueToday);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "partsDueTomorrow", PartsDueTomorrow);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "partsDueInTwoDays", PartsDueInTwoDays);
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, "partsDueWithinWeek", PartsDueWithinWeek);
        }
    }
}
