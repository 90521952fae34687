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
    public sealed class AbstractWorkerSearchCriteria : XmlConvertableBase
    {
        #region XmlTag private nested class definition...

        private class XmlTag
        {
            public const String Root = "abstractWorkerSearchCriteria";
            public const String WorkerName = "workerName";
        }

        #endregion

        #region Members and Properties

        /// <summary>
        /// <para>
        /// Gets or sets the name of the worker.
        /// </para>
        /// <para>
        /// The value will be trimmed.  However, the value 
        /// can be an empty string.  Additionally, the 
        /// <paramref name="value" /> can be <see langword="null" />.
        /// </para>
        /// </summary>
        private String _workerName;
        public String WorkerName
        {
            get { return _workerName; }
            set
            {
                // Null is kept as null and any other value is trimmed, so "  Smith " is stored as
                // "Smith" and a blank entry becomes an empty string.
                _workerName = value;
                if (_workerName != null)
                {
                    _workerName = _workerName.Trim();
                }
            }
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
            // Reading goes through the property setter, so a value from XML is trimmed just as a
            // value set in code is.
            WorkerName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.WorkerName);
        }

        /// <summary>
        /// Writes the xml representation of this instance.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // The name is written as a required element even though it may be null, while ReadXml
            // treats it as optional.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerName, WorkerName);
        }

        #endregion
    }
}
