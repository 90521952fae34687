using System.Collections.Generic;
using System.Linq;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Class to hold all attributes for a request to setup users.
    /// </summary>
    public sealed class FirstUseUserSetupRequest : FENSALIX.Framework.XmlConvertableBase
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public FirstUseUserSetupRequest()
        {
            // Starting with an empty list lets ReadXml fill UsersToConfigure in place, because the
            // property has no public setter.
            this.UsersToConfigure = new List<FirstUseUser>();
        }

        /// <summary>
        /// Constructor that takes a firstUseUserSetupRequest's individual components.
        /// </summary>
        /// <param name="repairFacilityID">The requesting repair facility's ID.</param>
        /// <param name="users">The users to configure.</param>
        public FirstUseUserSetupRequest(int repairFacilityID, List<FirstUseUser> users)
        {
            this.RepairFacilityID = repairFacilityID;
            // The caller's list is stored as given, not copied, so later changes to it show up
            // here; a null list leaves UsersToConfigure null.
            this.UsersToConfigure = users;
        }

        /// <summary>
        /// Gets or sets the identifier for the repair facility.
        /// </summary>
        public int RepairFacilityID { get; set; }

        /// <summary>
        /// Gets the list of users to setup.
        /// </summary>
        public List<FirstUseUser> UsersToConfigure { get; private set; }

        /// <summary>
        /// Gets the Xml tag root of this FirstUseUserSetupRequest.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads information about this instance from an XmlReader.
        /// </summary>
        /// <param name="xmlReader">The <see cref="T:System.Xml.XmlReader" /> object to use to read information from.</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            this.RepairFacilityID = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            // The users are added to the existing list, so this relies on the list having been
            // created, as the default constructor does.
            CollectionXmlConverter.ReadFullXml<FirstUseUser>(xmlReader, this.UsersToConfigure, XmlTag.UsersToConfigure);
        }

        /// <summary>
        /// Writes the current object as Xml to the given XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
            // The users are written inside a usersToConfigure wrapper element, after
            // repairFacilityID, to match the read order.
            CollectionXmlConverter.WriteFullXml<FirstUseUser>(xmlWriter, this.UsersToConfigure, XmlTag.UsersToConfigure);
        }

        private static class XmlTag
        {
            internal const string Root = "firstUseUserSetupRequest";
            internal const string RepairFacilityID = "repairFacilityID";
            internal const string UsersToConfigure = "usersToConfigure";
        }
    }
}
