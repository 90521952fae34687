namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Defines a type of task, such as Vehicle Out, Meeting, etc.
    /// </summary>
    public class WorkerTaskType : IDMapBase
    {
        private class XmlTag : ListConvertableBase.XmlTag
        {
            new public const string Root = "workerTaskType";
            public const String DisplayOnCalendar = "displayOnCalendar";
        }

        /// <summary>
        /// Gets or sets the <see cref="WorkerTaskTypeDefinition"/>.
        /// </summary>
        public WorkerTaskTypeDefinition TypeDefinition { get; set; }

        /// <summary>
        /// Gets or sets when the task type should be shown on the schedule.
        /// </summary>
        public bool DisplayOnCalendar { get; set; }

		/// <summary>
		/// Xml root node tag.
		/// </summary>
		public static string XmlRootTag
		{
			get { return XmlTag.Root; }
		}
		
        /// <summary>
		/// Xml root node tag.
		/// </summary>
		protected override string xmlTagRoot
		{
			get { return XmlTag.Root; }
		}

        /// <summary>
		/// Copies the data from the given XML node into this instance.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader, Int32 versionNumber)
        {
            // The base fields come first, then the optional definition, then DisplayOnCalendar;
            // WriteXml uses the same order, and both must change together.
            base.ReadXml(xmlReader, versionNumber);

            // The definition is present only when the reader sits on its root tag, so a type
            // written without a TypeDefinition reads back with TypeDefinition left unset.
            if (xmlReader.Name == WorkerTaskTypeDefinition.XmlRootTag)
            {
                this.TypeDefinition = new WorkerTaskTypeDefinition();
                TypeDefinition.ReadFullXml(xmlReader, versionNumber);
            }

            DisplayOnCalendar = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.DisplayOnCalendar);
        }


        /// <summary>
        /// Writes the xml representation of this instance.
        /// </summary>
        public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            // A null TypeDefinition writes no element at all, which the presence check in ReadXml
            // depends on.
            if (this.TypeDefinition != null)
            {
                TypeDefinition.WriteFullXml(xmlWriter, versionNumber);
            }

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DisplayOnCalendar, this.DisplayOnCalendar);
        }
    }
}
