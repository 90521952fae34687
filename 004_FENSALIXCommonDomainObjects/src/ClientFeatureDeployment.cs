/*
 * Wraps a single GUID that identifies a client feature deployment so it can be sent as versioned
 * XML. Both read and write handle that one required element the same way at every version, leaving
 * versionNumber unused.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A summary of a client feature deployment.
    /// </summary>
    public class ClientFeatureDeployment : XmlVersionConvertableBase
    {
        public Guid ClientFeatureDeploymentGuid { get; set; }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.ClientFeatureDeploymentGuid = xmlReader.ReadRequiredElementAsGuid(XmlTag.ClientFeatureDeploymentGuid);
        }

       

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ClientFeatureDeploymentGuid, this.ClientFeatureDeploymentGuid);
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The child tag is Pascal-case while the root is camel-case. Both strings are shared by
        /// reader and writer and must match the payload exactly.
        /// </summary>
        private class XmlTag
        {
            public const string Root = "clientFeatureDeployment";
            public const string ClientFeatureDeploymentGuid = "ClientFeatureDeploymentGuid";
        }
    }
}
