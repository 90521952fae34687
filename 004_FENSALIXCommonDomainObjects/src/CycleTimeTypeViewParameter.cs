/*
 * Holds a report parameter whose single value is a CycleTimeType enum. Value turns the enum into
 * its name with string.Format and back with Enum.Parse, so the string constructor and the Value
 * getter round trip through enum names. The stored XML keeps the enum name after the base's
 * elements. The report XML writes the enum's description from EnumUtility instead.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public class CycleTimeTypeViewParameter : ReportViewParameterBase
    {
        private static class XmlTag
        {
            public const string Root = "cycleTimeTypeViewParameter";
            public const string CycleTimeType = "cycleTimeType";
        }

        public CycleTimeTypeViewParameter()
        {
        }

        public CycleTimeTypeViewParameter(int? id, int reportID, string displayName, short displayIndex,
                                          bool isEditable, bool isExpanded,
                                          bool isValueNotSet, string value)
            : base(id, reportID, ReportParameterType.CycleTimeType, displayName, displayIndex, isEditable,
                   isExpanded, isValueNotSet)
        {
            // Goes through the Value setter, so null or empty text leaves CycleTimeType at its
            // default, the enum's zero value.
            Value = value;
        }

        public CycleTimeTypeViewParameter(int? id, int reportID, string displayName, short displayIndex,
                                          bool isEditable, bool isExpanded, bool isValueNotSet,
                                          CycleTimeType cycleTimeType)
            : base(id, reportID, ReportParameterType.CycleTimeType, displayName, displayIndex, isEditable,
                   isExpanded, isValueNotSet)
        {
            CycleTimeType = cycleTimeType;
        }

        public override string Value
        {
            get { return string.Format("{0}", CycleTimeType); }

            protected set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Enum.Parse is case-sensitive and throws ArgumentException for an unknown
                    // name. A numeric string is accepted even when it matches no defined member.
                    CycleTimeType = (CycleTimeType) Enum.Parse(typeof (CycleTimeType), value);
                }
            }
        }

        public CycleTimeType CycleTimeType { get; set; }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // Must come after the base's elements, matching the order WriteXml writes them.
            CycleTimeType = XmlUtility.ReadRequiredElementAsEnumName<CycleTimeType>(xmlReader, XmlTag.CycleTimeType);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CycleTimeType, CycleTimeType);
        }

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);
            // Writes the description rather than the name, so this output cannot be read back by
            // ReadXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CycleTimeType, EnumUtility.GetDescription(CycleTimeType));
        }
    }
}
