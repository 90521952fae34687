namespace FENSALIX.Common.DomainObjects
{
	using System;
	using System.Xml;
	
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// Reference data describing a kind of worker task; the constant IDs below are fixed values
    /// that stored definitions are expected to use.
    /// </summary>
    public class WorkerTaskTypeDefinition : IDMapBase
    {
		#region Fields

		// Hard-coded ids for production <see cref="WorkerTaskType"/> definitions.

		/// <summary>
		/// Id of Vehicle Shop In <see cref="WorkerTaskType"/> definition.
		/// </summary>
		public const Int32 VehicleInTypeDefinitionID = 1;
		/// <summary>
		/// Id of Repair Started <see cref="WorkerTaskType"/> definition.
		/// </summary>
		public const Int32 RepairStartedTypeDefinitionID = 2;
		/// <summary>
		/// Id of Repair Completed <see cref="WorkerTaskType"/> definition.
		/// </summary>
		public const Int32 RepairCompletedTypeDefinitionID = 3;
		/// <summary>
		/// Id of Vehicle Shop Out <see cref="WorkerTaskType"/> definition.
		/// </summary>
		public const Int32 VehicleOutTypeDefinitionID = 4;

        /// <summary>
        /// Id of Miscellaneous <see cref="WorkerTaskType"/> definition.
        /// </summary>
        public const Int32 MiscellaneousTypeDefinitionID = 10;

		#endregion

        #region XmlTag private class definition...

        /// <summary>
		/// Private nested class defining xml tag constant values used in this class.
		/// </summary>
		private new class XmlTag : ListConvertableBase.XmlTag
		{
			#region Fields

			new public const String Root = "workerTaskTypeDefinition";
			public const String IsProduction = "isProduction";
			public const String IsSingleton = "isSingleton";

			#endregion
		}

		#endregion

        #region Members

        /// <summary>
        /// Identifies whether this <see cref="WorkerTaskTypeDefinition"/> represents a production applicaton <see cref="WorkerTaskType"/>.
        /// </summary>
        private bool _isProduction;
        /// <summary>
        /// Gets or sets whether this <see cref="WorkerTaskTypeDefinition"/> represents a production applicaton <see cref="WorkerTaskType"/>.
        /// </summary>
        public bool IsProduction
        {
            get { return _isProduction; }
            set { _isProduction = value; }
        }

        /// <summary>
        /// <para>
        /// Identifies whether a particuliar type of task can only be assigned to
        /// a worker once within a given day (e.g. Vehicle Moving Task).
        /// </para>
        /// </summary>
        private bool _isSingleton;
        public bool IsSingleton
        {
            get { return _isSingleton; }
            set { _isSingleton = value; }
        }
        
        /// <summary>
        /// Returns <see langword="true" /> whenever the <see cref="WorkerTaskTypeDefinition.ID"/>
        /// is one of the production milestone definition ids (1 through 4).
        /// </summary>
        public bool IsMilestone
        {
            get
            {
                // The IDs are listed as literals instead of using the constants; they match
                // VehicleIn, RepairStarted, RepairCompleted and VehicleOut, 1 through 4.
                // Miscellaneous, 10, is not a milestone.
                return ((this.ID == 1) || (this.ID == 2) || (this.ID == 3) || (this.ID == 4));
            }
        }
        #endregion

		#region XmlSerializable Members

		/// <summary>
		/// Xml root node tag.
		/// </summary>
		new public static string XmlRootTag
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
			base.ReadXml(xmlReader, versionNumber);

			// Both flags are required and read in the order WriteXml writes them, after the base
			// fields.
			_isProduction = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsProduction);
			_isSingleton = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsSingleton);
		}


		/// <summary>
		/// Writes the xml representation of this instance.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter, Int32 versionNumber)
		{
			base.WriteXml(xmlWriter, versionNumber);

			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsProduction, _isProduction);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsSingleton, _isSingleton);
		}

		#endregion
    }
}
