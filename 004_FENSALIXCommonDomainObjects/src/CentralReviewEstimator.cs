using FENSALIX.Framework;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a set of Central Review rules for a specific estimator
    /// </summary>
    public sealed class CentralReviewEstimator : XmlConvertableBase, ICentralReviewRule
    {
        #region Data Members

        /// <summary>
        /// Same shape as CentralReviewCarrier, but keyed by an integer estimator ID instead of a
        /// carrier code. The threshold tag names are shared with the carrier rule.
        /// </summary>
        private static class XmlTag
        {
            internal const string Root = "centralReviewEstimator";
            internal const string EstimatorID = "estimatorID";
            internal const string AdvisorScoreThreshold = "advisorThreshold";
            internal const string EstimateTotalThreshold = "estimateTotalThreshold";
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the estimator id on the review rule
        /// </summary>
        public int EstimatorID { get; set; }

        /// <summary>
        /// Gets or sets the advisor threshold on the review rule
        /// </summary>
        public int AdvisorScoreThreshold { get; set; }

        /// <summary>
        /// Gets or sets the estimate total threshold on the review rule
        /// </summary>
        public int EstimateTotalThreshold { get; set; }

        #endregion

        #region Xml IO

        /// <summary>
        /// Gets the xml root tag
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads an instance from a xml reader
        /// </summary>
        /// <param name="xmlReader">the xml reader to read from</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // All fields are required. EstimatorID has no default in place of a missing element.
            EstimatorID = xmlReader.ReadRequiredElementAsInt32(XmlTag.EstimatorID);
            AdvisorScoreThreshold = xmlReader.ReadRequiredElementAsInt32(XmlTag.AdvisorScoreThreshold);
            EstimateTotalThreshold = xmlReader.ReadRequiredElementAsInt32(XmlTag.EstimateTotalThreshold);
        }

        /// <summary>
        /// Writes the instance to a xml writer
        /// </summary>
        /// <param name="xmlWriter">the xml writer to write to</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.EstimatorID, EstimatorID);
            xmlWriter.WriteRequiredElement(XmlTag.AdvisorScoreThreshold, AdvisorScoreThreshold);
            xmlWriter.WriteRequiredElement(XmlTag.EstimateTotalThreshold, EstimateTotalThreshold);
        }
        #endregion
    }
}
