/*
 * Pairs a Vendor with a PartAccount and serializes the pair as a versioned XML element whose
 * children are the vendor element followed by the part account element. Both children are read and
 * written through the required-element helpers, and the enclosing version number is passed down to
 * each one unchanged.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class PreferredVendor : XmlVersionConvertableBase
    {
        private static class XmlTag
        {
            public const string Root = "preferredVendor";
        }

        private Vendor _vendor;
        private PartAccount _partAccount;

        public PreferredVendor() { }

        public PreferredVendor(Vendor vendor, PartAccount partAccount)
        {
            _vendor = vendor;
            _partAccount = partAccount;
        }

        public Vendor Vendor
        {
            get { return _vendor; }
        }

        public PartAccount PartAccount
        {
            get { return _partAccount; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads in the same order WriteXml writes, vendor first, so swapping either pair of calls
        /// breaks round trips.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            _vendor = XmlUtility.ReadRequiredVersionedElement<Vendor>(xmlReader, versionNumber, Vendor.XmlRootTag);
            _partAccount = XmlUtility.ReadRequiredVersionedElement<PartAccount>(xmlReader, versionNumber, PartAccount.XmlRootTag);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, Vendor.XmlRootTag, versionNumber, _vendor);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, PartAccount.XmlRootTag, versionNumber, _partAccount);
        }
    }
}
