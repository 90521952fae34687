/*
 * Stores a named call plan for one repair facility, with a default flag and an optional call time
 * in minutes for each day of the week, and converts it to and from versioned XML. ReadXml and
 * WriteXml share one element order: ID, facility, default flag, name, then Monday through Sunday.
 * As in CsiSurvey, the static XmlRootTag gives the root name without needing an instance.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Caching;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class RepairFacilityCallPlan : XmlVersionConvertableBase
    {
        /// <summary>
        /// Nullable and optional, so a plan without an ID can still be converted. RepairFacilityID,
        /// IsDefault and Name are required.
        /// </summary>
        public int? ID { get; set; }
        public int RepairFacilityID { get; set; }
        public bool IsDefault { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Each day is a nullable Int16 read through the Int16 helper, so a day can be left without
        /// a call time, and a set value must lie between -32768 and 32767.
        /// </summary>
        public short? MondayCallTimeMinutes { get; set; }
        public short? TuesdayCallTimeMinutes { get; set; }
        public short? WednesdayCallTimeMinutes { get; set; }
        public short? ThursdayCallTimeMinutes { get; set; }
        public short? FridayCallTimeMinutes { get; set; }
        public short? SaturdayCallTimeMinutes { get; set; }
        public short? SundayCallTimeMinutes { get; set; }

        #region Xml Conversion Implementation

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The day tags use short forms that differ from the property names; for Wednesday the
        /// string is "wedsCallTime" while the constant is WedCallTime. It is the strings, not the
        /// constant names, that appear in the XML.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "repairFacilityCallPlan";
            public const string ID = "id";
            public const string RepairFacilityID = "repairFacilityID";
            public const string IsDefault = "isDefault";
            public const string Name = "name";
            public const string MonCallTime = "monCallTime";
            public const string TuesCallTime = "tuesCallTime";
            public const string WedCallTime = "wedsCallTime";
            public const string ThursCallTime = "thursCallTime";
            public const string FriCallTime = "friCallTime";
            public const string SatCallTime = "satCallTime";
            public const string SunCallTime = "sunCallTime";
        }

        /// <summary>
        /// Reads contents of Xml for the domain object.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
            RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            IsDefault = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsDefault);
            Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
            // The days are read Monday to Sunday, each under its own tag, in the same order that
            // WriteXml writes them.
            MondayCallTimeMinutes = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.MonCallTime);
            TuesdayCallTimeMinutes = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.TuesCallTime);
            WednesdayCallTimeMinutes = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.WedCallTime);
            ThursdayCallTimeMinutes = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.ThursCallTime);
            FridayCallTimeMinutes = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.FriCallTime);
            SaturdayCallTimeMinutes = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.SatCallTime);
            SundayCallTimeMinutes = XmlUtility.ReadOptionalElementAsInt16(xmlReader, XmlTag.SunCallTime);
        }

        /// <summary>
        /// Writes all the contents of the domain to Xml.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsDefault, IsDefault);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
            // Each day's write uses the same tag constant as its read in ReadXml, so a single
            // XmlTag edit renames that day's element on both sides.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MonCallTime, MondayCallTimeMinutes);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.TuesCallTime, TuesdayCallTimeMinutes);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WedCallTime, WednesdayCallTimeMinutes);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ThursCallTime, ThursdayCallTimeMinutes);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FriCallTime, FridayCallTimeMinutes);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SatCallTime, SaturdayCallTimeMinutes);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SunCallTime, SundayCallTimeMinutes);
        }
        #endregion
    }
}
