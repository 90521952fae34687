using System;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a request for executing a report view (bundles the parameters to use),
    /// this class is not intended to be broadly used, it is only necessary for communications
    /// as XML (specifically, for report execution over SOAP).
    /// </summary>
    /// <remarks>
    /// <para>NOTE: This class was ported from TRACer 2.8.0, see $ Revision $.</para>
    /// </remarks>
    public sealed class ReportViewExecutionRequest : FENSALIX.Framework.XmlVersionConvertableBase
    {
        /// <summary>
        /// Initializes a new instance of the request with no report and no parameters.
        /// </summary>
        public ReportViewExecutionRequest() 
        { }

        /// <summary>
        /// Initializes a new instance of the request with a report definition id, report name, and its parameters.
        /// </summary>
        /// <param name="reportDefinitionID">The report definition unique identifier.</param>
        /// <param name="reportName">The name of the report associated with the report definition.</param>
        /// <param name="parameters">The parameters to use when executing.</param>
        public ReportViewExecutionRequest(Int16 reportDefinitionID, string reportName, ReportViewParameters parameters)
        {
            // Properties have private setters, so values are fixed at construction or by ReadXml.
            this.ReportDefinitionID = reportDefinitionID;
            this.ReportName = reportName;
            this.Parameters = parameters;
        }

        /// <summary>
        /// Gets the unique identification number of the report definition associated with the report view to execute.
        /// </summary>
        public Int16 ReportDefinitionID 
        { 
            get; 
            private set; 
        }
        
        /// <summary>
        /// Gets the name of the report associated with the report definition.
        /// </summary>
        /// <value>
        /// The name of the report as it is written in the report definition XML.
        /// </value>
        public string ReportName 
        { 
            get; 
            private set; 
        }
        
        /// <summary>
        /// Gets the parameters to use when executing the report view.
        /// </summary>
        public ReportViewParameters Parameters 
        { 
            get; 
            private set; 
        }

        /// <summary>
        /// Gets the unique element name that is appropriate to use as the root element for this class
        /// if it has to stand-alone in an XML representation.
        /// </summary>
        public override string XmlTagRoot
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
            // ReportDefinitionID is Int16, so values outside the short range fail to parse.
            this.ReportDefinitionID = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.ReportDefinitionID);
            this.ReportName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ReportName);

            // An absent parameters element yields null, while an empty one yields an empty
            // collection; callers can tell the two apart.
            if (xmlReader.Name == XmlTag.Parameters)
            {
                this.Parameters = new ReportViewParameters();
                // A self-closing element has no end tag, so only one Read is needed to move past
                // it.
                if (xmlReader.IsEmptyElement)
                {
                    xmlReader.Read();
                }
                else
                {
                    // The loop runs while the reader is inside the parameters element; the factory
                    // must consume each child completely or the loop never ends.
                    int initialDepth = xmlReader.Depth;
                    xmlReader.ReadStartElement(XmlTag.Parameters);

                    while (xmlReader.Depth > initialDepth)
                    {
                        this.Parameters.Add(ReportViewParameterFactory.Create(xmlReader, versionNumber));
                    }

                    // Jump over the remaining end elements.
                    xmlReader.ReadEndElement();
                }
            }
            else
            {
                // Explicitly reset so a reused instance does not keep parameters from an earlier
                // read.
                this.Parameters = null;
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
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReportDefinitionID, this.ReportDefinitionID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ReportName, this.ReportName);

            // Omitting the element when null keeps the read side's null/empty distinction intact.
            if (this.Parameters != null)
            {
                CollectionXmlConverter.WriteFullVersionXml<ReportViewParameterBase>(xmlWriter, versionNumber, 
                    this.Parameters, XmlTag.Parameters);
            }
        }

        /// <summary>
        /// Contains the constant strings used for XML tags.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "reportViewExecutionRequest";
            public const string ReportDefinitionID = "reportDefinitionID";
            public const string ReportName = "reportName";
            public const string Parameters = "parameters";
        }
    }
}
