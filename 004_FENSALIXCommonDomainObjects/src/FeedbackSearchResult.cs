/*
 * A feedback search result that converts to and from XML as eight flat child elements. WriteXml
 * and ReadXml treat every field as required and handle them in the same order. Priority, Subject
 * and Status are stored as integers and cast back to their enum types on read. The root tag is
 * available both as the static XmlRootTag, which needs no instance, and through the XmlTagRoot
 * override.
 */
using System;
using FENSALIX.Framework;

using FENSALIX.Framework.Xml;





namespace FENSALIX.Common.DomainObjects

{
    /// <summary>
    /// Plain XmlConvertableBase, so unlike versioned types its ReadXml and WriteXml take no version
    /// number.
    /// </summary>
    public sealed class FeedbackSearchResult : XmlConvertableBase {
        
        public long ID { get; set;}
        public string SubmittedByUserName { get; set;}
        public string SubmittedByDisplayName { get; set;}
        public DateTime CreatedDateTime { get; set;}
        public FeedbackPriority Priority { get; set;}
        public FeedbackSubject Subject { get; set;}
        public FeedbackStatus Status { get; set;}
        public string Description { get; set;}

        #region XML concept support

        
        private static class XmlTag
        {
            
            public const string Root = "feedbackSearchResult";

            public const string ID = "id";
            /// <summary>
            /// These two names are PascalCase while the others are camelCase; XML element names are
            /// case-sensitive, so they must match exactly.
            /// </summary>
            public const string SubmittedByUserName = "SubmittedByUserName";
            public const string SubmittedByDisplayName = "SubmittedByDisplayName";
            public const string CreatedDateTime = "createdDateTime";
            public const string Priority = "priority";
            public const string Subject = "subject";
            public const string Status = "status";
            public const string Description = "description";
        }

        
        /// <summary>
        /// Returns the same constant as XmlTagRoot, so callers can find the root name without an
        /// instance.
        /// </summary>
        public static string XmlRootTag
        {
            get
            {
                return XmlTag.Root;
            }
        }

        
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        
        public override void ReadXml(System.Xml.XmlReader xmlReader)
        {
            this.ID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ID);
            this.SubmittedByUserName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.SubmittedByUserName);
            this.SubmittedByDisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.SubmittedByDisplayName);
            this.CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            // C# casts any integer to an enum, so a number that has no named member is kept as it
            // is and not rejected here.
            this.Priority = (FeedbackPriority)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Priority);
            this.Subject = (FeedbackSubject)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Subject);
            this.Status = (FeedbackStatus)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.Status);
            this.Description = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Description);
        }

        
        public override void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // Written in the same order that ReadXml reads them, with each enum written as its
            // integer value.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, this.ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SubmittedByUserName, this.SubmittedByUserName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SubmittedByDisplayName, this.SubmittedByDisplayName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, this.CreatedDateTime);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Priority, (int)this.Priority);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Subject, (int)this.Subject);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Status, (int)this.Status);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Description, this.Description);
        }

        #endregion

        
    }
}
