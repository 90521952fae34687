/*
 * Holds an optional dispatch note type ID for the Last Dispatch Action report parameter. The ID
 * moves through three forms: a Value string that is the bare number, the saved XML as an optional
 * element, and a report line. The report line shows "All" for no ID, the provider's name for a
 * known ID, or a fixed message when the provider returns no name.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using System.Xml.Schema;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    public sealed class LastDispatchActionReportViewParameter
        : ReportViewParameterBase
    {
        #region Nested Classes

        private static class XmlTag
        {
            public const string Root = "lastDispatchActionReportViewParameter";
            public const string DispatchNoteTypeID = "dispatchNoteTypeID";
            public const string ValueName = "valueName";
        }

        #endregion Nested Classes

        #region Constructors

        public LastDispatchActionReportViewParameter() : 
            base()
        {
        }

        public LastDispatchActionReportViewParameter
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
                ReportParameterType.LastDispatchAction, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            // A null or non-numeric string leaves DispatchNoteTypeID null, because the setter
            // assigns only on a successful parse.
            this.Value = value;
        }

        public LastDispatchActionReportViewParameter
        (
            Int32? id,
            int reportID,
            string displayName,
            Int16 displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            int? dispatchNoteTypeID
        )
            : base
            (
                id, 
                reportID, 
                ReportParameterType.LastDispatchAction, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            this.DispatchNoteTypeID = dispatchNoteTypeID;
        }

        public int? DispatchNoteTypeID
        {
            get;
            private set;
        }

        #endregion Constructors

        #region Properties

        public override string Value
        {
            get
            {
                // No separator is involved: the getter returns the number's text, or null when no
                // ID is set, and the setter reads it back with int.TryParse.
                if (this.DispatchNoteTypeID.HasValue)
                {
                    return this.DispatchNoteTypeID.ToString();
                }
                return null;
            }

            protected set
            {
                int dispatchNoteTypeID;
                // Null or unparsable text does not clear the ID; the property simply keeps its
                // previous value.
                if (value != null && int.TryParse(value, out dispatchNoteTypeID))
                {
                    this.DispatchNoteTypeID = dispatchNoteTypeID;
                }
            }
        }

        /// <summary>
        /// Specifies the value to be used as the xml element for reading/writing this class' xml.
        /// </summary>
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

        #endregion Properties

        #region Methods

        /// <summary>
        /// Reads the last dispatch action specific xml values from the element.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // An absent element gives null, which the report line shows as "All".
            this.DispatchNoteTypeID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.DispatchNoteTypeID);
        }

        /// <summary>
        /// Writes the last dispatch action specific values to the element.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.DispatchNoteTypeID, this.DispatchNoteTypeID);
        }

        public override void WriteReportXml
        (
            XmlWriter xmlWriter,
            ITemplateParameterValueProvider valueProvider
        )
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", this.DisplayName);

            string valueName;
            // Null means no filter and shows "All". Otherwise the name comes from
            // GetItemNoteTypeName, and a null name writes the fixed deleted-type message instead.
            if (this.DispatchNoteTypeID == null)
            {
                valueName = "All";
            }
            else
            {
                string noteTypeName = valueProvider.GetItemNoteTypeName(this.DispatchNoteTypeID.Value);
                if (noteTypeName == null)
                {
                    valueName = "DISPATCH ACTION TYPE DELETED (please edit your saved report template)";
                }
                else
                {
                    valueName = noteTypeName;
                }
            }

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ValueName, valueName);
        }

        #endregion Methods
    }
}
