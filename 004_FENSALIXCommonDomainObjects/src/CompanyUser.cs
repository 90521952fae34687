/*
 * Carries a company user record (an optional ID, the company ID, an external 64-bit company ID, a
 * user name and an active flag) and reads and writes it as XML through XmlUtility. ReadXml
 * consumes the elements in the same order WriteXml produces them, so a change to one must be
 * mirrored in the other.
 */
using System;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// CompanyUser object class.
    /// </summary>
    [Serializable]
    public sealed class CompanyUser : XmlConvertableBase
    {
        #region XML Properties
        /// <summary>
        /// Nullable and handled as an optional element, so a record without an ID can still be
        /// written and read back.
        /// </summary>
        public int? ID { get; set; }
        public Int32 CompanyID { get; set; }
        /// <summary>
        /// Read and written as Int64, unlike CompanyID, so values beyond the Int32 range are kept.
        /// </summary>
        public Int64 ExternalCompanyID { get; set; }
        public String UserName { get; set; }
        public Boolean IsActive { get; set; }

        #endregion

        #region IXmlConvertable Members

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            this.ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
            this.CompanyID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.CompanyID);
            this.ExternalCompanyID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ExternalCompanyID);
            this.UserName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.UserName);
            this.IsActive = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsActive);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CompanyID, this.CompanyID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExternalCompanyID, this.ExternalCompanyID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserName, this.UserName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsActive, this.IsActive);
        }
        #endregion

        #region Xml Tags

        private class XmlTag
        {
            public const String Root = "companyUser";
            public const String ID = "id";
            public const String CompanyID = "companyID";
            public const String ExternalCompanyID = "externalCompanyID";
            public const String UserName = "userName";
            public const String IsActive = "isActive";
        }
        #endregion
    }
}
