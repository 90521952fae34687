/*
 * Represents a correspondence document: optional IDs, a status, creation, completion and
 * last-printed dates, required text and an optional template. It converts itself to and from XML
 * through the non-versioned base. The template is nested as a full XML element after the text, and
 * it is read only when the reader is positioned on the template's root tag.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class CorrespondenceDocument : XmlConvertableBase
    {
        private class XmlTag
        {
            public const string Root = "correspondenceDocument";
            public const string ID = "id";
            public const string RepairOrderID = "repairOrderID";
            public const string Status = "status";
            public const string CreatedDate = "createdDate";
            public const string CompletedDate = "completedDate";
            public const string LastPrintedDate = "lastPrintedDate";
            public const string Text = "text";
        }

        /// <summary>
        /// Nullable so a document without an ID can still be serialized. A null ID is handled as an
        /// optional element.
        /// </summary>
        public Nullable<Int64> ID { get; set; }
        public Nullable<Int64> RepairOrderID { get; set; }

        public CorrespondenceStatus Status { get; set; }
        public CorrespondenceTemplate Template { get; set; }

        public DateTime CreatedDate { get; set; }
        public Nullable<DateTime> CompletedDate { get; set; }
        public Nullable<DateTime> LastPrintedDate { get; set; }

        private string _text;

        public string Text
        {
            get { return _text; }
            set
            {
                // Text rejects null, so a document read from XML must contain a text element, and
                // code must set Text before writing.
                Asserter.AssertIsNotNull("Text", value);
                _text = value;
            }
        }

        public static string XmlRootTag { get { return XmlTag.Root; } }
        public override string XmlTagRoot { get { return XmlTag.Root; } }
        
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            ID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.ID);
            RepairOrderID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.RepairOrderID);
            Status = XmlUtility.ReadRequiredElementAsEnumName<CorrespondenceStatus>(xmlReader, XmlTag.Status);
            CreatedDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDate);
            CompletedDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CompletedDate);
            LastPrintedDate = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.LastPrintedDate);
            Text = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Text);
            // Template is optional. It is read only when the current node name matches
            // CorrespondenceTemplate's root tag, so any other name leaves Template null.
            if (xmlReader.Name == CorrespondenceTemplate.XmlRootTag)
            {
                Template = new CorrespondenceTemplate();
                // ReadFullXml handles the template's own root element, unlike the field reads
                // above, which name their tags directly.
                Template.ReadFullXml(xmlReader);
            }
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairOrderID, RepairOrderID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Status, Status);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDate, CreatedDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CompletedDate, CompletedDate);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.LastPrintedDate, LastPrintedDate);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Text, Text);

            // A null template writes nothing, which on reading leaves the name check false and
            // Template null, so the round trip preserves it.
            if (Template != null)
            {
                Template.WriteFullXml(xmlWriter);
            }
        }
    }
}
