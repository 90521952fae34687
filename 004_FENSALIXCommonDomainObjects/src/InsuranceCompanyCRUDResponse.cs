/*
 * Pairs a result code with an optional insurance company ID and converts both to and from XML,
 * storing the result code as its integer value.
 */
using System.Xml;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public class InsuranceCompanyCRUDResponse : XmlConvertableBase
    {
        #region Public Members

        public InsuranceCompanyCRUDResponse()
        {
            
        }

        /// <summary>
        /// The ID is nullable, so a response can carry a result code without any company ID.
        /// </summary>
        public InsuranceCompanyCRUDResponse(int? insuranceCompanyID, InsuranceCompanyCRUDResultCode resultCode)
        {
            this.ID = insuranceCompanyID;
            this.ResultCode = resultCode;
        }

        public InsuranceCompanyCRUDResultCode ResultCode { get; set; }
        public int? ID { get; set; }

        #endregion Public Members

        #region IXmlConvertable Interface

        private static class XmlTag
        {
            public const string XmlRoot = "insuranceCompanyCRUDResponse";
            public const string ResultCode = "insuranceCompanyCRUDResultCode";
            public const string ID = "insuranceCompanyID";
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // The integer is cast straight back to the enum, so a number with no matching member
            // still loads without error. The read order matches WriteXml, with the result code
            // first.
            ResultCode = (InsuranceCompanyCRUDResultCode)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ResultCode);
            ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Written as its integer value, so renumbering the enum members would change the
            // meaning of XML written earlier.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ResultCode, (int)ResultCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
        }

        public override string XmlTagRoot
        {
            get  { return XmlTag.XmlRoot; }
        }
        #endregion

    }
}
