/*
 * Holds an estimate review note filter: whether the workfile contains or does not contain a note
 * type, plus an optional note type ID where null stands for any type. The values come from the
 * default constructor, a two-part Value string, the field constructor or the saved XML. They leave
 * as saved XML and as a single readable report line. The default constructor and a null Value
 * string both produce "contains" with no type.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using System.Xml.Schema;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    public sealed class EstimateReviewNoteTypeReportViewParameter
        : ReportViewParameterBase
    {
        private static class XmlTag
        {
            public const string Root = "estimateReviewNoteTypeReportViewParameter";
            public const string ItemNoteTypeID = "itemNoteTypeID";
            public const string WorkfileContains = "workfileContains";
            public const string ValueName = "ValueName";
        }

        public EstimateReviewNoteTypeReportViewParameter() 
            : base() 
        {
            this.WorkfileContains = true;
            this.ItemNoteTypeID = null;
        }

        public EstimateReviewNoteTypeReportViewParameter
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
                ReportParameterType.EstimateReviewNoteType, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            // The Value setter parses the string; a null string gives "contains" with no type.
            this.Value = value;
        }

        public EstimateReviewNoteTypeReportViewParameter
        (
            Int32? id, 
            int reportID, 
            string displayName, 
            Int16 displayIndex, 
            bool isEditable, 
            bool isExpanded, 
            bool isValueNotSet,
            bool workFileContains,
            int? itemNoteTypeID
        )
            : base
            (
                id, 
                reportID,
                ReportParameterType.EstimateReviewNoteType, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {            
            this.ItemNoteTypeID = itemNoteTypeID;
            this.WorkfileContains = workFileContains;
        }

        public int? ItemNoteTypeID
        {
            get;
            private set;
        }

        public bool WorkfileContains
        {
            get;
            private set;
        }

        public override string Value
        {
            get
            {
                // WorkfileContains is written first as bool text and the ID second. A null ID
                // leaves the second part empty, so "True" followed by the separator means the
                // workfile contains any type.
                return string.Format(
                    "{0}{1}{2}",
                    this.WorkfileContains,
                    ReportViewParameterBase.ValueSeperator,
                    this.ItemNoteTypeID);
            }

            protected set
            {
                if (value == null)
                {
                    this.WorkfileContains = true;
                    this.ItemNoteTypeID = null;
                    return;
                }

                var values = value.Split(ReportViewParameterBase.SeperatorArray);
                // Exactly two parts are required, matching the getter's layout.
                Asserter.Assert(
                    values.Length == 2, 
                    "Invalid value passed to Estimate Review Note Type Parameter: " + value);

                this.WorkfileContains = TextConverter.ToBoolean(values[0]);
                int id;
                // The ID is set only when the second part parses as an int. An empty or
                // non-numeric part leaves ItemNoteTypeID as it was, which is null for an instance
                // built by the string constructor.
                if (Int32.TryParse(values[1], out id))
                {
                    this.ItemNoteTypeID = id;
                }
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlRootTag;
            }
        }
       
        public static string XmlRootTag
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // The flag is read as required and the ID as optional, in the order WriteXml writes
            // them.
            this.WorkfileContains = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.WorkfileContains);
            this.ItemNoteTypeID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ItemNoteTypeID);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkfileContains, this.WorkfileContains);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ItemNoteTypeID, this.ItemNoteTypeID);
        }

        public override void WriteReportXml
        (
            XmlWriter xmlWriter,
            ITemplateParameterValueProvider valueProvider
        )
        {
            // The contains wording is chosen first and later placed in brackets before the note
            // name.
            string result = (this.WorkfileContains)? "Workfile contains" : "Workfile does not contain";
            
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", this.DisplayName);
            string valueName;
            // A null ID produces, for example, "(Workfile contains) Any". A known ID produces the
            // bracketed wording followed by the provider's name. A null name means the ID no
            // longer resolves, and a fixed message without the contains wording is written
            // instead.
            if (this.ItemNoteTypeID == null)
            {
                valueName = String.Format("({0}) {1}", result, "Any");
            }
            else
            {
                string noteName = valueProvider.GetItemNoteTypeName(this.ItemNoteTypeID.Value);
                if (noteName == null)
                {
                    valueName = "NOTE TYPE DELETED (please edit your saved report template)";
                }
                else
                {
                    valueName = String.Format("({0}) {1}", result, noteName);
                }
            }
            
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ValueName, valueName);
        }
    }
}
