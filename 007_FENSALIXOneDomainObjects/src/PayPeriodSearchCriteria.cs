/*
 * Holds optional pay period search filters plus a page number and converts them to and from
 * versioned XML. ReadXml and WriteXml both take a version number, but only the page number's write
 * depends on it. The page number is written through the version-aware helper with 47. The four
 * filters are written and read the same way at every version.
 */
using System;
using System.Xml;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Holds the pay period search criteria.
    /// </summary>
    public class PayPeriodSearchCriteria : XmlVersionConvertableBase
    {
        #region Nested Types

        private class XmlTag
        {
            public const string Root = "payPeriodSearchCriteria";

            public const string RepairFacilityID = "repairFacilityID";
            public const string StartDate = "startDate";
            public const string EndDate = "endDate";
            public const string Status = "status";
            public const string PageNumber = "pageNumber";
        }

        #endregion Nested Types

        #region Fields

        private int? _repairFacilityID;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private PayPeriodStatus? _status;
        /// <summary>
        /// The field is not nullable, so after reading, a missing pageNumber element and an
        /// explicit 0 look the same.
        /// </summary>
        private int _pageNumber;

        #endregion Fields

        #region Properties

        #region Pay Period Fields

        public int? RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        public DateTime? StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        public DateTime? EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        public PayPeriodStatus? Status
        {
            get { return _status; }
            set { _status = value; }
        }

        #endregion Pay Period Fields

        /// <summary>
        /// Gets or sets the page number.
        /// </summary>
        public int PageNumber
        {
            get { return _pageNumber; }
            set { _pageNumber = value; }
        }

        #endregion Properties

        #region XmlConvertableBase Methods

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// versionNumber is not used here. pageNumber is always read as optional and ?? 0 replaces
        /// a missing value, so XML that lacks the element still reads, with PageNumber set to 0.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            StartDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.StartDate);
            EndDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.EndDate);
            Status = XmlUtility.ReadOptionalElementAsEnumName<PayPeriodStatus>(xmlReader, XmlTag.Status);
            PageNumber = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.PageNumber) ?? 0;
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            // Both dates are written with XmlDateTimeSerializationMode.Unspecified, the same mode
            // PayPeriodSearchResult uses for its start and end dates. ReadXml reads them back with
            // no mode argument.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.StartDate, StartDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EndDate, EndDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Status, Status);
            // Unlike the optional filters, PageNumber goes through the version helper, with 47
            // passed alongside versionNumber. PayPeriodSearchResult passes the same pair for
            // hasMoreResults.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.PageNumber, versionNumber, 47, PageNumber);
        }

        #endregion XmlConvertableBase Methods
    }
}
