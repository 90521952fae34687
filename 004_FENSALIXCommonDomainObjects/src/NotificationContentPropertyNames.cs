/*
 * Holds the short string keys and codes used in notification content, sorted into nested static
 * classes: DocumentParameters names the identifiers that tie content to a document,
 * NotificationTypes gives compact type codes, and Properties names the individual content values,
 * with deeper nesting for change review, electronic purchase order and repair methods data. Every
 * member is a const string, so its value is copied into each calling assembly at compile time.
 * Changing a value needs every caller rebuilt, and content written with the old string will not
 * match the new one.
 */
namespace FENSALIX.Common.DomainObjects
{
    public static class NotificationContentPropertyNames
    {
        /// <summary>
        /// Keys for document identifiers; the three values differ from one another, so all three
        /// can sit in one set of content without clashing.
        /// </summary>
        public static class DocumentParameters
        {
            public const string AssignmentID       = "aID";
            public const string PathwaysWorkfileID = "pwID";
            public const string RepairOrderID     = "roID";
        }

        /// <summary>
        /// Type codes of two to four capitals; all seventeen values are distinct, so each code maps
        /// back to exactly one constant here.
        /// </summary>
        public static class NotificationTypes
        {
            public const string AssignmentReceived = "AR";
            public const string AssignmentUpdated = "AU";
            public const string AssignmentCancelled = "AC";
            public const string SupplementAssignment = "SA";
            public const string WorkfileCopyReceived = "WC";
            public const string InsuranceMessage = "IM";
            public const string UserCreated = "UC";
            public const string FeedbackSubmitted = "FS";
            public const string ShutdownMessage = "SM";
            public const string OwnerObtainedEstimatingRequest = "OOER";
            public const string RepairMethods = "RM";
            public const string ElectronicPurchaseOrder = "EPO";

            public const string CustomerMessageReceived = "CMR";
            public const string CustomerMessageSent = "CMS";
            public const string ChangeReviewReceived = "CRR";
            public const string EstimateAccepted = "EA";
            public const string EstimateDeclined = "ED";
        }

        public static class Properties
        {
            public const string NotificationEventTypeNotConfigured = "etnc"; // Notification Event Type Not Configured
            public const string InsuranceCompany                   = "ic";
            public const string ClaimNumber                        = "cn";
            public const string OwnerName                          = "on";
            public const string OwnerNameFirstLast                 = "onfl";
            public const string OwnerPhone                         = "op";
            public const string Vehicle                            = "v";
            public const string Appointment                        = "ap";
            public const string EstimatorInstructions              = "ei";
            public const string RetrievalCode                      = "rc";
            public const string SenderName                         = "sn";
            public const string Subject                            = "sj";
            public const string MessageText                        = "mt";
            public const string UserName                           = "un";
            public const string DisplayName                        = "dn";
            public const string Roles                              = "r";
            public const string Locations                          = "l";
            public const string Feedback                           = "f";
            public const string ConfirmationNumber                 = "cn";
            public const string MinutesToShutdown                  = "mts";
            /// <summary>
            /// Unlike the abbreviated keys around them, these three use full camel-case words as
            /// their values.
            /// </summary>
            public const string IconResID                          = "iconResID";
            public const string IsPrintable                        = "isPrintable";
            public const string NormalizeNewLines                  = "normalizeNewLines";
            public const string IsOpenShop                         = "ios";
            public const string AuditID                            = "auID";
            public const string RepairOrderNumber                  = "roNum";
            public const string FileStatus                         = "fStat";
            public const string RequestID                          = "reqId";
            public const string ReviewerName                       = "rvwrName";
            public const string ReviewerLicenseNumber              = "rvwrLicenseNum";
            public const string ReviewerNotes                      = "rvwrNotes";

            /// <summary>
            /// Nested groups keep the keys of one notification kind together; none of their values
            /// repeats a key of the outer Properties class.
            /// </summary>
            public static class ChangeReview
            {
                public const string ChangeReviewPathwaysXmlID = "crpwxmlID";
            }

            /// <summary>
            /// Shares its name with NotificationTypes.ElectronicPurchaseOrder, as RepairMethods
            /// below does with NotificationTypes.RepairMethods; inside Properties the bare name
            /// resolves to this nested class, so code there must qualify NotificationTypes to reach
            /// the type code string.
            /// </summary>
            public static class ElectronicPurchaseOrder
            {
                public const string Status = "status";
                public const string VendorName = "vendorName";
                public const string VendorOrderNumber = "vendorOrderNumber";
                public const string ExpectedDelivery = "expectedDelivery";
                public const string PurchaseOrderNumberDisplay = "purchaseOrderNumberDisplay";
                public const string PurchaseOrderID = "purchaseOrderID";
            }

            public static class RepairMethods
            {
                public const string SubTitle = "subTitle";
                public const string ShowBuyNowButton = "showBuyNowBtn";
                public const string ShowStartNowButton = "showStartNowBtn";
                public const string ToolbarText = "toolbarText";
            }
        }
    }
}
