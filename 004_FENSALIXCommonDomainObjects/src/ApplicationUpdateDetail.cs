using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a detailed update of files for a particular application, sent from the customer service to the dealer.
    /// </summary>
    public sealed class ApplicationUpdateDetail : XmlConvertableBase
    {
        string _baseDownloadUrl;
        string _whatsNew;
        string _eula;
        string _updateScript;
        /// <summary>
        /// Read-only reference but mutable contents; ReadXml appends to this list, so reading into
        /// an instance that already has files keeps the old entries.
        /// </summary>
        public readonly List<ApplicationUpdateFile> Files = new List<ApplicationUpdateFile>();

        /// <summary>
        /// The base URL of the resource for downloading the update files.
        /// </summary>
        public string BaseDownloadUrl
        {
            get { return _baseDownloadUrl; }
            set
            {
                Asserter.AssertIsNotNullOrEmptyString("BaseDownloadUrl", value);
                _baseDownloadUrl = value;
            }
        } // BaseDownloadUrl

        /// <summary>
        /// The details of what's new.
        /// </summary>
        public string WhatsNew
        {
            get { return _whatsNew; }
            set
            {
                Asserter.AssertIsNotNullOrEmptyString("WhatsNew", value);
                _whatsNew = value;
            }
        } // WhatsNew

        /// <summary>
        /// The EULA to be displayed for the update.
        /// </summary>
        public string Eula
        {
            get { return _eula; }
            set
            {
                Asserter.AssertIsNotNullOrEmptyString("Eula", value);
                _eula = value;
            }
        } // Eula

        /// <summary>
        /// The optional script body to run after applying the update.
        /// </summary>
        public string UpdateScript
        {
            get { return _updateScript; }
            set { _updateScript = value; }
        } // UpdateScript

        /// <summary>
        /// Gets the XML root tag to use when serializing this object.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        } // XmlTagRoot

        /// <summary>
        /// Reads from an XML stream and initializes the object data.
        /// </summary>
        /// <param name="xmlReader">The XML reader to read from.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            BaseDownloadUrl = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.BaseDownloadUrl);
            WhatsNew = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WhatsNew);
            Eula = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Eula);
            UpdateScript = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.UpdateScript);
            CollectionXmlConverter.ReadFullXml(xmlReader, Files, XmlTag.Files);
        } // ReadXml()

        /// <summary>
        /// Writes the object data to an XML stream.
        /// </summary>
        /// <param name="xmlWriter">The XML writer to write to.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.BaseDownloadUrl, BaseDownloadUrl);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WhatsNew, WhatsNew);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Eula, Eula);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UpdateScript, UpdateScript);
            CollectionXmlConverter.WriteFullXml(xmlWriter, Files, XmlTag.Files);
        } // WriteXml()

        /// <summary>
        /// Public so other code can refer to these element names; they are the wire contract for
        /// update details.
        /// </summary>
        public class XmlTag
        {
            public const string Root = "applicationUpdateDetail";
            public const string BaseDownloadUrl = "baseDownloadUrl";
            public const string WhatsNew = "whatsNew";
            public const string Eula = "eula";
            public const string UpdateScript = "updateScript";
            public const string Files = "files";
        } // class XmlTag
    } // class ApplicationUpdateDetail
} // namespace
