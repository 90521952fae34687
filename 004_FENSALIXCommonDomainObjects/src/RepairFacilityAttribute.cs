/*
 * Represents one selectable attribute of a repair facility, with its ID, type, selection flag and
 * value, and converts it to and from XML. All four elements are required. The type enum travels as
 * its integer value: WriteXml casts it to int and ReadXml uses the by-ID enum reader.
 * CarwiseShopFinderProfile serializes a list of these as its shopAttributes collection.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// An object that represents a repair facilty attribute (i.e., Speaks Spanish...)
    /// </summary>
    public sealed class RepairFacilityAttribute : XmlVersionConvertableBase
    {
        #region | Tags |

        private static class XmlTag
        {
            public const string Root = "repairFacilityAttribute";
            public const string AttributeID = "attributeID";
            public const string AttributeType = "attributeType";
            public const string Selected = "selected";
            public const string AttributeValue = "attributeValue";
        }

        #endregion

        #region | Public Properties |

        public int AttributeID { get; set; }
        public RepairFacilityAttributeType AttributeType { get; set; }
        public bool Selected { get; set; }
        public string AttributeValue { get; set; }

        #endregion

        #region | Overrides |

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.AttributeID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.AttributeID);
            // The type is read by numeric ID, so the enum's underlying numbers rather than its
            // member names define the XML, and renumbering members changes how stored values are
            // read.
            this.AttributeType = XmlUtility.ReadRequiredElementAsEnumID<RepairFacilityAttributeType>(xmlReader, XmlTag.AttributeType);
            this.Selected = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.Selected);
            // AttributeValue is read with the required reader whatever the Selected flag holds.
            this.AttributeValue = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.AttributeValue);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AttributeID, this.AttributeID);
            // The int cast writes the numeric value that ReadRequiredElementAsEnumID reads back.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AttributeType, (int)this.AttributeType);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Selected, this.Selected);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AttributeValue, this.AttributeValue);
        }

        #endregion
    }
}
