/*
 * Wraps an optional repair order and an optional survey for XML exchange under the mt7202Response
 * root. Each part is written only when it is non-null and read only when the reader sits on that
 * part's own root tag. Either, both or neither may appear, but when both are present the repair
 * order must come first.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT7202Response : XmlVersionConvertableBase
    {
        private sealed class XmlTag {
            public const String Root = "mt7202Response";
        }

        public MT7202Response() { }

        public MT7202Response(
            RepairOrder repairOrder,
            CsiSurvey survey
            )
        {
            RepairOrder = repairOrder;
            Survey = survey;
        }

        public RepairOrder RepairOrder { get; private set; }
        public CsiSurvey Survey { get; private set; }

        #region XML

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }


        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // Checks the current element name instead of requiring the element. If the survey
            // comes first, this check fails and RepairOrder stays null.
            if (xmlReader.Name == RepairOrder.XmlRootTag)
            {
                RepairOrder = new RepairOrder();
                RepairOrder.ReadFullXml(xmlReader, versionNumber);
            }

            if (xmlReader.Name == CsiSurvey.XmlRootTag)
            {
                Survey = new CsiSurvey();
                Survey.ReadFullXml(xmlReader, versionNumber);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            if (RepairOrder != null)
            {
                RepairOrder.WriteFullXml(xmlWriter, versionNumber);
            }

            if (Survey != null)
            {
                Survey.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        #endregion
    }
}
