using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides final status for estimates that can be subsequently accepted.
    /// <remarks>
    /// Note: The intent is to keep 360 up-to-date by polling for these detailed results.
    /// </remarks>
    /// </summary>
    public sealed class OwnerObtainedEstimatingStatusResult : XmlConvertableBase
    {
        /// <summary>
        /// Used when reading from XML; properties have private setters, so ReadXml or the
        /// constructors are the only way to set them.
        /// </summary>
        public OwnerObtainedEstimatingStatusResult() { }

        public OwnerObtainedEstimatingStatusResult(Guid requestID, RequestWorkfileResponseCode requestWorkfileResponseCode, int auditID)
        {
            RequestID = requestID;
            RequestWorkfileResponseCode = requestWorkfileResponseCode;
            AuditID = auditID;
        }

        /// <summary>
        /// Adds the insurer name; the shorter overload leaves it null.
        /// </summary>
        public OwnerObtainedEstimatingStatusResult(Guid requestID, RequestWorkfileResponseCode requestWorkfileResponseCode, int auditID, string insuranceCompanyName)
            : this(requestID, requestWorkfileResponseCode, auditID)
        {
            InsuranceCompanyName = insuranceCompanyName;
        }

        /// <summary>
        /// The request ID of the original inbound file request message.
        /// </summary>
        public Guid RequestID { get; private set; }

        /// <summary>
        /// The code of the workfile request response from that was returned from the insurance estimating workflow.
        /// </summary>
        public RequestWorkfileResponseCode RequestWorkfileResponseCode { get; private set; }

        /// <summary>
        /// The ID of the ownerObtainedEstimatingAudit record within the assigned Workfile Request Processing database.
        /// </summary>
        /// <remarks>
        /// This is used as the relational ID between the OE and Workfile Request Processing databases for cases where the request resulted in the creation of a new repair order within the repair facility's Vehicle Scoping database.
        /// </remarks>
        public int AuditID { get; private set; }

        /// <summary>
        /// The name of the insurance company which is the claim creator.
        /// </summary>
        public string InsuranceCompanyName { get; private set; }

        /// <summary>
        /// The root XML tag of this derived class.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            RequestID = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.RequestID);
            // The code is read as its numeric ID, paired with the byte cast in WriteXml.
            RequestWorkfileResponseCode = XmlUtility.ReadRequiredElementAsEnumID<RequestWorkfileResponseCode>(xmlReader, XmlTag.RequestWorkfileResponseCode);
            AuditID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AuditID);
            InsuranceCompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyName);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RequestID, RequestID);
            // Cast to byte, so response code values must stay within 0 to 255.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RequestWorkfileResponseCode, (byte)RequestWorkfileResponseCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AuditID, AuditID);
            // Written only when set, and read as optional, so null round trips as null.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyName, InsuranceCompanyName);
        }

        private sealed class XmlTag
        {
            public const string Root = "ownerObtainedEstimatingStatusResult";
            public const string RequestID = "requestID";
            public const string RequestWorkfileResponseCode = "requestWorkfileResponseCode";
            public const string AuditID = "auditID";
            public const string InsuranceCompanyName = "insuranceCompanyName";
        }
    }
}
