using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class ReferenceDataEntry : XmlConvertableBase
    {
        /// <summary>
        /// Set to this value to delete the currently cached value if there is
        /// any.
        /// 
        /// Useful for testing and debugging behavior or when transitioning between systems which will have different data.
        /// </summary>
        public static readonly DateTime MinModifiedDateTime = new DateTime(2000, 1, 1);

        private string _typeName;
        private double _schemaVersion;
        private DateTime _modifiedDateTime;
        private string _objectXml;

        public ReferenceDataEntry()
        {
            // Just to initialize collections.
        }

        /// <summary>
        /// Constructor only available for HUIT because RadAPS and FENSALIX.Services determine from the database instead.
        /// </summary>
        public ReferenceDataEntry(string typeName, double schemaVersion, DateTime modifiedDateTime, string objectXml)
        {
            // Values are stored as given, with no validation; objectXml may be null.
            _typeName = typeName;
            _schemaVersion = schemaVersion;
            _modifiedDateTime = modifiedDateTime;
            _objectXml = objectXml;
        }

        /// <summary>
        /// Where this reference data entry belongs.
        /// </summary>
        public string TypeName
        {
            get
            {
                return _typeName;
            }
        }

        /// <summary>
        /// Schema version at the time objectXml was serialized.
        /// If the object does not implement a versioned serializable object, this value is 0.0.
        /// </summary>
        public double SchemaVersion 
        {
            get
            {
                return _schemaVersion;
            }

            set
            {
                _schemaVersion = value;
            }
        }

        /// <summary>
        /// When this particular piece of reference data was last written. 
        /// Used for conflict detection with Optimistic Locking.
        /// </summary>
        public DateTime ModifiedDateTime
        {
            get
            {
                return _modifiedDateTime;
            }

            set
            {
                _modifiedDateTime = value;
            }
        }

        /// <summary>
        /// Actual object xml returned from typeName (or null if no value exists).
        /// </summary>
        public string ObjectXml
        {
            get
            {
                return _objectXml;
            }

            set
            {
                _objectXml = value;
            }
        }

        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }
        
        /// <summary>
        /// Not intended to be used directly.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            _typeName = xmlReader.ReadRequiredElement(XmlTag.TypeName);
            // Stored as a double; 0.0 for objects that are not versioned.
            _schemaVersion = xmlReader.ReadRequiredElementAsDouble(XmlTag.SchemaVersion);
            // The stamp must survive the round trip exactly, since it is used for optimistic-lock
            // conflict checks.
            _modifiedDateTime = xmlReader.ReadRequiredElementAsDateTime(XmlTag.ModifiedDateTime);
            // Absent when no value exists, leaving ObjectXml null.
            _objectXml = xmlReader.ReadOptionalElement(XmlTag.ObjectXml);
        }

        /// <summary>
        /// Not intended to be used directly.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.TypeName, _typeName);
            xmlWriter.WriteRequiredElement(XmlTag.SchemaVersion, _schemaVersion);
            xmlWriter.WriteRequiredElement(XmlTag.ModifiedDateTime, _modifiedDateTime);
            // Null object XML leaves the element out, which ReadXml reads back as null.
            xmlWriter.WriteOptionalElement(XmlTag.ObjectXml, _objectXml);
        }

        #region nested class: XmlTag

        private static class XmlTag
        {
            public const string Root = "refDataEntry";
            public const string TypeName = "typeName";
            public const string SchemaVersion = "schemaVersion";
            public const string ModifiedDateTime = "modifiedDateTime";
            public const string ObjectXml = "objectXml";
        }

        #endregion
    }
}
