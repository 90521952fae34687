using System.Collections.Generic;
using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Contains an accounting group, a list of missing vendors, and a repair facility
    /// </summary>
    public sealed class MT3140Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// All three fields stay null after the parameterless constructor until they are read or
        /// assigned.
        /// </summary>
        private AccountingGroup _accountingGroup;
        private List<AccountingVendor> _missingVendors;
        private RepairFacilities _repairFacilities;

        /// <summary>
        /// Constructor
        /// </summary>
        public MT3140Response()
        {
        }

        /// <summary>
        /// ctor -- sets all properties
        /// </summary>
        /// <param name="accountingGroup">AccountingGroup</param>
        /// <param name="missingVendors">List of Missing Vendors</param>
        /// <param name="repairFacilities">RepairFacilities</param>
        public MT3140Response(AccountingGroup accountingGroup, List<AccountingVendor> missingVendors, RepairFacilities repairFacilities)
        {
            // A null argument, including a null vendor list, is rejected by the setters. An empty
            // list is allowed.
            AccountingGroup = accountingGroup;
            MissingVendors = missingVendors;
            RepairFacilities = repairFacilities;
        }

        /// <summary>
        /// AccountingGroup
        /// </summary>
        public AccountingGroup AccountingGroup
        {
            get { return _accountingGroup; }
            set
            {
                Asserter.AssertIsNotNull("AccountingGroup", value);
                _accountingGroup = value;
            }
        }

        /// <summary>
        /// MissingVendors
        /// </summary>
        public List<AccountingVendor> MissingVendors
        {
            get { return _missingVendors; }
            set
            {
                Asserter.AssertIsNotNull("MissingVendors", value);
                _missingVendors = value;
            }
        }

        /// <summary>
        /// RepairFacilities
        /// </summary>
        public RepairFacilities RepairFacilities
        {
            get { return _repairFacilities; }
            set
            {
                Asserter.AssertIsNotNull("RepairFacilities", value);
                _repairFacilities = value;
            }
        }

        /// <summary>
        /// Gets the XmlTag for the root element.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The parts are read in order: group, missing vendors, facility. This must match
            // WriteXml exactly.
            AccountingGroup = new AccountingGroup();
            AccountingGroup.ReadFullXml(xmlReader, versionNumber);

            // The list is assigned straight to the field. It is then filled in place by the
            // converter, so it has to exist before the call.
            _missingVendors = new List<AccountingVendor>();
            // The vendor list uses the unversioned full read, even though this message is
            // versioned.
            CollectionXmlConverter.ReadFullXml<AccountingVendor>(xmlReader, _missingVendors, XmlTag.MissingVendors);

            RepairFacilities = new RepairFacilities();
            RepairFacilities.ReadFullXml(xmlReader, versionNumber);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            Asserter.AssertIsNotNull("AccountingGroup", AccountingGroup);
            AccountingGroup.WriteFullXml(xmlWriter, versionNumber);

            // The vendor list is not checked here. A null list after the parameterless constructor
            // reaches the converter unchecked.
            CollectionXmlConverter.WriteFullXml<AccountingVendor>(xmlWriter, _missingVendors, XmlTag.MissingVendors);

            Asserter.AssertIsNotNull("RepairFacilities", RepairFacilities);
            RepairFacilities.WriteFullXml(xmlWriter, versionNumber);
        }

        /// <summary>
        /// XmlTag
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "mt3140Response";
            public const string MissingVendors = "missingVendors";
        }
    }
}
