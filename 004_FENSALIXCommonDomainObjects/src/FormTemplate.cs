/*
 * Represents a stored text template with a name, owner IDs and timestamps, and serializes it to
 * XML through XmlVersionConvertableBase. TemplateName and TemplateText are the only required
 * elements. The ID, the repairer and user IDs and both timestamps are nullable and written as
 * optional elements. ReadXml reads the seven elements in the exact order WriteXml writes them, and
 * versionNumber plays no part in either.
 */
using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// An object for form templates.
    /// </summary>
    public sealed class FormTemplate : XmlVersionConvertableBase
    {
        #region | Formatter Tags |

        private static class XmlTag
        {
            public const string Root             = "formTemplate";
            public const string ID               = "id";
            public const string TemplateName     = "templateName";
            public const string TemplateText     = "templateText";
            public const string RepairerID       = "repairerID";
            public const string UserID           = "userID";
            public const string CreatedDateTime  = "createdDateTime";
            public const string ModifiedDateTime = "modifiedDateTime";
        }

        #endregion

        #region | Data Members |

        /// <summary>
        /// Nullable members map to optional elements and the two strings to required ones. Changing
        /// a member's type or optionality means changing its reader and writer call together so the
        /// pairs stay matched.
        /// </summary>
        public int?      ID               {get;set;}
        public string    TemplateName     {get;set;}
        public string    TemplateText     {get;set;}
        public int?      RepairerID       {get;set;}
        public int?      UserID           {get;set;}
        public DateTime? CreatedDateTime  {get;set;}
        public DateTime? ModifiedDateTime {get;set;}

        #endregion

        #region | Overrides |

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Each read uses the reader that matches the property type: Int32 for the IDs, DateTime
        /// for the timestamps, and plain strings for name and text.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            this.ID               = XmlUtility.ReadOptionalElementAsInt32 (xmlReader, XmlTag.ID);
            this.TemplateName     = XmlUtility.ReadRequiredElement        (xmlReader, XmlTag.TemplateName);
            this.TemplateText     = XmlUtility.ReadRequiredElement        (xmlReader, XmlTag.TemplateText);
            this.RepairerID       = XmlUtility.ReadOptionalElementAsInt32 (xmlReader, XmlTag.RepairerID);
            this.UserID           = XmlUtility.ReadOptionalElementAsInt32 (xmlReader, XmlTag.UserID);
            this.CreatedDateTime  = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            this.ModifiedDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ModifiedDateTime);
        }

        /// <summary>
        /// The aligned columns mirror ReadXml, so the element order can be checked line by line
        /// against it.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID,              this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TemplateName,    this.TemplateName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TemplateText,    this.TemplateText);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RepairerID,      this.RepairerID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.UserID,          this.UserID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ModifiedDateTime,this.ModifiedDateTime);
        }

        #endregion
    }
}
