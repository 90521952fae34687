/*
 * Wraps a list of XML-convertible reference entries together with a modified timestamp, and
 * specializes that wrapper for client feature deployments with a lookup by GUID. The list comes
 * from the two-argument constructor or is rebuilt from XML by ReadXml. The modified timestamp is
 * set only by that constructor and never goes through XML, so a wrapper filled by ReadXml keeps
 * DateTime.MinValue. Both XML methods hand element handling to the framework collection converter
 * under one shared root tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENSALIX.Common.DomainObjects
{
    public abstract class ReferenceDataEntryListWrapper<T> : Framework.XmlVersionConvertableBase, IReferenceData 
        where T : Framework.XmlVersionConvertableBase 
    {
        /// <summary>
        /// Null after the parameterless constructor until ReadXml runs. The two-argument
        /// constructor stores the caller's list reference itself, so later changes the caller makes
        /// to that list show through List.
        /// </summary>
        private IList<T> _list;
        private DateTime _modifiedDateTime = DateTime.MinValue;
        
        public ReferenceDataEntryListWrapper()
        {
        }

        public ReferenceDataEntryListWrapper(IList<T> list, DateTime modifiedDateTime)
        {
            _list = list;
            _modifiedDateTime = modifiedDateTime;
        }

        public IList<T> List
        {
            get { return _list; }
        }

        public DateTime ModifiedDateTime
        {
            get { return _modifiedDateTime; }
        }

        #region IXmlConvertable Implementation

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // A fresh list replaces any existing one before reading, so entries never pile up
            // across repeated reads.
            _list = new List<T>();
            Framework.CollectionXmlConverter.ReadVersionXml(xmlReader, versionNumber, _list);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            Framework.CollectionXmlConverter.WriteVersionXml(xmlWriter, versionNumber, _list);
        }
        #endregion

        #region Private XML Tag Class

        private class XmlTag
        {
            public const string Root = "refDataEntryListWrapper";
        }

        #endregion
    }

    [Framework.XmlSchemaVersion(1.0)]
    public class ClientFeatureDeploymentCollection : ReferenceDataEntryListWrapper<ClientFeatureDeployment>
    {
        public ClientFeatureDeploymentCollection()
        {
        }

        public ClientFeatureDeploymentCollection(
            IList<ClientFeatureDeployment> list, 
            DateTime modifiedDateTime) 
            : base(list, modifiedDateTime)
        {
        }

        public bool IsFeatureEnabled(Guid requestedFeatureGuid) 
        {
            // False when the list is null or has no entries; otherwise true as soon as any entry's
            // deployment GUID equals the requested one.
            return List != null && List.Any(clientFeatureDeployment => clientFeatureDeployment.ClientFeatureDeploymentGuid == requestedFeatureGuid);
        }
    }
}
