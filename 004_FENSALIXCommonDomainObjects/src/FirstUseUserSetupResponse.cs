using System.Collections.Generic;
using System.Linq;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Class to hold all attributes for a response to FirstuseUserSetup.
    /// </summary>
    public sealed class FirstUseUserSetupResponse : FENSALIX.Framework.XmlConvertableBase
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public FirstUseUserSetupResponse()
        {
            // Starting with an empty list lets ReadXml fill ConfiguredUsersClientIDs in place,
            // because the property has no public setter.
            this.ConfiguredUsersClientIDs = new List<string>();
        }

        /// <summary>
        /// Constructor that takes a firstUseUserSetupResponse's individual components.
        /// </summary>
        /// <param name="userCount">The user count.</param>
        /// <param name="clientIDs">The list of client IDs.</param>
        public FirstUseUserSetupResponse(int userCount, List<string> clientIDs)
        {
            this.UserCount = userCount;
            // UserCount and the list length are set separately and nothing checks that they agree.
            this.ConfiguredUsersClientIDs = clientIDs;
        }

        /// <summary>
        /// Gets the user count.
        /// </summary>
        public int UserCount { get; private set; }

        /// <summary>
        /// Gets the list of client IDs.
        /// </summary>
        public List<string> ConfiguredUsersClientIDs { get; private set; }

        /// <summary>
        /// Gets the Xml tag root of this FirstUseUserSetupResponse.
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
            this.UserCount = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UserCount);
            // The IDs are read with no wrapper tag name, so the read and write calls must keep
            // using the same overloads.
            CollectionXmlConverter.ReadFullXml(xmlReader, this.ConfiguredUsersClientIDs);
        }

        /// <summary>
        /// Writes the current object as Xml to the given XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write to.</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            FENSALIX.Framework.Xml.XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UserCount, this.UserCount);
            // This matches the tag-less overload used in ReadXml; giving only one side a tag would
            // break the round trip.
            CollectionXmlConverter.WriteFullXml(xmlWriter, this.ConfiguredUsersClientIDs);
        }

        private static class XmlTag
        {
            internal const string Root = "firstUseUserSetupResponse";
            internal const string UserCount = "userCount";
        }
    }
}
