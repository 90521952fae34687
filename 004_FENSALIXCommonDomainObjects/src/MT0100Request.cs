using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Used for requesting reference data.
    /// </summary>
    public class MT0100Request : XmlConvertableBase
    {
        /// <summary>
        /// Used by the client startup methods to get the latest reference data.
        /// </summary>
        public MT0100Request()
        {
        }

        /// <summary>
        /// Used by the client startup methods to get the latest reference data.
        /// </summary>
        /// <param name="isClientStartup"></param>
        public MT0100Request(bool isClientStartup, List<ReferenceDataEntry> referenceDataEntries)
        {
			// Both properties have private setters, so only this constructor or ReadXml can set
			// them.
			IsClientStartup = isClientStartup;
            ReferenceDataEntries = referenceDataEntries;
        }

		/// <summary>
        /// Gets whether the reference data entries represent a client startup state.
		/// </summary>
		public bool IsClientStartup { get; private set; }

        /// <summary>
        /// Gets the reference data entries.
        /// </summary>
        public List<ReferenceDataEntry> ReferenceDataEntries { get; private set; }

        #region IXmlConvertable Interface

        private sealed class XmlTag
        {
            public const string Root = "mt0100Request";
            public const string IsClientStartup = "isClientStartup";
            public const string ReferenceDataEntries = "referenceDataEntries";
        }

        #region WriteXml/ReadXml

        public override void ReadXml(XmlReader xmlReader)
        {
            IsClientStartup = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsClientStartup);
            // A new list is created on each read so entries from an earlier read are not kept.
            ReferenceDataEntries = new List<ReferenceDataEntry>();
            CollectionXmlConverter.ReadFullXml(xmlReader, ReferenceDataEntries, XmlTag.ReferenceDataEntries);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsClientStartup, IsClientStartup);
            // Writes the ReferenceDataEntries element through the collection converter, which
            // ReadXml reads back under the same tag.
            CollectionXmlConverter.WriteFullXml(xmlWriter, ReferenceDataEntries, XmlTag.ReferenceDataEntries);
        }

        #endregion WriteXml/ReadXml

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion IXmlConvertable Interface
    }
}
