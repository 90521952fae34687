/*
 * Report parameter holding an optional repair order status under the RepairOrderStatus parameter
 * type. Value returns null when unset and otherwise the enum name, and its setter parses a
 * non-null name with Enum.Parse while leaving the status untouched on null. Saved XML reads and
 * writes the status by enum name as an optional element, and WriteReportXml writes the status
 * description or All when unset. RepairOrderStatus has a public setter, so it can also be changed
 * outside the constructors and XML reading.
 */
using System;
using System.Xml;
using FENSALIX.Common.DomainObjects.ReportView;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class RepairOrderStatusExtReportViewParameter : ReportViewParameterBase
    {
        private static class XmlTag
        {
            // ReSharper disable MemberHidesStaticFromOuterClass
            public const string Root = "repairOrderStatusExtReportViewParameter";
            public const string RepairOrderStatus = "repairOrderStatus";
            // ReSharper restore MemberHidesStaticFromOuterClass
        }

        public RepairOrderStatusExtReportViewParameter()
        { }

        /// <summary>
        /// This overload takes isValueNotSet before isExpanded and passes each to its matching base
        /// parameter, so callers must supply them in this order.
        /// </summary>
        public RepairOrderStatusExtReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isValueNotSet, bool isExpanded, string value)
            : base(id, reportID, ReportParameterType.RepairOrderStatus, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Value = value;
        }

        public RepairOrderStatusExtReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, RepairOrderStatus? repairOrderStatus)
            : base(id, reportID, ReportParameterType.RepairOrderStatus, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            RepairOrderStatus = repairOrderStatus;
        }

        public override string Value
        {
            get
            {
                // Returning null keeps an unset status distinct from any enum name.
                if (RepairOrderStatus == null)
                {
                    return null;
                }
                return string.Format("{0}", RepairOrderStatus);
            }
            protected set
            {
                // A null value leaves the current status as is, which after the string constructor
                // is still null.
                if (value != null)
                {
                    // Enum.Parse accepts an enum name or numeric text and throws ArgumentException
                    // for text matching neither.
                    RepairOrderStatus = (RepairOrderStatus)Enum.Parse(typeof(RepairOrderStatus), value);
                }
            }
        }

        public RepairOrderStatus? RepairOrderStatus { get; set; }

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

            // The optional element by enum name mirrors WriteXml, which writes the nullable status
            // the same way.
            RepairOrderStatus = xmlReader.ReadOptionalElementAsEnumName<RepairOrderStatus>(XmlTag.RepairOrderStatus);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            xmlWriter.WriteOptionalElement(XmlTag.RepairOrderStatus, RepairOrderStatus);
        }

        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            xmlWriter.WriteRequiredElement("displayName", DisplayName);

            // Report output uses the enum's description, or All when no status is set.
            xmlWriter.WriteRequiredElement(XmlTag.RepairOrderStatus, RepairOrderStatus == null ? "All" : RepairOrderStatus.Value.GetDescription());
        }
    }
}
