/*
 * Holds one claim type as a byte id, a code and a display name, and converts it to and from XML as
 * three required elements in id, code, name order. The nested constants list the known claim type
 * ids as Int32 values, while the Id property is a Byte.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// This Class has data for Repair Facility Claim Type Limitations 
    /// </summary>
    public class ClaimTypeData : XmlConvertableBase
    {
        public Byte Id { get; set; }
        public String Code { get; set; }
        public String DisplayName { get; set; }
        /// <summary>
        /// To avoid magic numbers, Represent Claim Type Id as class.
        /// </summary>
        public static class ClaimTypeConst
        {
            /// <summary>
            /// All twelve constants fit in a byte, so casting one of them down to assign Id keeps
            /// its value.
            /// </summary>
            public const Int32 Vehicle = 1;
            public const Int32 Bus = 2;
            public const Int32 Emergency = 3;
            public const Int32 HeavyEquipment = 4;
            public const Int32 HeavyTruck = 5;
            public const Int32 Motorcycle = 6;
            public const Int32 Other = 7;
            public const Int32 RecreationalVehicles = 8;
            public const Int32 SportOffRoad = 9;
            public const Int32 Structural = 10;
            public const Int32 Trailer = 11;
            public const Int32 Watercraft = 12;
        }
        #region " XML reading and writing "

        private class XmlTag
        {
            /// <summary>
            /// These tags are capitalized, unlike the camel-case tags of the neighboring classes,
            /// and payloads must match them exactly.
            /// </summary>
            public const string Root = "ClaimTypeData";
            public const string Id = "Id";
            public const string Code = "Code";
            public const string DisplayName = "DisplayName";
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader)
        {
            // Id is parsed as a byte, so the element must hold a value from 0 to 255.
            Id = xmlReader.ReadRequiredElementAsByte(XmlTag.Id);
            Code = xmlReader.ReadRequiredElement(XmlTag.Code);
            DisplayName = xmlReader.ReadRequiredElement(XmlTag.DisplayName);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.Id, Id);
            xmlWriter.WriteRequiredElement(XmlTag.Code, Code);
            xmlWriter.WriteRequiredElement(XmlTag.DisplayName, DisplayName);
        }
        #endregion
    }
}
