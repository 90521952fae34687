namespace FENSALIX.One.DomainObjects
{
    using System.Xml;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;


    /// <summary>
    /// The response containing the pre-export accounting group and overview
    /// </summary>
    public sealed class MT3000Response : XmlVersionConvertableBase
    {
        /// <summary>
        /// Creates an instance of MT3000Response used during de/serialization
        /// </summary>
        public MT3000Response()
        {
        }


        /// <summary>
        /// Creates an instance of an MT3000Response
        /// </summary>
        /// <param name="group">The accounting group for the pre-export data</param>
        /// <param name="overview">The accounting overview for the pre-export data</param>
        public MT3000Response(AccountingGroup group, AccountingWorkOverview overview)
        {
            this.Group = group;
            this.Overview = overview;
        }


        /// <summary>
        /// Gets the groups for the pre-export overview
        /// </summary>
        public AccountingGroup Group
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the overview for the pre-export process 
        /// </summary>
        public AccountingWorkOverview Overview
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the root xml tag when de/serializing the object
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the object from an xml stream.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        /// <param name="versionNumber">the version number</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // load the group
            this.Group = new AccountingGroup();
            // The group is read before the overview because WriteXml writes them in that order,
            // and each reads from its own root element.
            this.Group.ReadFullXml(xmlReader, versionNumber);

            this.Overview = new AccountingWorkOverview();
            this.Overview.ReadFullXml(xmlReader, versionNumber);
        }


        /// <summary>
        /// Writes the object contents to an xml stream.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        /// <param name="versionNumber">the version number</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // The write order, group then overview, must match ReadXml.
            this.Group.WriteFullXml(xmlWriter, versionNumber);
            this.Overview.WriteFullXml(xmlWriter, versionNumber);
        }

        /// <summary>
        /// Contains the names of the xml reader/writer
        /// </summary>
        static class XmlTag
        {
            /// <summary>
            /// The root tag is case-sensitive and must match on both sides of the exchange.
            /// </summary>
            public const string Root = "mt3000Response";
        }
    }
}
