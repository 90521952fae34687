using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Summarizes a Estimate's parts.
    /// </summary>
    public sealed class PartSummary : CostWithTaxAndAdjustmentBase
    {
        #region tags
        private const string tagRoot = "part";
        private const string tagItemID = "item_id";
        private const string tagPartSummaryID = "estimate_part_summary_id";
        private const string tagEstimateID = "estimate_id";
        private const string tagPartTypeCode = "part_type_code";
        #endregion
        #region consts

        #endregion
        #region constructors
        /// <summary>
        /// Create a new PartSummary.
        /// </summary>
        public PartSummary()
        { }
        /// <summary>
        /// Create a new PartSummary.
        /// </summary>
        /// <param name="type">The estimate part type.</param>
        public PartSummary(PartType type)
        {
            // The parameterless constructor leaves the type at the enum's default value.
            _type = type;
        }
        #endregion

        #region attributes
        long? _id;
        PartType _type;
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
                // Null is rejected only through this setter; ReadXml writes the field directly.
                Asserter.AssertIsNotNull("ID", value);
                _id = value;
            }
        }
        /// <summary>
        /// Type
        /// </summary>
        public PartType Type { get { return _type; } set { _type = value; } }
        
        #endregion
        #region methods
        #region Xml handling
        /// <summary>
        /// Reads xml from the specified xmlReader into this object.
        /// </summary>
        /// <param name="xmlReader">The XmlReader from which to read the Xml.</param>
        internal void ReadXml(XmlReader xmlReader)
        {
            // If the part element is empty, Read does not go deeper, so nothing is read and
            // current values stay.
            int startDepth = xmlReader.Depth;
            xmlReader.Read();
            if (xmlReader.Depth > startDepth)
            {
                
                // Read just to advance past item_id; the value is dropped and never written.
                XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagItemID);
                _id = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagPartSummaryID);
                XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagEstimateID);
                // Cost, tax and adjustment come before the type code. WriteXml writes the same
                // order, which the forward-only reader depends on.
                readCostXml(xmlReader);
                readTaxXml(xmlReader);
                readAdjustmentXml(xmlReader);
                // The code is the enum member name that WriteXml writes with ToString.
                string type = XmlUtility.ReadRequiredElement(xmlReader, tagPartTypeCode);
                _type = EnumUtility.ExplicitParse<PartType>(type);
                // Advances past the closing part tag.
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
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartSummaryID, _id);
            writeCostXml(xmlWriter);
            writeTaxXml(xmlWriter);
            writeAdjustmentXml(xmlWriter);
            XmlUtility.WriteRequiredElement(xmlWriter, tagPartTypeCode, _type.ToString());
            xmlWriter.WriteEndElement();
        }
        #endregion
        #endregion
    }
}
