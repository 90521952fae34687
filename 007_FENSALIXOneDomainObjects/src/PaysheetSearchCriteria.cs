/*
 * Holds optional filters for a paysheet search and converts them to and from XML. Each filter is
 * nullable, including IsApproved, which therefore has three states: true, false or unset. WriteXml
 * sends each filter through the optional-element helper, and ReadXml reads them back in the same
 * order.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Holds the paysheet search criteria.
    /// </summary>
    public class PaysheetSearchCriteria : XmlConvertableBase
    {
        #region Nested Types

        /// <summary>
        /// The element order comes from the ReadXml and WriteXml bodies, not from this list or the
        /// field list. workerName comes first in the XML even though the RepairFacilityID field is
        /// declared first.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "paysheetSearchCriteria";

            public const string WorkerName = "workerName";
            public const string RepairFacilityID = "repairFacilityID";
            public const string PayPeriodStartDate = "payPeriodStartDate";
            public const string PayPeriodEndDate = "payPeriodEndDate";
            public const string PayPeriodStatus = "payPeriodStatus";
            public const string IsApproved = "isApproved";
        }

        #endregion Nested Types

        #region Fields

        private int? _repairFacilityID;
        private string _workerName;
        private DateTime? _payPeriodStartDate;
        private DateTime? _payPeriodEndDate;
        private PayPeriodStatus? _payPeriodStatus;
        /// <summary>
        /// A nullable boolean keeps an unset approval filter distinct from an explicit false.
        /// </summary>
        private bool? _isApproved;

        #endregion Fields

        #region Properties

        #region Pay Period Fields

        public int? RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        #endregion Pay Period Fields

        public string WorkerName
        {
            get { return _workerName; }
            set { _workerName = value; }
        }

        public DateTime? PayPeriodStartDate
        {
            get { return _payPeriodStartDate; }
            set { _payPeriodStartDate = value; }
        }

        public DateTime? PayPeriodEndDate
        {
            get { return _payPeriodEndDate; }
            set { _payPeriodEndDate = value; }
        }

        public PayPeriodStatus? PayPeriodStatus
        {
            get { return _payPeriodStatus; }
            set { _payPeriodStatus = value; }
        }

        public bool? IsApproved
        {
            get { return _isApproved; }
            set { _isApproved = value; }
        }

        #endregion Properties

        #region XmlConvertableBase

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads in the same order WriteXml writes, because the reader only moves forward.
        /// PayPeriodStatus goes through the enum-name helper, and IsApproved through the optional
        /// boolean helper.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            WorkerName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.WorkerName);
            RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            PayPeriodStartDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.PayPeriodStartDate);
            PayPeriodEndDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.PayPeriodEndDate);
            PayPeriodStatus = XmlUtility.ReadOptionalElementAsEnumName<PayPeriodStatus>(xmlReader, XmlTag.PayPeriodStatus);
            IsApproved = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsApproved);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WorkerName, WorkerName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            // Both pay period dates pass XmlDateTimeSerializationMode.Unspecified on write, while
            // ReadXml reads them with no mode argument.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PayPeriodStartDate, PayPeriodStartDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PayPeriodEndDate, PayPeriodEndDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PayPeriodStatus, PayPeriodStatus);
            // A null IsApproved is passed to the optional helper just like the other unset
            // filters.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsApproved, IsApproved);
        }

        #endregion XmlConvertableBase
    }
}
