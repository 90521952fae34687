namespace FENSALIX.Common.DomainObjects
{
	using System;
	using System.Xml;

	using FENSALIX.Framework;
	using FENSALIX.Framework.Xml;
	using FENSALIX.Framework.Tracing;

    /// <summary>
    /// <para>
    /// Context object used to pass criteria indicating
    /// how to restrict the number of objects from being
    /// returned in a search result.
    /// </para>
    /// <para>
    /// This object can be used to search for both service
    /// writers and repair technicians.
    /// </para>
    /// <para>
    /// Unlike the Employee business object, this is not an
    /// abstract class.
    /// </para>
    /// </summary>
    public sealed class WorkerSearchCriteria : XmlConvertableBase
    {
        #region XmlTag private nested class definition...

        private class XmlTag
        {
            public const String Root = "workerSearchCriteria";
            public const String LastName = "lastName";
            public const String FirstName = "firstName";
            public const String IsActive = "isActive";
            public const String IsServiceWriter = "isServiceWriter";
            public const String RepairFacilityID = "repairFacilityID";
        }

        #endregion

        #region Members and Properties

        /// <summary>
        /// <para>
        /// Gets or sets the last name contraining how to filter the 
        /// employees returned.
        /// </para>
        /// <para>
        /// The value will be trimmed.  However, the value 
        /// can be an empty string.  Additionally, the 
        /// <paramref name="value" /> can be <see langword="null" />.
        /// </para>
        /// </summary>
        private String _lastName;
        public String LastName
        {
            get { return _lastName; }
            set
            {
                // Same trimming rule as FirstName: null stays null, anything else is stored
                // trimmed, and whitespace only becomes an empty string.
                _lastName = value;
                if (_lastName != null)
                {
                    _lastName = _lastName.Trim();
                }
            }
        }

        /// <summary>
        /// <para>
        /// Gets or sets the first name contraining how to filter the 
        /// employees returned.
        /// </para>
        /// <para>
        /// The value will be trimmed.  However, the value 
        /// can be an empty string.  Additionally, the 
        /// <paramref name="value" /> can be <see langword="null" />.
        /// </para>
        /// </summary>
        private String _firstName;
        public String FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                if (_firstName != null)
                {
                    _firstName = _firstName.Trim();
                }
            }
        }

        /// <summary>
        /// <para>
        /// Gets or sets a value indicating if the results need to
        /// be only active workers.
        /// </para>
        /// </summary>
        private Nullable<bool> _isActive;
        /// <summary>
        /// Null means do not filter by active state; true or false restricts the results.
        /// </summary>
        public Nullable<bool> IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets a value indicating if the results need to
        /// be only service writers.
        /// </para>
        /// </summary>
        private Nullable<bool> _isServiceWriter;
        /// <summary>
        /// Null means do not filter by role; true or false restricts the results to service writers
        /// or to other workers.
        /// </summary>
        public Nullable<bool> IsServiceWriter
        {
            get { return _isServiceWriter; }
            set { _isServiceWriter = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets the repair facility ID this worker must reside in.
        /// The <paramref name="value" /> can be <see langword="null" /> if the worker
        /// should not be filtered by repair facility ID.
        /// </para>
        /// </summary>
        private Nullable<Int32> _repairFacilityID;
        public Nullable<Int32> RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        #endregion

        #region XmlSerializable Members

        /// <summary>
        /// Xml root node tag.
        /// </summary>
        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Copies the data from the given XML node into this instance.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Reading through the properties applies the trimming setters; missing optional
            // elements leave the filters null.
            this.LastName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.LastName);
            this.FirstName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.FirstName);
            this.IsActive = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsActive);
            this.IsServiceWriter = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsServiceWriter);
            this.RepairFacilityID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
        }

        /// <summary>
        /// Writes the xml representation of this instance.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // Names are written as required even though they may be null, while the three nullable
            // filters are omitted when null.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LastName, this.LastName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FirstName, this.FirstName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsActive, this.IsActive);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.IsServiceWriter, this.IsServiceWriter);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
        }

        #endregion
    }
}
