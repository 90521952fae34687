/*
 * Describes a vehicle model as a code map entry that also carries the code of a make. ReadXml and
 * WriteXml first let the base class handle its own elements and only then handle the makeCode
 * element. As a result, the makeCode element, when present, follows the base elements in the XML.
 */
using FENSALIX.Framework.Xml;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// A vehicle model corresponds to the model element of the FENSALIX shop, and normalizes across VeDiS model names 
	/// and other common model names.
	/// </summary>
    public class VehicleModel : CodeMapBase
    {
        #region Member variables

        /// <summary>
        /// Make code as read from or written to the makeCode element; nothing here checks it
        /// against a make collection.
        /// </summary>
        string _vehicleMakeCode;

        #endregion Member variables

        #region Properties

        public string VehicleMakeCode
        {
            get { return _vehicleMakeCode; }
            set { _vehicleMakeCode = value; }
        }

        protected override string xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public static string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        #endregion Properties

        #region Public methods

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // Must come after the base read, matching the order in which WriteXml writes this
            // element.
            _vehicleMakeCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeCode);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeCode, _vehicleMakeCode);
        }

        #endregion Public methods
        private class XmlTag
        {
            public const string Root = "vehicleModel";
            public const string VehicleMakeCode = "makeCode";
        }
    }

}
