/*
 * Holds one pay period row returned by a search, plus a flag for whether paging can return more,
 * and converts it to and from versioned XML. An instance is either built with the eight-argument
 * constructor, which leaves HasMoreResults false, or created empty and filled by ReadXml. ID,
 * facility and date properties have private setters. Outside the class, only Status, TotalAmount,
 * Timestamp and HasMoreResults can change after construction. Reading and writing use the same
 * element order, and hasMoreResults is the only element tied to version 47.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Holds the pay period search results.
    /// </summary>
    public sealed class PayPeriodSearchResult : XmlVersionConvertableBase
    {
        #region Nested Types

        private class XmlTag
        {
            public const string Root = "payPeriodSearchResult";

            public const string ID = "id";
            public const string RepairFacilityID = "repairFacilityID";
            public const string RepairFacilityName = "repairFacilityName";
            /// <summary>
            /// The constant's name ends in ID, but the element is named status and holds the
            /// PayPeriodStatus value through the enum-name helper. PaysheetSearchResult uses
            /// payPeriodStatusID for its own status element.
            /// </summary>
            public const string PayPeriodStatusID = "status";
            public const string TotalAmount = "totalAmount";
            public const string StartDate = "startDate";
            public const string EndDate = "endDate";
            public const string Timestamp = "timestamp";
            public const string HasMoreResults = "hasMoreResults";
        }

        #endregion Nested Types

        #region Fields

        private long _id;
        private int _repairFacilityID;
        private string _repairFacilityName;
        private PayPeriodStatus _status;
        private decimal _totalAmount;
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// This is an unsigned 64-bit value, handled by the UInt64 read helper rather than the
        /// Int64 one used for ID.
        /// </summary>
        private UInt64 _timestamp;
        private bool _hasMoreResults;

        #endregion Fields

        #region Contructors, Factory Methods

        /// <summary>
        /// Leaves every field at its default until ReadXml assigns it, so RepairFacilityName stays
        /// null until then.
        /// </summary>
        public PayPeriodSearchResult()
        {
        }

        /// <summary>
        /// Sets every field except HasMoreResults, which stays false until it is set separately.
        /// </summary>
        public PayPeriodSearchResult(long id, int repairFacilityID, string repairFacilityName, PayPeriodStatus status,
            decimal totalAmount, DateTime startDate, DateTime endDate, ulong timestamp)
        {
            this.ID = id;
            this.RepairFacilityID = repairFacilityID;
            this.RepairFacilityName = repairFacilityName;
            this.Status = status;
            this.TotalAmount = totalAmount;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.Timestamp = timestamp;
        }

        #endregion Contructors, Factory Methods

        #region Properties

        public long ID
        {
            get { return _id; }
            // The setter is private, so ID can only be assigned by the constructor or by ReadXml.
            private set { _id = value; }
        }

        public int RepairFacilityID
        {
            get { return _repairFacilityID; }
            private set { _repairFacilityID = value; }
        }

        public string RepairFacilityName
        {
            get { return _repairFacilityName; }
            private set { _repairFacilityName = value; }
        }

        public PayPeriodStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public decimal TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            private set { _startDate = value; }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            private set { _endDate = value; }
        }

        public UInt64 Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// True if there are more results that can be retrieved using paging.
        /// </summary>
        public bool HasMoreResults
        {
            get { return _hasMoreResults; }
            set { _hasMoreResults = value; }
        }

        #endregion Properties

        #region XmlConvertableBase Methods

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// hasMoreResults is read only from version 47 on, the same check that writes pass to the
        /// helper.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.ID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            this.RepairFacilityName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.RepairFacilityName);
            this.Status = XmlUtility.ReadRequiredElementAsEnumName<PayPeriodStatus>(xmlReader, XmlTag.PayPeriodStatusID);
            this.TotalAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TotalAmount);
            this.StartDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.StartDate);
            this.EndDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.EndDate);
            this.Timestamp = XmlUtility.ReadRequiredElementAsUInt64(xmlReader, XmlTag.Timestamp);
            // Below version 47, the property is left untouched and keeps its previous value, which
            // is false on a freshly created instance.
            if (versionNumber >= 47)
                this.HasMoreResults = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.HasMoreResults);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityName, this.RepairFacilityName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayPeriodStatusID, this.Status);
            // TotalAmount is stored and written exactly as given; nothing here rounds it, unlike
            // TotalAssignedHours in LaborAssignmentSearchResult.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TotalAmount, this.TotalAmount);
            // Start and end dates pass XmlDateTimeSerializationMode.Unspecified on write. ReadXml
            // reads them with no mode argument.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.StartDate, this.StartDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EndDate, this.EndDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Timestamp, this.Timestamp);
            // Keep the 47 here equal to the threshold in ReadXml. If they differ, one side will
            // expect a hasMoreResults element that the other side did not handle.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.HasMoreResults, versionNumber, 47, this.HasMoreResults);
        }

        #endregion XmlConvertableBase Methods
    }
}
