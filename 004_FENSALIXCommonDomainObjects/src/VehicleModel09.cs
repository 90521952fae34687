/*
 * Marked obsolete, this type holds a vehicle model as a code map entry plus a make code,
 * serialized under the vehicleModel root element. The base class reads and writes its elements
 * first, and the optional makeCode element is handled afterwards in both directions, so the two
 * methods must keep the same order.
 */
using System;
using FENSALIX.Framework.Xml;
using System.Xml;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// A vehicle model corresponds to the model element of the FENSALIX shop, and normalizes across VeDiS model names 
	/// and other common model names.
	/// </summary>
	[Obsolete]
	public class VehicleModel09 : CodeMapBase
    {
        #region Member variables

        /// <summary>
        /// Settable freely through VehicleMakeCode; no check here ties it to an existing make.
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
            // Read after the base elements, in the same place WriteXml puts it.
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
