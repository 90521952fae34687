using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class NoteType : IDMapBase
    {
        #region Xml Methods

        /// <summary>
        /// Inherits the base tag names used by base.ReadXml and base.WriteXml.
        /// </summary>
        private class XmlTag : ListConvertableBase.XmlTag
        {
            public const string Root = "noteType";
            public const string CategoryType = "categoryType";
            public const string IsPublic = "isPublic";
            public const string PrintOnFinalBill = "printOnFinalBill";
        }

        /// <summary>
        /// RootXmlTag
        /// </summary>
        public static string XmlRootTag
        {
            // Static, so callers can find the root tag without an instance.
            get { return XmlTag.Root; }
        }

        protected override string xmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Retrieves the data from the XML reader and populated the object's properties
        /// </summary>
        /// <param name="xmlReader">The XML reader to pull the data from to populate the object's properties</param>
        /// <param name="versionNumber">Xml version to use</param>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // Base fields come first, then categoryType, isPublic and printOnFinalBill, in the
            // same order as WriteXml.
            base.ReadXml(xmlReader, versionNumber);
            CategoryType = FENSALIX.Framework.Xml.XmlUtility.ReadRequiredElementAsEnumID<NoteCategoryType>(xmlReader, XmlTag.CategoryType);
            // Older schema versions may leave these flags out. A missing element reads as false.
            IsPublic = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.IsPublic) ?? false;
            PrintOnFinalBill = FENSALIX.Framework.Xml.XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.PrintOnFinalBill) ?? false;
        }

        /// <summary>
        /// Writes this object as Xml to the XmlWriter
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to write this object to</param>
        /// <param name="versionNumber">Xml version to use</param>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CategoryType, (int)CategoryType);
            // Whether each flag is written depends on versionNumber compared with the version that
            // introduced it. This keeps output readable under older schemas.
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.IsPublic, versionNumber, (int)TypeSchemaVersions.NoteCategoryTypeOptionVersion, IsPublic);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.PrintOnFinalBill, versionNumber, (int)TypeSchemaVersions.NoteCategoryTypePrintOnFinalBillOptionVersion, PrintOnFinalBill);
        }
        #endregion

        #region Properties

        public NoteCategoryType CategoryType { get; set; }

        public bool IsPublic { get; set; }

        public bool PrintOnFinalBill { get; set; }

        #endregion

    }
}
