/*
 * Carries a print style as a single string and moves it to and from XML, with the base class
 * handling its shared fields first and the style following as one required element.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides a C# domain representation of the database table 'ReportViewPrintStyle'.
    /// </summary>
    public class ReportViewPrintStyle : IDMapBase
    {
        #region XmlTag class
        private class XmlTag : ListConvertableBase.XmlTag
        {
            public const string Root = "reportViewPrintStyle";
            public const string StyleXml = "styleXml";
        }
        #endregion

        /// <summary>
        /// Stored and serialized as one string; ReadXml replaces it with the content of the
        /// styleXml element.
        /// </summary>
        public string StyleXml { get; set; }
        
        /// <summary>
        /// Tag used for XML root
        /// </summary>
        public static string XmlRootTag
        {
            // Returns the same root name as xmlTagRoot, but callers can read it without an
            // instance.
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Returns root Xml tag
        /// </summary>
        protected override string xmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Must read elements in the same order WriteXml writes them: the base fields first, then
        /// the style.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            StyleXml = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.StyleXml);
        }
 
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            XmlUtility.WriteRequiredElement(xmlWriter,XmlTag.StyleXml, StyleXml);
        }
    }
}
