using System;
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A class that is used to hold detailed information regarding a charge in a repair order.
    /// </summary>
    [DebuggerDisplay("Charge: {ChargeType}")]
    public class RepairOrderCharge : RepairOrderItemBase
    {
        /// <summary>
        /// Contains the XML string constants.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The repair order charge type.
            /// </summary>
            public const string ChargeType = "chargeType";
        }

        /// <summary>
        /// Create an instance of <see cref="RepairOrderCharge"/>.
        /// </summary>
        public RepairOrderCharge()
            : base(RepairOrderItemType.Charge)
        {
        }

        /// <summary>
        /// Gets or sets the charge type.
        /// </summary>
        public ChargeType ChargeType { get; set; }

        /// <summary>
        /// Gets whether this RepairOrderCharge is a credit.
        /// </summary>
        public Boolean IsCustomerCredit
        {
            // True only for ChargeType.AA. Every other charge type gives false.
            get { return (this.ChargeType == ChargeType.AA); }
        }

        /// <summary>
        /// Reads the charge specific XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        protected override void readExtendedXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // The charge type is the only extra element. It is read after all the base fields, and
            // a missing or unknown name fails the read.
            this.ChargeType = XmlUtility.ReadRequiredElementAsEnumName<ChargeType>(xmlReader, XmlTag.ChargeType);
        }

        /// <summary>
        /// Writes the charge specific XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        protected override void writeExtendedXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            // Written after the base fields, in the position readExtendedXml reads it from.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ChargeType, this.ChargeType);
        }
    }
}
