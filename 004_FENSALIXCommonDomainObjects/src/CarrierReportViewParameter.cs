/*
 * Holds a carrier filter for a report view: a carrier code, its display name and a nullable flag
 * for including secondary insurance companies. These arrive through a delimited Value string, the
 * field constructor or the saved XML. The Value string carries the flag only when a code is
 * present, and a missing third part leaves the flag null. The class is not sealed and its setters
 * are protected, so derived types can set the fields directly. In the report fragment a null name
 * shows as "All" and a null flag as false.
 */
namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using System.Xml.Schema;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// This class stores information for a carrier report view parameter.
    /// </summary>
    public class CarrierReportViewParameter 
        : ReportViewParameterBase
    {
        private static class XmlTag
        {
            public const string Root = "carrierReportViewParameter";
            public const string CarrierCode = "carrierCode";
            public const string CarrierName = "carrierName";
            public const string IncludeSecondaryInsCompanies = "includeSecondaryInsCompanies";
        }

        public CarrierReportViewParameter() : 
            base()
        {
        }

        public CarrierReportViewParameter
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
                ReportParameterType.Carrier, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            // The Value setter splits the string; a null string clears all three properties.
            this.Value = value;
        }

        public CarrierReportViewParameter
        (
            Int32? id, 
            int reportID, 
            string displayName, 
            Int16 displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            string carrierCode,
            string carrierName,
            bool includeSecondaryInsCompanies
        )
            : base
            (
                id, 
                reportID, 
                ReportParameterType.Carrier, 
                displayName, 
                displayIndex, 
                isEditable, 
                isExpanded, 
                isValueNotSet)
        {
            this.CarrierCode = carrierCode;
            this.CarrierName = carrierName;
            this.IncludeSecondaryInsCompanies = includeSecondaryInsCompanies;
        }

        public string CarrierCode
        {
            get;
            protected set;
        }

        public string CarrierName
        {
            get;
            protected set;
        }

        public bool? IncludeSecondaryInsCompanies
        {
            get;
            protected set;
        }

        /// <summary>
        /// Returns NotSetStringIdentifier instead of the code when the base marks the value as not
        /// set; otherwise it returns the code, which may itself be null.
        /// </summary>
        public string NotSetAdjustedValue
        {
            get
            {
                if (this.IsValueNotSet)
                {
                    return NotSetStringIdentifier;
                }

                return this.CarrierCode;
            }
        }

        public override string Value 
        {
            get
            {
                // With no code only two parts are written, code and name, so the flag is dropped;
                // with a code, three parts are written. For example, code "C1", name "North" and a
                // null flag yield C1, North and False joined by the separator, so a null flag
                // written here reads back as false.
                if (string.IsNullOrEmpty(this.CarrierCode))
                {
                    return string.Format
                    (
                        "{0}{1}{2}",
                        this.CarrierCode, 
                        ReportViewParameterBase.ValueSeperator, 
                        this.CarrierName);
                }
                else
                {
                    return string.Format
                    (
                        "{0}{1}{2}{1}{3}", 
                        this.CarrierCode, 
                        ReportViewParameterBase.ValueSeperator, 
                        this.CarrierName, 
                        this.IncludeSecondaryInsCompanies ?? false);
                }
            }

            protected set
            {
                if (value == null)
                {
                    this.CarrierCode = null;
                    this.CarrierName = null;
                    this.IncludeSecondaryInsCompanies = null;

                    return;
                }

                // Two or three parts are accepted. The first two are taken as code and name
                // exactly as they stand, so an empty first part gives an empty code rather than a
                // null one.
                var values = value.Split(ReportViewParameterBase.SeperatorArray);
                Asserter.Assert
                (
                    values.Length == 2 || values.Length == 3, 
                    "Invalid value passed to CarrierParameter: " + value);

                this.CarrierCode = values[0];
                this.CarrierName = values[1];

                // The flag starts null and is set only when a third part parses as a bool ("True"
                // and "false" both work, since Boolean.TryParse ignores case). Any other text
                // leaves it null instead of failing.
                this.IncludeSecondaryInsCompanies = null;
                bool includeSecondaryInsCompanies;
                // For backwards compatibility
                if (values.Length == 3 && Boolean.TryParse(values[2], out includeSecondaryInsCompanies))
                {
                    this.IncludeSecondaryInsCompanies = includeSecondaryInsCompanies;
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
            // Code and name are both optional, so either may come back null from XML.
            this.CarrierCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierCode);
            this.CarrierName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierName);

            // An absent element gives a null flag, the same result as a two-part Value string.
            this.IncludeSecondaryInsCompanies = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IncludeSecondaryInsCompanies);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, this.CarrierCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierName, this.CarrierName);

            // Unlike the code and name, the flag goes through the version-aware helper, which
            // receives the caller's versionNumber and 36 along with the value.
            XmlUtility.WriteOptionalElementVersionXml(
                xmlWriter,
                XmlTag.IncludeSecondaryInsCompanies,
                versionNumber,
                36,
                IncludeSecondaryInsCompanies);
        }

        public override void WriteReportXml
        (
            XmlWriter xmlWriter, 
            ITemplateParameterValueProvider valueProvider
        )
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", this.DisplayName);
            // Null values are replaced for display: a missing name reads "All" and a missing flag
            // reads false.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CarrierName, this.CarrierName ?? "All");
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IncludeSecondaryInsCompanies, this.IncludeSecondaryInsCompanies ?? false);
        }
    }
}
