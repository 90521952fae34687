using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Encapsulates all required fields to update a Central Review.
    /// </summary>
    public sealed class CentralReviewUpdateRequest : XmlConvertableBase
    {
        #region Data Members

        private static class XmlTag
        {
            internal const string Root = "centralReviewUpdateRequest";
            internal const string RepairFacilityID = "repairFacilityID";
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Instantiates a new instance of the <see cref="CentralReviewUpdateRequest"/> class.
        /// </summary>
        public CentralReviewUpdateRequest()
        {
            // A fresh CentralReview is created here so that ReadXml can fill it in place. Without
            // it, reading through the parameterless constructor would dereference null.
            CentralReview = new CentralReview();
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="CentralReviewUpdateRequest"/> class.
        /// </summary>
        public CentralReviewUpdateRequest(int repairFacilityID, CentralReview centralReview)
        {
            // Rejects a null review at construction, because WriteXml calls into CentralReview
            // without checking it.
            Asserter.AssertIsNotNull("centralReview", centralReview);
            RepairFacilityID = repairFacilityID;
            CentralReview = centralReview;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the repair facility id  associated with the CentralReview instance
        /// </summary>
        public int RepairFacilityID { get; set; }

        /// <summary>
        /// Gets or sets the instance of CentralReview, which includes all carrier-specifics rules and estimator-specific rules
        /// </summary>
        public CentralReview CentralReview { get; set; }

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
            RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);

            // The nested review is read into the existing instance, after the facility ID,
            // matching WriteXml. If the setter has cleared CentralReview, this line throws.
            CentralReview.ReadFullXml(xmlReader);
           
        }

        /// <summary>
        /// Writes the instance to a xml writer
        /// </summary>
        /// <param name="xmlWriter">the xml writer to write to</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, RepairFacilityID);
            CentralReview.WriteFullXml(xmlWriter);
        }

        #endregion
    }
}
