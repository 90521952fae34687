using System;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// A class that defines the reference between a store and a vendor.
    /// This class is used for referencing both Master and External vendors
    /// </summary>
    public sealed class RepairFacilityVendorReferenceData : IDMapBase
    {
        /// <summary>
        /// Stays null unless a master-vendor list is passed to the constructor or ReadXml runs;
        /// callers of SupplierMasterVendors must allow for null.
        /// </summary>
        private ListXmlVersionedWrapper<Int32ObjectXmlVersionedWrapper<MasterVendorSimple>> _supplierMasterVendors;
        private readonly List<int> _externalAftermarketSuppliers = new List<int>();
        private readonly List<int> _externalReconditionedSuppliers = new List<int>();
        private readonly List<int> _externalOptionalOemSuppliers = new List<int>();
        private readonly List<int> _externalRecycledSuppliers = new List<int>();

        /// <summary>
        /// Constructor
        /// </summary>
        public RepairFacilityVendorReferenceData()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RepairFacilityVendorReferenceData(IEnumerable<int> externalAftermarketSuppliers,
                                                 IEnumerable<int> externalReconditionedSuppliers,
                                                 IEnumerable<int> externalOptionalOemSuppliers,
                                                 IEnumerable<int> recycledOemSuppliers)
            : this(externalAftermarketSuppliers, externalReconditionedSuppliers, externalOptionalOemSuppliers, recycledOemSuppliers, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RepairFacilityVendorReferenceData(IEnumerable<int> externalAftermarketSuppliers,
                                                 IEnumerable<int> externalReconditionedSuppliers,
                                                 IEnumerable<int> externalOptionalOemSuppliers,
                                                 IEnumerable<int> recycledOemSuppliers,
                                                 List<Int32ObjectXmlVersionedWrapper<MasterVendorSimple>> supplierMasterVendors)
        {
            // Input sequences are copied into owned lists, so later changes to the caller's
            // collections do not show here; a null sequence throws from AddRange.
            _externalAftermarketSuppliers.AddRange(externalAftermarketSuppliers);
            _externalReconditionedSuppliers.AddRange(externalReconditionedSuppliers);
            _externalOptionalOemSuppliers.AddRange(externalOptionalOemSuppliers);
            _externalRecycledSuppliers.AddRange(recycledOemSuppliers);

            // A null master-vendor list leaves the field null, and WriteXml then omits that
            // element entirely.
            if (supplierMasterVendors != null)
            {
                _supplierMasterVendors = new ListXmlVersionedWrapper<Int32ObjectXmlVersionedWrapper<MasterVendorSimple>>(supplierMasterVendors);
            }
        }


        /// <summary>
        /// Returns the collection of external aftermarket supplier ids associated to the 
        /// repair facility object; never null.
        /// </summary>
        public IEnumerable<int> ExternalAftermarketSuppliers
        {
            get { return _externalAftermarketSuppliers; }
        }

        /// <summary>
        /// Returns the collection of external reconditioned supplier ids associated to the 
        /// repair facility object; never null.
        /// </summary>
        public IEnumerable<int> ExternalReconditionedSuppliers
        {
            get { return _externalReconditionedSuppliers; }
        }

        /// <summary>
        /// Returns the collection of external optional oem supplier ids associated to the 
        /// repair facility object; never null.
        /// </summary>
        public IEnumerable<int> ExternalOptionalOemSuppliers
        {
            get { return _externalOptionalOemSuppliers; }
        }

        /// <summary>
        /// Vendors the master side supplier ids.
        /// </summary>
        public ListXmlVersionedWrapper<Int32ObjectXmlVersionedWrapper<MasterVendorSimple>> SupplierMasterVendors
        {
            // Unlike the id lists, this may return null.
            get { return _supplierMasterVendors; }
        }

        /// <summary>
        /// Returns the collection of external recycled supplier ids associated to the 
        /// repair facility object; never null.
        /// </summary>
        public IEnumerable<int> ExternalRecycledSuppliers
        {
            get { return _externalRecycledSuppliers; }
        }

        public override string XmlTagRoot { get { return XmlTag.Root; } }
        protected override string xmlTagRoot { get { return XmlTag.Root; } }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // The id tag is a literal here while other tags use XmlTag; both must stay "id" to
            // match WriteXml.
            ID = xmlReader.ReadRequiredElementAsInt32("id");

            CollectionXmlConverter.ReadFullXml(xmlReader, _externalAftermarketSuppliers, XmlTag.ExternalAftermarketSuppliers, XmlTag.ExternalAftermarketSupplier);
            CollectionXmlConverter.ReadFullXml(xmlReader, _externalReconditionedSuppliers, XmlTag.ExternalReconditionedSuppliers, XmlTag.ExternalReconditionedSupplier);
            CollectionXmlConverter.ReadFullXml(xmlReader, _externalOptionalOemSuppliers, XmlTag.ExternalOptionalOemSuppliers, XmlTag.ExternalOptionalOemSupplier);

            // Always replaced with a fresh wrapper on read, so a previous value is discarded even
            // if the XML lacks master vendors.
            _supplierMasterVendors = new ListXmlVersionedWrapper<Int32ObjectXmlVersionedWrapper<MasterVendorSimple>>();
            _supplierMasterVendors.ReadFullXml(xmlReader, versionNumber);

            // This is to make sure, that enough to serialize elements are there since conditional serialization of optional recycledSuppliers
            if (xmlReader.Name == XmlTag.ExternalRecycledSuppliers)
            {
                // Reading appends to the existing list, so reading twice into one instance
                // accumulates ids.
                CollectionXmlConverter.ReadFullXml(xmlReader, _externalRecycledSuppliers, XmlTag.ExternalRecycledSuppliers, XmlTag.ExternalRecycledSupplier);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // ID is nullable here; writing an object whose ID was never set throws when Value is
            // read.
            xmlWriter.WriteRequiredElement("id", ID.Value);

            CollectionXmlConverter.WriteFullXml(xmlWriter, _externalAftermarketSuppliers, XmlTag.ExternalAftermarketSuppliers, XmlTag.ExternalAftermarketSupplier);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _externalReconditionedSuppliers, XmlTag.ExternalReconditionedSuppliers, XmlTag.ExternalReconditionedSupplier);
            CollectionXmlConverter.WriteFullXml(xmlWriter, _externalOptionalOemSuppliers, XmlTag.ExternalOptionalOemSuppliers, XmlTag.ExternalOptionalOemSupplier);

            // Master vendors exist in the schema only from version 46, matching the collection's
            // version attributes; lower versions leave them out even when set.
            if (_supplierMasterVendors != null && versionNumber >= 46)
            {
                _supplierMasterVendors.WriteFullXml(xmlWriter, versionNumber);
            }

            // Version 47 added recycled suppliers; writing them for older versions would produce
            // XML older readers do not expect.
            if (versionNumber >= 47)
            {
                CollectionXmlConverter.WriteFullXml(xmlWriter, _externalRecycledSuppliers, XmlTag.ExternalRecycledSuppliers, XmlTag.ExternalRecycledSupplier);
            }
        }

        /// <summary>
        /// Object for collecting string constants. (So they don't need to clutter the rest of the file.)
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "repairFacilityVendorReferenceData";
            public const string ExternalAftermarketSuppliers = "aftermarketSuppliers";
            public const string ExternalAftermarketSupplier = "aftermarketSupplier";
            public const string ExternalReconditionedSuppliers = "reconditionedSuppliers";
            public const string ExternalReconditionedSupplier = "reconditionedSupplier";
            public const string ExternalOptionalOemSuppliers = "optionalOemSuppliers";
            public const string ExternalOptionalOemSupplier = "optionalOemSupplier";
            public const string ExternalRecycledSuppliers = "recycledSuppliers";
            public const string ExternalRecycledSupplier = "recycledSupplier";
        }
    }
}
