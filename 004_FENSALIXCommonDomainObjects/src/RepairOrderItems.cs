using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.IO;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A class that has a collection of <see cref="RepairOrderItemBase"/>.
    /// </summary>
    /// <remarks>
    /// When the items are added via the <see cref="Add"/> they will also be associated with the appropriate bucket.
    /// </remarks>
    public sealed class RepairOrderItems : List<RepairOrderItemBase>, IXmlVersionConvertable
    {
        #region Xml tags
        /// <summary>
        /// Contains the XML tags.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The root item.
            /// </summary>
            public const string Root = "items";
        }
        #endregion

        #region members
        /// <summary>
        /// The collection of part items
        /// </summary>
        public RepairOrderPartItems PartItems = new RepairOrderPartItems();

        /// <summary>
        /// The collection of Labor items.
        /// </summary>
        public RepairOrderLaborItems LaborItems = new RepairOrderLaborItems();

        /// <summary>
        /// The collection of Sublet items.
        /// </summary>
        public RepairOrderSubletItems SubletItems = new RepairOrderSubletItems();

        /// <summary>
        /// The collection of material items.
        /// </summary>
        public RepairOrderMaterialItems MaterialItems = new RepairOrderMaterialItems();
        
        /// <summary>
        /// The collection of charge items.
        /// </summary>
        public RepairOrderChargeItems ChargeItems = new RepairOrderChargeItems();

        /// <summary>
        /// The collection of information items.
        /// </summary>
        public RepairOrderInformationItems InformationItems = new RepairOrderInformationItems();
        #endregion

        #region constructors
        /// <summary>
        /// Create an instance of <see cref="RepairOrderItems"/>.
        /// </summary>
        public RepairOrderItems()
            : base()
        {
            // This is a convertable class; you must explicitly set the version number.
            this.CurrentXmlVersion = SerializationVersion.LatestVersion;
        }
        #endregion

        #region methods - standard list modifiers
        /// <summary>
        /// Adds an object to the end of the <see cref="T:System.Collections.Generic.List`1"/>.
        /// </summary>
        /// <param name="repairOrderItem">The object to be added to the end of the <see cref="T:System.Collections.Generic.List`1"/>. The value can be null for reference types.</param>
        /// <exception cref="T:System.NotSupportedException">The <see cref="T:System.Collections.Generic.List`1"/> is read-only.</exception>
        public void Add(RepairOrderItemBase repairOrderItem)
        {
            // A null item is rejected before anything is added, so neither the buckets nor the
            // main list receive it.
            Asserter.AssertIsNotNull("RepairOrderItem", repairOrderItem);

            // The item goes into its bucket first. If the type has no bucket, the exception stops
            // it from reaching the main list as well.
            addSortedItem(repairOrderItem);
            base.Add(repairOrderItem);
        }

        /// <summary>
        /// Adds the elements of the specified collection to the end of the <see cref="T:System.Collections.Generic.List`1"/>.
        /// </summary>
        /// <param name="repairOrderItems">The repair order items to add to the list.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="repairOrderItems"/> is null.</exception>
        public void AddRange(ICollection<RepairOrderItemBase> repairOrderItems)
        {
            Asserter.AssertIsNotNull("RepairOrderItems", repairOrderItems);

            foreach (var itemToAdd in repairOrderItems)
            {
                // Each item goes through Add, so every one lands in its bucket and nulls are
                // rejected one at a time. Items before a failing one stay added.
                Add(itemToAdd);
            }
        }

        /// <summary>
        /// Removes all elements from the <see cref="T:System.Collections.Generic.List`1"/>.
        /// </summary>
        /// <exception cref="T:System.NotSupportedException">
        /// The <see cref="T:System.Collections.Generic.List`1"/> is read-only.
        /// </exception>
        public new void Clear()
        {
            // Clear hides the base method so the buckets are emptied together with the main list.
            // This only works when the call is made through this type.
            base.Clear();
            this.PartItems.Clear();
            this.LaborItems.Clear();
            this.SubletItems.Clear();
            this.MaterialItems.Clear();
            this.ChargeItems.Clear();
            this.InformationItems.Clear();
        }
        #endregion

        #region methods - helper methods for managing item lists
        /// <summary>
        /// Adds the item to the appropriate collection.
        /// </summary>
        /// <param name="repairOrderItem">The repair order item to add.</param>
        /// <exception cref="FENSALIXEnumSwitchException"/>
        private void addSortedItem(RepairOrderItemBase repairOrderItem)
        {
            switch (repairOrderItem.RepairOrderItemType)
            {
                case RepairOrderItemType.Part:
                    // The bucket is chosen by RepairOrderItemType, not by the object's class, and
                    // a class that does not match makes the cast yield null.
                    PartItems.Add(repairOrderItem as RepairOrderPart);
                    break;

                case RepairOrderItemType.Labor:
                    LaborItems.Add(repairOrderItem as RepairOrderLabor);
                    break;

                case RepairOrderItemType.Sublet:
                    SubletItems.Add(repairOrderItem as RepairOrderSublet);
                    break;

                case RepairOrderItemType.Material:
                    MaterialItems.Add(repairOrderItem as RepairOrderMaterial);
                    break;

                case RepairOrderItemType.Charge:
                    ChargeItems.Add(repairOrderItem as RepairOrderCharge);
                    break;

                case RepairOrderItemType.Information:
                    InformationItems.Add(repairOrderItem as RepairOrderInformation);
                    break;

                default:
                    // Item types with no bucket are rejected here.
                    throw new FENSALIXEnumSwitchException(repairOrderItem.RepairOrderItemType);
            }
        }
        #endregion

        #region methods - IXmlConvertable, IXmlVersionConvertable
        /// <summary>
        /// Gets the current version number for converting to or from XML.
        /// </summary>
        public int CurrentXmlVersion { get; private set; }

        /// <summary>
        /// Deserializes the object from the stream.
        /// </summary>
        /// <param name="stream">The stream reader.</param>
        public void Deserialize(Stream stream)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreWhitespace = true;
                settings.CheckCharacters = false;

                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    // Reads with CurrentXmlVersion, which is the latest version for a new list.
                    ReadFullXml(reader, this.CurrentXmlVersion);
                }
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception exception)
            {
                String message = String.Format("Error generating {0} from XML.", this.GetType().Name);
                throw new FENSALIXException(message, exception);
            }
        }

        /// <summary>
        /// Deserializes the object from the representation.
        /// </summary>
        /// <param name="serializedRepresentation">The serialized representation.</param>
        public void Deserialize(String serializedRepresentation)
        {
            this.Deserialize(serializedRepresentation, this.CurrentXmlVersion);
        }

        /// <summary>
        /// Deserializes the object from the Xml Reader.
        /// </summary>
        /// <param name="xmlReader">The Xml Reader to read the representation from.</param>
        public void Deserialize(XmlReader xmlReader)
        {
            try
            {
                this.ReadFullXml(xmlReader, this.CurrentXmlVersion);
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception exception)
            {
                String message = String.Format("Error generating {0} from XmlReader.", this.GetType().Name);
                throw new FENSALIXException(message, exception);
            }
        }

        /// <summary>
        /// Deserializes the object from the representation.
        /// </summary>
        /// <param name="serializedRepresentation">The serialized representation.</param>
        /// <param name="versionNumber">The version number.</param>
        public void Deserialize(String serializedRepresentation, Int32 versionNumber)
        {
            try
            {
                // The version is stored before parsing, so it stays changed even when parsing
                // fails.
                this.CurrentXmlVersion = versionNumber;

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreWhitespace = true;
                settings.CheckCharacters = false;

                using (TextReader textReader = new StringReader(serializedRepresentation))
                {
                    using (XmlReader reader = XmlReader.Create(textReader, settings))
                    {
                        this.ReadFullXml(reader, versionNumber);
                    }
                }
            }
            catch (FENSALIXException)
            {
                throw;
            }
            catch (Exception exception)
            {
                String message = String.Format("Error generating {0} from XML.", this.GetType().Name);
                throw new FENSALIXException(message, exception);
            }
        }

        /// <summary>
        /// Serializes the object to an output stream using the specified encoding and the specified
        /// allocation buffer size.
        /// </summary>
        /// <param name="encoding">The encoding.</param>
        /// <param name="allocationBufferSize">Size of the allocation buffer.</param>
        /// <returns>The stream that was written to.</returns>
        public Stream Serialize(Encoding encoding, UInt32 allocationBufferSize)
        {
            SegmentedMemoryStream stream = new SegmentedMemoryStream(allocationBufferSize);
            using (StreamWriter streamWriter = new StreamWriter(stream, encoding, 1024, true))
            {
                using (XmlWriter xmlWriter = new XmlTextWriter(streamWriter))
                {
                    try
                    {
                        this.WriteFullXml(xmlWriter, this.CurrentXmlVersion);
                        return stream;
                    }
                    catch (Exception exception)
                    {
                        String message = String.Format("Error generating XML for [{0}].", this.GetType().Name);
                        throw new FENSALIXException(message, exception);
                    }
                }
            }
        }

        /// <summary>
        /// Serializes the object and return a string representation.
        /// </summary>
        /// <returns>The string representation.</returns>
        public String Serialize()
        {
            return this.Serialize(this.CurrentXmlVersion);
        }

        /// <summary>
        /// Serializes the object and return a string representation.
        /// </summary>
        /// <param name="versionNumber">The version number.</param>
        /// <returns>The string representation.</returns>
        public String Serialize(Int32 versionNumber)
        {
            using (TextWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = new XmlTextWriter(textWriter))
                {
                    try
                    {
                        this.WriteFullXml(xmlWriter, versionNumber);
                        return textWriter.ToString();
                    }
                    catch (Exception exception)
                    {
                        String message = String.Format("Error generating XML for {0}.", this.GetType().Name);
                        throw new FENSALIXException(message, exception);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a deep copy of the object.
        /// </summary>
        /// <returns>The copy of the object.</returns>
        public IXmlConvertable Copy()
        {
            // The copy deserializes at this list's current version, the same version that
            // Serialize writes at.
            RepairOrderItems dupe = new RepairOrderItems();
            dupe.Deserialize(this.Serialize(), this.CurrentXmlVersion);
            return dupe;
        }
        #endregion

        #region methods - IXmlVersionConvertable
        /// <summary>
        /// Serializes the object to the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The Xml Writer to write the object representation to.</param>
        /// <param name="versionNumber">The version number.</param>
        public void WriteFullXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            // The list always writes a wrapper element, even when it holds no items.
            xmlWriter.WriteStartElement(XmlTag.Root);

            this.writeXml(xmlWriter, versionNumber);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Deserializes the object from the representation.
        /// </summary>
        /// <param name="xmlReader">The Xml Reader to read the representation from.</param>
        /// <param name="versionNumber">The version number.</param>
        public void ReadFullXml(XmlReader xmlReader, Int32 versionNumber)
        {
            this.CurrentXmlVersion = versionNumber;

            xmlReader.MoveToContent();
            Asserter.Assert(xmlReader.Name == XmlTag.Root, "Invalid root XML node detected.");

            // An empty element such as <items/> has no end tag, so ReadStartElement and
            // ReadEndElement cannot be used. It is stepped over, and the list stays empty.
            if (xmlReader.IsEmptyElement)
            {
                xmlReader.Read();
                return;
            }

            xmlReader.ReadStartElement();

            this.readXml(xmlReader, versionNumber);

            // Reading stops at the first element that is not an item, so only the end tag may
            // follow the items.
            xmlReader.ReadEndElement();
        }
        #endregion

        #region helper methods - serialize/deserialize
        /// <summary>
        /// Writes out the full XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        private void writeXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            foreach (RepairOrderItemBase repairOrderItem in this)
            {
                // Adjustment items are left out for versions before 14. Their effect is folded
                // into the base item's sale amount instead.
                if ((versionNumber >= 14) || !repairOrderItem.IsAdjustmentItem)
                {
                    repairOrderItem.WriteFullXml(xmlWriter, versionNumber);
                }
            }
        }

        /// <summary>
        /// Reads the repair order items starting at the current position of the xml reader, creating the
        /// corresponding subtype of <see cref="RepairOrderItemBase"/> for each of them.
        /// </summary>
        /// <param name="xmlReader">The xml reader</param>
        /// <param name="versionNumber">The version number of the XML to read.</param>
        private void readXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // Reading into a list that is not empty would duplicate items, so only an empty list
            // may be filled.
            Asserter.Assert(this.Count == 0, "Duplicate deserialization detected.");
            // The factory leaves the reader just past each item, so the loop ends at the first
            // element that is not an item, normally the closing items tag.
            while (xmlReader.Name == RepairOrderItemBase.RootXmlTag)
            {
                RepairOrderItemBase repairOrderItem = RepairOrderItemFactory.Create(xmlReader, versionNumber);
                // Uses this.Add so that every item read is also sorted into its bucket.
                this.Add(repairOrderItem);
            }
        }
        #endregion

        /// <summary>
        /// Returns the information item with the highest line number below the given item's. For
        /// example, with information lines 1, 5 and 9, an item on line 7 gets line 5, and an item
        /// on line 1 gets null.
        /// </summary>
        public RepairOrderInformation GetItemGroup(RepairOrderItemBase repairOrderItem)
        {
            return this.InformationItems.OrderByDescending(i => i.LineNumber).FirstOrDefault(i => i.LineNumber < repairOrderItem.LineNumber);
        }
    }
}
