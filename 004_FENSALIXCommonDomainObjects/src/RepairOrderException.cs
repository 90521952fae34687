/*
 * Holds one exception type for a repair order: whether it is critical and an optional threshold
 * amount. It is built on IDMapBase, whose XML comes before these three elements in both ReadXml
 * and WriteXml. The type goes over the wire as its integer value: it is cast to int on write and
 * read back with ReadRequiredElementAsEnumID, not by name.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public sealed class RepairOrderException :
        IDMapBase
    {
        #region Properties

        public RepairOrderExceptionType RepairOrderExceptionType { get; set; }

        public Boolean IsCritical { get; set; }

        public Decimal? ImpactThresholdAmount { get; set; }
        #endregion

        #region XML

        private class XmlTag
        {
            public const String Root = "repairOrderException";
            public const String RepairOrderExceptionType = "repairOrderExceptionType";
            public const String IsCritical = "isCritical";
            public const String ImpactThresholdAmount = "impactThresholdAmount";
        }

        /// <summary>
        /// The public XmlTagRoot, the protected xmlTagRoot and the static XmlRootTag all yield
        /// "repairOrderException". Two of them use literals instead of XmlTag.Root, so a rename
        /// must update all three.
        /// </summary>
        public override String XmlTagRoot
        {
            get
            {
                return "repairOrderException";
            }
        }

        protected override String xmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public static String XmlRootTag
        {
            get
            {
                return "repairOrderException";
            }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // Base content is read first to match WriteXml, which writes it first.
            base.ReadXml(xmlReader, versionNumber);
            this.RepairOrderExceptionType = XmlUtility.ReadRequiredElementAsEnumID<RepairOrderExceptionType>(xmlReader, XmlTag.RepairOrderExceptionType);
            IsCritical = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsCritical);
            ImpactThresholdAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.ImpactThresholdAmount);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            // The enum is cast to int so the number matches what ReadRequiredElementAsEnumID reads
            // back.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderExceptionType, (int)this.RepairOrderExceptionType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsCritical, IsCritical);
            // Only the threshold is optional. The type and IsCritical must be present when read.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ImpactThresholdAmount, ImpactThresholdAmount);
        }
        #endregion
    }
}
