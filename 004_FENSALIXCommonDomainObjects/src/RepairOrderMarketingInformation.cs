/*
 * Carries optional marketing details for a repair order and converts them to and from XML: gender,
 * age range, two referrers and two custom fields. ReadXml walks the reader forward once and picks
 * up each part only if the reader is on that part's element. The elements must therefore arrive in
 * the order WriteXml emits them: gender, age range, primary referrer, secondary referrer, custom
 * field 1, custom field 2. Any part missing from the XML stays null.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    //------------------------------------------------------------------------------------------------
    /// <summary>
    /// Marketing data for a repair order
    /// </summary>
    public class RepairOrderMarketingInformation : XmlVersionConvertableBase
    {
        #region XmlTag
        /// <summary>
        /// The referrer and custom-field tags name wrapper elements written around the nested
        /// object's own content, while the age range is recognised through
        /// CustomerAgeRange.XmlRootTag.
        /// </summary>
        class XmlTag
        {
            public const string Root = "repairOrderMarketingInformation";
            public const string Gender = "gender";
            public const string PrimaryReferrer = "priReferrer";
            public const string SecondaryReferrer = "secReferrer";
            public const string CustomField1 = "customField1";
            public const string CustomField2 = "customField2";
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public RepairOrderMarketingInformation()
        {
        }
        #endregion

        #region Gender
        private char? _gender;
        public char? Gender
        {
            get { return _gender; }
            set
            {
                // Only null, 'M' or 'F' pass the assertion, so a lowercase 'm' fails it. ReadXml
                // assigns through this setter, so a gender read from XML gets the same check.
                Asserter.Assert(value == null || value == 'M' || value == 'F', "invalid gender");
                _gender = value;
            }
        }
        #endregion

        #region AgeRange
        /// <summary>
        /// Customer age range for a repair order
        /// </summary>
        public CustomerAgeRange AgeRange
        {
            get; set;
        }
        #endregion

        #region PrimaryReferrer
        /// <summary>
        /// Primary Referrer 
        /// </summary>
        public Referrer PrimaryReferrer
        {
            get; set;
        }
        #endregion

        #region SecondaryReferrer
        /// <summary>
        /// Secondary Referrer
        /// </summary>
        public Referrer SecondaryReferrer
        {
            get; set;
        }
        #endregion

        #region CustomField1
        /// <summary>
        /// Custom Field 1
        /// </summary>
        public CustomerCustomField CustomField1
        {
            get; set;
        }
        #endregion

        #region CustomField2
        /// <summary>
        /// Custom Field 2
        /// </summary>
        public CustomerCustomField CustomField2
        {
            get; set;
        }
        #endregion

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.Gender = XmlUtility.ReadOptionalElementAsChar(xmlReader, XmlTag.Gender);

            // Each check below compares the reader's current element name. If an element is
            // absent, the next check sees the following element instead, and an element out of
            // order is simply not consumed.
            if (xmlReader.Name == CustomerAgeRange.XmlRootTag)
            {
                this.AgeRange = (CustomerAgeRange)new CustomerAgeRange().ReadFullXml(xmlReader);
            }

            if (xmlReader.Name == XmlTag.PrimaryReferrer)
            {
                // Consumes the priReferrer start tag so Referrer.ReadXml starts on the referrer's
                // inner content. ReadEndElement then consumes the matching end tag and leaves the
                // reader on the next sibling.
                xmlReader.ReadStartElement();

                this.PrimaryReferrer = new Referrer();
                this.PrimaryReferrer.ReadXml(xmlReader);

                xmlReader.ReadEndElement();
            }

            if (xmlReader.Name == XmlTag.SecondaryReferrer)
            {
                xmlReader.ReadStartElement();

                this.SecondaryReferrer = new Referrer();
                this.SecondaryReferrer.ReadXml(xmlReader);

                xmlReader.ReadEndElement();
            }

            // Custom fields are read whenever their element is present, with no version check on
            // this side.
            if (xmlReader.Name == XmlTag.CustomField1)
            {
                xmlReader.ReadStartElement();

                this.CustomField1 = new CustomerCustomField();
                this.CustomField1.ReadXml(xmlReader);

                xmlReader.ReadEndElement();
            }

            if (xmlReader.Name == XmlTag.CustomField2)
            {
                xmlReader.ReadStartElement();

                this.CustomField2 = new CustomerCustomField();
                this.CustomField2.ReadXml(xmlReader);

                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// Emits the parts in the same order ReadXml expects and skips a nested part that is null.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Gender, this.Gender);

            if (this.AgeRange != null)
            {
                this.AgeRange.WriteFullXml(xmlWriter);
            }

            if (this.PrimaryReferrer != null)
            {
                // A named wrapper is needed because both referrers are of type Referrer, and only
                // the wrapper name tells primary from secondary on reading.
                xmlWriter.WriteStartElement(XmlTag.PrimaryReferrer);
                this.PrimaryReferrer.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (this.SecondaryReferrer != null)
            {
                xmlWriter.WriteStartElement(XmlTag.SecondaryReferrer);
                this.SecondaryReferrer.WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            //Prior version 1.46 of RO Custom Field doesn't exist and therefore will fail if we try to Write custom field for backward compatibility
            if (versionNumber >= 46)
            {
                // Because of the version gate, version 45 writes neither custom field even when
                // both are set, while version 46 and above write each non-null one.
                if (this.CustomField1 != null)
                {
                    xmlWriter.WriteStartElement(XmlTag.CustomField1);
                    this.CustomField1.WriteXml(xmlWriter, versionNumber);
                    xmlWriter.WriteEndElement();
                }

                if (this.CustomField2 != null)
                {
                    xmlWriter.WriteStartElement(XmlTag.CustomField2);
                    this.CustomField2.WriteXml(xmlWriter, versionNumber);
                    xmlWriter.WriteEndElement();
                }
            }
        }

    }
}
