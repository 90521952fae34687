/*
 * IDMapBase adds a nullable integer ID to ListConvertableBase and exposes it as the key that keyed
 * collections use. Its XML overrides put the ID element before the base name, sequence and active
 * elements, on both read and write.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// YAGNI: favor composition over inheritance.
    /// </summary>
    public abstract class IDMapBase : ListConvertableBase, IKeyable<int>
    {
        /// <summary>
        /// Primary key for both run-time database and XML
        /// </summary>
        public virtual int? ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        /// <summary>
        /// This is the explicit IKeyable key. An entry without an ID is passed to the asserter
        /// here, so it needs an ID before it is added to a keyed collection such as
        /// ReferenceDataEntryDictWrapper.
        /// </summary>
        int IKeyable<int>.Key
        {
            get
            {
                Asserter.AssertIsNotNull("ID", _id);
                return _id.Value;
            }
        }

        #region instance data

        private int? _id;

        #endregion

        #region base class method overrides

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, LocalXmlTag.ID);
            base.ReadXml(xmlReader, versionNumber);
        }
    
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, LocalXmlTag.ID, _id);
            base.WriteXml(xmlWriter, versionNumber);
        }

        #endregion base class overrides

        #region Xml

        /// <summary>
        /// Element names of this class
        /// </summary>
        protected static class LocalXmlTag
        {
            public const string ID = "id";
        }

        #endregion Xml
    }
}
