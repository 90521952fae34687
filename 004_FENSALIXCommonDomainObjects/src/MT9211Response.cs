using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Holds the response data for Web service ContactWS.GetWorkerForLogon
    /// </summary>
    public class MT9211Response : XmlVersionConvertableBase
    {
        private Worker _worker;
        private List<RoleInfo> _roles;

        /// <summary>
        /// Initializes a new instance of the <see cref="MT9211Response"/> class.
        /// </summary>
        public MT9211Response()
        {
            // Both members start out non-null here, because ReadXml fills the existing worker and
            // list in place instead of creating new ones.
            _worker = new Worker();
            _roles = new List<RoleInfo>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MT9211Response"/> class.
        /// </summary>
        /// <param name="worker">The worker.</param>
        /// <param name="roles">The roles.</param>
        public MT9211Response(Worker worker, List<RoleInfo> roles)
        {
            // No null check is done here. A null worker is skipped by WriteXml, but a null role
            // list is handed to the collection writer as it is.
            _worker = worker;
            _roles = roles;
        }

        /// <summary>
        /// Gets the worker.
        /// </summary>
        /// <value>The worker.</value>
        public Worker Worker
        {
            get { return _worker; }
        }

        /// <summary>
        /// Gets the roles.
        /// </summary>
        /// <value>The roles.</value>
        public List<RoleInfo> Roles
        {
            get { return _roles; }
        }

        #region XmlVersionConvertableBase Members

        /// <summary>
        /// Gets the XML tag root.
        /// </summary>
        /// <value>The XML tag root.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the XML.
        /// </summary>
        /// <param name="xmlReader">The XML reader.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The worker element is optional on read. It is parsed only when the reader is already
            // on it; otherwise the default empty Worker is kept and reading moves on to the roles.
            if (xmlReader.Name == XmlTag.Worker)
            {
                _worker.ReadFullXml(xmlReader, versionNumber);
            }
            // Roles are added to the existing list, so calling ReadXml twice on the same instance
            // leaves the roles from both reads.
            CollectionXmlConverter.ReadFullXml<RoleInfo>(xmlReader, _roles, XmlTag.Roles);
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="xmlWriter">The XML writer.</param>
        /// <param name="versionNumber">The version number.</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Leaving out a null worker on write is what the name check in ReadXml depends on to
            // tell the two cases apart.
            if (_worker != null)
            {
                _worker.WriteFullXml(xmlWriter, versionNumber);
            }
            CollectionXmlConverter.WriteFullXml<RoleInfo>(xmlWriter, _roles, XmlTag.Roles);
        }

        #endregion

        #region "XmlTag"
        private class XmlTag
        {
            public const string Root = "mt9211Response";
            public const string Worker = "worker";
            public const string Roles = "roles";
        }

        #endregion


    }
}
