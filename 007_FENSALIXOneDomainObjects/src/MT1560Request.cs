/*
 * Holds an unversioned request with a repair facility ID and a vendor ID, and converts it to and
 * from XML. There is only a default constructor and the setters are public, so callers assign both
 * properties before writing. Both values are required elements, handled in the same order by
 * ReadXml and WriteXml.
 */
using System.Xml;

using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
namespace FENSALIX.One.DomainObjects
{
    public sealed class MT1560Request : XmlConvertableBase 
    {
        #region Fields

        #endregion //Fields

        #region Properties
	    /// <summary>
	    /// An unset value stays 0 and is still written, because the element is required.
	    /// </summary>
	    public int RepairFacilityID { get; set; }
	    
        public long VendorID { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion //Properties

        #region Constructors

        public MT1560Request() { }

        #endregion //Constructors


        #region Xml Methods

        public override void ReadXml(XmlReader xmlReader)
        {
            // The facility ID comes before the vendor ID, the same order WriteXml uses.
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            VendorID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.VendorID);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorID, VendorID);
        }
        #endregion

        private sealed class XmlTag
        {
            public const string Root = "mt1560Request";
            public const string RepairFacilityID = "repairFacilityID";
            public const string VendorID = "vendorID";
        }
    }
}
