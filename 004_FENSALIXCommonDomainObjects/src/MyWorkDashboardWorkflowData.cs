/*
 * Carries the work dashboard's message, task and estimate counters, serialized in a
 * version-dependent layout. The four message and task counts are always read and written. The two
 * estimate counts take part only from version 22: ReadXml tests the version itself, and WriteXml
 * passes 22 as the threshold to the versioned write helper. Both directions must use the same
 * threshold and the same order for the forward-only reader to line up.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MyWorkDashboardWorkflowData : XmlVersionConvertableBase
    {
        #region Xml Properties

        public int UnreadMessages { get; set; }
        public int TasksAssignedToMe { get; set; }
        public int OverdueTasksAssignedToMe { get; set; }
        public int TasksCreatedByMe { get; set; }

        // Added for new version number
        public int MyEstimatesInReview { get; set; }
        public int MyEstimatesActionRequired { get; set; }

        #endregion //Xml Properties

        #region XmlConvertableBase Members

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(System.Xml.XmlReader xmlReader, int versionNumber)
        {
            UnreadMessages = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.UnreadMessages);
            TasksAssignedToMe = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TasksAssignedToMe);
            OverdueTasksAssignedToMe = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.OverdueTasksAssignedToMe);
            TasksCreatedByMe = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.TasksCreatedByMe);

            //Added for new version number
            if (versionNumber >= 22)
            {
                // For a version below 22 these two reads are skipped, so on a freshly constructed
                // object MyEstimatesInReview and MyEstimatesActionRequired stay 0; version 21, for
                // example, yields only the first four counters.
                MyEstimatesInReview = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.MyEstimatesInReview);
                MyEstimatesActionRequired = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.MyEstimatesActionRequired);
            }
        }

        public override void WriteXml(System.Xml.XmlWriter xmlWriter, int versionNumber)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UnreadMessages, UnreadMessages);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TasksAssignedToMe, TasksAssignedToMe);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OverdueTasksAssignedToMe, OverdueTasksAssignedToMe);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TasksCreatedByMe, TasksCreatedByMe);

            //Added for new version number
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.MyEstimatesInReview, versionNumber, 22, MyEstimatesInReview);
            // Like the line above, this passes 22 so it lines up with the version check in
            // ReadXml; raising one threshold without the other would leave reader and writer
            // disagreeing about these elements.
            XmlUtility.WriteRequiredElementVersionXml(xmlWriter, XmlTag.MyEstimatesActionRequired, versionNumber, 22, MyEstimatesActionRequired);
        }
        #endregion //XmlConvertableBase Members

        #region XmlTag

        /// <summary>
        /// Static holder of element names; the two estimate names are only used for version 22 and
        /// later.
        /// </summary>
        private static class XmlTag
        {
            #region Constants

            public const string Root = "myWorkDashboardWorkflowData";
            public const string UnreadMessages = "unreadMessages";
            public const string TasksAssignedToMe = "tasksAssignedToMe";
            public const string OverdueTasksAssignedToMe = "overdueTasksAssignedToMe";
            public const string TasksCreatedByMe = "tasksCreatedByMe";

            //Added for new version number
            public const string MyEstimatesInReview = "myEstimatesInReview";
            public const string MyEstimatesActionRequired = "myEstimatesActionRequired";

            #endregion
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every counter at 0 until ReadXml or the property setters assign them.
        /// </summary>
        public MyWorkDashboardWorkflowData()
        {
        }

        #endregion //Constructors
    }
}
