/*
 * Carries one customer satisfaction response shown on a profile and reads and writes it as an XML
 * element. The response has a respondent name, a vehicle make, a satisfied flag, notes and a
 * creation time. Name, Satisfied and CreatedDateTime are required elements, while VehicleMakeName
 * and Notes are optional. CarwiseShopFinderProfile holds a list of these and reads that list only
 * for version 47 or later.
 */
using System;

using FENSALIX.Framework;
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.Common.DomainObjects
{
    public class CsiResponseForProfile : XmlVersionConvertableBase
    {
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public string Name { get; set; }
        public string VehicleMakeName { get; set; }
        /// <summary>
        /// Non-nullable, so it is always written as true or false and has no unset state.
        /// </summary>
        public bool Satisfied { get; set; }
        public string Notes { get; set; }
        public DateTime CreatedDateTime { get; set; }

        /// <summary>
        /// Reads the five fields in the same order WriteXml writes them; versionNumber is not
        /// consulted here or in WriteXml.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            VehicleMakeName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.VehicleMakeName);
            Satisfied = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.Satisfied);
            Notes = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Notes);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.VehicleMakeName, VehicleMakeName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Satisfied, Satisfied);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Notes, Notes);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);
        }

        #region |  XML Constants

        private static class XmlTag
        {
            public const string Root = "csiResponseForProfile";
            public const string Name = "name";
            public const string VehicleMakeName = "vehicleMakeName";
            public const string Satisfied = "satisfied";
            public const string Notes = "notes";
            public const string CreatedDateTime = "createdDateTime";
        }

        #endregion
    }
}
