using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Security;

using Asserter = FENSALIX.Framework.Asserter;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The RF enrichment extension data.
    /// </summary>
    public sealed class RFEnrichmentExtensionData : XmlConvertableBase
    {
        /// <summary>
        /// XML element and attribute names.
        /// </summary>
        public class XmlTag
        {
            public const string Root = "rfEnrichmentExtensionData";

            public const string GetDetailResultCode = "getDetailResultCode"; 
            public const string SessionKey = "sessionKey"; 
            public const string ClientVersionTooOld = "clientVersionTooOld";
            public const string HomeLocationCode = "homeLocationCode";
        }
        


        /// <summary>
        /// Initializes a new instance of the <see cref="RFEnrichmentExtensionData"/> class.
        /// </summary>
        public RFEnrichmentExtensionData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RFEnrichmentExtensionData"/> class.
        /// </summary>
        /// <param name="getDetailResultCode">The get detail (result) code.</param>
        public RFEnrichmentExtensionData(GetDetailResultCode getDetailResultCode)
        {
            // This constructor is only for failures; a success code is rejected because success
            // needs a session key, home location and company and user data, which the other
            // constructor requires.
            Asserter.Assert(getDetailResultCode != GetDetailResultCode.Success, "Invalid result code parameter detected.");

            this.GetDetailResultCode = getDetailResultCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RFEnrichmentExtensionData"/> class.
        /// </summary>
        /// <param name="getDetailResultCode">The get detail (result) code.</param>
        /// <param name="sessionKey">The user's session key.</param>
        /// <param name="clientVersionTooOld">Set to <code>true</code> if the version of RF at the ZR client is too old.</param>
        /// <param name="homeLocationCode">The user's home location.</param>
        /// <param name="rfCompanyExtensionData">The RF company data.</param>
        /// <param name="rfUserExtensionData">The RF user data.</param>
        /// <param name="rfApplicationUpdateExtensionData">The RF application update data (optional).</param>
        public RFEnrichmentExtensionData(
            GetDetailResultCode getDetailResultCode,
            Guid sessionKey,
            bool clientVersionTooOld,
            string homeLocationCode,
            RFCompanyExtensionData rfCompanyExtensionData,
            RFUserExtensionData rfUserExtensionData,
            RFApplicationUpdateExtensionData rfApplicationUpdateExtensionData
            )
        {
            // Only a success code is allowed here; a failure code goes to the single-argument
            // constructor.
            Asserter.Assert(getDetailResultCode == GetDetailResultCode.Success, "Only success allowed for this case.");

            this.GetDetailResultCode = getDetailResultCode;
            // The session key and version flag are always set on success; after the failure
            // constructor they stay null.
            this.SessionKey = sessionKey;
            this.ClientVersionTooOld = clientVersionTooOld;

            Asserter.AssertIsNotNullOrEmptyString("homeLocationCode", homeLocationCode);
            this.HomeLocationCode = homeLocationCode;

            Asserter.AssertIsNotNull("rfCompanyExtensionData", rfCompanyExtensionData);
            this.RFCompanyExtensionData = rfCompanyExtensionData;

            Asserter.AssertIsNotNull("rfUserExtensionData", rfUserExtensionData);
            this.RFUserExtensionData = rfUserExtensionData;

            // Application update data is optional and may be null.
            this.RFApplicationUpdateExtensionData = rfApplicationUpdateExtensionData;
        }
        //*************************************************************************
        //*************************************************************************
        /// <summary>
        /// Gets the get detail (result) code.
        /// </summary>
        /// <value>The get detail code.</value>
        public GetDetailResultCode GetDetailResultCode { get; private set; }

        /// <summary>
        /// Gets the session key.
        /// </summary>
        /// <value>The session key.</value>
        public Guid? SessionKey { get; private set; }

        /// <summary>
        /// Gets a value indicating whether [client version too old].
        /// </summary>
        /// <value><c>true</c> if [client version too old]; otherwise, <c>false</c>.</value>
        public bool? ClientVersionTooOld { get; private set; }

        /// <summary>
        /// Gets the home location code.
        /// </summary>
        /// <value>The home location code.</value>
        public string HomeLocationCode { get; private set; }

        /// <summary>
        /// Gets or sets the RF company extension data.
        /// </summary>
        /// <value>The RF company extension data.</value>
        public RFCompanyExtensionData RFCompanyExtensionData { get; set; }

        /// <summary>
        /// Gets or sets  the RF user extension data.
        /// </summary>
        /// <value>The RF user extension data.</value>
        public RFUserExtensionData RFUserExtensionData { get; set; }

        /// <summary>
        /// Gets or sets the RF application update extension data.
        /// </summary>
        /// <value>The RF application update extension data.</value>
        public RFApplicationUpdateExtensionData RFApplicationUpdateExtensionData { get; set; }

        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        /// <value>The XML root tag.</value>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets the name of the root xml tag.
        /// </summary>
        /// <value>The name of the root xml tag.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the root.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public void ReadRootXml(XmlReader xmlReader)
        {
            // Reads only the header fields and the update data, leaving company and user data
            // unset. The result code is read by enum name, and the home location is required.
            this.GetDetailResultCode = xmlReader.ReadRequiredElementAsEnumName<GetDetailResultCode>(XmlTag.GetDetailResultCode);
            this.SessionKey = xmlReader.ReadOptionalElementAsGuid(XmlTag.SessionKey);
            this.ClientVersionTooOld = xmlReader.ReadOptionalElementAsBoolean(XmlTag.ClientVersionTooOld);
            this.HomeLocationCode = xmlReader.ReadRequiredElement(XmlTag.HomeLocationCode);

            this.RFApplicationUpdateExtensionData = xmlReader.ReadOptionalElement<RFApplicationUpdateExtensionData>();
        }

        /// <summary>
        /// Reads the XML from the specified reader, which is expected to be positioned at the start of the expected element.
        /// The method is standalone, in that it reads the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The full form reads the header first and then the company and user data, then reads
            // the update data again. This second read comes after the one inside ReadRootXml, so
            // the stream has to hold the elements in that order.
            ReadRootXml(xmlReader);

            this.RFCompanyExtensionData = xmlReader.ReadOptionalElement<RFCompanyExtensionData>();
            this.RFUserExtensionData = xmlReader.ReadOptionalElement<RFUserExtensionData>();
            this.RFApplicationUpdateExtensionData = xmlReader.ReadOptionalElement<RFApplicationUpdateExtensionData>();
        }

        /// <summary>
        /// Writes only the header fields and the update data, for SerializeRoot; company and user
        /// data are left out.
        /// </summary>
        public void WriteRootXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.GetDetailResultCode, this.GetDetailResultCode);
            xmlWriter.WriteOptionalElement(XmlTag.SessionKey, this.SessionKey);
            xmlWriter.WriteOptionalElement(XmlTag.ClientVersionTooOld, this.ClientVersionTooOld);
            // The home location is required here and is also written by WriteXml.
            xmlWriter.WriteRequiredElement(XmlTag.HomeLocationCode, this.HomeLocationCode);

            xmlWriter.WriteOptionalElement(RFApplicationUpdateExtensionData);
        }

        /// <summary>
        /// Writes the XML of this object to the specified xml writer.
        /// The method should be standalone, in that it writes the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Writes the home location element, which ReadXml reads as required through
            // ReadRootXml.
            xmlWriter.WriteRequiredElement(XmlTag.GetDetailResultCode, this.GetDetailResultCode);
            xmlWriter.WriteOptionalElement(XmlTag.SessionKey, this.SessionKey);
            xmlWriter.WriteOptionalElement(XmlTag.ClientVersionTooOld, this.ClientVersionTooOld);
            xmlWriter.WriteRequiredElement(XmlTag.HomeLocationCode, this.HomeLocationCode);

            xmlWriter.WriteOptionalElement(this.RFCompanyExtensionData);
            xmlWriter.WriteOptionalElement(this.RFUserExtensionData);
            xmlWriter.WriteOptionalElement(this.RFApplicationUpdateExtensionData);
        }

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <returns>The serialized XML.</returns>
        public string SerializeRoot()
        {
            // Builds the short root-only form as a string, wrapped in the root element.
            using (System.IO.TextWriter stringWriter = new System.IO.StringWriter())
            {
                using (XmlWriter xmlWriter = new XmlTextWriter(stringWriter))
                {
                    try
                    {
                        xmlWriter.WriteStartElement(XmlRootTag);
                        WriteRootXml(xmlWriter);
                        xmlWriter.WriteEndElement();

                        // The string is taken while the XmlTextWriter is still open, so text it
                        // has not yet flushed may be missing from the result.
                        return stringWriter.ToString();
                    }
                    catch (Exception ex)
                    {
                        // Any failure while writing is wrapped in a FENSALIXException that names
                        // the concrete type.
                        string errorMessage = string.Format("Error generating XML for {0}.", GetType().Name);
                        throw new FENSALIXException(errorMessage, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Initialize this instance from its serialized XML.
        /// </summary>
        /// <param name="serializedRootXml">The serialized XML.</param>
        public void DeserializeRoot(string serializedRootXml)
        {
            try
            {
                // Comments and whitespace are skipped so only elements reach the reader; character
                // checking is turned off, so invalid XML characters in the text do not make the
                // read fail.
                var settings = new XmlReaderSettings()
                {
                    IgnoreComments = true,
                    IgnoreWhitespace = true,
                    CheckCharacters = false
                };

                using (System.IO.TextReader stringReader = new System.IO.StringReader(serializedRootXml))
                {
                    using (XmlReader xmlReader = XmlReader.Create(stringReader, settings))
                    {
                        // The input must start with the root element, and ReadEndElement fails if
                        // anything is left before its closing tag.
                        xmlReader.ReadStartElement(XmlRootTag);
                        ReadRootXml(xmlReader);
                        xmlReader.ReadEndElement();
                    }
                }
            }
            catch (FENSALIXException)
            {
                // FENSALIXExceptions are rethrown as they are so they are not wrapped twice; other
                // errors are wrapped with the type name.
                throw;
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format("Error generating {0} from XML.", GetType().Name);
                throw new FENSALIXException(errorMessage, ex);
            }
        }

    }
}
