/*
 * Describes one saved form attached to a repair order: its template, key timestamps, creator and
 * its field values held as FormData entries. ReadXml and WriteXml walk the same fixed sequence of
 * elements, scalars first and the data list last, so any new element must be added at the same
 * position in both. The ID, the three timestamps and the creator ID are nullable and go through
 * the optional helpers, while the template ID, template name and repair order ID are required.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class SavedForm : XmlVersionConvertableBase
    {
        public long? ID { get; set; }

        public int FormTemplateID { get; set; }

        public string FormTemplateName { get; set; }

        /// <summary>
        /// RepairOrderID is a non-nullable long, so a form always carries a repair order value; it
        /// stays 0 until it is set.
        /// </summary>
        public long RepairOrderID { get; set; }

        public DateTime? CompletedDateTime { get; set; }

        public DateTime? LastPrintedDateTime { get; set; }

        public DateTime? CreatedDateTime { get; set; }

        public int? CreatedByUserID { get; set; }

        /// <summary>
        /// The list is readonly and created once, so ReadXml can only fill this same instance and
        /// can never swap in a new one; callers holding a reference to it see the entries read.
        /// </summary>
        public readonly List<FormData> SavedDataList = new List<FormData>();

        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            ID = xmlReader.ReadOptionalElementAsInt64(XmlTag.ID);

            FormTemplateID = xmlReader.ReadRequiredElementAsInt32(XmlTag.FormTemplateID);

            FormTemplateName = xmlReader.ReadRequiredElement(XmlTag.FormTemplateName);

            RepairOrderID = xmlReader.ReadRequiredElementAsInt64(XmlTag.RepairOrderID);

            CompletedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CompletedDateTime);

            LastPrintedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.LastPrintedDateTime);

            CreatedDateTime = xmlReader.ReadOptionalElementAsDateTime(XmlTag.CreatedDateTime);

            CreatedByUserID = xmlReader.ReadOptionalElementAsInt32(XmlTag.CreatedByUserID);

            // The data list comes last, after every scalar element, inside a savedDataList wrapper
            // element.
            CollectionXmlConverter.ReadFullXml(xmlReader, SavedDataList, XmlTag.SavedDataList);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);

            xmlWriter.WriteRequiredElement(XmlTag.FormTemplateID, FormTemplateID);

            xmlWriter.WriteRequiredElement(XmlTag.FormTemplateName, FormTemplateName);

            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderID, RepairOrderID);

            xmlWriter.WriteOptionalElement(XmlTag.CompletedDateTime, CompletedDateTime);

            xmlWriter.WriteOptionalElement(XmlTag.LastPrintedDateTime, LastPrintedDateTime);

            xmlWriter.WriteOptionalElement(XmlTag.CreatedDateTime, CreatedDateTime);

            xmlWriter.WriteOptionalElement(XmlTag.CreatedByUserID, CreatedByUserID);

            // Each FormData entry is written with the caller's version number, inside the
            // savedDataList wrapper.
            CollectionXmlConverter.WriteFullVersionXml(xmlWriter, versionNumber, SavedDataList, XmlTag.SavedDataList);
        }

        private static class XmlTag
        {
            public const string Root = "savedForm";

            public const string ID = "id";

            public const string FormTemplateID = "formTemplateID";

            public const string FormTemplateName = "formTemplateName";

            public const string RepairOrderID = "repairOrderID";

            public const string CompletedDateTime = "completedDateTime";

            public const string LastPrintedDateTime = "lastPrintedDateTime";

            public const string CreatedDateTime = "createdDateTime";

            public const string CreatedByUserID = "createdByUserID";

            public const string SavedDataList = "savedDataList";
        }

        #endregion
    }
}
