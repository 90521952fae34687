using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a carriers and estimators central review settings.
    /// </summary>
    public sealed class CentralReview : XmlConvertableBase
    {
        /// <summary>
        /// Carrier rules are always written before estimator rules, and ReadXml expects that same
        /// order.
        /// </summary>
        private static class XmlTag
        {
            internal const string Root = "centralReview";
            internal const string Carriers = "carriers";
            internal const string Estimators = "estimators";
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="CentralReview"/> class.
        /// </summary>
        public CentralReview()
        {
            // The lists are created here and the setters are private, so readers fill these same
            // instances and the lists are never null.
            Carriers = new List<CentralReviewCarrier>();
            Estimators = new List<CentralReviewEstimator>();
        }

        /// <summary>
        /// Gets or sets the collection of <see cref="CentralReviewCarrier"/>s.
        /// </summary>
        public List<CentralReviewCarrier> Carriers { get; private set; }

        /// <summary>
        /// Gets or sets the collection of <see cref="CentralReviewEstimator"/>s.
        /// </summary>
        public List<CentralReviewEstimator> Estimators { get; private set; }

        #region XML IO

        public static string XmlRootTag { get { return XmlTag.Root; } }
        public override string XmlTagRoot { get { return XmlTag.Root; } }
        
        /// <summary>
        /// Items are added to the existing lists, so reading into an instance that already holds
        /// rules adds to them.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            CollectionXmlConverter.ReadFullXml(xmlReader, Carriers, XmlTag.Carriers);
            CollectionXmlConverter.ReadFullXml(xmlReader, Estimators, XmlTag.Estimators);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            CollectionXmlConverter.WriteFullXml(xmlWriter, Carriers, XmlTag.Carriers);
            CollectionXmlConverter.WriteFullXml(xmlWriter, Estimators, XmlTag.Estimators);
        }

        #endregion
    }
}
