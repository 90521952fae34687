/*
 * Carries one flag, seven counts and three optional export dates as a single versioned XML record.
 * ReadXml and WriteXml receive versionNumber from the caller through the XmlVersionConvertableBase
 * overrides. The private Version enum holds the threshold that controls whether the
 * ClosedNotDelivered element takes part. Both methods use the same element order: the flag, six
 * counts, three dates, and finally the version-dependent count.
 */
using System;
using System.Xml;


using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Workflow Data for AccountingDashboard session.
    /// </summary>
    public sealed class AccountingDashboardWorkflowData : XmlVersionConvertableBase
    {
        #region Private constants

        /// <summary>
        /// Changing any of these values changes the element name that both ReadXml and WriteXml
        /// expect.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "accountingDashboardWorkflowData";

            /// <summary>
            /// The only boolean element in the record; it is read and written first.
            /// </summary>
            public const string UseVehicleOutDateForSales = "useVehicleOutDateForSales";
            public const string DeliveredNotClosed = "deliveredNotClosed";
            public const string AccountsReceivable = "accountsReceivable";
            public const string SalesNotExported = "salesNotExported";
            public const string ReceiptsNotExported = "receiptsNotExported";
            public const string VendorBillsNotExported = "vendorBillsNotExported";
            public const string VendorCreditsNotExported = "vendorCreditsNotExported";
            /// <summary>
            /// The three date elements are optional, matching the nullable DateTime properties.
            /// </summary>
            public const string SalesLastExportDate = "salesLastExportDate";
            public const string ReceiptsLastExportDate = "receiptsLastExportDate";
            public const string VendorBillsCreditsLastExportDate = "vendorBillsCreditsLastExportDate";
            /// <summary>
            /// Read and written last, and only subject to the Version.AddedClosedNotDelivered
            /// threshold.
            /// </summary>
            public const string ClosedNotDelivered = "closedNotDelivered";
        }
        #endregion

        /// <summary>
        /// UseVehicleOutDateForSales - indicates if Export Sales page is restricted to only closed repair orders with vehicle out dates.
        /// </summary>
        public bool UseVehicleOutDateForSales { get; set; }

        /// <summary>
        /// DeliveredNotClosed
        /// </summary>
        public int DeliveredNotClosed { get; set; }

        /// <summary>
        /// AccountsReceivable
        /// </summary>
        public int AccountsReceivable { get; set; }

        /// <summary>
        /// SalesNotExported
        /// </summary>
        public int SalesNotExported { get; set; }

        /// <summary>
        /// ReceiptsNotExported
        /// </summary>
        public int ReceiptsNotExported { get; set; }

        /// <summary>
        /// VendorBillsNotExported
        /// </summary>
        public int VendorBillsNotExported { get; set; }

        /// <summary>
        /// VendorCreditsNotExported
        /// </summary>
        public int VendorCreditsNotExported { get; set; }

        /// <summary>
        /// ClosedNotDelivered
        /// </summary>
        public int ClosedNotDelivered { get; set; }

        /// <summary>
        /// SalesLastExportDate
        /// </summary>
        public DateTime? SalesLastExportDate { get; set; }

        /// <summary>
        /// ReceiptsLastExportDate
        /// </summary>
        public DateTime? ReceiptsLastExportDate { get; set; }

        /// <summary>
        /// VendorBillsCreditsLastExportDate
        /// </summary>
        public DateTime? VendorBillsCreditsLastExportDate { get; set; }

        /// <summary>
        /// Gets the XML tag for the root of this object.
        /// </summary>
        /// <value></value>
        public override string XmlTagRoot
        {
            // Returns the fixed root tag constant.
            get { return AccountingDashboardWorkflowData.XmlTag.Root; }
        }

        /// <summary>
        /// Reads the Xml.
        /// </summary>
        /// <param name="xmlReader">The Xml reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are consumed in the order WriteXml produces them, so a new element must be
            // inserted at the same position in both methods.
            UseVehicleOutDateForSales = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, AccountingDashboardWorkflowData.XmlTag.UseVehicleOutDateForSales);
            DeliveredNotClosed = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingDashboardWorkflowData.XmlTag.DeliveredNotClosed);
            AccountsReceivable = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingDashboardWorkflowData.XmlTag.AccountsReceivable);
            SalesNotExported = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingDashboardWorkflowData.XmlTag.SalesNotExported);
            ReceiptsNotExported = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingDashboardWorkflowData.XmlTag.ReceiptsNotExported);
            VendorBillsNotExported = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingDashboardWorkflowData.XmlTag.VendorBillsNotExported);
            VendorCreditsNotExported = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingDashboardWorkflowData.XmlTag.VendorCreditsNotExported);

            // Whatever the optional date reads return, including null, is stored as is; no default
            // date is substituted.
            SalesLastExportDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, AccountingDashboardWorkflowData.XmlTag.SalesLastExportDate);
            ReceiptsLastExportDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, AccountingDashboardWorkflowData.XmlTag.ReceiptsLastExportDate);
            VendorBillsCreditsLastExportDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, AccountingDashboardWorkflowData.XmlTag.VendorBillsCreditsLastExportDate);

            // This branch uses the versionNumber argument, so ClosedNotDelivered is read only
            // when the version passed in is at least AddedClosedNotDelivered.
            if (versionNumber >= (int)Version.AddedClosedNotDelivered)
            {
                // For a document at version 15 this line is skipped and ClosedNotDelivered keeps
                // its current value, which is 0 on a fresh instance. At 16 or above the element is
                // read as required.
                ClosedNotDelivered = XmlUtility.ReadRequiredElementAsInt32(xmlReader, AccountingDashboardWorkflowData.XmlTag.ClosedNotDelivered);
            }
        }

        /// <summary>
        /// Writes the Xml.
        /// </summary>
        /// <param name="xmlWriter">The Xml writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // The flag, six counts and three dates are written unconditionally, in the same order
            // ReadXml consumes them.
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDashboardWorkflowData.XmlTag.UseVehicleOutDateForSales, UseVehicleOutDateForSales);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDashboardWorkflowData.XmlTag.DeliveredNotClosed, DeliveredNotClosed);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDashboardWorkflowData.XmlTag.AccountsReceivable, AccountsReceivable);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDashboardWorkflowData.XmlTag.SalesNotExported, SalesNotExported);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDashboardWorkflowData.XmlTag.ReceiptsNotExported, ReceiptsNotExported);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDashboardWorkflowData.XmlTag.VendorBillsNotExported, VendorBillsNotExported);
            XmlUtility.WriteRequiredElement(xmlWriter, AccountingDashboardWorkflowData.XmlTag.VendorCreditsNotExported, VendorCreditsNotExported);
            // Nullable dates go through WriteOptionalElement, matching the optional reads in
            // ReadXml.
            XmlUtility.WriteOptionalElement(xmlWriter, AccountingDashboardWorkflowData.XmlTag.SalesLastExportDate, SalesLastExportDate);
            XmlUtility.WriteOptionalElement(xmlWriter, AccountingDashboardWorkflowData.XmlTag.ReceiptsLastExportDate, ReceiptsLastExportDate);
            XmlUtility.WriteOptionalElement(xmlWriter, AccountingDashboardWorkflowData.XmlTag.VendorBillsCreditsLastExportDate, VendorBillsCreditsLastExportDate);

            // versionNumber and the AddedClosedNotDelivered threshold are passed to the helper
            // together, so the write side uses the same enum value as the check in ReadXml.
            // Changing the threshold therefore means editing only the enum.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, AccountingDashboardWorkflowData.XmlTag.ClosedNotDelivered, versionNumber, (int)Version.AddedClosedNotDelivered, ClosedNotDelivered);
        }

        #region Private constants

        /// <summary>
        /// Version thresholds for this record's XML. AddedClosedNotDelivered is the value that both
        /// the check in ReadXml and the versioned write in WriteXml compare against. A later
        /// element would need its own member here, plus a guarded read and a versioned write at the
        /// end of both methods.
        /// </summary>
        private enum Version
        {
            /// <summary>
            /// Initial Version.
            /// </summary>
            Initial = 1,

            /// <summary>
            /// Added ClosedNotDelivered.
            /// </summary>
            AddedClosedNotDelivered = 16,
        }
        #endregion
    }
}
