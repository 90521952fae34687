using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Common.DomainObjects.IdM;
using FENSALIX.Framework;
using FENSALIX.Framework.Utility;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Utility object containing methods to construct, wrap, read, and parse InfrastructureMessages.
    /// </summary>
    public static class InfrastructureMessageUtility
    {
        /// <summary>
        /// Create a new IdM message.
        /// </summary>
        /// <param name="applicationInformation">The source application creating this message.</param>
        /// <returns>An infrastructure message instance.</returns>
        public static FENSALIX.Common.DomainObjects.IdM.InfrastructureMessageType Create(ApplicationInformation applicationInformation)
        {
            FENSALIX.Common.DomainObjects.IdM.InfrastructureMessageType infrastructureMessageType = new FENSALIX.Common.DomainObjects.IdM.InfrastructureMessageType();
            // Each message gets a fresh GUID string as its ID.
            infrastructureMessageType.MessageID = Guid.NewGuid().ToString();
            // Both timestamps use local time, not UTC.
            infrastructureMessageType.SourceTimeStamp = System.DateTime.Now;
            FENSALIX.Common.DomainObjects.IdM.RoutingInfo routingInfo = new FENSALIX.Common.DomainObjects.IdM.RoutingInfo();
            // The application code and the application name are both set to the same translated
            // value; an unknown application name throws here.
            routingInfo.ApplicationCode = InfrastructureMessageTranslationUtility.ToApplicationName(applicationInformation.ApplicationName);
            routingInfo.ApplicationName = InfrastructureMessageTranslationUtility.ToApplicationName(applicationInformation.ApplicationName);
            routingInfo.ApplicationVersion = applicationInformation.ApplicationVersion;
            routingInfo.PublishTimeStamp = System.DateTime.Now;
            infrastructureMessageType.RoutingInfoList = new RoutingInfo[] { routingInfo };
            return infrastructureMessageType;
        }

        /// <summary>
        /// Get extension element xml by name.
        /// </summary>
        /// <param name="extensionData">The extension data.</param>
        /// <param name="elementName">The element name.</param>
        /// <returns>XmlElement.</returns>
        public static string GetExtensionElementXml(ExtensionData extensionData, string elementName)
        {
            if (extensionData != null && extensionData.Any != null)
            {
                // Only the first element whose name matches is returned; null is returned when
                // there is no match or no extension data.
                foreach (XmlElement element in extensionData.Any)
                {
                    if (element.Name == elementName)
                    {
                        return element.OuterXml;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Append extension element data.
        /// </summary>
        /// <param name="existingExtensionData">The existing extension data.</param>
        /// <param name="additionalExtensionData">The additional extension data to append.</param>
        /// <returns>ExtensionData.</returns>
        public static FENSALIX.Common.DomainObjects.IdM.ExtensionData AppendExtensionData(FENSALIX.Common.DomainObjects.IdM.ExtensionData existingExtensionData, FENSALIX.Common.DomainObjects.IdM.ExtensionData additionalExtensionData)
        {
            // anything to add?
            FENSALIX.Common.DomainObjects.IdM.ExtensionData extensionData = existingExtensionData;
            // When there is nothing to add, the existing instance, which may be null, is returned
            // unchanged.
            if (additionalExtensionData != null && additionalExtensionData.Any != null && additionalExtensionData.Any.Length > 0)
            {
                // setup the message
                if (extensionData == null)
                {
                    extensionData = new ExtensionData();
                    extensionData.Any = new XmlElement[0];
                }

                List<XmlElement> combinedElements = new List<XmlElement>();
                combinedElements.AddRange(extensionData.Any);
                combinedElements.AddRange(additionalExtensionData.Any);
                // The existing ExtensionData instance is changed in place, and any new instance is
                // created only when data is added, so callers holding the original see the
                // combined elements.
                extensionData.Any = combinedElements.ToArray();
            }

            return extensionData;
        }

        /// <summary>
        /// custom method for combining extension data for messages that don't wrap them in ExtensionData elements.
        /// </summary>
        /// <param name="existingData">The current extension data on the message.</param>
        /// <param name="additionalData">The additional data that we want to append.</param>
        /// <returns>resulting array.</returns>
        public static XmlElement[] AppendExtensionData(XmlElement[] existingData, XmlElement[] additionalData)
        {
            if (existingData == null)
            {
                existingData = new XmlElement[] { };
            }

            List<XmlElement> combinedData = new List<XmlElement>();
            combinedData.AddRange(existingData);
            // A null additionalData throws here, because only existingData is guarded against
            // null.
            combinedData.AddRange(additionalData);
            return combinedData.ToArray();
        }

        /// <summary>
        /// Read secondary information from the given infrastructure message.
        /// </summary>
        /// <param name="idInfoList">list of id info values.</param>
        /// <param name="key">The key to find the extended information with.</param>
        /// <param name="value">The value parameter to receive the run time parameter value.</param>
        /// <returns>A value indicating whether or not the key and value were found.</returns>
        public static bool TryReadInfo(IDInfo[] idInfoList, string key, out string value)
        {
            if (idInfoList != null)
            {
                foreach (FENSALIX.Common.DomainObjects.IdM.IDInfo info in idInfoList)
                {
                    // The match is case-sensitive and returns the first entry found; duplicate
                    // keys after it are ignored.
                    if (String.Compare(info.IDQualifierCode, key, false) == 0)
                    {
                        value = info.IDNum;
                        return true;
                    }
                }
            }

            value = null;
            return false;
        }

        /// <summary>
        /// Read optional secondary information from the provided id info list.
        /// </summary>
        /// <param name="idInfoList">The list of id info values to read from.</param>
        /// <param name="key">The key to find the value for.</param>
        /// <returns>The value for the provided value or NULL if one was not found.</returns>
        public static string ReadOptionalInfo(IDInfo[] idInfoList, string key)
        {
            try
            {
                if (idInfoList != null)
                {
                    foreach (FENSALIX.Common.DomainObjects.IdM.IDInfo info in idInfoList)
                    {
                        if (String.Compare(info.IDQualifierCode, key, false) == 0)
                        {
                            return info.IDNum;
                        }
                    }

                    return null;
                }

                return null;
            }
            catch (FENSALIXException)
            {
                // FENSALIX exceptions are rethrown as they are; other failures are wrapped with
                // the key so the caller can tell which lookup failed.
                throw;
            }
            catch (Exception ex)
            {
                throw GetRetrievingValueException(key, ex);
            }
        }

        /// <summary>
        /// Gets an exception that contains details about a value that could not be retrieved.
        /// </summary>
        /// <param name="key">The key that was trying to be retrieved.</param>
        /// <param name="ex">The inner exception to use.</param>
        /// <returns>A newly created Exception object.</returns>
        private static Exception GetRetrievingValueException(string key, Exception ex)
        {
            return new FENSALIXExceptionEx("Error retrieving value from IDInfoList.", ex)
            {
                AdditionalInfo = String.Format(
                    "Error retrieving value [{0}] from IDInfoList.",
                    key)
            };
        }

        /// <summary>
        /// Read optional secondary information from the provided id info list and translate it to an int64.
        /// </summary>
        /// <param name="idInfoList">The list of id info values to read from.</param>
        /// <param name="key">The key to find the value for.</param>
        /// <returns>The value for the provided value or NULL if one was not found.</returns>
        public static long? ReadOptionalInfoAsInt64(IDInfo[] idInfoList, string key)
        {
            try
            {
                if (idInfoList != null)
                {
                    foreach (FENSALIX.Common.DomainObjects.IdM.IDInfo info in idInfoList)
                    {
                        if (String.Compare(info.IDQualifierCode, key, false) == 0)
                        {
                            // A value that is not numeric, or that overflows Int64, is wrapped by
                            // GetRetrievingValueException instead of surfacing as a
                            // FormatException.
                            return Int64.Parse(info.IDNum);
                        }
                    }

                    return null;
                }

                return null;
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw GetRetrievingValueException(key, ex);
            }
        }

        /// <summary>
        /// Read required information information from the provided list.
        /// </summary>
        /// <param name="idInfoList">The list containing values that can be retrieved by ID.</param>
        /// <param name="key">The ID to retrieve a value for.</param>
        /// <returns>The value that was contained in the provided list for the parameter ID.</returns>
        public static string ReadRequiredInfo(IDInfo[] idInfoList, string key)
        {
            try
            {
                if (idInfoList != null)
                {
                    foreach (FENSALIX.Common.DomainObjects.IdM.IDInfo info in idInfoList)
                    {
                        if (String.Compare(info.IDQualifierCode, key, false) == 0)
                        {
                            return info.IDNum;
                        }
                    }

                    // The message includes the number of entries searched, to help with diagnosis
                    // when the key is missing.
                    throw new FENSALIXException(
                            String.Format(
                                "IDInfo [{0}] was not found in [{1}] values.",
                                key,
                                idInfoList.Length));
                }

                throw new FENSALIXException(
                        String.Format(
                            "IDInfo [{0}] was not found because IDInfo list is NULL.",
                            key));
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw GetRetrievingValueException(key, ex);
            }
        }

        /// <summary>
        /// Read required secondary information from the provided list.
        /// </summary>
        /// <param name="idInfoList">The list containing values that can be retrieved by ID.</param>
        /// <param name="key">The ID to retrieve a value for.</param>
        /// <returns>The value that was contained in the provided list for the parameter ID converted to Int32.</returns>
        public static int ReadRequiredInfoAsInt32(IDInfo[] idInfoList, string key)
        {
            try
            {
                if (idInfoList != null)
                {
                    foreach (FENSALIX.Common.DomainObjects.IdM.IDInfo info in idInfoList)
                    {
                        if (String.Compare(info.IDQualifierCode, key, false) == 0)
                        {
                            // A value that is not numeric, or that overflows Int32, is wrapped by
                            // GetRetrievingValueException together with the key.
                            return Int32.Parse(info.IDNum);
                        }
                    }

                    throw new FENSALIXException(
                            String.Format(
                                "IDInfo [{0}] was not found in [{1}] values.",
                                key,
                                idInfoList.Length));
                }

                throw new FENSALIXException(
                        String.Format(
                            "IDInfo [{0}] was not found because IDInfo list is NULL.",
                            key));
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw GetRetrievingValueException(key, ex);
            }
        }

        /// <summary>
        /// Read required information information from the provided list and translate to an int64.
        /// </summary>
        /// <param name="idInfoList">The list containing values that can be retrieved by ID.</param>
        /// <param name="key">The ID to retrieve a value for.</param>
        /// <returns>The value that was contained in the provided list for the parameter ID.</returns>
        public static long ReadRequiredInfoAsInt64(IDInfo[] idInfoList, string key)
        {
            try
            {
                if (idInfoList != null)
                {
                    foreach (FENSALIX.Common.DomainObjects.IdM.IDInfo info in idInfoList)
                    {
                        if (String.Compare(info.IDQualifierCode, key, false) == 0)
                        {
                            return Int64.Parse(info.IDNum);
                        }
                    }

                    throw new FENSALIXException(
                            String.Format(
                                "IDInfo [{0}] was not found in [{1}] values.",
                                key,
                                idInfoList.Length));
                }

                throw new FENSALIXException(
                        String.Format(
                            "IDInfo [{0}] was not found because IDInfo list is NULL.",
                            key));
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw GetRetrievingValueException(key, ex);
            }
        }

        /// <summary>
        /// Deserialize a payload instance into a type safe object.
        /// </summary>
        /// <typeparam name="T">The type of object expected to be contained in the payload.</typeparam>
        /// <param name="payload">The payload to read.</param>
        /// <returns>An instance of the type defined.</returns>
        public static T DeserializePayload<T>(Payload payload)
            where T : class
        {
            // deserialize the payload node
            using (MemoryStream stream = new MemoryStream(payload.Data))
            {
                var serializer = new XmlSerializer(typeof(T));
                // XmlSerializer expects the payload root element to match T's XML root; a mismatch
                // throws InvalidOperationException instead of returning null.
                object deSerialized = serializer.Deserialize(stream);
                if (deSerialized == null)
                {
                    throw new FENSALIXException(String.Format("Error deserializing [{0}] from Payload", typeof(T).Name));
                }

                T payloadInstance = deSerialized as T;
                if (payloadInstance == null)
                {
                    throw new FENSALIXException(String.Format("Deserialized object [{0}] did not match type [{1}]", deSerialized.GetType().Name, typeof(T)));
                }

                return payloadInstance;
            }
        }

        /// <summary>
        /// Read our basic payload object into a string of content.
        /// </summary>
        /// <param name="payload">The payload containing the data.</param>
        /// <returns>The string contained in the payload.</returns>
        public static string ReadContent(Payload payload)
        {
            try
            {
                Asserter.AssertIsNotNull("payload", payload);

                // translate the content as we wrote it...
                byte[] data = payload.Data;
                string xmlString = Encoding.UTF8.GetString(data);
                XmlDocument doc = new XmlDocument();
                // Setting the resolver to null stops the document from fetching external resources
                // while the XML loads.
                doc.XmlResolver = null;
                doc.LoadXml(xmlString);
                // InnerText joins the text of every node, which for a payload from
                // GenerateSimplePayload is the original string.
                return doc.InnerText;
            }
            catch (Exception ex)
            {
                throw new FENSALIXException("Error reading infrastructure message payload.", ex);
            }
        }

        /// <summary>
        /// Read our reference data from the payload. This is currently just their FENSALIXLogin userName.
        /// </summary>
        /// <param name="payload">The payload containing the reference data.</param>
        /// <returns>The reference data contained in the payload.</returns>
        public static string ReadReferenceUser(Payload payload)
        {
            try
            {
                Asserter.AssertIsNotNull("payload", payload);

                // let's assume we read back what we put here...
                Asserter.AssertIsNotNullOrEmptyString("payload.Reference", payload.Reference);
                // This expects the shape that WriteReferenceUser produces, "base/User/name", and
                // takes the last segment. The name is unescaped, so escaped characters are restored.
                string[] referenceDataParts = payload.Reference.Split('/');
                // Split always returns at least one element, so this check always passes; an empty
                // last segment is caught by the check below it.
                Asserter.Assert(referenceDataParts.Length > 0, String.Format("Invalid reference data [{0}] detected.", payload.Reference));
                string username = Uri.UnescapeDataString(referenceDataParts[referenceDataParts.Length - 1]);
                Asserter.AssertIsNotNullOrEmptyString("username", username);
                return username;
            }
            catch (Exception ex)
            {
                throw new FENSALIXException("Error reading infrastructure message payload.", ex);
            }
        }

        /// <summary>
        /// Generate a payload containing a simple string value of data.
        /// </summary>
        /// <param name="payloadElementName">The name of the payload element to generate.</param>
        /// <param name="payloadElementNameSpace">The payload Namespace.</param>
        /// <param name="payload">The content string to serialize in the payload.</param>
        /// <returns>a Payload object in which to wrap all xml goodness in.</returns>
        public static byte[] GenerateSimplePayload(string payloadElementName, string payloadElementNameSpace, string payload)
        {
            try
            {
                Asserter.AssertIsNotNull("payloadElementName", payloadElementName);
                Asserter.AssertIsNotNull("payload", payload);

                // The XML declaration is kept, and EncodedStringWriter keeps the UTF-8 encoding it
                // declares in line with the bytes produced.
                var writerSettings = new XmlWriterSettings() { OmitXmlDeclaration = false };
                using (TextWriter memoryStreamWriter = new EncodedStringWriter(System.Text.Encoding.UTF8))
                using (XmlWriter xmlwriter = XmlWriter.Create(memoryStreamWriter, writerSettings))
                {
                    xmlwriter.WriteStartElement(payloadElementName, payloadElementNameSpace);
                    xmlwriter.WriteString(payload);
                    xmlwriter.WriteEndElement();
                    xmlwriter.Flush();
                    // The bytes come from the writer's own encoding, which is UTF-8, so they match
                    // the declared encoding that ReadContent decodes.
                    return memoryStreamWriter.Encoding.GetBytes(memoryStreamWriter.ToString());
                }
            }
            catch (Exception ex)
            {
                throw new FENSALIXException(String.Format("Error generating payload for element [{0}].", payloadElementName), ex);
            }
        }

        /// <summary>
        /// Write the infrastructure message's payload data to contain our serialized object instance.
        /// </summary>
        /// <typeparam name="T">The type to serialize in to the payload.</typeparam>
        /// <param name="infrastructureMessage">The message to write too.</param>
        /// <param name="loginID">The loginID to write into our request reference.</param>
        /// <param name="payloadInstance">The object instance to serialize into the payload.</param>
        public static void WritePayload<T>(InfrastructureMessageType infrastructureMessage, string loginID, T payloadInstance)
        {
            using (TextWriter stringWriter = new EncodedStringWriter(System.Text.Encoding.UTF8))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(stringWriter, payloadInstance);
                // Any existing payload is replaced. The data bytes are UTF-8 to match the
                // declaration written by EncodedStringWriter.
                infrastructureMessage.Payload = new Payload() { Data = Encoding.UTF8.GetBytes(stringWriter.ToString()), Reference = WriteReferenceUser(loginID) };
            }
        }

        /// <summary>
        /// Write reference data containing an identifiable reference to the given username (loginID from FENSALIXLogin database).
        /// </summary>
        /// <param name="username">The username to reference.</param>
        /// <returns>The reference data to write.</returns>
        public static string WriteReferenceUser(string username)
        {
            Asserter.AssertIsNotNullOrEmptyString("username", username);
            return String.Format("{0}/{1}/{2}", FENSALIX.Common.DomainObjects.InfrastructureMessageConstants.ReferenceBaseUri, "User", Uri.EscapeUriString(username));
        }
    }
}
