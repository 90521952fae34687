using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a request to copy a set of carrier Central Review rules to repair facilities
    /// </summary>
    public sealed class CentralReviewCopyRequest : XmlConvertableBase
    {
        #region Data Members

        /// <summary>
        /// Only the carrier rules have a wrapper tag. The facility IDs are written with the
        /// converter's default wrapping.
        /// </summary>
        private static class XmlTag
        {
            internal const string Root = "centralReviewCopyRequest";
            internal const string CarrierRules = "carrierRules";
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Instantiates a new instance of the <see cref="CentralReviewCopyRequest"/> class.
        /// </summary>
        public CentralReviewCopyRequest()
        {
            CarrierRules = new List<CentralReviewCarrier>();
            RepairFacilityIDs = new List<int>();
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="CentralReviewCopyRequest"/> class.
        /// </summary>
        public CentralReviewCopyRequest(IEnumerable<CentralReviewCarrier> carrierRules, IEnumerable<int> targetIDs)
        {
            CarrierRules = new List<CentralReviewCarrier>(carrierRules);
            RepairFacilityIDs = new List<int>(targetIDs);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the carrier review rules
        /// </summary>
        public List<CentralReviewCarrier> CarrierRules { get; set; }

        /// <summary>
        /// Gets the target repair facility ids
        /// </summary>
        public List<Int32> RepairFacilityIDs { get; private set; }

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
            // Reading adds to the existing lists, and rules must come before IDs, matching
            // WriteXml.
            CollectionXmlConverter.ReadFullXml(xmlReader, CarrierRules, XmlTag.CarrierRules);
            CollectionXmlConverter.ReadFullXml(xmlReader, RepairFacilityIDs);

        }

        /// <summary>
        /// Writes the instance to a xml writer
        /// </summary>
        /// <param name="xmlWriter">the xml writer to write to</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            CollectionXmlConverter.WriteFullXml(xmlWriter, CarrierRules, XmlTag.CarrierRules);
            CollectionXmlConverter.WriteFullXml(xmlWriter, RepairFacilityIDs);
        }

        #endregion
    }
}
