namespace FENSALIX.Common.DomainObjects
{
    using System.ComponentModel;

    /// <summary>
    /// NoteCategoryID.
    /// </summary>
    public enum NoteCategoryType
    {
        /// <summary>
        /// Note category for incoming communications (pertaining to emails and phone calls).
        /// </summary>
        [Description("Incoming Communication")]
        IncomingCommunication = 1,

        /// <summary>
        /// Note category for outgoing communications (pertaining to emails and phone calls).
        /// </summary>
        [Description("Outgoing Communication")]
        OutgoingCommunication = 2,

        /// <summary>
        /// Note category for status update (pertaining to the workfile flow).
        /// </summary>
        [Description("Status Update")]
        StatusUpdate = 3,

        /// <summary>
        /// Note category for internal memos.
        /// </summary>
        [Description("Internal Memo")]
        InternalMemo = 4,

        /// <summary>
        /// Note category for insurance message (internal to workfile only).
        /// </summary>
        [Browsable(false)]
        [Description("Insurance Message")]
        InsuranceMessage = 5,

        /// <summary>
        /// Note category for estimate review (internal to workfile only).
        /// </summary>
        [Description("Estimate Review")]
        EstimateReview = 6,

        /// <summary>
        /// Note category for customer messages.
        /// </summary>
        [Description("Customer Message")]
        [Browsable(false)]
        CustomerMessage = 7,

        /// <summary>
        /// Note category for Contact Center notes.
        /// </summary>
        [Browsable(false)]
        [Description("Contact Center")]
        ContactCenter = 8,

        /// <summary>
        /// Note category for web customer inbound message.
        /// </summary>
        [Description("Web, Customer Message")]
        [Browsable(false)]
        WebCustomerMessage = 20,

        /// <summary>
        /// Note category for web customer outbound reply.
        /// </summary>
        [Browsable(false)]
        [Description("Web, Reply")]
        WebReply = 21,

        /// <summary>
        /// Note category for calls where a repair was sold.
        /// </summary>
        [Description("Call, Sell Repair")]
        [Browsable(false)]
        CallSellRepair = 22,

        /// <summary>
        /// Note category for general call conversations.
        /// </summary>
        [Browsable(false)]
        [Description("Call, Update Status")]
        CallUpdateStatus = 23,

        /// <summary>
        /// Note category for calls concerning a repair delay.
        /// </summary>
        [Description("Call, Repair Delayed")]
        [Browsable(false)]
        CallRepairDelayed = 24,

        /// <summary>
        /// Note category for calls concerning a completed repair.
        /// </summary>
        [Description("Call, Repair Complete")]
        [Browsable(false)]
        CallRepairComplete = 25,

        /// <summary>
        /// Note category for calls based on a general call conversation.
        /// </summary>
        [Description("Call, General")]
        [Browsable(false)]
        CallGeneral = 26,

        /// <summary>
        /// Note category for sent emails where a repair was sold.
        /// </summary>
        [Description("Email, Automatic Status Update")]
        [Browsable(false)]
        EmailAutomaticStatusUpdate = 27,

        /// <summary>
        /// Note category for email reply received from a sent email where a repair was sold.
        /// </summary>
        [Description("Email, Reply")]
        [Browsable(false)]
        EmailReply = 28,

        /// <summary>
        /// Note category for inbound customer emails.
        /// </summary>
        [Browsable(false)]
        [Description("Email, Customer Message")]
        EmailCustomerMessage = 29,

        /// <summary>
        /// Note category for sent texts where a repair was sold.
        /// </summary>
        [Description("Text, Automatic Status Update")]
        [Browsable(false)]
        TextAutomaticStatusUpdate = 30,

        /// <summary>
        /// Note category for inbound customer texts.
        /// </summary>
        [Description("Text, Reply")]
        [Browsable(false)]
        TextReply = 31,

        /// <summary>
        /// Note category for inbound customer texts.
        /// </summary>
        [Browsable(false)]
        [Description("Text, Customer Message")]
        TextCustomerMessage = 32,

        /// <summary>
        /// Note category for customer satisfaction survey received.
        /// </summary>
        [Browsable(false)]
        [Description("CSI Survey, received")]
        CSISurveyReceived = 33,

        /// <summary>
        /// Note category for Hot Sheet acknowledgement update, always internal, always not editable.
        /// </summary>
        [Description("Hot sheet, acknowledged")]
        [Browsable(false)]
        HotSheetAcknowledged = 34,

        /// <summary>
        /// Note category for customer satisfaction survey sent via email.
        /// </summary>
        [Browsable(false)]
        [Description("CSI survey, sent via email")]
        EmailCSISurveySent = 35,

        /// <summary>
        /// Note category for post-delivery survey sent via email.
        /// </summary>
        [Description("Post delivery survey, sent via email")]
        [Browsable(false)]
        EmailPostDeliverySurveySent = 36,

        /// <summary>
        /// Note category for the received post-delivery survey feedback, always internal, always not editable.
        /// </summary>
        [Browsable(false)]
        [Description("Post delivery feedback, received")]
        PostDeliveryFeedbackReceived = 37,

        /// <summary>
        /// Note category for customer satisfaction survey sent via text.
        /// </summary>
        [Browsable(false)]
        [Description("CSI survey, sent via text")]
        TextCSISurveySent = 38,

        /// <summary>
        /// Note category for post-delivery survey sent via text.
        /// </summary>
        [Browsable(false)]
        [Description("Post delivery survey, sent via text")]
        TextPostDeliverySurveySent = 39,

        /// <summary>
        /// Note category for sent emails when repair delayed.
        /// </summary>
        [Description("Email, repair delayed")]
        [Browsable(false)]
        EmailRepairDelayed = 40,

        /// <summary>
        /// Note category for sent emails when repair completed.
        /// </summary>
        [Description("Email, repair complete")]
        [Browsable(false)]
        EmailRepairComplete = 41,

        /// <summary>
        /// Note category for specific status updates sent via email.
        /// </summary>
        [Browsable(false)]
        [Description("Email, status update")]
        EmailStatusUpdate = 42,

        /// <summary>
        /// Note category for other general emails sent to customer.
        /// </summary>
        [Browsable(false)]
        [Description("Email, general")]
        EmailGeneral = 43,

        /// <summary>
        /// Note category for sent texts when repair delayed.
        /// </summary>
        [Browsable(false)]
        [Description("Text, repair delayed")]
        TextRepairDelayed = 44,

        /// <summary>
        /// Note category for sent texts when repair completed.
        /// </summary>
        [Description("Text, repair complete")]
        [Browsable(false)]
        TextRepairComplete = 45,

        /// <summary>
        /// Note category for specific status updates send via text.
        /// </summary>
        [Description("Text, status update")]
        [Browsable(false)]
        TextStatusUpdate = 46,

        /// <summary>
        /// Note category for other general texts sent to customer.
        /// </summary>
        [Browsable(false)]
        [Description("Text, general")]
        TextGeneral = 47,
    }
}
