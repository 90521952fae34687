/*
 * Pairs a worker with the list of role entries assigned to it and converts both to and from
 * versioned XML. The version number is passed on to the worker's own serialization but not to the
 * roles collection. The write order of worker, then roles, matches the read order.
 */
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// MT9210Response is returned from repair facility in response to MT9210Request.
    /// </summary>
    public class MT9210Response : XmlVersionConvertableBase
    {
        private Worker _worker;
        private List<RoleInfo> _roles;

        /// <summary>
        /// Empty instances give ReadXml a Worker and a list to fill. With no setters, the
        /// constructors are the only way to supply data.
        /// </summary>
        public MT9210Response()
        {
            _worker = new Worker();
            _roles = new List<RoleInfo>();
        }


        public MT9210Response(Worker worker, List<RoleInfo> roles)
        {
            _worker = worker;
            _roles = roles;
        }

        public Worker Worker
        {
            get { return _worker; }
        }

        public List<RoleInfo> Roles
        {
            get { return _roles; }
        }

        #region Xml Methods

        private class XmlTag
        {
            public const string Root = "mt9210Response";
            public const string Worker = "worker";
            public const string Roles = "roles";
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Reads the worker only when the reader is on a worker element, leaving the current
            // Worker in place otherwise.
            if (xmlReader.Name == XmlTag.Worker)
            {
                _worker.ReadFullXml(xmlReader, versionNumber);
            }

            CollectionXmlConverter.ReadFullXml<RoleInfo>(xmlReader, _roles, XmlTag.Roles);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            if (_worker != null)
            {
                _worker.WriteFullXml(xmlWriter, versionNumber);
            }

            CollectionXmlConverter.WriteFullXml<RoleInfo>(xmlWriter, _roles, XmlTag.Roles);
        }
        #endregion
    }

}
