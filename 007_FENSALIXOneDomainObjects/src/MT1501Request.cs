/*
 * Carries three request values, a repair order ID, a credit memo ID and a flag for whether the
 * repair order is wanted, and converts them to and from XML without a version number. The values
 * come either from the three-argument constructor or from ReadXml on an instance made with the
 * parameterless one.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1501Request : XmlConvertableBase
    {
        public MT1501Request()
        {
        }
        public MT1501Request(long repairOrderID, long creditMemoID, bool isRepairOrderNeeded)
        {
            RepairOrderID = repairOrderID;
            CreditMemoID = creditMemoID;
            IsRepairOrderNeeded = isRepairOrderNeeded;
        }

        public long RepairOrderID
        {
            get;
            private set;
        }

        public long CreditMemoID
        {
            get;
            private set;
        }
        public bool IsRepairOrderNeeded
        {
            get;
            private set;
        }

        #region Request

        #region XML Serializable
        #region IXmlConvertable Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads repairOrderID, creditMemoID, then isRepairOrderNeeded, which is the exact order
        /// WriteXml writes them in; the forward-only reader cannot go back for an element that is
        /// out of place.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            CreditMemoID = xmlReader.ReadRequiredElementAsInt64(XmlTag.CreditMemoID);
            IsRepairOrderNeeded = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsRepairOrderNeeded);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);
            xmlWriter.WriteRequiredElement(XmlTag.CreditMemoID, CreditMemoID);
            xmlWriter.WriteRequiredElement(XmlTag.IsRepairOrderNeeded, IsRepairOrderNeeded);
        }

        #endregion
        #endregion

        /// <summary>
        /// Tag names used by both directions; Root is the value XmlTagRoot returns.
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt1501Request";
            public const string RepairOrderID = "repairOrderID";
            public const string CreditMemoID = "creditMemoID";
            public const string IsRepairOrderNeeded = "isRepairOrderNeeded";
        }

        #endregion
    }
}
