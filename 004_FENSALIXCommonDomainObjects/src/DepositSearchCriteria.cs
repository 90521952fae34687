using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// class to enumarate the criteria available to search for a deposit
    /// </summary>
    public class DepositSearchCriteria : XmlConvertableBase
    {
        /// <summary>
        /// Tag names for the XML form of the criteria. Renaming one changes the wire format for
        /// every service that exchanges these criteria.
        /// </summary>
        private static class XmlTag
        {
            public const string XmlRoot = "depositSearchCriteria";
            public const string DepositName = "deposit_name";
            public const string DepositNumber = "deposit_number";
            public const string RepairFacilityID = "repair_facility_id";
            public const string CreatedDateFrom = "created_date_from";
            public const string CreatedDateTo = "created_date_to";
            public const string DepositDateFrom = "deposit_date_from";
            public const string DepositDateTo = "deposit_date_to";
            public const string DepositStatusTypeID = "deposit_status_type_id";
            public const string DepositTotalAmountFrom = "deposit_total_amount_from";
            public const string DepositTotalAmountTo = "deposit_total_amount_to";
            public const string ListItem = "item";
        }
        /// <summary>
        /// deposit name to search on
        /// </summary>
        public string DepositName { get; set; }
        /// <summary>
        /// deposit number
        /// </summary>
        public string DepositNumber { get; set; }
        /// <summary>
        /// the beginning deposit date to search on
        /// </summary>
        public DateTime? DepositDateFrom { get; set; }
        /// <summary>
        /// the ending deposit date to search on        
        /// </summary>
        public DateTime? DepositDateTo { get; set; }
        /// <summary>
        /// the beginning created date to search on
        /// </summary>
        public DateTime? CreatedDateFrom { get; set; }
        /// <summary>
        /// the ending created date to search on        
        /// </summary>
        public DateTime? CreatedDateTo { get; set; }
        /// <summary>
        /// deposit status type to search on
        /// </summary>
        public DepositStatusType? DepositStatusType { get; set; }
        /// <summary>
        /// repair facility id to search on
        /// </summary>
        public int? RepairFacilityID { get; set; }
        /// <summary>
        /// The beginning deposit total amount to search on
        /// </summary>
        public decimal? DepositTotalAmountFrom { get; set; }
        /// <summary>
        /// the ending deposit total amount to search on
        /// </summary>
        public decimal? DepositTotalAmountTo { get; set; }

        #region    XML Read / Write

        /// <summary>
        /// populates from 'done xml' format.
        /// </summary>
        /// <param name="xmlReader">The xml reader positioned at a 'XmlRoot' start tag</param>
        /// <exception cref="ArgumentNullException">xmlReader is null.</exception>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Every criterion is optional, and an absent element leaves its property null, meaning
            // "do not filter on this". Reads follow the same element order as WriteXml, so reorder
            // both methods together.
            CreatedDateFrom = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreatedDateFrom);
            CreatedDateTo = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreatedDateTo);
            DepositDateFrom = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.DepositDateFrom);
            DepositDateTo = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.DepositDateTo);
            DepositName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.DepositName);
            DepositNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.DepositNumber);
            // The status travels as the enum member name here. DepositSearchResult sends the
            // numeric ID under the same tag name, so the two formats are not interchangeable.
            DepositStatusType = XmlUtility.ReadOptionalElementAsEnumName<DepositStatusType>(xmlReader, XmlTag.DepositStatusTypeID);
            DepositTotalAmountFrom = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.DepositTotalAmountFrom);
            DepositTotalAmountTo = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.DepositTotalAmountTo);
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
        }

        /// <summary>
        /// writes to 'done xml' format.
        /// </summary>
        /// <param name="xmlWriter">The xml writer. It must be in a state for writing an element.</param>
        /// <exception cref="ArgumentNullException">xmlWriter is null.</exception>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreatedDateFrom, CreatedDateFrom);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreatedDateTo, CreatedDateTo);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DepositDateFrom, DepositDateFrom);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DepositDateTo, DepositDateTo);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DepositName, DepositName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DepositNumber, DepositNumber);
            // The cast to Enum selects the enum overload, which writes the member name that
            // ReadXml expects. A null status boxes to null and is treated like any other unset
            // optional.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DepositStatusTypeID, (Enum)DepositStatusType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DepositTotalAmountFrom, DepositTotalAmountFrom);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DepositTotalAmountTo, DepositTotalAmountTo);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
        }

        /// <summary>
        /// The xml tag for the root node that needs to be parsed for this domain
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.XmlRoot; }
        }

        #endregion XML Read / Write
    }
}
