/*
 * Holds a vendor reference entry (integer ID, external ID, name and five boolean flags) and
 * converts it to and from XML through IDMapBase. ReadXml and WriteXml both call the base first and
 * then handle the vendor elements in one fixed order, so a change to one method must be mirrored
 * in the other. Recycled is the only conditional element: it is read only when present and written
 * through a version-aware helper.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents the MasterVendor Domain object.
    /// </summary>
    public class MasterVendor : IDMapBase
    {
        #region Xml

        /// <summary>
        /// Supplies XmlTag.Root through the base's xmlTagRoot hook.
        /// </summary>
        protected override String xmlTagRoot
        {
            get { return MasterVendor.XmlTag.Root; }
        }

        private static class XmlTag
        {
            public const String Root = "masterVendor";
            public const String MasterVendorID = "masterVendorID";
            public const String ExternalMasterVendorID = "externalMasterVendorID";
            public const String Name = "name";
            public const String Aftermarket = "aftermarket";
            public const String Reconditioned = "reconditioned";
            public const String OptionalOEM = "optionalOEM";
            public const String IsElectronicEnabled = "isElectronicEnabled";
            public const String Recycled = "recycled";
        }

        /// <summary>
        /// Reads sequentially from the current reader position, so elements must arrive in the
        /// order WriteXml emits them, with the base content first.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // The vendor ID lands in the inherited ID property; see WriteXml for how an unset ID
            // round-trips.
            this.ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.MasterVendorID);
            this.ExternalMasterVendorID = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.ExternalMasterVendorID);
            this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            this.Aftermarket = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.Aftermarket);
            this.Reconditioned = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.Reconditioned);
            this.OptionalOEM = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.OptionalOEM);
            this.IsElectronicEnabled = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsElectronicEnabled);
            // Recycled is read only when the reader is on a recycled element. A document without
            // it still parses and leaves Recycled at its current value, which is false on a new
            // instance. The check depends on recycled directly following isElectronicEnabled.
            if (xmlReader.Name == XmlTag.Recycled)
            {
                this.Recycled = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.Recycled);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            // A null ID is written as 0, so reading the document back sets ID to 0 rather than
            // null.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MasterVendorID, this.ID ?? 0);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ExternalMasterVendorID, this.ExternalMasterVendorID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, this.Name);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Aftermarket, this.Aftermarket);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Reconditioned, this.Reconditioned);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OptionalOEM, this.OptionalOEM);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsElectronicEnabled, this.IsElectronicEnabled);
            // Passes versionNumber and 47 to the version-aware writer, which decides whether
            // recycled is emitted. The same 47 appears in MasterVendorCollection's
            // XmlVersionSchemaVersion attribute.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.Recycled, versionNumber,
                47, this.Recycled);
        }
        #endregion

        #region Properties
        public string ExternalMasterVendorID { get; set; }
        public string Name { get; set; }
        public bool Aftermarket { get; set; }
        public bool Reconditioned { get; set; }
        public bool OptionalOEM { get; set; }
        public bool IsElectronicEnabled { get; set; }
        public bool Recycled { get; set; }
        #endregion
    }
}
