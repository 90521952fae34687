/*
 * Extends the contact address with a County field that is trimmed and checked like the other text
 * fields. Every XML method first runs the base version, so County always comes after the inherited
 * elements, both with fixed tags and with prefixed tags. On the write side, County goes through a
 * version-aware helper that receives the version number, while the read side takes it as a plain
 * optional element.
 */
using System.Diagnostics;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// The contact address with an extra County field.
    /// </summary>
    public class ContactCountyAddress: ContactAddress
    {
        #region Private Attributes

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _county;

        #endregion
        #region Public Properties

        public string County
        {
            [DebuggerStepThrough]
            get { return _county; }
            set
            {
                string trimmedString = StringUtility.GetTrimmedString(value);
                // Same trim-then-check pattern as the inherited City property, with the same value
                // 30.
                Asserter.AssertIsValidString("County", trimmedString, 0, 30, true);
                _county = trimmedString;
            }
        }

        #endregion

        #region XmlConvertableBase Members

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // County follows the base elements, so the base read must run first on the
            // forward-only reader.
            County = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.County);
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, string xmlTagPrefix, int versionNumber)
        {
            base.ReadXml(xmlReader, xmlTagPrefix, versionNumber);
            // With the prefix "home", this reads the element "homeCounty", right after the base
            // prefixed elements.
            County = XmlUtility.ReadOptionalElement(xmlReader, xmlTagPrefix + XmlTagSuffix.County);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            
            // Unlike ReadXml, the write passes versionNumber and the constant 3 to XmlUtility,
            // which decides how County is written for that version.
            XmlUtility.WriteOptionalElementVersionXml(
                xmlWriter, XmlTag.County, versionNumber, 3, County);
        }

        public override void WriteXml(
            System.Xml.XmlWriter xmlWriter,
            string xmlTagPrefix,
            int versionNumber)
        {
            base.WriteXml(xmlWriter, xmlTagPrefix, versionNumber);
            
            // Uses the same prefix-plus-suffix name as the prefixed reader, handled by the same
            // version-aware helper as the unprefixed write.
            XmlUtility.WriteOptionalElementVersionXml(
                xmlWriter, xmlTagPrefix + XmlTagSuffix.County, versionNumber, 3, County);
        }

        #endregion

        #region Private Classes

        private class XmlTag
        {
            public const string County = "county";
        }

        private class XmlTagSuffix
        {
            public const string County = "County";
        }

        #endregion
    }
}
