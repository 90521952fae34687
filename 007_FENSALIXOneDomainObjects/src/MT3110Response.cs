using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Contains a repair facility and an accounting group
    /// </summary>
    public sealed class MT3110Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// Both fields stay null after the parameterless constructor until ReadXml or the property
        /// setters fill them.
        /// </summary>
        private RepairFacilities _repairFacilities;
        private AccountingGroup _accountingGroup;

        /// <summary>
        /// Constructor
        /// </summary>
        public MT3110Response()
        {
        }

        /// <summary>
        /// ctor -- sets all properties
        /// </summary>
        /// <param name="repairFacilities">RepairFacilities</param>
        /// <param name="accountingGroup">AccountingGroup</param>
        public MT3110Response(RepairFacilities repairFacilities, AccountingGroup accountingGroup)
        {
            // Both assignments go through the setters, so a null argument is rejected here and not
            // later during writing.
            RepairFacilities = repairFacilities;
            AccountingGroup = accountingGroup;
        }

        /// <summary>
        /// RepairFacilities
        /// </summary>
        public RepairFacilities RepairFacilities
        {
            get { return _repairFacilities; }
            set
            {
                // Rejecting null keeps WriteXml from writing a half-filled message.
                Asserter.AssertIsNotNull("RepairFacilities", value);
                _repairFacilities = value;
            }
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
            // The new instances are assigned before they are filled, and the setters only check
            // for null. A read that throws partway leaves an empty object in place.
            RepairFacilities = new RepairFacilities();
            RepairFacilities.ReadFullXml(xmlReader, versionNumber);

            // Read order must match WriteXml: the repair facility first, then the accounting
            // group.
            AccountingGroup = new AccountingGroup();
            AccountingGroup.ReadFullXml(xmlReader, versionNumber);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {

            // This is still checked because the parameterless constructor leaves the field null.
            Asserter.AssertIsNotNull("RepairFacilities", RepairFacilities);
            RepairFacilities.WriteFullXml(xmlWriter, versionNumber);

            Asserter.AssertIsNotNull("AccountingGroup", AccountingGroup);
            AccountingGroup.WriteFullXml(xmlWriter, versionNumber);

        }

        /// <summary>
        /// XmlTag
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "mt3110Response";
        }
    }
}
