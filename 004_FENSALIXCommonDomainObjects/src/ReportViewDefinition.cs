using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Static utility class for dealing with default date ranges and time zone allowances.
    /// </summary>
    /// <remarks>
    /// <para>NOTE: This class was ported from TRACer 2.8.0, see $ Revision $.</para>
    /// </remarks>
    internal static class DateRangeUtility
    {
        /// <summary>
        /// Contains the number of years before the current year that valid date ranges should include.
        /// </summary>
        internal const int YearsBefore = 2;     //  2 years in coordination with Bulk Email Code

        /// <summary>
        /// Contains the number of years after the current year that valid date ranges should include.
        /// </summary>
        internal const int YearsAhead = 1;

        /// <summary>
        /// Contains the time zone allowance for date ranges.
        /// </summary>
        internal static readonly TimeSpan TimeZoneAllowance = new TimeSpan(2, 1, 0);
    }

    /// <summary>
    /// Represents detailed information about a report view (including its associated columns and parameters).
    /// </summary>
    /// <remarks>
    /// <para>NOTE: This class was ported from TRACer 2.8.0, see $ Revision $.</para>
    /// </remarks>
    public class ReportViewDefinition : FENSALIX.Framework.XmlVersionConvertableBase
    {
        /// <summary>
        /// Gets or sets the unique identification number of the report view.
        /// </summary>
        /// <value>
        /// The unique ID or <c>null</c> if it has not been assigned.
        /// </value>
        public int? ID { get; set; }
        
        /// <summary>
        /// Gets or sets the unique identification number of the report definition (used to build this report view).
        /// </summary>
        /// <value>
        /// A value between 1-32767.
        /// </value>
        public short ReportDefinitionID { get; set; }
        
        /// <summary>
        /// Gets or sets the category of the report view.
        /// </summary>
        public ReportCategory Category { get; set; }

        /// <summary>
        /// Gets or sets the type of the report view (Core, General, or Custom).
        /// </summary>
        public ReportViewType Type { get; set; }
        
        /// <summary>
        /// Gets or sets the unique identification number of the user that owns the view.
        /// </summary>
        /// <value>
        /// The unique ID or <c>null</c> if the view is not user specific (may be core or general).
        /// </value>
        public int? UserID { get; set; }

        /// <summary>
        /// Gets or sets the user-defined title of the report view (may be <c>null</c> for Core views).
        /// </summary>
        public string Title { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the report view (or column name if associated with a Core or General report view).
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets the user-defined description of the report view (may be <c>null</c> for Core views).
        /// </summary>
        public string Description { get; set; }
        
        /// <summary>
        /// Gets or sets the date and time that the report view was created.
        /// </summary>
        public DateTime? CreatedDateTime { get; set; }
        
        /// <summary>
        /// Gets or sets the date and time that the report view was last modified.
        /// </summary>
        public DateTime? ModifiedDateTime { get; set; }
        
        /// <summary>
        /// Gets or sets the text that should be displayed at the top of the report view (may be <c>null</c> for Core views).
        /// </summary>
        public string HeaderText { get; set; }
        
        /// <summary>
        /// Gets or sets the text that should be displayed at the bottom of the report view (may be <c>null</c> for Core views).
        /// </summary>
        public string FooterText { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the report is laid-out in landscape format (versus portrait).
        /// </summary>
        public bool IsLandscape { get; set; }

        /// <summary>
        /// Gets or sets the page margin type of the report view.
        /// </summary>
        public ReportViewPageMarginType PageMarginType { get; set; }

        /// <summary>
        /// Gets or sets the page break type of the report view.
        /// </summary>
        public ReportViewPageBreakType PageBreakType { get; set; }

        /// <summary>
        /// Gets or sets the unique identification number of the print style that should be used for this report view.
        /// </summary>
        public byte PrintStyleID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the user can display the filters that were used to build the report view.
        /// </summary>
        public bool ShowFilters { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the user can display the sorts that were used to sort the report view.
        /// </summary>
        public bool ShowSortedBy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the report view is configured to display a summary row.
        /// </summary>
        public bool HasSummaryRow { get; set; }

        /// <summary>
        /// Gets or sets the text used to display the summary row.
        /// </summary>
        /// <remarks>
        /// <para>Example: "{0} Total Records".</para>
        /// </remarks>
        public string SummaryRowTextFormat { get; set; }
        
        /// <summary>
        /// Gets or sets the name to use for denoting data rows.
        /// </summary>
        /// <remarks>
        /// <para>Used when displaying the row count.</para>
        /// </remarks>
        public string DataRowName { get; set; }
        
        /// <summary>
        /// Gets or sets the collection of columns that can be viewed in this report view.
        /// </summary>
        public ReportViewColumns Columns { get; set; }

        /// <summary>
        /// Gets or sets the collection of parameters that were used to build the report view.
        /// </summary>
        public ReportViewParameters Parameters { get; set; }
        
        /// <summary>
        /// Gets the unique element name that is appropriate to use as the root element for
        /// this class if it has to stand-alone in an XML representation.
        /// </summary>
        public override string XmlTagRoot
        { 
            // Delegates to the static XmlRootTag so other classes can test for this element name
            // without an instance.
            get { return ReportViewDefinition.XmlRootTag; } 
        }

        /// <summary>
        /// Gets the unique element name that is appropriate to use as the root element for this class if it has to stand-alone in an XML representation.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Overriden to read this instance as XML from the specified <c>XmlReader</c> and with version control.
        /// </summary>
        /// <param name="xmlReader"><c>XmlReader</c> to read this instance from.</param>
        /// <param name="versionNumber">The version number of XML structure to use.</param>
        /// <exception cref="InvalidXmlException"><paramref name="versionNumber"/> is invalid.</exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Primary identification
            this.ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
            // ReportDefinitionID is read as Int16, so values outside -32768..32767 fail to parse.
            this.ReportDefinitionID = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.ReportDefinitionID);

            // Logical grouping
            this.Category = XmlUtility.ReadRequiredElement<ReportCategory>(xmlReader, ReportCategory.XmlRootTag);
            // Enums are read by name, so renaming an enum member changes the XML contract.
            this.Type = XmlUtility.ReadRequiredElementAsEnumName<ReportViewType>(xmlReader, XmlTag.Type);

            // Relationships to other objects
            this.UserID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.UserID);

            // Information
            this.Title = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Title);
            this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            // Description is required here, while Title, HeaderText and FooterText are optional,
            // so a null Description cannot be round-tripped.
            this.Description = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Description);

            // These have to be done this way because the SubGridLayout uses DateTime fields
            this.CreatedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            this.ModifiedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ModifiedDateTime);

            // Presentation related
            this.HeaderText = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.HeaderText);
            this.FooterText = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FooterText);
            this.IsLandscape = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsLandscape);
            this.PageMarginType = XmlUtility.ReadRequiredElementAsEnumName<ReportViewPageMarginType>(xmlReader, XmlTag.PageMarginType);
            this.PageBreakType = XmlUtility.ReadRequiredElementAsEnumName<ReportViewPageBreakType>(xmlReader, XmlTag.PageBreakType);
            this.PrintStyleID = XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.PrintStyleID);
            this.ShowFilters = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ShowFilters);
            this.ShowSortedBy = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.ShowSortedBy);

            // Summary / data row related
            this.HasSummaryRow = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.HasSummaryRow);
            // Optional elements may be absent; the reader must be positioned on DataRowName after
            // this call either way.
            this.SummaryRowTextFormat = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SummaryRowTextFormat);
            this.DataRowName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.DataRowName);

            // Associated columns and parameters
            if (xmlReader.Name == XmlTag.Columns)
            {
                this.Columns = new ReportViewColumns();
                // An empty <columns/> element has no end tag, so a single Read moves past it and
                // ReadEndElement must not be called.
                if (xmlReader.IsEmptyElement)
                {
                    xmlReader.Read();
                }
                else
                {
                    // The depth is captured before entering the element; each child read by the
                    // factory must leave the reader at the next sibling or at the closing tag,
                    // where depth drops back.
                    int initialDepth = xmlReader.Depth;
                    xmlReader.ReadStartElement(XmlTag.Columns);

                    while (xmlReader.Depth > initialDepth)
                    {
                        // The factory chooses the concrete column type from the current element
                        // and is expected to consume it fully.
                        this.Columns.Add(ReportViewColumnFactory.Create(xmlReader));
                    }

                    // Jump over the remaining end elements.
                    xmlReader.ReadEndElement();
                }
            }

            // Parameters may be absent, which is what WriteXml produces when Parameters is null.
            if (xmlReader.Name == XmlTag.Parameters)
            {
                this.Parameters = new ReportViewParameters();
                if (xmlReader.IsEmptyElement)
                {
                    xmlReader.Read();
                }
                else
                {
                    int initialDepth = xmlReader.Depth;
                    xmlReader.ReadStartElement(XmlTag.Parameters);

                    while (xmlReader.Depth > initialDepth)
                    {
                        // Unlike columns, parameters are version-aware, so versionNumber is passed
                        // through to each one.
                        this.Parameters.Add(ReportViewParameterFactory.Create(xmlReader, versionNumber));
                    }

                    // Jump over the remaining end elements.
                    xmlReader.ReadEndElement();
                }
            }
        }

        /// <summary>
        /// Overriden to write this instance as XML to the specified
        /// <c>XmlWriter</c> without version control, writing the complete structure.
        /// </summary>
        /// <param name="xmlWriter"><c>XmlWriter</c> to write this instance to.</param>
        /// <param name="versionNumber">The version number of XML structure to use.</param>
        /// <exception cref="InvalidXmlException"><paramref name="versionNumber"/> is invalid.</exception>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Primary identification
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
            // Write order mirrors ReadXml field for field; any change here must be matched there.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReportDefinitionID, this.ReportDefinitionID);

            // Logical grouping
            XmlUtility.WriteRequiredElement(xmlWriter, ReportCategory.XmlRootTag, this.Category);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Type, this.Type);

            // Relationships to other objects
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UserID, this.UserID);

            // Information
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Title, this.Title);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, this.Name);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Description, this.Description);

            // Dates are optional, so null creation or modification times are simply omitted.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ModifiedDateTime, this.ModifiedDateTime);

            // Presentation related
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.HeaderText, this.HeaderText);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FooterText, this.FooterText);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsLandscape, this.IsLandscape);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PageMarginType, this.PageMarginType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PageBreakType, this.PageBreakType);
            // PrintStyleID is written under the tag "printStyleName" even though it holds a byte
            // ID; the tag text is part of the contract and must stay.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PrintStyleID, this.PrintStyleID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ShowFilters, this.ShowFilters);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ShowSortedBy, this.ShowSortedBy);

            // Summary / data row related
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.HasSummaryRow, this.HasSummaryRow);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SummaryRowTextFormat, this.SummaryRowTextFormat);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DataRowName, this.DataRowName);

            // Associated columns and parameters
            CollectionXmlConverter.WriteFullXml<ReportViewColumnBase>(xmlWriter, this.Columns, XmlTag.Columns);
            if (this.Parameters != null)
            {
                CollectionXmlConverter.WriteFullVersionXml<ReportViewParameterBase>(xmlWriter, versionNumber, this.Parameters, XmlTag.Parameters);
            }
        }

        /// <summary>
        /// Contains the constant strings used for XML tags.
        /// </summary>
        protected static class XmlTag
        {
            /// <summary>
            /// These names are the wire format; changing one breaks compatibility with existing
            /// XML.
            /// </summary>
            public const string Root = "reportViewDefinition";
            public const string ID = "id";
            public const string ReportDefinitionID = "reportDefinitionID";
            public const string Type = "type";
            public const string UserID = "userID";
            public const string Title = "title";
            public const string Name = "name";
            public const string Description = "description";
            public const string CreatedDateTime = "createdDateTime";
            public const string ModifiedDateTime = "modifiedDateTime";
            public const string HeaderText = "headerText";
            public const string FooterText = "footerText";
            public const string IsLandscape = "isLandscape";
            public const string PageMarginType = "pageMarginType";
            public const string PageBreakType = "pageBreakType";
            public const string PrintStyleID = "printStyleName";
            public const string ShowFilters = "showFilters";
            public const string ShowSortedBy = "showSortedBy";
            public const string HasSummaryRow = "hasSummaryRow";
            public const string SummaryRowTextFormat = "summaryRowTextFormat";
            public const string DataRowName = "dataRowName";
            public const string Columns = "columns";
            public const string Parameters = "parameters";
        }
    }
}
