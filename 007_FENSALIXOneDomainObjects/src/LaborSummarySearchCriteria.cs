/*
 * Wraps a single repair facility ID as search criteria and reads or writes it as one required XML
 * element.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class LaborSummarySearchCriteria : XmlConvertableBase
    {
        #region XML Tags
        class XmlTag
        {
            public const string Root = "laborSummarySearchCriteria";
            public const string RepairFacilityID = "repairFacilityID";
        }
        #endregion

        #region Fields
        private int _repairFacilityID;
        #endregion

        #region Constructors

        public LaborSummarySearchCriteria()
        {
        }

        public LaborSummarySearchCriteria(int repairFacilityID)
        {
            RepairFacilityID = repairFacilityID;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The private setter leaves the constructor and ReadXml as the only ways to set the ID. A
        /// parameterless instance holds 0, which WriteXml emits as a real value.
        /// </summary>
        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
            private set { _repairFacilityID = value; }
        }

        #endregion

        #region Public Methods

        public override string XmlTagRoot { get { return XmlTag.Root; } }

        public override void ReadXml(XmlReader xmlReader)
        {
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
        }

        #endregion

    }
}
