/*
 * Reports the outcome of deleting a saved form for message type 2230 as a single result code.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Response object from MT ID 2230.
    /// Delete saved form.
    /// </summary>
    public sealed class MT2230Response : XmlVersionConvertableBase
    {
        public MT2230Response()
        {
        }

        public MT2230Response(FormChangeResultCode resultCode)
        {
            ResultCode = resultCode;
        }

        /// <summary>
        /// Private setter: the code is set only by the constructor or by ReadXml.
        /// </summary>
        public FormChangeResultCode ResultCode { get; private set; }

        #region Xml Conversion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            // The code travels as a byte: WriteXml casts the enum to byte and this line casts the
            // byte back, so a code with value 3 is sent as 3 and read back as the same member.
            ResultCode = (FormChangeResultCode)xmlReader.ReadRequiredElementAsByte(XmlTag.ResultCode);
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ResultCode, (byte)ResultCode);
        }

        private static class XmlTag
        {
            public const string Root = "mt2230Response";
            public const string ResultCode = "resultCode";
        }

        #endregion
    }

}
