using System.Linq;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Additional information not found on the edi that may be used during the
    /// Assignment Process.
    /// </summary>
    public class AdditionalAssignmentInformation : XmlVersionConvertableBase
    {
        public AdditionalAssignmentInformation()
        {
        }

        #region    Properties

        /// <summary>
        /// The email address of the owner.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The owner's preferred method of communication.  This will only be used when creating an assignment from a copy (cross assigning).
        /// </summary>
        public CommPreferenceType? CommPreferenceType { get; set; }

        /// <summary>
        /// The index of the owner's preferred phone number in the phone list.  This will only be used when creating an assignment from a copy (cross assigning).
        /// </summary>
        public byte? CommPreferencePhoneIndex { get; set; }

        /// <summary>
        /// The primary referrer for this assignment.
        /// </summary>
        public Referrer PrimaryReferrer { get; set; }

        
        #endregion

        #region    XML Read / Write

        /// <summary>
        /// Xml tags will be stores in this class so they will be blatantly visible as
        /// part of the whole
        /// </summary>
        static class XmlTag
        {
            public const string Root = "additionalAssignmentInformation";
            public const string Email = "email";
            public const string CommPreferenceType = "commPreferenceType";
            public const string CommPreferencePhoneIndex = "commPreferencePhoneIndex";
            public const string PrimaryReferrer = "primaryReferrer";
        }

        /// <summary>
        /// The xml tag for the root node that needs to be parsed for this domain
        /// </summary>
        public static string XmlRootTag { get { return XmlTag.Root; } }

        /// <summary>
        /// The xml tag for the root node that needs to be parsed for this domain
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// populates from 'done xml' format.
        /// </summary>
        /// <param name="xmlReader">The xml reader positioned at a 'XmlRoot' start tag</param>
        /// <param name="versionNumber">version number</param>
        /// <exception cref="XmlReadException">Error reading xml.</exception>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            Email = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Email);
            // The preference is carried as its byte value and cast back to the enum. A missing
            // element gives null.
            CommPreferenceType = (CommPreferenceType?)XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.CommPreferenceType);
            CommPreferencePhoneIndex = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.CommPreferencePhoneIndex);
            // The referrer is optional and is wrapped in its own primaryReferrer element. The
            // wrapper's start and end tags are consumed here, around the referrer's inner fields.
            if (xmlReader.Name == XmlTag.PrimaryReferrer)
            {
                xmlReader.ReadStartElement();
                this.PrimaryReferrer = new Referrer();
                // Only the referrer's inner fields are read, because the wrapper element takes the
                // place of the referrer's own root.
                this.PrimaryReferrer.ReadXml(xmlReader, versionNumber);
                xmlReader.ReadEndElement();
            }
        }

        /// <summary>
        /// writes to 'done xml' format.
        /// </summary>
        /// <param name="xmlWriter">The xml writer. It must be in a state for writing an element.</param>
        /// <param name="versionNumber">version number</param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Email, Email);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CommPreferenceType, (byte?)CommPreferenceType);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CommPreferencePhoneIndex, CommPreferencePhoneIndex);
            // The referrer is written only for versions 40 and later, so older readers never
            // receive the element.
            if (PrimaryReferrer != null && versionNumber >= 40)
            {
                xmlWriter.WriteStartElement(XmlTag.PrimaryReferrer);
                ((XmlConvertableBase)PrimaryReferrer).WriteXml(xmlWriter);
                xmlWriter.WriteEndElement();
            }
        }


        #endregion XML Read / Write
    }
}
