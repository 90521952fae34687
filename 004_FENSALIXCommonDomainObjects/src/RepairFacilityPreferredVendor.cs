/*
 * Pairs a required Vendor and PartAccount with an optional VehicleMake and converts them to and
 * from versioned XML under a repairFacilityPreferredVendor root. The property setters reject a
 * null vendor or part account. ReadXml and WriteXml handle the elements in the same order: vendor,
 * part account, then vehicle make.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Repair Facility Preferred Vendor Object
    /// </summary>
    public class RepairFacilityPreferredVendor : XmlVersionConvertableBase
    {
        #region Private Fields

        private Vendor _vendor;
        private PartAccount _partAccount;
        private VehicleMake _vehicleMake; 

        #endregion

        #region Constructors
        
        public RepairFacilityPreferredVendor()
        {

        }

        public RepairFacilityPreferredVendor(Vendor vendor, PartAccount partAccount, VehicleMake vehicleMake)
        {
            // Assignment goes through the setters, so a null vendor or part account is rejected at
            // construction.
            Vendor = vendor;
            PartAccount = partAccount;
            VehicleMake = vehicleMake;
        }

        #endregion

        #region Public Properties

        public Vendor Vendor
        {
            get { return _vendor; }
            set
            {
                Asserter.AssertIsNotNull("Vendor", value);
                _vendor = value;
            }
        }

        public PartAccount PartAccount
        {
            get { return _partAccount; }
            set
            {
                Asserter.AssertIsNotNull("PartAccount", value);
                _partAccount = value;
            }
        }

        public VehicleMake VehicleMake
        {
            get { return _vehicleMake; }
            // Unlike the other two properties, VehicleMake accepts null, matching its optional XML
            // element.
            set { _vehicleMake = value;}
        }

        #endregion

        #region Base Class Overrides

        /// <summary>
        /// Static copy of the root tag, so a container can recognise this element before an
        /// instance exists.
        /// </summary>
        public static string XmlRootTag
        {
            get
            {
                return XmlTag.Root;
            }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Assigns the fields directly, bypassing the setter null checks. Vendor and part
            // account receive the version number for their own nested reads, while the vehicle
            // make is read without one.
            _vendor = XmlUtility.ReadRequiredVersionedElement<Vendor>(xmlReader, versionNumber, Vendor.XmlRootTag);
            _partAccount = XmlUtility.ReadRequiredVersionedElement<PartAccount>(xmlReader, versionNumber, PartAccount.XmlRootTag);
            _vehicleMake = XmlUtility.ReadOptionalElement<VehicleMake>(xmlReader, VehicleMake.XmlTagRoot);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, Vendor.XmlRootTag, versionNumber, _vendor);
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, PartAccount.XmlRootTag,versionNumber, _partAccount);
            // The vehicle make goes through the unversioned optional writer, mirroring the
            // optional read in ReadXml.
            XmlUtility.WriteOptionalElement(xmlWriter, VehicleMake.XmlTagRoot, _vehicleMake);

        }

        #endregion

        #region XML Tags

        private static class XmlTag
        {
            public const string Root = "repairFacilityPreferredVendor";
        }

        #endregion
    }
}
