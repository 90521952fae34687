/*
 * Holds a list of dispatcher IDs as a report view parameter, building on the generic list base
 * class with int items. This class supplies the text-to-int conversion and the saved XML form of
 * the list through CollectionXmlConverter. It also writes a report fragment that turns each ID
 * into a display name. DispatcherIDs hands out the base's ValueList itself rather than a copy, so
 * changes made through it change the parameter.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// This class stores dispatcher report view parameter information.
    /// </summary>
    public sealed class DispatcherReportViewParameter : ReportViewListParameterBase<int>
    {
        #region Methods

        protected override int convertFromString(string value)
        {
            // int.Parse throws on text that is not a whole number instead of returning a default.
            return int.Parse(value);
        }

        #endregion

        #region Properties

        public List<int> DispatcherIDs
        {
            get
            {
                return this.ValueList;
            }
        }

        #endregion

        #region Constructors

        public DispatcherReportViewParameter() : 
            base()
        {
        }

        public DispatcherReportViewParameter
        (
            Int32? id,
            int reportID,
            string displayName,
            Int16 displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            string value
        )
            : base
            (
                id, 
                reportID, 
                ReportParameterType.Dispatcher, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet, 
                value)
        {
        }

        public DispatcherReportViewParameter
        (
            Int32? id,
            int reportID,
            string displayName,
            Int16 displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            IEnumerable<int> dispatcherIDs
        )
            : base
            (
                id, 
                reportID, 
                ReportParameterType.Dispatcher, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet, 
                dispatcherIDs)
        {
        }

        #endregion

        public static string XmlRootTag
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlRootTag;
            }
        }

        #region Methods

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);

            // A new list replaces the old one before reading, so items never pile up across reads;
            // a list fetched earlier from DispatcherIDs keeps the old contents.
            this.ValueList = new List<int>();

            // The base elements are read before the list, matching the order in which WriteXml
            // writes them.
            CollectionXmlConverter.ReadFullXml(xmlReader, this.ValueList);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            CollectionXmlConverter.WriteFullXml(xmlWriter, this.ValueList);
        }

        public override void WriteReportXml
        (
            XmlWriter xmlWriter,
            ITemplateParameterValueProvider valueProvider
        )
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", this.DisplayName);

            xmlWriter.WriteStartElement("list");

            // ID 0 is written as "System" without a lookup, and every other ID is resolved through
            // the value provider. For example, IDs 0 and 7 give two items: "System" and the
            // provider's name for 7.
            foreach (int dispatcherID in this.DispatcherIDs)
            {
                if (dispatcherID == 0)
                {
                    xmlWriter.WriteElementString("item", "System");
                }
                else
                {
                    xmlWriter.WriteElementString("item", valueProvider.GetAbstractWorkerDisplayName(dispatcherID));
                }
            }

            xmlWriter.WriteEndElement();
        }

        #endregion

        /// <summary>
        /// Only the root tag is needed, because CollectionXmlConverter writes the list's own
        /// elements.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "dispatcherReportViewParameter";
        }
    }
}
