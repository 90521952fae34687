/*
 * Carries an agreement type byte and an optional subtype string, converting them to and from
 * unversioned XML under the mt9821Request root.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects {
    public class MT9821Request : XmlConvertableBase {
        #region XML

        private class XmlTag {
            public const string Root = "mt9821Request";
            public const string AgreementType = "agreementType";
            public const string SubType = "subType";
        }

        public Byte AgreementType { get; set; }
        public String SubType { get; set; }

        public override void ReadXml(XmlReader xmlReader) {
            AgreementType = XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.AgreementType);
            // The subtype element may be absent. The optional reader here pairs with the optional
            // writer below, so a SubType left unset on write is not required on read.
            SubType = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SubType);
        }

        public override void WriteXml(XmlWriter xmlWriter) {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AgreementType, AgreementType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SubType, SubType);
        }

        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        #endregion
    }
}
