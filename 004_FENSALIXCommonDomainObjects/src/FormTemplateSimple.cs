/*
 * Carries a form template's ID and name as a small XML-convertible pair, reading and writing the
 * two elements in matching order.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class FormTemplateSimple : XmlVersionConvertableBase
    {
        public int? ID { get; set; }

        public string TemplateName { get; set; }


        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // The ID is an optional nullable int while the name is required; the read order here
            // must stay the same as the write order below.
            ID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ID);
            TemplateName = xmlReader.ReadRequiredElement(XmlTag.TemplateName);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteOptionalElement(XmlTag.ID, ID);
            xmlWriter.WriteRequiredElement(XmlTag.TemplateName, TemplateName);
        }

        private static class XmlTag
        {
            public const string Root = "formTemplateSimple";
            public const string ID = "id";
            public const string TemplateName = "templateName";
        }
    }
}
