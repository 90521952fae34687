using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Security;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The RF application update extension data.
    /// </summary>
    public sealed class RFApplicationUpdateExtensionData : XmlConvertableBase
    {
        /// <summary>
        /// XML element and attribute names.
        /// </summary>
        public class XmlTag
        {
            public const string Root = "rfApplicationUpdateExtensionData";
        }
        
        /// <summary>
        /// Used when reading XML; both properties stay null until ReadXml fills them.
        /// </summary>
        public RFApplicationUpdateExtensionData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RFApplicationUpdateExtensionData"/> class.
        /// </summary>
        /// <param name="applicationUpdateInfo">The application update info.</param>
        /// <param name="applicationUpdateDetail">The application update detail.</param>
        public RFApplicationUpdateExtensionData(ApplicationUpdateInfo applicationUpdateInfo, ApplicationUpdateDetail applicationUpdateDetail)
        {
            // Both parts are required; a missing part fails the check here instead of later when
            // the XML is written.
            Asserter.AssertIsNotNull("applicationUpdateInfo", applicationUpdateInfo);
            this.ApplicationUpdateInfo = applicationUpdateInfo;

            Asserter.AssertIsNotNull("applicationUpdateDetail", applicationUpdateDetail);
            this.ApplicationUpdateDetail = applicationUpdateDetail;
        }
        //*************************************************************************
        //*************************************************************************
        /// <summary>
        /// Gets the application update info.
        /// </summary>
        /// <value>The application update info.</value>
        public ApplicationUpdateInfo ApplicationUpdateInfo { get; private set; }

        /// <summary>
        /// Gets the application update detail.
        /// </summary>
        /// <value>The application update detail.</value>
        public ApplicationUpdateDetail ApplicationUpdateDetail { get; private set; }
        
        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        /// <value>The XML root tag.</value>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets the name of the root xml tag.
        /// </summary>
        /// <value>The name of the root xml tag.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the XML from the specified reader, which is expected to be positioned at the start of the expected element.
        /// The method is standalone, in that it reads the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // The info element is read before the detail element, in the same order WriteXml
            // writes them; swapping either side breaks reading back.
            this.ApplicationUpdateInfo = xmlReader.ReadRequiredElement<ApplicationUpdateInfo>();
            this.ApplicationUpdateDetail = xmlReader.ReadRequiredElement<ApplicationUpdateDetail>();
        }

        /// <summary>
        /// Writes the XML of this object to the specified xml writer.
        /// The method should be standalone, in that it writes the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Each part writes its own start and end element, so no element names for the parts
            // are needed in this class.
            xmlWriter.WriteRequiredElement(ApplicationUpdateInfo);
            xmlWriter.WriteRequiredElement(ApplicationUpdateDetail);
        }
        //*************************************************************************
        //*************************************************************************
    }
}
