/*
 * A reference-data entry built on IDMapBase that adds a Description of up to 128 characters. Its
 * XML holds the base elements followed by a description element, under the root tag "referrer".
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public class Referrer : IDMapBase
    {
        private class XmlTag : ListConvertableBase.XmlTag
        {
            public new const String Root = "referrer";
            public new const String Description = "description";
        }

        private String _description;
        public String Description
        {
            get { return _description; }
            set
            {
                // The minimum length of 0 allows an empty description, and more than 128
                // characters fails the assert. ReadXml also goes through this setter.
                Asserter.AssertIsValidString("Description", value, 0, 128);
                _description = value;
            }
        }

        /// <summary>
        /// The `new` keyword hides the base static, so this type reports its own root tag.
        /// </summary>
        public new static String XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        protected override String xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // The base elements come first, then description, which is the order WriteXml uses.
            base.ReadXml(xmlReader, versionNumber);
            Description = xmlReader.ReadRequiredElement("description");
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            xmlWriter.WriteRequiredElement("description", Description);
        }
    }
}
