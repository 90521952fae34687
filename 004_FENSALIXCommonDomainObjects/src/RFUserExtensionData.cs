using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Security;

using Asserter = FENSALIX.Framework.Asserter;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Extended <see cref="User"/> information to store and manage the specifics required by RF.
    /// </summary>
    public sealed class RFUserExtensionData : XmlConvertableBase
    {
        /// <summary>
        /// XML element and attribute names.
        /// </summary>
        public class XmlTag
        {
            public const string Root = "rfUserExtensionData";

            public const string RfUserID = "rfUserID";
            public const string RfWorkerID = "rfWorkerID";
            public const string DisplayName = "displayName";
            public const string IsServiceWriter = "isServiceWriter";
        }
        

        /// <summary>
        /// Initializes a new instance of the <see cref="RFUserExtensionData"/> class.
        /// </summary>
        public RFUserExtensionData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RFUserExtensionData"/> class.
        /// </summary>
        /// <param name="rfUserID">The rf user ID.</param>
        /// <param name="rfWorkerID">The rf worker ID.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="isServiceWriter">if set to <c>true</c> [is service writer].</param>
        /// <param name="permissions">The permissions.</param>
        /// <param name="permittedLocations">The permitted locations.</param>
        public RFUserExtensionData(
                                    int rfUserID,
                                    int rfWorkerID,
                                    string displayName,
                                    bool isServiceWriter,
                                    PermissionList permissions,
                                    LocationList permittedLocations
                                    )
        {
            // The display name may be empty but not null; permissions and permitted locations must
            // not be null.
            this.RfUserID = rfUserID;
            this.RfWorkerID = rfWorkerID;
            Asserter.AssertIsNotNull("DisplayName", displayName);
            this.DisplayName = displayName;
            this.IsServiceWriter = isServiceWriter;
            Asserter.AssertIsNotNull("permissions", permissions);
            this.Permissions = permissions;
            Asserter.AssertIsNotNull("permittedLocations", permittedLocations);
            this.PermittedLocations = permittedLocations;
        }
        //*************************************************************************
        //*************************************************************************
        /// <summary>
        /// Gets the rf user ID.
        /// </summary>
        /// <value>The rf user ID.</value>
        public int RfUserID { get; private set; }

        /// <summary>
        /// Gets the rf worker ID.
        /// </summary>
        /// <value>The rf worker ID.</value>
        public int RfWorkerID { get; private set; }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is service writer.
        /// </summary>
        /// <value><c>true</c> if this instance is service writer; otherwise, <c>false</c>.</value>
        public bool IsServiceWriter { get; private set; }

        /// <summary>
        /// Gets or sets the permissions.
        /// </summary>
        /// <value>The permissions.</value>
        public PermissionList Permissions { get; set; }

        /// <summary>
        /// Gets the permitted locations.
        /// </summary>
        /// <value>The permitted locations.</value>
        public LocationList PermittedLocations { get; private set; }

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
            // The read order must match WriteXml: the two IDs, display name, service-writer flag,
            // permissions, locations. Every element is required.
            RfUserID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RfUserID);
            RfWorkerID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RfWorkerID);
            DisplayName = xmlReader.ReadRequiredElement(XmlTag.DisplayName);
            IsServiceWriter = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsServiceWriter);
            // The permissions and permitted locations each read their own root element, so their
            // position in the stream is what matters here.
            Permissions = xmlReader.ReadRequiredElement<PermissionList>();
            PermittedLocations = xmlReader.ReadRequiredElement<LocationList>();
        }

        /// <summary>
        /// Writes the XML of this object to the specified xml writer.
        /// The method should be standalone, in that it writes the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.RfUserID, this.RfUserID);
            xmlWriter.WriteRequiredElement(XmlTag.RfWorkerID, this.RfWorkerID);
            xmlWriter.WriteRequiredElement(XmlTag.DisplayName, this.DisplayName);
            xmlWriter.WriteRequiredElement(XmlTag.IsServiceWriter, this.IsServiceWriter);
            xmlWriter.WriteRequiredElement(Permissions);
            xmlWriter.WriteRequiredElement(PermittedLocations);
        }
        //*************************************************************************
        //*************************************************************************

    }
}
