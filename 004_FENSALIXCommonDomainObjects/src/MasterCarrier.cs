using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Master carriers represent a set of carrriers.  They typically represent a place in the reference database that exists
    /// outside of FusionClaim 'claim offices' and 'carriers'.
    /// </summary>
    public class MasterCarrier : IDMapBase
    {
        #region XmlConverable

        private static class XmlTag
        {
            public const string Root = "masterCarrier";
            public const string Code = "code";
            public const string NicbCode = "nicbCode";
            public const string PrimaryCode = "primaryCode";
        }

        public static new string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        protected override string xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The base fields are read first because the XML is sequential and WriteXml writes the
        /// base part first.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);

            // Code is required, while NicbCode and PrimaryCode may be absent and then stay null.
            Code = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Code);
            NicbCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NicbCode);
            // PrimaryCode is the only element that MasterCarrier adds beyond MasterCarrier09.
            PrimaryCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.PrimaryCode);
        }

        /// <summary>
        /// The write order must mirror ReadXml exactly: base, code, nicbCode, primaryCode.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Code, Code);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NicbCode, NicbCode);       
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PrimaryCode, PrimaryCode);
        }
        #endregion

        /// <summary>
        /// The 2-byte carrier code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// The nicb 2-byte code.  This property is not guaranteed to be valid and must be checked for null values.
        /// </summary>
        public string NicbCode { get; set; }

        /// <summary>
        /// The primary 2-byte code.  This property is not guaranteed to be valid and must be checked for null values.
        /// </summary>
        public string PrimaryCode { get; set; }
    }


    /// <summary>
    /// VERSION 0.9
    /// Master carriers represent a set of carrriers.  They typically represent a place in the reference database that exists
    /// outside of FusionClaim 'claim offices' and 'carriers'.
    /// </summary>
    public class MasterCarrier09 : IDMapBase
    {
        #region XmlConverable

        /// <summary>
        /// Shares the masterCarrier root tag with MasterCarrier, so the same element name is read
        /// by either type depending on which collection is parsed.
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "masterCarrier";
            public const string Code = "code";
            public const string NicbCode = "nicbCode";
        }

        public static new string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        protected override string xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// No primaryCode element is read here; one present after nicbCode would be left for the
        /// surrounding reader.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);

            Code = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Code);
            NicbCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.NicbCode);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Code, Code);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.NicbCode, NicbCode);
        }
        #endregion

        /// <summary>
        /// The 2-byte carrier code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// The nicb 2-byte code.  This property is not guaranteed to be valid and must be checked for null values.
        /// </summary>
        public string NicbCode { get; set; }
    }
}
