/*
 * Holds a list of RepairFacility items and converts the whole list to and from XML under a
 * repairFacilities root, with one child element per item. Every Deserialize overload funnels into
 * ReadFullXml, and every Serialize overload into WriteFullXml. The private readXml and writeXml
 * walk the items and leave each item to read or write its own element. CurrentXmlVersion is shared
 * state: it starts at the latest version, and ReadFullXml or the versioned string Deserialize
 * replace it, so later calls that take no version reuse it. Deserialize wraps errors other than
 * FENSALIXException in a FENSALIXException naming this type, while Serialize wraps every
 * exception.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.IO;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class RepairFacilities : System.Collections.Generic.List<RepairFacility>, FENSALIX.Framework.IXmlVersionConvertable
    {
        #region Constructors

        public RepairFacilities()
        {
            // New instances read and write the latest format until a deserialize call records
            // another version.
            CurrentXmlVersion = SerializationVersion.LatestVersion;
        }

        #endregion

        #region Public Methods

        public RepairFacility FindByID(int repairFacilityID)
        {
            // Returns the first item whose ID matches, or the default value of RepairFacility when
            // none does, as List.Find does.
            return this.Find(selectedRepairFacility => selectedRepairFacility.ID == repairFacilityID);
        }

        #endregion

        #region Interface Implementations

        public int CurrentXmlVersion
        {
            get;
            private set;
        }

        public void Deserialize(System.IO.Stream stream)
        {
            try
            {
                // Comments and whitespace are skipped so the reader sees only elements and text.
                // CheckCharacters is off, so characters outside the XML range are not rejected.
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                xmlSettings.IgnoreComments = true;
                xmlSettings.IgnoreWhitespace = true;
                xmlSettings.CheckCharacters = false;

                using (XmlReader xmlReader = XmlReader.Create(stream, xmlSettings))
                {
                    // Reads at the version already held, which is the latest unless an earlier
                    // read set another.
                    ReadFullXml(xmlReader, CurrentXmlVersion);
                }
            }
            catch (FENSALIXException)
            {
                // Framework exceptions are rethrown unchanged so they are not wrapped twice.
                throw;
            }
            catch (Exception x)
            {
                string exceptionMessage = String.Format("Error generating {0} from XML.", this.GetType().Name);
                throw new FENSALIXException(exceptionMessage, x);
            }

        }

        public void Deserialize(string serializedRepresentation)
        {
            // Uses this instance's stored version, not necessarily the version the text was
            // written with.
            Deserialize(serializedRepresentation, CurrentXmlVersion);
        }

        /// <summary>
        /// Deserializes the object from Xml using an XmlReader.
        /// </summary>
        public void Deserialize(XmlReader xmlReader)
        {
            try
            {
                ReadFullXml(xmlReader, CurrentXmlVersion);
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception x)
            {
                string exceptionMessage = String.Format("Error generating {0} from XmlReader.", this.GetType().Name);
                throw new FENSALIXException(exceptionMessage, x);
            }
        }

        public void Deserialize(string serializedRepresentation, int versionNumber)
        {
            try
            {
                // Recorded before parsing, so the version stays set even if reading fails partway.
                CurrentXmlVersion = versionNumber;
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                xmlSettings.IgnoreComments = true;
                xmlSettings.IgnoreWhitespace = true;
                xmlSettings.CheckCharacters = false;

                using (TextReader stringReader = new StringReader(serializedRepresentation))
                {
                    using (XmlReader xmlReader = XmlReader.Create(stringReader, xmlSettings))
                    {
                        ReadFullXml(xmlReader, versionNumber);
                    }
                }
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception x)
            {
                string exceptionMessage = String.Format("Error generating {0} from XML.", this.GetType().Name);
                throw new FENSALIXException(exceptionMessage, x);
            }
        }

        /// <summary>
        /// The writers are disposed before the caller gets the stream; the stream writer leaves
        /// the stream open.
        /// </summary>
        public Stream Serialize(Encoding encoding, uint allocationBufferSize)
        {
            SegmentedMemoryStream memoryStream = new SegmentedMemoryStream(allocationBufferSize);

            // The fourth argument is leaveOpen. Disposing this writer at the end of the block
            // flushes its text into memoryStream without closing it, so the returned stream
            // remains usable.
            using (StreamWriter streamWriter = new StreamWriter(memoryStream, encoding, 1024, true))
            {
                using (XmlWriter xmlWriter = new XmlTextWriter(streamWriter))
                {
                    try
                    {
                        WriteFullXml(xmlWriter, CurrentXmlVersion);
                        // Returning inside both using blocks disposes the XmlTextWriter and then
                        // the StreamWriter before the caller receives the stream.
                        return memoryStream;
                    }
                    catch (Exception x)
                    {
                        string exceptionMessage = String.Format("Error generating XML for [{0}].", this.GetType().Name);
                        throw new FENSALIXException(exceptionMessage, x);
                    }
                }
            }

        }

        public string Serialize()
        {
            // Writes at CurrentXmlVersion, for example the version recorded by the last
            // Deserialize(string, int) call.
            return Serialize(CurrentXmlVersion);
        }

        public string Serialize(int versionNumber)
        {
            using (TextWriter stringWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = new XmlTextWriter(stringWriter))
                {
                    try
                    {
                        WriteFullXml(xmlWriter, versionNumber);
                        return stringWriter.ToString();
                    }
                    catch (Exception x)
                    {
                        string exceptionMessage = String.Format("Error generating XML for {0}.", this.GetType().Name);
                        throw new FENSALIXException(exceptionMessage, x);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an independent copy by writing this list to an XML string and reading it into a
        /// new instance, whose readXml creates fresh RepairFacility objects.
        /// </summary>
        public IXmlConvertable Copy()
        {
            RepairFacilities copy = new RepairFacilities();
            copy.Deserialize(Serialize());
            return copy;
        }

        #endregion

        #region IXmlConvertable<T> Members

        public void WriteFullXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Wraps the items in the root element. An empty list produces a root element with no
            // children.
            xmlWriter.WriteStartElement(XmlTag.Root);
            writeXml(xmlWriter, versionNumber);
            xmlWriter.WriteEndElement();
        }

        public void ReadFullXml(XmlReader xmlReader, int versionNumber)
        {
            CurrentXmlVersion = versionNumber;
            // Skips the XML declaration and other non-content nodes so the name check sees the
            // root element.
            xmlReader.MoveToContent();

            Asserter.Assert(xmlReader.Name == XmlTag.Root, "Invalid root XML node detected.");

            // An empty root such as <repairFacilities/> has no end tag. It is consumed with a
            // single Read, and the list is left as it was.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement();

            // readXml stops at the first node that is not a RepairFacility element, which must be
            // the closing root tag for ReadEndElement to succeed.
            readXml(xmlReader);

            xmlReader.ReadEndElement();
        }

        #endregion

        #region Helper Methods

        private void writeXml(XmlWriter xmlWriter, int versionNumber)
        {
            foreach (RepairFacility item in this)
            {
                // Each item writes its own root element at the same version as the list.
                item.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        private void readXml(XmlReader xmlReader)
        {
            // Reading into an already filled list fails instead of appending. An empty root
            // element returns before reaching this check.
            Asserter.Assert(Count == 0, "Duplicate deserialization detected.");
            // The loop advances only because each item's ReadFullXml moves the reader past that
            // item's element to the next sibling.
            while (xmlReader.Name == RepairFacility.XmlRootTag)
            {
                RepairFacility item = new RepairFacility();
                item.ReadFullXml(xmlReader);
                this.Add(item);
            }
        }
        #endregion

        #region XML Tags

        private static class XmlTag
        {
            public const string Root = "repairFacilities";
        }
        #endregion

    }
}
