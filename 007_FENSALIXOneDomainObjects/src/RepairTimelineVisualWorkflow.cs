using System;
using System.Collections.Generic;

using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Wraps the result of domain web service GetRepairTimelineVisualWorkflow, which includes the visual effects/highlights
    /// required to visualize the underlining repair timeline, i.e. defined repair phases and corresponding shoplog operations.
    /// </summary>
    public class RepairTimelineVisualWorkflow : XmlVersionConvertableBase
    {
        #region XML Tags
        private static class XmlTag
        {
            public const String Root = "repairTimelineVisualWorkflow";
        }
        #endregion
        #region -- Constructors --
        /// <summary>
        /// Default constructor.
        /// </summary>
        public RepairTimelineVisualWorkflow() { }
        /// <summary>
        /// The timelines are wrapped in a new search-results response. The workflow items list is
        /// assigned to the collection created by the field initializer, not copied element by
        /// element.
        /// </summary>
        public RepairTimelineVisualWorkflow(
            List<WorkFileRepairTimeline> repairTimelines,
            List<VisualWorkflowItem> visualWorkflowItems
        )
        {
            this.RepairTimelines = new SearchResultsVersionedResponse<WorkFileRepairTimeline>(repairTimelines);
            VisualWorkflowItems.WorkflowItems = visualWorkflowItems;
        }
        #endregion

        #region -- Public Member Fields --
        /// <summary>
        /// Gets the search results which contain multiple repair timelines.
        /// </summary>
        public readonly SearchResultsVersionedResponse<WorkFileRepairTimeline> RepairTimelines
            = new SearchResultsVersionedResponse<WorkFileRepairTimeline>();
        /// <summary>
        /// Gets a read-only collection of visual effect items wrapped by VisualWorkflowDesignLayer
        /// for visualizing the underlining repair timeline.
        /// </summary>
        public readonly VisualWorkflowDesignLayerCollection VisualWorkflowItems = new VisualWorkflowDesignLayerCollection();
        #endregion

        #region -- Public Properties --
        /// <summary>
        /// Gets the element root name of this class for XML deserialization.
        /// </summary>
        public static string XmlRoot { get { return XmlTag.Root; } }
        #endregion

        #region -- XmlConvertableBase Overrides --
        /// <summary>
        /// Gets the XML element name for root XML tag of this class.
        /// </summary>
        /// <seealso cref="XmlTag"/>
        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the data from XML reader for the specified version of XML schema.
        /// </summary>
        /// <param name="xmlReader">The XML reader provides fast, non-cached, forward only access to read XML data.</param>
        /// <param name="versionNumber">Version number of XML schema data, usually provided by XML root.</param>
        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // Timelines are read before workflow items, matching WriteXml. Only the timelines use
            // the schema version; the workflow collection is read without one.
            this.RepairTimelines.ReadFullXml(xmlReader, versionNumber);
            this.VisualWorkflowItems.ReadFullXml(xmlReader);
        }

        /// <summary>
        /// Writes the data to XML writer for the specified version of XML schema.
        /// </summary>
        /// <param name="xmlWriter">The XML writer provides fast, non-cached, forward only way of generating XML data.</param>
        /// <param name="versionNumber">Version number of XML schema data, usually provided by XML root.</param>
        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            // The write order must mirror ReadXml, because the reader consumes both parts
            // sequentially.
            this.RepairTimelines.WriteFullXml(xmlWriter, versionNumber);
            this.VisualWorkflowItems.WriteFullXml(xmlWriter);
        }
        #endregion
    }
}
