/*
 * Represents a user message with sender, timestamps, text, optional content XML, recipients and
 * sender type, serialized through version-aware ReadXml and WriteXml. Several read-only helpers
 * split MessageText on \n and parse labelled lines such as the repair order ID or vehicle owner
 * out of it. When writing for a version below 37, WriteXml drops content XML that holds a CMS
 * notification tag. For a CMR tag it folds the NotificationContent fields into a labelled text
 * header that those helpers can parse back out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// UserMessage object class.
    /// </summary>
    [Serializable]
    public class UserMessage : XmlVersionConvertableBase
    {
        #region XML properties
        public Int64? MessageID { get; set; }
        public Guid? ConversationGuid { get; set; }
        public Int32 SenderUserID { get; set; }
        public Int32? SenderWorkerID { get; set; }
        public String SenderDisplayName { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public String MessageText { get; set; }
        public String ContentUrl { get; set; }
        public String ContentFollowUrl { get; set; }
        public String ContentXml { get; set; }
        public Boolean IsGlobal { get; set; }
        public Boolean IsSender { get; set; }
        public DateTime? ReadDateTime { get; set; }
        public UserMessageSenderType? UserMessageSenderType { get; set; }
        #endregion

        #region Private properties
        #region RepairOrderID Private properties
        private const String CustomerMessageLineText = "Customer Message: ";
        private const String VehicleOwnerPhoneLineText = "Vehicle Owner Phone: ";
        private const String VehicleOwnerLineText = "Vehicle Owner: ";
        private const String VehicleLineText = "Vehicle: ";
        private const String RepairOrderIDLineText = "Repair Order ID: ";
        private const String RepairOrderNumberLineText = "Repair Order Number: ";
        private const String ConversationGuidLineText = "Conv GUID: ";
        #endregion
        #endregion
        #region Property Helpers
        /// <summary>
        /// True when the sender type is one of the two listed types. Otherwise it is true only when
        /// the text carries the customer message label, and a null sender type falls through to
        /// that text check.
        /// </summary>
        public Boolean IsCustomerMessage
        {
            get
            {
                return 
                    UserMessageSenderType == DomainObjects.UserMessageSenderType.Customer
                    || UserMessageSenderType == DomainObjects.UserMessageSenderType.Carwise
                    || (!string.IsNullOrEmpty(MessageText) && MessageText.Contains(CustomerMessageLineText));
            }
        }

        /// <summary>
        /// Returns the RepairOrderID or Null.  When the RO ID is
        /// valid it will be determined from the MessageText.
        /// </summary>
        public Int64? RepairOrderID
        {
            get
            {
                // Only lines containing the label are parsed, using the text after the label. A
                // line that fails Int64.TryParse is skipped so a later line can still supply the
                // ID. Default parsing allows surrounding whitespace, so a trailing \r left by the
                // split does not block a match. For 'Repair Order ID: 1234' the result is 1234.
                if (!string.IsNullOrEmpty(MessageText) && MessageText.Contains(RepairOrderIDLineText))
                {
                    String[] messageLines = MessageText.Split(new String[] { "\n" }, StringSplitOptions.None);
                    foreach (String line in messageLines)
                    {
                        if (line.Contains(RepairOrderIDLineText))
                        {
                            String idLine = line.Split(new String[] { RepairOrderIDLineText }, StringSplitOptions.None)[1];
                            Int64 idValue = 0;
                            if (Int64.TryParse(idLine, out idValue))
                                return idValue;
                        }
                    }
                }
                return null;
            }
        }

        public String MessageTextWithoutHeader
        {
            get
            {
                if (!string.IsNullOrEmpty(MessageText) && MessageText.Contains(CustomerMessageLineText))
                {
                    // Skips the label and the two characters right after it, and drops any text
                    // before the label; 'Customer Message: \r\nHi' yields 'Hi'.
                    return MessageText.Substring((MessageText.IndexOf(CustomerMessageLineText) + CustomerMessageLineText.Length) + 2);
                }
                return MessageText;
            }
        }

        public String MessageTextWithNoHeader
        {
            get
            {
                if (!string.IsNullOrEmpty(MessageText) && MessageText.Contains(CustomerMessageLineText))
                {
                    // Starts right after the label, keeping whatever separator follows, and passes
                    // the rest through SafeTrim instead of skipping a fixed two characters.
                    return MessageText.Substring((MessageText.IndexOf(CustomerMessageLineText) + CustomerMessageLineText.Length)).SafeTrim();
                }
                return MessageText;
            }
        }

        public String VehicleOwnerText
        {
            get
            {
                // Returns the text after the label on the first line that has it. It returns an
                // empty string when MessageText is null, empty or has no such line. The phone line
                // never matches, because its label has no colon straight after 'Owner'.
                if (!string.IsNullOrEmpty(MessageText) && MessageText.Contains(VehicleOwnerLineText))
                {
                    String[] messageLines = MessageText.Split(new String[] { "\n" }, StringSplitOptions.None);
                    foreach (String line in messageLines)
                    {
                        if (line.Contains(VehicleOwnerLineText))
                        {
                            return line.Split(new String[] { VehicleOwnerLineText }, StringSplitOptions.None)[1];
                        }
                    }
                }
                return string.Empty;
            }
        }

        public String MessageTextWithoutID
        {
            get
            {
                // Returns MessageText unchanged unless it has a repair order ID line. Otherwise it
                // removes repair order number lines when they carry no value, then drops every
                // repair order ID and conversation GUID line. The remaining lines are rejoined
                // with AppendLine, so the result ends with a line break.
                if (!string.IsNullOrEmpty(MessageText) && MessageText.Contains(RepairOrderIDLineText))
                {
                    String[] messageLines = MessageText.Split(new String[] { "\n" }, StringSplitOptions.None);
                    // repairOrderNumberExists needs a non-null MessageText, which the check above
                    // guarantees.
                    if (!repairOrderNumberExists())
                        messageLines = messageLines.Where(x => !x.Contains(RepairOrderNumberLineText)).ToArray();

                    StringBuilder messageBuilder = new StringBuilder();
                    foreach (String messageLine in messageLines)
                        if (!messageLine.Contains(RepairOrderIDLineText) && !messageLine.Contains(ConversationGuidLineText))
                            messageBuilder.AppendLine(messageLine);
                    return messageBuilder.ToString();
                }
                return MessageText;
            }
        }
        #endregion
        #region Xml Tags
        private class XmlTag
        {
            public const String Root = "userMessage";
            public const String MessageID = "messageID";
            public const String ConversationGuid = "conversationGuid";
            public const String SenderUserID = "senderUserID";
            public const String SenderWorkerID = "senderWorkerID";
            public const String SenderDisplayName = "senderDisplayName";
            public const String CreatedDateTime = "createdDateTime";
            public const String MessageText = "messageText";
            public const String ContentUrl = "contentUrl";
            public const String ContentFollowUrl = "contentFollowUrl";
            public const String IsGlobal = "isGlobal";
            public const String IsSender = "isSender";
            public const String ReadDateTime = "readDateTime";
            public const String ContentXml = "contentXml";
            public const String UserMessageSenderType = "userMessageSenderType";
        }
        #endregion
        #region Fields
        /// <summary>
        /// The readonly reference is filled in place by ReadXml through CollectionXmlConverter.
        /// WriteXml writes it between ReadDateTime and the sender type.
        /// </summary>
        public readonly List<User> Recipients = new List<User>();
        #endregion
        #region Constructors

        public UserMessage()
        {
            // Each new message gets its own conversation GUID and the current local time; ReadXml
            // assigns both properties again when loading.
            this.ConversationGuid = Guid.NewGuid();
            this.CreatedDateTime = DateTime.Now;
        }
        #endregion
        #region IXmlConvertable Members
        public override String XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // Elements are read in the same sequence WriteXml writes them, so a new field must go
            // at the same position in both methods.
            MessageID = XmlUtility.ReadOptionalElementAsInt64(xmlReader, XmlTag.MessageID);
            ConversationGuid = XmlUtility.ReadOptionalElementAsGuid(xmlReader, XmlTag.ConversationGuid);
            SenderUserID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.SenderUserID);
            SenderWorkerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.SenderWorkerID);
            SenderDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.SenderDisplayName);
            CreatedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.CreatedDateTime);
            MessageText = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.MessageText);
            ContentUrl = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ContentUrl);
            ContentFollowUrl = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ContentFollowUrl);
            ContentXml = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.ContentXml);
            IsGlobal = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsGlobal);
            IsSender = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsSender);
            ReadDateTime = XmlUtility.ReadOptionalElementAsDateTime(xmlReader, XmlTag.ReadDateTime);
            CollectionXmlConverter.ReadFullXml(xmlReader, Recipients);
            // Read last, after Recipients, matching the position WriteXml gives it.
            UserMessageSenderType = XmlUtility.ReadOptionalElementAsEnumName<UserMessageSenderType>(xmlReader, XmlTag.UserMessageSenderType);
        }

        /// <summary>
        /// The version checks below rewrite ContentXml and MessageText only in the output, so
        /// writing for an old version leaves the object as it was.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.MessageID, MessageID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ConversationGuid, ConversationGuid);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SenderUserID, SenderUserID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SenderWorkerID, SenderWorkerID);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.SenderDisplayName, SenderDisplayName);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.CreatedDateTime, CreatedDateTime);

            // I'm not sure where to put this version check, but the idea is that a lot of the user message contents have been marked as Obsolete, so rather than putting
            // that content on the wire all the time, let's not send it to an older version of the product.
            String messageText = MessageText;
            String contentXml = ContentXml;
            // Checked before the CMR branch, so content XML holding both notification tags is
            // simply dropped. For version 37 and above, or for empty content, both values pass
            // through unchanged.
            if (versionNumber < 37
                && !String.IsNullOrEmpty(ContentXml)
                && ContentXml.Contains("<nt>CMS</nt>")
                )
            {
                contentXml = null;
            }
            // this notificationType is going to be Obsolete in the latest version of the product
            else if (versionNumber < 37
                     && !String.IsNullOrEmpty(ContentXml)
                     && ContentXml.Contains("<nt>CMR</nt>"))
            {
                // The CMR content is parsed so its fields can be carried as plain text for
                // versions below 37.
                NotificationContent content = new NotificationContent();
                content.Deserialize(ContentXml);
                Int64 roID = 0;
                String roNumber = String.Empty;
                String vehicleOwner = String.Empty;
                String vehicleOwnerPhone = String.Empty;
                String vehicleDescription = String.Empty;

                // Each field keeps its empty default unless NotificationContent has a value under
                // the given key.
                if (content.Properties["roNum"] != null)
                    roNumber = content.Properties["roNum"];

                if (content.Properties["onfl"] != null)
                    vehicleOwner = content.Properties["onfl"];

                if (content.Properties["op"] != null)
                    vehicleOwnerPhone = content.Properties["op"];

                if (content.Properties["v"] != null)
                    vehicleDescription = content.Properties["v"];
                
                // roID stays 0 when the link has no roID parameter or it does not parse, so the
                // header then reads 'Repair Order ID: 0'.
                Int64 parsedRoID = 0;
                if (content.Link.Parameters["roID"] != null)
                    if (Int64.TryParse(content.Link.Parameters["roID"], out parsedRoID))
                        roID = parsedRoID;

                // Each header line is its label followed by the value, using the same labels that
                // RepairOrderID, VehicleOwnerText and MessageTextWithoutID search for.
                String convGuid = String.Format("{0}{1}", ConversationGuidLineText, ConversationGuid);
                String roIDText = String.Format("{0}{1}", RepairOrderIDLineText, roID);
                String roNumberText = String.Format("{0}{1}", RepairOrderNumberLineText, roNumber);
                String vehOwnerText = String.Format("{0}{1}", VehicleOwnerLineText, vehicleOwner);
                String vehOwnerPhoneText = String.Format("{0}{1}", VehicleOwnerPhoneLineText, vehicleOwnerPhone);
                String vehText = String.Format("{0}{1}", VehicleLineText, vehicleDescription);
                // MessageTextWithoutHeader drops a header the message already has, so it does not
                // get a second one.
                String msgText = String.Format("{0}{1}{2}{3}", CustomerMessageLineText, Environment.NewLine, Environment.NewLine, this.MessageTextWithoutHeader);

                // Six header lines, each ended by Environment.NewLine, followed by the customer
                // message block. With roID 42 the second line is 'Repair Order ID: 42', so
                // RepairOrderID on the read-back message returns 42.
                messageText = String.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}",
                               convGuid, Environment.NewLine,
                               roIDText, Environment.NewLine,
                               roNumberText, Environment.NewLine,
                               vehOwnerText, Environment.NewLine,
                               vehOwnerPhoneText, Environment.NewLine,
                               vehText, Environment.NewLine,
                               msgText);
                // Content XML is dropped because its fields now travel in the message text.
                contentXml = null;
            }
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MessageText, messageText);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ContentUrl, ContentUrl);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ContentFollowUrl, ContentFollowUrl);
            // Writes the local copy, which may have been cleared or replaced above, not the
            // ContentXml property.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.ContentXml, versionNumber, 3, contentXml);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsGlobal, IsGlobal);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsSender, IsSender);
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ReadDateTime, ReadDateTime);
            CollectionXmlConverter.WriteFullXml(xmlWriter, Recipients);
            XmlUtility.WriteOptionalElementVersionXml(xmlWriter, XmlTag.UserMessageSenderType, versionNumber, 29, UserMessageSenderType);
        }

        private Boolean repairOrderNumberExists()
        {
            if (MessageText.Contains(RepairOrderNumberLineText))
            {
                String[] messageLines = MessageText.Split(new String[] { "\n" }, StringSplitOptions.None);
                // Compares the first matching line's length with the label's length, so a line
                // holding only the label counts as having no number. First cannot throw here,
                // because the Contains check above found the label and the label holds no \n.
                return messageLines.First(x => x.Contains(RepairOrderNumberLineText)).Length != RepairOrderNumberLineText.Length;
            }
            return false;
        }
        #endregion
    }
}
