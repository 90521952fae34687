using System;using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>Supplier</summary>
    public class Supplier : XmlVersionConvertableBase
    {
        /// <summary>Gets or sets the supplier code.</summary>
        /// <value>The supplier code.</value>
        public string SupplierCode { get; set; }
        /// <summary>Gets or sets the name of the supplier.</summary>
        /// <value>The name of the supplier.</value>
        public string SupplierName { get; set; }
        /// <summary>Gets or sets the schema code.</summary>
        /// <value>The schema code.</value>
        public string SchemaCode { get; set; }
        /// <summary>Gets or sets the search criteria.</summary>
        /// <value>The search criteria.</value>
        public string SearchCriteria { get; set; }
        /// <summary>Gets or sets the name of the base file.</summary>
        /// <value>The name of the base file.</value>
        public string BaseFileName { get; set; }
        /// <summary>
        /// Gets or sets the updated date.
        /// </summary>
        /// <value>The modified date time.</value>
        public DateTime ModifiedDateTime { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Supplier"/> class.
        /// </summary>
        public Supplier()
        {
        }


        /// <summary> XmlConvertableBase.XmlTag</summary>
        public override string XmlTagRoot
        {
            // Subclasses override this, so a derived item gets its own root but keeps these child
            // elements.
            get { return XmlTag.Root; }
        }
        
        /// <summary> XmlConvertableBase.ReadXml(XmlReader xmlReader)</summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // Elements are read in the order they are written below: code, name, schema, search
            // criteria, base file, modified time. Reordering either method breaks round trips. The
            // version number is not used here.
            SupplierCode = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.SupplierCode);
            SupplierName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.SupplierName);
            SchemaCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SchemaCode);
            SearchCriteria = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SearchCriteria);
            BaseFileName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.BaseFileName);
            // Required even though it comes after optional elements, so every supplier document
            // must end with modifiedDateTime.
            ModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.ModifiedDateTime);
        }

        /// <summary> XmlConvertableBase.WriteXml(XmlWriter xmlWriter)</summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // Subclasses call this first and then add their own elements after modifiedDateTime.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SupplierCode, SupplierCode);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SupplierName, SupplierName);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SchemaCode, SchemaCode);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SearchCriteria, SearchCriteria);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.BaseFileName, BaseFileName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ModifiedDateTime, ModifiedDateTime);
        }
       
        /// <summary>Xml tag struct.</summary>
        private struct XmlTag
        {
            public const string Root = "supplier";
            public const string SupplierCode = "supplierCode";
            public const string SupplierName = "supplierName";
            public const string SchemaCode = "schemaCode";
            public const string SearchCriteria = "searchCriteria";
            public const string BaseFileName = "baseFileName";
            public const string ModifiedDateTime = "modifiedDateTime";
        }
    }
}
