using System;
using System.Text;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary> 
    /// Metadata about the translation performed to create a data format.
    /// </summary> 
    public class EstimateTranslationMetadata : XmlConvertableBase
    {
        #region Private Fields

        //--------------------------------------------------
        private Nullable<TranslationType> _translationType;
        private Nullable<decimal> _translatorVersion;
        private string _vendorName;
        private string _vendorProductVersion;
        private string _dataFormatName;
        private string _dataFormatVersion;

        #endregion

        #region Public Properties

        /// <summary> 
        /// The translation type used to create the data format XML.
        /// </summary> 
        public Nullable<TranslationType> TranslationType
        {
            get { return _translationType; }
            set { _translationType = value; }
        }

        /// <summary> 
        /// Version number of the “Translator” EXE file that created the file.
        /// </summary> 
        public Nullable<decimal> TranslatorVersion
        {
            get { return _translatorVersion; }
            set { _translatorVersion = value; }
        }

        /// <summary> 
        /// Vendor product name (the system that created this file: FENSALIX Estimate, etc.).
        /// </summary> 
        public string VendorName
        {
            get { return _vendorName; }
            set
            {
                // The check uses the name VendorProductName while the property is VendorName; the
                // XML tag is vendor_product_name.
                Asserter.AssertIsValidString("VendorProductName", value, 0, 30, false);
                _vendorName = value;
            }
        }

        /// <summary> 
        /// Vendor product version text (version of the application creating the file).
        /// </summary> 
        public string VendorProductVersion
        {
            get { return _vendorProductVersion; }
            set
            {
                // Only this field passes true as the last argument to the check, where the other
                // text fields pass false, so its empty or null rule differs from theirs.
                Asserter.AssertIsValidString("VendorProductVersion", value, 0, 30, true);
                _vendorProductVersion = value;
            }
        }

        /// <summary> 
        /// The name of the data format layout specification used which defines the tags in the XML.
        /// </summary> 
        public string DataFormatName
        {
            get { return _dataFormatName; }
            set
            {
                // Each text field is limited to 0 to 30 characters, and ReadXml goes through the
                // setters, so a longer value in the XML also fails the check.
                Asserter.AssertIsValidString("DataFormatName", value, 0, 30, false);
                _dataFormatName = value;
            }
        }

        /// <summary> 
        /// The file layout specification version used to create this dataformat file.
        /// </summary> 
        public string DataFormatVersion
        {
            get { return _dataFormatVersion; }
            set
            {
                Asserter.AssertIsValidString("DataFormatVersion", value, 0, 30, false);
                _dataFormatVersion = value;
            }
        }

        #endregion

        #region ToString

        /// <summary>
        /// Creates a string representation of the object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder results = new StringBuilder(128);
            // TranslatorVersion is not part of this text even though it is read and written with
            // the other fields.
            results.AppendFormat("TranslationType={0};", _translationType);
            results.AppendFormat("VendorName={0};", _vendorName);
            results.AppendFormat("VendorProductVersion={0};", _vendorProductVersion);
            results.AppendFormat("DataFormatName={0};", _dataFormatName);
            results.AppendFormat("DataFormatVersion={0};", _dataFormatVersion);
            return results.ToString();
        }
        #endregion

        #region XML
        // Tags used in xml representation for objects of this type
        private sealed class XmlTag
        {
            public const string Root = "translation_metadata";
            public const string TranslationType = "translation_type";
            public const string TranslatorVersion = "translator_version";
            public const string VendorProductName = "vendor_product_name";
            public const string VendorProductVersion = "vendor_product_version";
            public const string DataFormatName = "data_format_name";
            public const string DataFormatVersion = "data_format_version";
        }

        /// <summary> 
        /// Gets the define of the root element.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary> 
        /// Reads a class encoded as XML.
        /// </summary>
        /// <param name="xmlReader">
        /// <para>xmlReader must be positioned at the root of the object to read</para>
        /// <para>xmlReader's position after reading to be one past the end of the current element</para>
        /// </param>
        /// <exception cref="System.Xml.XmlException">Xml Error encountered reading object.</exception> 
        public override void ReadXml(XmlReader xmlReader)
        {
            // Unlike EstimateTranslationException, this reader does not step into or past a root
            // element. The caller must place the reader on the first child and handle the
            // translation_metadata wrapper itself.
            TranslationType = xmlReader.ReadOptionalElementAsEnumName<TranslationType>(XmlTag.TranslationType);
            TranslatorVersion = xmlReader.ReadOptionalElementAsDecimal(XmlTag.TranslatorVersion);
            // The values go through the property setters so the length checks also apply to values
            // read from XML.
            VendorName = xmlReader.ReadOptionalElement(XmlTag.VendorProductName);
            VendorProductVersion = xmlReader.ReadOptionalElement(XmlTag.VendorProductVersion);
            DataFormatName = xmlReader.ReadOptionalElement(XmlTag.DataFormatName);
            DataFormatVersion = xmlReader.ReadOptionalElement(XmlTag.DataFormatVersion); 
        }

        /// <summary>
        /// Writes a class encoded as XML.
        /// </summary>
        /// <param name="xmlWriter">
        /// <para>xmlWriter must be in a state to start new element</para>
        /// <para>xmlWriter's state after writing unspecified (if error writing then reader could be in partially written state)</para>
        /// </param>
        /// <exception cref="System.Xml.XmlException">Xml Error encountered writing object.</exception> 
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // WriteXml writes no XmlTagRoot start or end element, only the child elements, so the
            // caller has to write the wrapper around them.
            xmlWriter.WriteOptionalElement(XmlTag.TranslationType, _translationType);
            xmlWriter.WriteOptionalElement(XmlTag.TranslatorVersion, _translatorVersion);
            xmlWriter.WriteOptionalElement(XmlTag.VendorProductName, _vendorName);
            xmlWriter.WriteOptionalElement(XmlTag.VendorProductVersion, _vendorProductVersion);
            xmlWriter.WriteOptionalElement(XmlTag.DataFormatName, _dataFormatName);
            xmlWriter.WriteOptionalElement(XmlTag.DataFormatVersion, _dataFormatVersion); 
        }
        #endregion

    }
}
