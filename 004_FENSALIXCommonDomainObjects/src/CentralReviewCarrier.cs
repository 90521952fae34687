using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a set of Central Review rules for a specific carrier
    /// </summary>
    public sealed class CentralReviewCarrier : XmlConvertableBase, ICentralReviewRule
    {
        #region Data Members

        private static class XmlTag
        {
            /// <summary>
            /// The root tag reads "centralReviewCarriery". Both sides of the exchange depend on
            /// this exact spelling, so it cannot be corrected here alone.
            /// </summary>
            internal const string Root = "centralReviewCarriery";
            internal const string CarrierCode = "carrierCode";
            /// <summary>
            /// The advisor threshold element is named "advisorThreshold", not after the property.
            /// Estimator rules use the same name.
            /// </summary>
            internal const string AdvisorScoreThreshold = "advisorThreshold";
            internal const string EstimateTotalThreshold = "estimateTotalThreshold";
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the carrier code on the review rule
        /// </summary>
        public string CarrierCode { get; set; }

        /// <summary>
        /// Gets or sets the advisor threshold on the review rule
        /// </summary>
        public Int32 AdvisorScoreThreshold { get; set; }

        /// <summary>
        /// Gets or sets the estimate total threshold on the review rule
        /// </summary>
        public Int32 EstimateTotalThreshold { get; set; }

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
            // All three values are required. A carrier rule without a code or without either
            // threshold fails to read.
            CarrierCode = xmlReader.ReadRequiredElement(XmlTag.CarrierCode);
            AdvisorScoreThreshold = xmlReader.ReadRequiredElementAsInt32(XmlTag.AdvisorScoreThreshold);
            EstimateTotalThreshold = xmlReader.ReadRequiredElementAsInt32(XmlTag.EstimateTotalThreshold);
        }

        /// <summary>
        /// Writes the instance to a xml writer
        /// </summary>
        /// <param name="xmlWriter">the xml writer to write to</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.CarrierCode, CarrierCode);
            xmlWriter.WriteRequiredElement(XmlTag.AdvisorScoreThreshold, AdvisorScoreThreshold);
            xmlWriter.WriteRequiredElement(XmlTag.EstimateTotalThreshold, EstimateTotalThreshold);
        }
        #endregion
    }
}
