/*
 * Adds a byte field number to what IDMapBase reads and writes, and folds it into that base's XML.
 * In both directions the fieldNumber element comes first, and then the base class handles its own
 * elements with the same reader or writer and version.
 */
using System.Xml;
using System.Xml.Serialization;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects {
    public class CustomerCustomField : IDMapBase {
        #region | XML Constants | XmlRootTag

        /// <summary>
        /// Derives from ListConvertableBase.XmlTag so the base tag names stay reachable alongside
        /// FieldNumber.
        /// </summary>
        private class XmlTag : ListConvertableBase.XmlTag {
            public const string Root = "customerCustomField";

            #region | Tags | FieldNumber

            public const string FieldNumber = "fieldNumber";

            #endregion
        }

        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        /// <value>The XML root tag.</value>
        public static string XmlRootTag {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        /// <value>The XML root tag.</value>
        protected override string xmlTagRoot {
            get { return XmlTag.Root; }
        }

        #endregion

        /// <summary>
        /// A byte, so valid values are 0 through 255, and it is read with the Byte reader to match.
        /// </summary>
        public byte FieldNumber { get; set; }

        public override void ReadXml(XmlReader xmlReader, int versionNumber) {
            FieldNumber = XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.FieldNumber);

            // Called after FieldNumber is read, keeping the order WriteXml uses.
            base.ReadXml(xmlReader, versionNumber);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber) {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FieldNumber, FieldNumber);

            base.WriteXml(xmlWriter, versionNumber);
        }
    }
}
