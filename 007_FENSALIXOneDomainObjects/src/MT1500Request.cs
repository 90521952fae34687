/*
 * Carries two request values, a repair order ID and a flag saying whether the repair order itself
 * is wanted, and converts them to and from XML without a version number. The two-argument
 * constructor sets both values. The parameterless constructor leaves them at zero and false until
 * ReadXml fills them.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;


namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1500Request : XmlConvertableBase
    {
        public MT1500Request()
        {
        }
        public MT1500Request(long repairOrderID, bool isRepairOrderNeeded)
        {
            RepairOrderID = repairOrderID;
            IsRepairOrderNeeded = isRepairOrderNeeded;
        }

        public long RepairOrderID
        {
            get;
            private set;
        }

        public bool IsRepairOrderNeeded
        {
            get;
            private set;
        }

        #region REQUEST

        #region XML Serializable
        #region IXmlConvertable Members
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the two elements in the same order WriteXml emits them, because an XmlReader only
        /// moves forward; changing the order on one side alone would break the round trip.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);
            IsRepairOrderNeeded = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsRepairOrderNeeded);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID,RepairOrderID);
            xmlWriter.WriteRequiredElement(XmlTag.IsRepairOrderNeeded,IsRepairOrderNeeded);
        }

        #endregion
        #endregion

        /// <summary>
        /// Element names shared by ReadXml and WriteXml, so both directions use the same spelling.
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "mt1500Request";
            public const string RepairOrderID = "repairOrderID";
            public const string IsRepairOrderNeeded = "isRepairOrderNeeded";
        }

        #endregion
    }
}
