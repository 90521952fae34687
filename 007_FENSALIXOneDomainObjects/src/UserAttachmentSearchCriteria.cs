/*
 * Holds the filters for a user attachment search (a user name, a company name and an optional time
 * window) and maps them to and from XML. Each value is optional in both directions. ReadXml
 * assigns all four properties in the order WriteXml writes them.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    public sealed class UserAttachmentSearchCriteria : XmlConvertableBase
    {
        private class XmlTag
        {
            public const string Root = "userAttachmentSearchCriteria";
            public const string UserName = "userName";
            public const string CompanyName = "companyName";
            public const string FromDateTime = "fromDateTime";
            public const string ToDateTime = "toDateTime";            
        }

        #region Properties

        /// <summary>
        /// The properties are backed by explicit fields with plain get and set accessors, so a
        /// field and its property always hold the same value.
        /// </summary>
        private string _userName;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        private string _companyName;
        public string CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        /// <summary>
        /// FromDateTime and ToDateTime are set independently, so either or both may be null.
        /// </summary>
        private DateTime? _fromDateTime;
        public DateTime? FromDateTime
        {
            get { return _fromDateTime; }
            set { _fromDateTime = value; }
        }

        private DateTime? _toDateTime;
        public DateTime? ToDateTime
        {
            get { return _toDateTime; }
            set { _toDateTime = value; }
        }
       
        #endregion

        #region IXmlConvertable Members

        /// <summary>
        /// Gets the XML tag root.
        /// </summary>
        /// <value>The XML tag root.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XmlReader.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Every property is assigned on each call, so values from an earlier read or from the
            // setters are replaced.
            UserName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UserName);
            CompanyName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CompanyName);
            FromDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.FromDateTime);
            ToDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ToDateTime);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UserName, UserName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompanyName, CompanyName);
            // The date values are written from the backing fields rather than the properties.
            // Because the accessors are plain, the result is the same.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FromDateTime, _fromDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ToDateTime, _toDateTime);
        }

        #endregion
    }
}
