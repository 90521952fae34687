namespace FENSALIX.Common.DomainObjects
{
	using System;
	using System.Xml;

	using FENSALIX.Framework;
	using FENSALIX.Framework.Xml;

	#region WorkerTaskTemplate Converter
	/// <summary>
	/// A <see cref="WorkerTaskTemplate"/> is a template used to create a <see cref="WorkerTask"/> for a Worker. 
	/// This object can be converted to and from XML.
	/// </summary>
	public sealed class WorkerTaskTemplate : XmlConvertableBase
	{
		#region XmlTag private nested class definition...

		private sealed class XmlTag
		{
			public const String Root = "workerTaskTemplate";
			public const String WorkerTaskTemplateID = "workerTaskTemplateID";
			public const String WorkflowEvent = "workflowEvent";
            public const String RepairFacilityID = "repairFacilityID";
            public const String DurationMinutes = "durationMinutes";
            public const String IsActive = "isActive";
            public const String Comments = "comments";
		}

		#endregion

        #region Members and Properties

        /// <summary>
        /// <para>
        /// Gets or sets the associated <see cref="WorkerTaskTemplate"/> ID.
        /// </para>
        /// <para>
        /// The value is <see langword="null" /> if the instance of this
        /// class has not as yet been serialized into the database.
        /// </para>
        /// </summary>
        private Nullable<Int32> _workerTaskTemplateID;
        public Nullable<Int32> ID
        {
            get { return _workerTaskTemplateID; }
            set { _workerTaskTemplateID = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets the associated <see cref="RepairFacility"/> ID.
        /// </para>
        /// </summary>
        private Int32 _repairFacilityID;
        public Int32 RepairFacilityID
        {
            get { return _repairFacilityID; }
            set { _repairFacilityID = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets the <see cref="WorkerTaskType"/> object.
        /// </para>
        /// </summary>
        private WorkerTaskType _workerTaskType;
        public WorkerTaskType WorkerTaskType
        {
            get { return _workerTaskType; }
            set { _workerTaskType = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets a <see cref="WorkflowEvent"/> enum value.
        /// </para>
        /// </summary>
        private WorkflowEvent _workflowEvent;
        public WorkflowEvent WorkflowEvent
        {
            get { return _workflowEvent; }
            set { _workflowEvent = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets a <see cref="WorkerHeader"/> object.
        /// </para>
        /// </summary>
        private WorkerHeader _assignedToWorker;
        public WorkerHeader AssignedToWorker
        {
            get { return _assignedToWorker; }
            set { _assignedToWorker = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets the duration of the calendered time booked for the task, in minutes.
        /// </para>
        /// </summary>
        private Int32 _durationMinutes;
        public Int32 DurationMinutes
        {
            get { return _durationMinutes; }
            set { _durationMinutes = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets whether this template is active and in use.
        /// </para>
        /// </summary>
        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// <para>
        /// Gets or sets the comments for the booked time.
        /// </para>
        /// </summary>
        private String _comments;
        public String Comments
        {
            get { return _comments; }
            set
            {
                // Comments may be null or empty but is limited to 1000 characters; a longer value
                // is rejected before the field changes.
                Asserter.AssertIsValidString("Comments", value, 0, 1000, allowNull: true);
                _comments = value;
            }
        }

        #endregion

        #region XmlSerializable Members

		/// <summary>
		/// Xml root node tag.
		/// </summary>
		public static string XmlRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Xml root node tag.
		/// </summary>
		public override String XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

        /// <summary>
        /// Copies the data from the given XML node into this instance.
        /// </summary>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Elements are read in the same fixed order WriteXml emits them, because the reader
            // consumes them one after another; reordering either side alone breaks the round trip.
            _workerTaskTemplateID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.WorkerTaskTemplateID);
            _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
            _workflowEvent = XmlUtility.ReadRequiredElementAsEnumName<WorkflowEvent>(xmlReader, XmlTag.WorkflowEvent);
            _durationMinutes = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.DurationMinutes);
            // Comments is read as optional yet always written as required, so a document written
            // here always carries the element while one from elsewhere may omit it.
            _comments = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.Comments);
            _isActive = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsActive);

            // The nested task type must follow the IsActive element and precede the worker,
            // matching the write order; a new instance is created on every read so no stale type
            // survives.
            this.WorkerTaskType = new WorkerTaskType();
            WorkerTaskType.ReadFullXml(xmlReader);

            // The assigned worker is optional: it is read only when the reader is positioned on a
            // worker root element, mirroring WriteXml, which skips it when AssignedToWorker is
            // null.
            if (xmlReader.Name == WorkerHeader.XmlRootTag)
            {
                AssignedToWorker = new WorkerHeader();
                AssignedToWorker.ReadFullXml(xmlReader);
            }
        }

        /// <summary>
        /// Writes the xml representation of this instance.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            // ID is optional because a template not yet stored in the database has no ID; the
            // element is omitted when ID is null.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WorkerTaskTemplateID, ID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkflowEvent, WorkflowEvent);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DurationMinutes, DurationMinutes);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Comments, Comments);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsActive, IsActive);
            
            // WorkerTaskType is required in the XML, so writing with a null type fails here
            // instead of producing a document ReadXml cannot parse.
            Asserter.AssertIsNotNull("WorkerTaskType", WorkerTaskType);
            WorkerTaskType.WriteFullXml(xmlWriter);

            if (AssignedToWorker != null)
            {
                AssignedToWorker.WriteFullXml(xmlWriter);
            }
        }

        #endregion
    }
	#endregion
}
