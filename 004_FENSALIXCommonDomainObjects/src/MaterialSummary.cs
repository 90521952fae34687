using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Summarizes an Estimate's material.
    /// </summary>
    public sealed class MaterialSummary : CostWithTaxAndRateAndAdjustmentBase
    {
        #region tags
        private const string tagRoot = "material";
        private const string tagItemID = "item_id";
        private const string tagMaterialSummaryID = "estimate_material_summary_id";
        private const string tagEstimateID = "estimate_id";
        private const string tagMaterialTypeCode = "material_type_code";
        private const string tagCap = "cap";
        #endregion
        #region consts

        #endregion
        #region constructors
        /// <summary>
        /// Create a new MaterialSummary.
        /// </summary>
        public MaterialSummary()
        { }
        /// <summary>
        /// Create a new MaterialSummary.
        /// </summary>
        /// <param name="type">The material type.</param>
        public MaterialSummary(MaterialType type)
        {
            _type = type;
        }
        #endregion

        #region attributes
        /// <summary>
        /// ID is null until assigned; the setter rejects null, but ReadXml can still set it to
        /// null.
        /// </summary>
        long? _id;
        MaterialType _type;
        decimal _cap;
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
                Asserter.AssertIsNotNull("ID", value);
                _id = value;
            }
        }
        /// <summary>
        /// Type
        /// </summary>
        public MaterialType Type { get { return _type; } set { _type = value; } }
        /// <summary>
        /// Cap
        /// </summary>
        public decimal Cap { get { return _cap; } set { _cap = value; } }
        #endregion
        #region methods
        #region Xml handling
        /// <summary>
        /// Reads xml from the specified xmlReader into this object.
        /// </summary>
        /// <param name="xmlReader">The XmlReader from which to read the Xml.</param>
        internal void ReadXml(XmlReader xmlReader)
        {
            // An empty material element leaves the reader no deeper than the start, so the body is
            // skipped and fields are unchanged.
            int startDepth = xmlReader.Depth;
            xmlReader.Read();
            if (xmlReader.Depth > startDepth)
            {
                
                // item_id and estimate_id are consumed only to advance the reader; their values
                // are discarded and never written back.
                XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagItemID);
                _id = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagMaterialSummaryID);
                XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagEstimateID);
                readCostXml(xmlReader);
                readTaxXml(xmlReader);
                // Here the type code precedes the adjustment, unlike the part, labor and
                // additional cost summaries. WriteXml uses the same order, and the two must change
                // together.
                string type = XmlUtility.ReadRequiredElement(xmlReader, tagMaterialTypeCode);
                _type = EnumUtility.ExplicitParse<MaterialType>(type);
                
                readAdjustmentXml(xmlReader);
                readRateXml(xmlReader);
                // Cap is the last child, after rate. It is always written, even when it holds the
                // default 0.
                _cap = XmlUtility.ReadRequiredElementAsDecimal(xmlReader, tagCap);
                // Moves past the closing material tag.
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
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialSummaryID, _id);
            writeCostXml(xmlWriter);
            writeTaxXml(xmlWriter);
            XmlUtility.WriteRequiredElement(xmlWriter, tagMaterialTypeCode, _type.ToString());
            writeAdjustmentXml(xmlWriter);
            writeRateXml(xmlWriter);
            XmlUtility.WriteRequiredElement(xmlWriter, tagCap, _cap);
            xmlWriter.WriteEndElement();
        }
        #endregion
        #endregion
    }
}
