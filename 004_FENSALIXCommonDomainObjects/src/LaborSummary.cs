using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Summarizes a Estimate's labor.
    /// </summary>
    public sealed class LaborSummary : CostWithTaxAndRateAndAdjustmentBase
    {
        #region tags
        private const string tagRoot = "labor";
        private const string tagItemID = "item_id";
        private const string tagLaborSummaryID = "estimate_labor_summary_id";
        private const string tagEstimateID = "estimate_id";
        private const string tagLaborTypeCode = "labor_type_code";
        #endregion
        #region consts

        #endregion
        #region constructors
        /// <summary>
        /// Create a new LaborSummary.
        /// </summary>
        public LaborSummary()
        { }
        /// <summary>
        /// Create a new LaborSummary.
        /// </summary>
        /// <param name="type">The labor type.</param>
        public LaborSummary(LaborType type)
        {
            // The parameterless constructor leaves the type at the enum's default value.
            _type = type;
        }
        #endregion

        #region attributes
        long? _id;
        LaborType _type;
        #endregion
        #region properties
        /// <summary>
        /// ID
        /// </summary>
        public long? ID
        {
            get
            {
                return _id;
            }
            set
            {
                // Null is rejected here, but ReadXml assigns the field directly and can still
                // leave ID null.
                Asserter.AssertIsNotNull("ID", value);
                _id = value;
            }
        }
        /// <summary>
        /// Type
        /// </summary>
        public LaborType Type { get { return _type; } set { _type = value; } }

        #endregion
        #region methods
        #region Xml handling
        /// <summary>
        /// Reads xml from the specified xmlReader into this object.
        /// </summary>
        /// <param name="xmlReader">The XmlReader from which to read the Xml.</param>
        internal void ReadXml(XmlReader xmlReader)
        {
            // For an empty labor element, Read lands at the same or a shallower depth. Nothing is
            // read and the fields keep their values.
            int startDepth = xmlReader.Depth;
            xmlReader.Read();
            if (xmlReader.Depth > startDepth)
            {

                // Read only to advance past item_id and estimate_id. The values are dropped and
                // WriteXml does not write them.
                XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagItemID);
                _id = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagLaborSummaryID);
                XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagEstimateID);
                // Order is cost, tax, adjustment, type code, then rate. This must match WriteXml
                // because the reader is forward-only.
                readCostXml(xmlReader);
                readTaxXml(xmlReader);
                readAdjustmentXml(xmlReader);
                string type = XmlUtility.ReadRequiredElement(xmlReader, tagLaborTypeCode);
                _type = EnumUtility.ExplicitParse<LaborType>(type);
                // Rate comes after the type code, unlike cost, tax and adjustment.
                readRateXml(xmlReader);
                // Steps past the closing labor tag so the caller continues at the next node.
                xmlReader.Read();
            }
        }

        /// <summary>
        /// Writes the Xml for this object to the specified xmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to which to add this object's xml.</param>
        internal void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(tagRoot);
            XmlUtility.WriteOptionalElement(xmlWriter, tagLaborSummaryID, _id);
            writeCostXml(xmlWriter);
            writeTaxXml(xmlWriter);
            writeAdjustmentXml(xmlWriter);
            XmlUtility.WriteRequiredElement(xmlWriter, tagLaborTypeCode, _type.ToString());
            writeRateXml(xmlWriter);
            xmlWriter.WriteEndElement();
        }
        #endregion
        #endregion

    }
}
