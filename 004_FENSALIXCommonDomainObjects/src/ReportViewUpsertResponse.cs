using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Instances of this class represent the result of inserting or updating a report view.
    /// This class is not intended to be broadly used, it is only necessary for communications
    /// as XML (specifically, for report execution over SOAP).
    /// </summary>
    /// <remarks>
    /// <para>NOTE: This class was ported from TRACer 2.8.0, see $ Revision $.</para>
    /// </remarks>
    public sealed class ReportViewUpsertResponse : FENSALIX.Framework.XmlVersionConvertableBase
    {
        /// <summary>
        /// Initializes a new instance of the response with a default result and a null definition.
        /// </summary>
        public ReportViewUpsertResponse() 
        { }

        /// <summary>
        /// Initializes a new instance of the response with a result and possibly a definition.
        /// </summary>
        /// <param name="result">The result of inserting or updating the report view.</param>
        /// <param name="definition">The inserted or updated report view (may be <c>null</c>when <paramref name="result"/> is not <c>ActionResult.Success</c>).</param>
        public ReportViewUpsertResponse(ActionResult result, ReportViewDefinition definition)
        {
            Result = result;
            Definition = definition;
        }

        /// <summary>
        /// Gets the result of inserting or updating the report view.
        /// </summary>
        public ActionResult Result
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the inserted or updated report view, may be <c>null</c> when <c>Result</c> is not  <c>ActionResult.Success</c>.
        /// </summary>
        public ReportViewDefinition Definition
        { 
            get; 
            private set; 
        }
        
        /// <summary>
        /// Gets the unique element name that is appropriate to use as the root element for 
        /// this class if it has to stand-alone in an XML representation.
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
            // The result travels as its integer value, so renumbering ActionResult members changes
            // the meaning of existing XML.
            this.Result = (ActionResult)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Result);

            // Definition is optional; it is read only when the next element is the report view
            // definition root tag.
            if (xmlReader.Name == ReportViewDefinition.XmlRootTag)
            {
                this.Definition = new ReportViewDefinition();
                // ReadFullXml is used because the definition is written with its own root element.
                this.Definition.ReadFullXml(xmlReader, versionNumber);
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
            // Cast to int to match the integer read in ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Result, (int) this.Result);

            // A null definition is omitted, which ReadXml treats as absent and leaves Definition
            // unset.
            if (this.Definition != null)
            {
                this.Definition.WriteFullXml(xmlWriter, versionNumber);
            }
        }

        /// <summary>
        /// Contains the constant strings used for XML tags.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "reportViewUpsertResponse";
            public const string Result = "result";
        }
    }
}
