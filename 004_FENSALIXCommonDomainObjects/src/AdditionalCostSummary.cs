using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Summarizes an additional cost.
    /// </summary>
    public sealed class AdditionalCostSummary : CostWithTaxAndAdjustmentBase
    {
        #region tags
        private const string tagRoot = "additionalcost";
        private const string tagItemID = "item_id";
        private const string tagAdditionalCostSummaryID = "estimate_additional_cost_summary_id";
        private const string tagEstimateID = "estimate_id";
        private const string tagAdditionalCostTypeCode = "additional_cost_type_code";
        #endregion
        #region consts

        #endregion
        #region constructors
        /// <summary>
        /// Create a new AdditionalCostSummary.
        /// </summary>
        public AdditionalCostSummary()
        { }
        /// <summary>
        /// Create a new AdditionalCostSummary.
        /// </summary>
        /// <param name="type">The AdditionalCostSummary type.</param>
        public AdditionalCostSummary(AdditionalCostType type)
        {
            _type = type;
        }
        #endregion

        #region attributes
        long? _id;
        AdditionalCostType _type;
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
        public AdditionalCostType Type { get { return _type; } set { _type = value; } }

        #endregion
        #region methods
        #region Xml handling
        /// <summary>
        /// Reads xml from the specified xmlReader into this object.
        /// </summary>
        /// <param name="xmlReader">The XmlReader from which to read the Xml.</param>
        internal void ReadXml(XmlReader xmlReader)
        {
            // If the element is empty, Read lands on a node no deeper than the start tag. The body
            // is then skipped and every field keeps its current value.
            int startDepth = xmlReader.Depth;
            xmlReader.Read();
            if (xmlReader.Depth > startDepth)
            {
                
                // item_id and estimate_id are read only to move the forward-only reader past them.
                // Their values are discarded, and WriteXml never writes them.
                XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagItemID);
                // Writing the field directly bypasses the setter's non-null check, so ID can be
                // null after a read.
                _id = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagAdditionalCostSummaryID);
                XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagEstimateID);
                // These reads must follow the element order WriteXml produces, because the reader
                // cannot go back.
                readCostXml(xmlReader);
                readTaxXml(xmlReader);
                readAdjustmentXml(xmlReader);
                // The type is exchanged as its enum member name, so renaming a member changes the
                // code written and expected.
                string type = XmlUtility.ReadRequiredElement(xmlReader, tagAdditionalCostTypeCode);
                _type = EnumUtility.ExplicitParse<AdditionalCostType>(type);
                // Requires the reader to be on the closing tag, and advances past it.
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes the Xml for this object to the specified xmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to which to add this object's xml.</param>
        internal void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(tagRoot);
            XmlUtility.WriteOptionalElement(xmlWriter, tagAdditionalCostSummaryID, _id);
            writeCostXml(xmlWriter);
            writeTaxXml(xmlWriter);
            writeAdjustmentXml(xmlWriter);
            XmlUtility.WriteRequiredElement(xmlWriter, tagAdditionalCostTypeCode, _type.ToString());
            xmlWriter.WriteEndElement();
        }
        #endregion
        #endregion
    }
}
