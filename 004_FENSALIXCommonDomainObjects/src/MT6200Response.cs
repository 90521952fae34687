using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A response object for service agent MT6200.
    /// </summary>
    public sealed class MT6200Response : XmlVersionConvertableBase
    {
        #region Constructors

        /// <summary>
        /// A default constructor for MT6200Response that is primarily meant for deserialization purposes.
        /// </summary>
        public MT6200Response()
        {
            // The list starts empty so ReadXml can fill it in place; the optional members stay
            // null until their elements are read.
            this.DispatchSearchResults = new List<DispatchSearchResult>();
        }

        /// <summary>
        /// A constructor for MT6200Response that accepts parameters for all of its settable properties with the
        /// exception of the collection properties.
        /// </summary>
        /// <param name="dispatchSearchResults">
        /// A list of objects that object summaries for each object that satisfied a search criteria. The list may
        /// be zero in length if no objects were discovered that satisfied the search criteria.
        /// </param>
        /// <param name="optionalDispatchViewSetting">
        /// An optional setting that controls what is displayed within the dispatch worklist. It is populated
        /// when the end-user specifies that the "Show My Settings" check-box should be used. This allows the
        /// end-user to override the system defaults and the required user settings, which are sent in addition
        /// to this message as a separate message, with their end-user personalized settings.
        /// </param>
        /// <param name="optionalRepairFacilityGroups">
        /// Optional information about repair facility groups. These groups are collections of repair facilities
        /// that are semantically related to one another. This information is populated when the request has
        /// requested to used the system default dispatch worklist settings. It is populated to make sure that
        /// under these circumstances the information is packaged of off in a request-response pair and can be
        /// easily consumed by a caching mechanism.
        /// </param>
        /// <param name="optionalRepairFacilityIDs">
        /// The repair facilities that were sent when the request specified that system defaults should be used.
        /// It is identical to RepairFacilityGroups(0).Servicing.RepairFacilityIDs, but sent in this fashion to
        /// remain consistent with the RepairFacilityCarriers property.
        /// </param>
        /// <param name="optionalRepairFacilityCarriers">
        /// An optional repair facility carrier data that is sent when the system default settings were requested
        /// by the request. It is sent so that it can be cached off, so that the user-interface can efficiently
        /// fetch what repair facilities are assigned specific carriers.
        /// </param>
        public MT6200Response(List<DispatchSearchResult> dispatchSearchResults,
                              DispatchViewSetting optionalDispatchViewSetting,
                              List<RepairFacilityGroup> optionalRepairFacilityGroups,
                              List<Int32> optionalRepairFacilityIDs,
                              List<RepairFacilityCarrier> optionalRepairFacilityCarriers)
        {
            // asserts
            Asserter.AssertIsNotNull("dispatchSearchResults", dispatchSearchResults);

            // The list is kept as given rather than copied, so later changes by the caller show up
            // in this response.
            this.DispatchSearchResults = dispatchSearchResults;
            this.OptionalDispatchViewSetting = optionalDispatchViewSetting;
            // Each optional member left null is left out of the XML entirely, and reads back as
            // null rather than as an empty list.
            this.OptionalRepairFacilityGroups = optionalRepairFacilityGroups;
            this.OptionalDispatchRepairFacilityIDs = optionalRepairFacilityIDs;
            this.OptionalRepairFacilityCarriers = optionalRepairFacilityCarriers;
        }

        #endregion

        #region Properties
        public List<DispatchSearchResult> DispatchSearchResults { get; private set; }
        public DispatchViewSetting OptionalDispatchViewSetting { get; private set; }
        public List<RepairFacilityGroup> OptionalRepairFacilityGroups { get; private set; }
        public List<Int32> OptionalDispatchRepairFacilityIDs { get; private set; }
        public List<RepairFacilityCarrier> OptionalRepairFacilityCarriers { get; private set; }

        #endregion

        #region XmlSerializable Overrides

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // Elements are read in the same fixed order WriteXml writes them, and each step
            // depends on the reader sitting at the next element, so reordering either method
            // breaks the round trip.
            CollectionXmlConverter.ReadFullXml(xmlReader, this.DispatchSearchResults, XmlTag.DispatchSearchResults);
            this.OptionalDispatchViewSetting = xmlReader.ReadOptionalVersionedElement<DispatchViewSetting>(XmlTag.OptionalDispatchViewSetting, versionNumber);

            // The collection is built only when the reader is positioned on its wrapper element,
            // which is how an absent element stays null and is told apart from an empty list.
            if (xmlReader.Name == XmlTag.OptionalRepairFacilityGroups)
            {
                this.OptionalRepairFacilityGroups = new List<RepairFacilityGroup>();
                CollectionXmlConverter.ReadFullXml(xmlReader, this.OptionalRepairFacilityGroups, XmlTag.OptionalRepairFacilityGroups);
            }

            // Checked after the groups element, so the IDs element must follow it in the stream.
            if (xmlReader.Name == XmlTag.OptionalDispatchRepairFacilityIDs)
            {
                this.OptionalDispatchRepairFacilityIDs = new List<Int32>();
                // The IDs are plain integers, so both the wrapper tag and the per-item tag are
                // named here.
                CollectionXmlConverter.ReadFullXml(
                    xmlReader,
                    this.OptionalDispatchRepairFacilityIDs,
                    XmlTag.OptionalDispatchRepairFacilityIDs,
                    XmlTag.OptionalDispatchRepairFacilityID);
            }

            // Last optional element; it must follow the IDs element for the name check to match.
            if (xmlReader.Name == XmlTag.OptionalRepairFacilityCarriers)
            {
                this.OptionalRepairFacilityCarriers = new List<RepairFacilityCarrier>();
                CollectionXmlConverter.ReadFullXml(xmlReader, this.OptionalRepairFacilityCarriers, XmlTag.OptionalRepairFacilityCarriers);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            // The search results are always written, even when the list is empty, because ReadXml
            // reads them without a presence check.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, this.DispatchSearchResults, XmlTag.DispatchSearchResults);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.OptionalDispatchViewSetting, versionNumber, this.OptionalDispatchViewSetting);

            // A null list is skipped entirely so ReadXml leaves the member null; an empty list is
            // still written and reads back as empty.
            if (this.OptionalRepairFacilityGroups != null)
            {
                CollectionXmlConverter.WriteFullXml(xmlWriter, this.OptionalRepairFacilityGroups, XmlTag.OptionalRepairFacilityGroups);
            }

            if (this.OptionalDispatchRepairFacilityIDs != null)
            {
                CollectionXmlConverter.WriteFullXml(
                    xmlWriter,
                    this.OptionalDispatchRepairFacilityIDs,
                    XmlTag.OptionalDispatchRepairFacilityIDs,
                    XmlTag.OptionalDispatchRepairFacilityID);
            }

            if (this.OptionalRepairFacilityCarriers != null)
            {
                CollectionXmlConverter.WriteFullXml(xmlWriter, this.OptionalRepairFacilityCarriers, XmlTag.OptionalRepairFacilityCarriers);
            }
        }

        #endregion

        #region Xml Tag Class

        private static class XmlTag
        {
            public const String Root = "mt6200Response";
            public const String DispatchSearchResults = "dispatchSearchResults";
            public const String OptionalDispatchViewSetting = "optionalDispatchViewSetting";
            public const String OptionalRepairFacilityGroups = "optionalRepairFacilityGroups";
            public const String OptionalDispatchRepairFacilityIDs = "optionalDispatchRepairFacilityIDs";
            public const String OptionalDispatchRepairFacilityID = "optionalDispatchRepairFacilityID";
            public const String OptionalRepairFacilityCarriers = "optionalRepairFacilityCarriers";
        }

        #endregion
    }
}
