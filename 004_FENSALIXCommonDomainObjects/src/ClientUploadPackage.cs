/*
 * Carries one repair facility's uploaded document as an XML string, together with the facility ID
 * and a package type, and converts the three to and from XML. The setters are private, so values
 * come only from the three-argument constructor or from ReadXml, and both routes pass through the
 * setters and their not-null assertions. WriteXml emits the facility ID, then the package type,
 * then the document markup inside a documentXml element. ReadXml expects the same three elements
 * in the same order.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    public sealed class ClientUploadPackage : XmlConvertableBase
    {
        private sealed class XmlTag
        {
            public const string Root = "clientUploadPackage";
            public const string RepairFacilityID = "repairFacilityID";
            public const string DocumentXml = "documentXml";
            public const string UploadPackageType = "uploadPackageType";
        }

        /// <summary>
        /// These stay at their defaults (zero, null and the enum's default) after the parameterless
        /// constructor until ReadXml fills them.
        /// </summary>
        private int _repairFacilityID;
        private string _documentXml = null;
        private UploadPackageType _uploadPackageType;

        public ClientUploadPackage()
        {
        }

        public ClientUploadPackage(int repairFacilityID, UploadPackageType uploadPackageType, string documentXml)
        {
            this.RepairFacilityID = repairFacilityID;
            this.DocumentXml = documentXml;
            this.UploadPackageType = uploadPackageType;
        }

        public int RepairFacilityID
        {
            get
            {
                return _repairFacilityID;
            }
            private set
            {
                _repairFacilityID = value;
            }
        }

        public string DocumentXml
        {
            get
            {
                return _documentXml;
            }
            private set
            {
                Asserter.AssertIsNotNull("DocumentXml", value);
                _documentXml = value;
            }
        }

        public UploadPackageType UploadPackageType
        {
            get
            {
                return _uploadPackageType;
            }
            private set
            {
                Asserter.AssertIsNotNull("UploadPackageType", value);
                _uploadPackageType = value;
            }
        }

        public override string XmlTagRoot
        {
            get { return ClientUploadPackage.XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, ClientUploadPackage.XmlTag.RepairFacilityID);
            this.UploadPackageType = XmlUtility.ReadRequiredElementAsEnumName<UploadPackageType>(xmlReader, ClientUploadPackage.XmlTag.UploadPackageType);
            // The two earlier reads must leave the reader on the next element, so any input whose
            // third element is not documentXml is rejected here before its content is taken as the
            // document.
            Asserter.Assert(xmlReader.Name == ClientUploadPackage.XmlTag.DocumentXml, "Invalid XML detected.");
            // ReadInnerXml returns the element's child markup as a string, undoing WriteRaw in
            // WriteXml, so a document such as <a x="1"/> comes back as that markup rather than as
            // escaped text.
            this.DocumentXml = xmlReader.ReadInnerXml();
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, ClientUploadPackage.XmlTag.RepairFacilityID, this.RepairFacilityID);
            // Passed as Enum and read back in ReadXml with ReadRequiredElementAsEnumName, so these
            // two calls must stay paired.
            XmlUtility.WriteRequiredElement(xmlWriter, ClientUploadPackage.XmlTag.UploadPackageType, (Enum)this.UploadPackageType);
            xmlWriter.WriteStartElement(ClientUploadPackage.XmlTag.DocumentXml);
            // WriteRaw inserts DocumentXml without escaping, so it must already be well-formed XML
            // for the written output to parse again.
            xmlWriter.WriteRaw(this.DocumentXml);
            xmlWriter.WriteEndElement();
        }
    }
}
