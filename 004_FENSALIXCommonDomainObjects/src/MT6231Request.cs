using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The request message for the ReOpenDispatch method of DispatchManagement (MT6230).
    /// </summary>
    public class MT6231Request : XmlConvertableBase
    {
        #region Constructors

        /// <summary>
        /// A default constructor for MT6231Request that is primarily meant for deserialization purposes.
        /// </summary>
        public MT6231Request()
        {
        }

        /// <summary>
        /// A constructor for MT6231Request that accepts parameters for all of its settable properties.
        /// </summary>
        /// <param name="beginDate">The earliest date to allow the reopening of the dispatch to occur.</param>
        /// <param name="endDate">The latests date to allow the reopening of the dispatch to occur.</param>
        /// <param name="repairFacilityID">Search only for dispatches belonging to this repair facility.</param>
        public MT6231Request(DateTime beginDate, DateTime endDate, Int32 repairFacilityID)
        {
            // Begin and end dates are stored as given; nothing here checks that BeginDate comes
            // before EndDate.
            this.BeginDate = beginDate;
            this.EndDate = endDate;
            this.RepairFacilityID = repairFacilityID;
        }

        #endregion

        #region Properties

        public DateTime BeginDate { get; private set; }
        public DateTime EndDate { get; private set; }
        public Int32 RepairFacilityID { get; private set; }

        #endregion

        #region XmlSerializable Overrides

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // All three elements are required and are read in the order WriteXml writes them.
            this.BeginDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.BeginDate);
            this.EndDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.EndDate);
            this.RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.BeginDate, this.BeginDate);
            xmlWriter.WriteRequiredElement(XmlTag.EndDate, this.EndDate);
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, this.RepairFacilityID);
        }

        #endregion

        #region Xml Tag Name Class

        private static class XmlTag
        {
            public const String Root = "mt6231Request";
            public const String BeginDate = "beginDate";
            public const String EndDate = "endDate";
            public const String RepairFacilityID = "repairFacilityID";
        }

        #endregion
    }
}
