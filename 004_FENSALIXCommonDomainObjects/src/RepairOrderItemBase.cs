using System;
using System.IO;
using System.Text;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.IO;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The base class for the repair order items.
    /// </summary>
    public abstract class RepairOrderItemBase : IXmlVersionConvertable
    {
        /// <summary>
        /// Element and attribute names for the base item. TypeAttributeTag and RepairOrderItemType
        /// share the text "type", but one is an attribute on the root element and the other is a
        /// child element. Renaming either one breaks XML written earlier.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// The name of the repair order item type attribute.
            /// </summary>
            public const string TypeAttributeTag = "type";
            /// <summary>
            /// The root item for repair order items where the nested values are specialized for each repair order
            /// item type.
            /// </summary>
            public const string Root = "repairOrderItem";
            /// <summary>
            /// The repair order item identifier.
            /// </summary>
            public const string RepairOrderItemID = "id";
            /// <summary>
            /// The prior repair order item identifier.
            /// </summary>
            public const string PriorRepairOrderItemID = "priorRepairOrderItemID";
            /// <summary>
            /// The repair order item type.
            /// </summary>
            public const string RepairOrderItemType = "type";
            /// <summary>
            /// The repair order item status.
            /// </summary>
            public const string RepairOrderItemStatus = "status";
            /// <summary>
            /// The operation type.
            /// </summary>
            public const string OperationType = "operationType";
            /// <summary>
            /// The created date time.
            /// </summary>
            public const string CreatedDateTime = "createdDateTime";
            /// <summary>
            /// The line number.
            /// </summary>
            public const string RepairOrderLineNumber = "lineNum";
            /// <summary>
            /// The list amount.
            /// </summary>
            public const string ListAmount = "listAmount";
            /// <summary>
            /// The sale amount.
            /// </summary>
            public const string SaleAmount = "saleAmount";
            /// <summary>
            /// The sale adjustment percent.
            /// </summary>
            public const string SaleAdjustmentPercent = "saleAdjPercent";
            /// <summary>
            /// The is taxable flag.
            /// </summary>
            public const string IsTaxable = "isTaxable";
            /// <summary>
            /// The tax rate percent.
            /// </summary>
            public const string TaxRatePercent = "taxRatePercent";
            /// <summary>
            /// The item description.
            /// </summary>
            public const string ItemDescription = "itemDesc";
            /// <summary>
            /// The estimate item identifier.
            /// </summary>
            public const string EstimateItemID = "estItemID";
            /// <summary>
            /// The estimate line indicator.
            /// </summary>
            public const string EstimateLineIndicator = "estLineIndicator";
            /// <summary>
            /// The estimate line number.
            /// </summary>
            public const string EstimateLineNumber = "estLineNumber";
            /// <summary>
            /// The estimate line group.
            /// </summary>
            public const string EstimateLineGroup = "estLineGroup";
            /// <summary>
            /// The estimate line key.
            /// </summary>
            public const string EstimateLineKey = "estLineKey";
            /// <summary>
            /// The estimate unique sequence number.
            /// </summary>
            public const string EstimateUniqueSequenceNumber = "estUniqueSequenceNumber";
            /// <summary>
            /// The is adjustment item flag.
            /// </summary>
            public const string IsAdjustmentItem = "isAdjustmentItem";
            /// <summary>
            /// The original sale amount.
            /// </summary>
            public const string OriginalSaleAmount = "originalSaleAmount";
            /// <summary>
            /// The repair order sale adjustment identifier.
            /// </summary>
            public const string RepairOrderSaleAdjustmentID = "repairOrderSaleAdjustmentID";
        }

        /// <summary>
        /// Create an instance of <see cref="RepairOrderItemBase"/>.
        /// </summary>
        /// <param name="repairOrderItemType">The repair order item type.</param>
        protected RepairOrderItemBase(RepairOrderItemType repairOrderItemType)
        {
            // This is a convertable class; you must explicitly set the version number.
            this.CurrentXmlVersion = SerializationVersion.LatestVersion;
            // Each subclass passes its fixed type here. ReadFullXml later overwrites it with the
            // type element from the XML.
            this.RepairOrderItemType = repairOrderItemType;
        }

        /// <summary>
        /// Gets the root XML tag name.
        /// </summary>
        public static string RootXmlTag
        {
            // RepairOrderItems.readXml compares element names with this tag to tell where each
            // item starts and where the list ends.
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets the unique identifier of the repair order item.
        /// </summary>
        public Int64? RepairOrderItemID { get; set; }

        /// <summary>
        /// Gets the unique identifier of the repair order item that this replaces.
        /// </summary>
        public Int64? PriorRepairOrderItemID { get; set; }

        /// <summary>
        /// Gets the repair order item type.
        /// </summary>
        public RepairOrderItemType RepairOrderItemType { get; set; }

        /// <summary>
        /// Gets the repair order item status.
        /// </summary>
        public RepairOrderItemStatus RepairOrderItemStatus { get; set; }

        /// <summary>
        /// Gets the created date.
        /// </summary>
        public DateTime? CreatedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the type of operation.
        /// </summary>
        public OperationType OperationType { get; set; }

        /// <summary>
        /// Gets the unique identifier of the repair order's estimate item number. This value might no longer exist
        /// in the estimate's list of line items.
        /// </summary>
        public Int64? EstimateItemID { get; set; }

        /// <summary>
        /// Gets the line number.
        /// </summary>
        public Int16 LineNumber { get; set; }

        /// <summary>
        /// Gets the list amount.
        /// </summary>
        public Decimal ListAmount { get; set; }

        /// <summary>
        /// Gets the sale amount. This is the amount the customer is actually charged.
        /// </summary>
        public Decimal SaleAmount { get; set; }

        /// <summary>
        /// Gets the sale adjustment percent.
        /// </summary>
        public Decimal SaleAdjustmentPercent { get; set; }

        /// <summary>
        /// Gets whether the item is taxable.
        /// </summary>
        public Boolean IsTaxable { get; set; }

        /// <summary>
        /// Gets the tax rate percent.
        /// </summary>
        public Decimal TaxRatePercent { get; set; }

        /// <summary>
        /// Gets the item description.
        /// </summary>
        public String ItemDescription { get; set; }

        /// <summary>
        /// Gets the estimate line indicator.
        /// </summary>
        public String EstimateLineIndicator { get; set; }

        /// <summary>
        /// Gets the estimate line number.
        /// </summary>
        public Int16? EstimateLineNumber { get; set; }

        /// <summary>
        /// Gets the estimate line group.
        /// </summary>
        public Int32? EstimateLineGroup { get; set; }

        /// <summary>
        /// Gets the estimate line key.
        /// </summary>
        public Int32? EstimateLineKey { get; set; }

        /// <summary>
        /// Gets the estimate unique sequence number.
        /// </summary>
        public Int32? EstimateUniqueSequenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the account.
        /// </summary>
        public Account Account { get; set; }

        /// <summary>
        /// Gets or sets whether this is an adjustment item.
        /// </summary>
        public Boolean IsAdjustmentItem { get; set; }

        /// <summary>
        /// Gets or sets the original sale amount.
        /// </summary>
        public Decimal? OriginalSaleAmount { get; set; }

        /// <summary>
        /// Gets or sets the repair order sale adjustment identifier.
        /// </summary>
        public Int32? RepairOrderSaleAdjustmentID { get; set; }

        /// <summary>
        /// Gets the sale adjustment amount.
        /// </summary>
        public Decimal SaleAdjustmentAmount
        {
            // OriginalSaleAmount wins when it is set. For example, list 100 and sale 90 with no
            // original gives -10, and an original of 120 gives 20.
            get { return (OriginalSaleAmount ?? SaleAmount) - ListAmount; }
        }

        #region methods
        /// <summary>
        /// Reads the repair order item type from the current position of the reader.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <returns>The repair order item type.</returns>
        internal static RepairOrderItemType ReadItemType(XmlReader xmlReader)
        {
            // The reader must be on the item's root element before its start tag is consumed. Only
            // there is the type attribute visible.
            Asserter.Assert(xmlReader.Name == XmlTag.Root, "Invalid position detected in XML.");
            // GetAttribute does not move the reader, so ReadFullXml can still read this same
            // element afterwards.
            String typeName = xmlReader.GetAttribute(XmlTag.TypeAttributeTag);
            // An attribute that is missing or does not match a RepairOrderItemType name fails
            // here, before any item object is built.
            return EnumUtility.ExplicitParse<RepairOrderItemType>(typeName);
        }

        /// <summary>
        /// Reads the XML specific to the derived repair order item.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        protected abstract void readExtendedXml(XmlReader xmlReader, Int32 versionNumber);

        /// <summary>
        /// Writes the XML specific to the derived repair order item.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        protected abstract void writeExtendedXml(XmlWriter xmlWriter, Int32 versionNumber);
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
                // With CheckCharacters off, the reader does not reject characters that XML does
                // not allow.
                settings.CheckCharacters = false;

                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    // This overload does not take a version, so it reads with CurrentXmlVersion.
                    // That is the latest version unless an earlier read changed it.
                    ReadFullXml(reader, this.CurrentXmlVersion);
                }
            }
            catch (FENSALIXException)
            {
                // Framework exceptions pass through unchanged. Any other exception is wrapped
                // below with the type name.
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
                // The reader must already be on or before this item's root element. On return it
                // sits just past the item's end tag.
                this.ReadFullXml(xmlReader, this.CurrentXmlVersion);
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
        /// <param name="versionNumber">The version number.</param>
        public void Deserialize(String serializedRepresentation, Int32 versionNumber)
        {
            try
            {
                // The version is stored before parsing, so it stays changed even when the read
                // fails.
                this.CurrentXmlVersion = versionNumber;

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreWhitespace = true;
                settings.CheckCharacters = false;

                // The string is parsed with the same settings as the stream overload.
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
        /// Serializes the object and return a string representation.
        /// </summary>
        /// <returns>The string representation.</returns>
        public String Serialize()
        {
            // Writes at CurrentXmlVersion, which is the version of the last read, or the latest
            // version for a new object.
            return this.Serialize(this.CurrentXmlVersion);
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
                        // Whatever the version, the root element and type attribute are always
                        // written first.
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
            // Needs a public parameterless constructor, which every subclass shown here has.
            RepairOrderItemBase dupe = (RepairOrderItemBase)Activator.CreateInstance(this.GetType());
            // The copy is a round trip through XML at CurrentXmlVersion. Values that this version
            // leaves out are not carried into the copy, and neither is anything that is not
            // serialized at all.
            dupe.Deserialize(this.Serialize(), this.CurrentXmlVersion);
            return dupe;
        }

        /// <summary>
        /// Serializes the object to the XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The Xml Writer to write the object representation to.</param>
        /// <param name="versionNumber">The version number.</param>
        public void WriteFullXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            xmlWriter.WriteStartElement(XmlTag.Root);
            // The type attribute goes on the start tag so that ReadItemType can pick the subclass
            // before any child element is read.
            xmlWriter.WriteAttributeString(XmlTag.TypeAttributeTag, this.RepairOrderItemType.ToString());

            // Base fields come first and subclass fields last, the same order readXml expects.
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
            // Callers that read nested items, such as the factory, pass the outer version, and it
            // becomes this item's version too.
            this.CurrentXmlVersion = versionNumber;

            // MoveToContent skips a declaration or other leading nodes, so the root check below
            // sees the element itself.
            xmlReader.MoveToContent();
            Asserter.Assert(xmlReader.Name == XmlTag.Root, "Invalid root XML node detected.");

            // Consumes the start tag and leaves the reader on the first field element.
            xmlReader.ReadStartElement();

            this.readXml(xmlReader, versionNumber);

            // Every child element must already be consumed here, or this call throws.
            xmlReader.ReadEndElement();
        }
        #endregion

        #region helper methods - serialize/deserialize
        /// <summary>
        /// Reads the repair order item values.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        private void readXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // The fields are read strictly in sequence. This order must match writeXml exactly,
            // and a new field must be appended in the same place in both methods.
            this.RepairOrderItemID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderItemID);
            this.PriorRepairOrderItemID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.PriorRepairOrderItemID);
            this.RepairOrderItemType = XmlUtility.ReadRequiredElementAsEnumName<RepairOrderItemType>(xmlReader, XmlTag.RepairOrderItemType);
            this.RepairOrderItemStatus = XmlUtility.ReadRequiredElementAsEnumName<RepairOrderItemStatus>(xmlReader, XmlTag.RepairOrderItemStatus);
            this.OperationType = XmlUtility.ReadRequiredElementAsEnumName<OperationType>(xmlReader, XmlTag.OperationType);
            this.EstimateItemID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.EstimateItemID);
            this.CreatedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            this.LineNumber = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.RepairOrderLineNumber);
            this.ListAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.ListAmount);
            this.SaleAmount = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.SaleAmount);
            this.SaleAdjustmentPercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.SaleAdjustmentPercent);
            this.IsTaxable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsTaxable);
            this.TaxRatePercent = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, XmlTag.TaxRatePercent);
            this.ItemDescription = XmlUtility.ReadOptionalElementAsText(xmlReader, XmlTag.ItemDescription);
            this.EstimateLineIndicator = XmlUtility.ReadOptionalElementAsText(xmlReader, XmlTag.EstimateLineIndicator);
            this.EstimateLineNumber = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.EstimateLineNumber);
            this.EstimateLineGroup = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.EstimateLineGroup);
            this.EstimateLineKey = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.EstimateLineKey);
            this.EstimateUniqueSequenceNumber = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.EstimateUniqueSequenceNumber);

            // Account has no fixed tag of its own here. It is detected by the name of the current
            // element and is only looked for from version 12 on.
            if ((versionNumber >= 12) && AccountXmlUtility.IsAccount(xmlReader.Name))
            {
                this.Account = AccountXmlUtility.Read(xmlReader, versionNumber);
            }

            // These three fields are written only from version 14 on. In older XML they are
            // absent, so this flag falls back to false and the other two to null.
            this.IsAdjustmentItem = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsAdjustmentItem) ?? false;
            this.OriginalSaleAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, XmlTag.OriginalSaleAmount);
            this.RepairOrderSaleAdjustmentID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairOrderSaleAdjustmentID);

            // Subclass fields follow the base fields, so readExtendedXml starts right after the
            // last base element.
            this.readExtendedXml(xmlReader, versionNumber);
        }

        /// <summary>
        /// Writes the repair order item values.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        private void writeXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderItemID, this.RepairOrderItemID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PriorRepairOrderItemID, this.PriorRepairOrderItemID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderItemType, this.RepairOrderItemType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderItemStatus, this.RepairOrderItemStatus);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OperationType, this.OperationType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateItemID, this.EstimateItemID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderLineNumber, this.LineNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ListAmount, this.ListAmount);

            // Older versions have no adjustment items, so they carry the original sale amount.
            Decimal saleAmount = ((versionNumber >= 14) || !this.OriginalSaleAmount.HasValue)
                ? this.SaleAmount
                : this.OriginalSaleAmount.Value;
            // For example, when writing version 13 with an original of 120 and a sale of 100, the
            // element holds 120. At version 14 it holds 100.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SaleAmount, saleAmount);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SaleAdjustmentPercent, this.SaleAdjustmentPercent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsTaxable, this.IsTaxable);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TaxRatePercent, this.TaxRatePercent);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ItemDescription, this.ItemDescription);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateLineIndicator, this.EstimateLineIndicator);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateLineNumber, this.EstimateLineNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateLineGroup, this.EstimateLineGroup);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.EstimateLineKey, this.EstimateLineKey);
            // This field is written only for version 3 and later, which keeps the output readable
            // by older readers.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.EstimateUniqueSequenceNumber, versionNumber, 3, this.EstimateUniqueSequenceNumber);

            // A null Account writes nothing, which matches the optional check in readXml.
            if ((versionNumber >= 12) && (this.Account != null))
            {
                this.Account.WriteFullXml(xmlWriter, versionNumber);
            }

            // IsAdjustmentItem is always written at version 14 and later, even when it is false.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.IsAdjustmentItem, versionNumber, 14, this.IsAdjustmentItem);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.OriginalSaleAmount, versionNumber, 14, this.OriginalSaleAmount);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.RepairOrderSaleAdjustmentID, versionNumber, 14, this.RepairOrderSaleAdjustmentID);

            // Subclass fields are written last so that readExtendedXml finds them right after the
            // base fields.
            this.writeExtendedXml(xmlWriter, versionNumber);
        }
        #endregion
    }
}
