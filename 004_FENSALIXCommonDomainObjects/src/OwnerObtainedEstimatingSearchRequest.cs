using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a user's search request.
    /// </summary>
    public sealed class OwnerObtainedEstimatingSearchRequest : XmlConvertableBase
    {
        #region Private Static Fields

        /// <summary>
        /// Names here are capitalised unlike the other messages and must match the incoming
        /// RequestWorkfileMessage exactly.
        /// </summary>
        private sealed class XmlTag
        {
            public const string Root = "RequestWorkfileMessage";
            public const string RequestID = "RequestID";
            public const string WorkfileID = "WorkfileID";
            public const string OwnerLastname = "OwnerLastName";
            public const string VehicleVin = "VehicleVin";
            public const string InsuranceCompanyCode = "InsuranceCompanyCode";
            public const string InsuranceClaimNumber = "InsuranceClaimNumber";
        }

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// The requestID of the workfile request.  This allows client to query database for information about request.
        /// </summary>
        public Guid RequestID { get; private set; }
        
        /// <summary>
        /// The workfile ID, also known as estimate identifier, of the workfile for which to request a copy. 
        /// </summary>
        public string WorkfileID { get; private set; }

        /// <summary>
        /// The insured's last name or PIN.
        /// </summary>
        public string OwnerLastName { get; private set; }

        /// <summary>
        /// The vehicle's Vehicle Identification Number (VIN).
        /// </summary>
        public string VehicleVin { get; private set; }

        /// <summary>
        /// The insurance company's code from the Insurance Services Directory (ISD).
        /// </summary>
        public string InsuranceCompanyCode { get; private set; }

        /// <summary>
        /// The insurance company's claim number.
        /// </summary>
        public string InsuranceClaimNumber { get; private set; }

        #endregion

        #region Public Constructor(s)

        /// <summary>
        /// Constructor (used for deserialization)
        /// </summary>
        public OwnerObtainedEstimatingSearchRequest() {}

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
        /// WorkfileID and OwnerLastName are required; a message lacking either fails to read.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Read order must match WriteXml.
            RequestID = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.RequestID);
            WorkfileID = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkfileID);
            OwnerLastName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.OwnerLastname);

            // These three may be absent and then read as null.
            VehicleVin = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleVin);
            InsuranceCompanyCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceCompanyCode);
            InsuranceClaimNumber = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.InsuranceClaimNumber);
        }

        /// <summary>
        /// Properties can only be set through ReadXml, so writing is meant for re-sending a message
        /// that was read.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RequestID, RequestID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkfileID, WorkfileID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OwnerLastname, OwnerLastName);

            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleVin, VehicleVin);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceCompanyCode, InsuranceCompanyCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.InsuranceClaimNumber, InsuranceClaimNumber);
        }
        #endregion
    }
}
