using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Response object from MT ID 2220.
    /// Retrieves a previously saved form. Retrieves a list of previously saved forms (manage saved forms).
    /// </summary>
    public sealed class MT2220Response : XmlVersionConvertableBase
    {
        public MT2220Response()
        {
        }

        public MT2220Response(SavedForm form)
        {
            Form = form;
        }

        public SavedForm Form { get; set; }

        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// The response body is just the saved form element, with no wrapper of its own.
        /// </summary>
        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            Form = new SavedForm();
            Form.ReadFullXml(xmlReader, versionNumber);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            // Written without a null check, so Form must be set before writing.
            Form.WriteFullXml(xmlWriter, versionNumber);
        }

        private static class XmlTag
        {
            public const string Root = "mt2220Response";
        }

        #endregion
    }
}
