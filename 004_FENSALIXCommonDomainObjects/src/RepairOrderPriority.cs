/*
 * A priority entry built on IDMapBase that adds a color and a default flag, and also tightens the
 * Name rules to 1–50 characters. Both setters validate on every assignment, and ReadXml assigns
 * through them, so XML with bad values fails while it is being read. The XML holds the base
 * elements, then color, then isDefault.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [Serializable]
    public class RepairOrderPriority : IDMapBase
    {
        private class XmlTag : ListConvertableBase.XmlTag
        {
            public new const String Root = "repairOrderPriority";
            public const String Color = "color";
            public const String IsDefault = "isDefault";
        }

        private String _color;
        public String Color
        {
            get { return _color; }
            set
            {
                // At most 25 characters, and the string must be the name of a
                // RepairOrderPriorityColor member. Enum.IsDefined compares names case-sensitively,
                // so a lowercase version of a member name is rejected.
                Asserter.AssertIsValidString("Color", value, 0, 25);
                Asserter.Assert(Enum.IsDefined(typeof(RepairOrderPriorityColor), value),
                    "Invalid RepairOrderPriorityColor detected.");
                _color = value;
            }
        }

        public override String Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // A minimum of 1 rejects an empty name. Storage is still left to the base
                // property.
                Asserter.AssertIsValidString("Name", value, 1, 50);
                base.Name = value;
            }
        }

        private Boolean _isDefault;
        public Boolean IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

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
            base.ReadXml(xmlReader, versionNumber);
            Color = xmlReader.ReadRequiredElement("color");
            IsDefault = xmlReader.ReadRequiredElementAsBoolean("isDefault");
        }

        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            xmlWriter.WriteRequiredElement("color", Color);
            xmlWriter.WriteRequiredElement("isDefault", IsDefault);
        }
    }
}
