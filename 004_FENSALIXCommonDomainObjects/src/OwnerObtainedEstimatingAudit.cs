using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Audit record of one inbound workfile request and its outcome, exchanged as versioned XML.
    /// </summary>
    public sealed class OwnerObtainedEstimatingAudit : XmlVersionConvertableBase
    {
        #region Private Static Fields

        private sealed class XmlTag
        {
            public const string Root = "ownerObtainedEstimatingAudit";
            public const string AuditID = "auditID";
            public const string RequestID = "requestID";
            public const string WorkfileID = "workfileID";
            public const string OwnerLastName = "ownerLastName";
            public const string VehicleVin = "vehicleVin";
            public const string RequestWorkfileResponseCode = "requestWorkfileResponseCode";
            public const string RepairerID = "repairerID";
            public const string RepairOrderID = "repairOrderID";
            public const string CarrierCode = "carrierCode";
            public const string ErrorResult = "errorResult";
            public const string UserID = "userID";
            public const string UserDisplayName = "userDisplayName";
            public const string CreatedDateTime = "createdDateTime";
            public const string ModifiedDateTime = "modifiedDateTime";
            public const string InsuranceClaimNumber = "insuranceClaimNumber";
        }

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// The ID of the ownerObtainedEstimatingAudit record within the assigned Workfile Request Processing database.
        /// </summary>
        public int AuditID { get; set; }

        /// <summary>
        /// The request ID of the original inbound file request message.
        /// </summary>
        public Guid RequestID { get; set; }

        /// <summary>
        /// The workfile ID of the original inbound file request message.
        /// </summary>
        public string WorkfileID { get; set; }

        /// <summary>
        /// The owner last name or PIN of the original inbound file request message.
        /// </summary>
        public string OwnerLastName { get; set; }

        /// <summary>
        /// The VIN of the original inbound file request message.
        /// </summary>
        public string VehicleVin { get; set; }

        /// <summary>
        /// The code of the workfile request response from that was returned from the insurance estimating workflow.
        /// </summary>
        public RequestWorkfileResponseCode RequestWorkfileResponseCode { get; set; }

        /// <summary>
        /// The facility ID of the estimating repairer associated with the inbound file request.
        /// </summary>
        public int? RepairerID { get; set; }

        /// <summary>
        /// The repair facility specific repair order ID associated with the resulting repair order object (e.g., SARatingFactor) in the OE database.
        /// </summary>
        public long? RepairOrderID { get; set; }

        /// <summary>
        /// The carrier code of the optional insurance estimate as reported by the insurer.
        /// </summary>
        public string CarrierCode { get; set; }

        /// <summary>
        /// Any error messages or internal exception details associated with failures in the estimating workflow.
        /// </summary>
        /// <remarks>
        /// This should be null unless the estimate file was received but ultimately some exception or other error condition within the workflow caused the request to abort.
        /// </remarks>
        public string ErrorResult { get; set; }

        /// <summary>
        /// The user ID associated with the original inbound file request.
        /// </summary>
        public int? UserID { get; set; }

        /// <summary>
        /// The user display name associated with the original inbound file request.
        /// </summary>
        public string UserDisplayName { get; set; }

        /// <summary>
        /// The Universal Coordinated Time (UTC) on which the audit record was originally created.
        /// </summary>
        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// The Universal Coordinated Time (UTC) on which the audit record was last modified.
        /// </summary>
        public DateTime ModifiedDateTime { get; set; }

        /// <summary>
        /// The (optional) insurance claim number from the original inbound file request message
        /// </summary>
        public string InsuranceClaimNumber { get; set; }

        #endregion

        #region Public Constructor(s)

        /// <summary>
        /// First-time OwnerObtainedEstimatingAudit object constructor.
        /// </summary>
        public OwnerObtainedEstimatingAudit() { }

        #endregion

        #region Interface IXmlConvertable Implementation

        /// <summary>
        /// This is the element containing xml that this class is capable of generating.
        /// </summary>
        public override string XmlTagRoot 
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Read the XML
        /// </summary>
        /// <param name="xmlReader">A forward-only, read-only cursor over the XML data.</param>
        /// <param name="versionNumber">The version number determines which elements to read and which to ignore. By default, this is set to the most recent version. This enables the versioning mechanism to ensure compatibility between client software across different release versions.</param>
        /// <exception cref="XmlDataInvalidException">An XML node does not exist in the attempted versioning process.</exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Elements are read in a fixed order that must match WriteXml exactly; inserting or
            // reordering a field on one side only breaks reading.
            AuditID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AuditID);
            RequestID = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.RequestID);
            WorkfileID = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkfileID);
            OwnerLastName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.OwnerLastName);
            VehicleVin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
            // The response code travels as its numeric ID, matching the byte cast in WriteXml.
            RequestWorkfileResponseCode = XmlUtility.ReadRequiredElementAsEnumID<RequestWorkfileResponseCode>(xmlReader, XmlTag.RequestWorkfileResponseCode);
            RepairerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairerID);
            RepairOrderID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            CarrierCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierCode);
            ErrorResult = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ErrorResult);
            UserID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.UserID);
            UserDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UserDisplayName);
            // Both timestamps are required, so they must be set before writing.
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            ModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ModifiedDateTime);
            // Read as optional so XML from a version that omits this element still loads, leaving
            // the value null.
            InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);
        }

        /// <summary>
        /// Write the XML
        /// </summary>
        /// <param name="xmlWriter">XML Writer</param>
        /// <param name="versionNumber">The version number determines which elements to write and which to ignore. By default, this is set to the most recent version. This enables the versioning mechanism to ensure compatibility between client software across different release versions.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AuditID, AuditID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RequestID, RequestID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkfileID, WorkfileID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OwnerLastName, OwnerLastName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, VehicleVin);
            // Cast to byte, so response code values must fit in 0 to 255.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RequestWorkfileResponseCode, (byte)RequestWorkfileResponseCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairerID, RepairerID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, CarrierCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ErrorResult, ErrorResult);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UserID, UserID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UserDisplayName, UserDisplayName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ModifiedDateTime, ModifiedDateTime);

            // Written only when versionNumber is at least 22, so older readers never see this
            // element; it must stay last to keep the order of earlier elements.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.InsuranceClaimNumber, versionNumber, 22, InsuranceClaimNumber);
        }
        #endregion
    }
}
