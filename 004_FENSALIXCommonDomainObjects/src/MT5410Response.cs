/*
 * Holds one status string for an MT5410 response and converts it to and from XML, where the root
 * element is mt5410Response and the status is a required child element read and written through
 * XmlUtility.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT5410Response : XmlConvertableBase
    {
        public MT5410Response()
        {

        }

        public MT5410Response(string status)
        {
            Status = status;
        }

        #region Properties
        public string Status { get; set; }
        #endregion

        #region XmlConvertableBase overrides
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Replaces any Status passed to the constructor with the value read from the status
        /// element.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            Status = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Status);
        }

        public override void WriteXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Status, Status);
        }
        #endregion

        #region Nested Classes and Enums

        /// <summary>
        /// Keeps the element names in one place so that reading and writing use the same tags.
        /// </summary>
        private static class XmlTag
        {
            // ReSharper disable once InconsistentNaming
            public const string Root = "mt5410Response";
            public const string Status = "status";
        }
        #endregion
    }
}
