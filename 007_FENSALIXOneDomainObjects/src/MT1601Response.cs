using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework.Xml;
using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Response to a labor assignment deletion. It holds the deleted flag, the repair order, and
	/// exactly one assigned employee or team.
	/// </summary>
	public sealed class MT1601Response : XmlVersionConvertableBase
	{
		#region XML Constants

		private sealed class XmlTag
		{
			public const string Root = "mt1601Response";
			public const string IsDeleted = "isDeleted";
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes an instance of the MT1601Response class.
		/// </summary>
		public MT1601Response()
		{
		}

		/// <summary>
		/// Initializes an instance of the MT1601Response class, specifying the repair order and the assignable worker.
		/// </summary>
		/// <param name="repairOrder">Repair order</param>
        /// <param name="assignableEmployee">Assignable employee or team</param>
		public MT1601Response(RepairOrder repairOrder, ILaborAssignable assignableEmployee)
		{
			RepairOrder = repairOrder;

            // Exactly one of the two backing fields is set. AssignableWorker relies on this to
            // return whichever one is present.
            if (assignableEmployee is EmployeeLaborResource)
            {
                AssignableEmployee = (EmployeeLaborResource)assignableEmployee;
                AssignableTeam = null;
            }
            else if (assignableEmployee is TeamLaborResource)
            {
                AssignableEmployee = null;
                AssignableTeam = (TeamLaborResource)assignableEmployee;
            }
            else
            {
                throw new FENSALIXException("PROGRAMMING ERROR: Unhandled ILaborAssignable type detected.");
            }

            // A response built from a worker always starts as not deleted; callers set IsDeleted
            // afterwards.
            IsDeleted = false;
		}

		#endregion

		#region Properties

		/// <summary>
        /// Gets or sets the flag that specifies whether the record is deleted.
        /// </summary>
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }
        private bool _isDeleted;

        /// <summary>
		/// Repair order
		/// </summary>
        public RepairOrder RepairOrder
        {
            get { return _repairOrder; }
            private set
            {
                // Non-null is enforced only through this setter. ReadXml assigns the field
                // directly, so a read can leave it null.
                Asserter.AssertIsNotNull("RepairOrder", value);
                _repairOrder = value;
            }
        }
        private RepairOrder _repairOrder;

        /// <summary>
        /// Assignable worker to merge
        /// </summary>
        public ILaborAssignable AssignableWorker
        {
            get
            {
                if (_assignableEmployee != null)
                {
                    return _assignableEmployee;
                }
                if (_assignableTeam != null)
                {
                    return _assignableTeam;
                }
                // Reached only when neither an employee nor a team was set or read.
                throw new FENSALIXException("PROGRAMMING ERROR: Either Worker or Team should not be NULL.");
            }
        }

        private EmployeeLaborResource AssignableEmployee
        {
            get { return _assignableEmployee; }
            set { _assignableEmployee = value; }
        }
        private EmployeeLaborResource _assignableEmployee;

        private TeamLaborResource AssignableTeam
        {
            get { return _assignableTeam; }
            set { _assignableTeam = value; }
        }
        private TeamLaborResource _assignableTeam;

		#endregion

		#region XmlConvertableBase Implementation

		/// <summary>
		/// The XML tag for the root element.
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads XML properties from the XmlReader and stores them in the class.
		/// </summary>
		/// <param name="xmlReader">The XmlReader to read from. When the function is complete the XmlReader
		/// should be advanced to the next element following this one.</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
            // The deleted flag comes first; the later optional parts are told apart by their root
            // element names.
            _isDeleted = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsDeleted);

			if (xmlReader.Name == RepairOrder.XmlRootTag)
			{
				_repairOrder = new RepairOrder();
				_repairOrder.ReadFullXml(xmlReader, versionNumber);
			}

            // An employee is checked before a team, matching the write order below.
            if (xmlReader.Name == EmployeeLaborResource.XmlRoot)
            {
                AssignableEmployee = new EmployeeLaborResource();
                AssignableEmployee.ReadFullXml(xmlReader, versionNumber);
            }

            if (xmlReader.Name == TeamLaborResource.XmlRoot)
            {
                AssignableTeam = new TeamLaborResource();
                AssignableTeam.ReadFullXml(xmlReader, versionNumber);
            }
		}

		/// <summary>
		/// Writes XML tags to the XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to write to.</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsDeleted, _isDeleted);

			if (_repairOrder != null)
			{
				_repairOrder.WriteFullXml(xmlWriter, versionNumber);
			}

            if (AssignableEmployee != null)
            {
                AssignableEmployee.WriteFullXml(xmlWriter, versionNumber);
            }

            if (AssignableTeam != null)
            {
                AssignableTeam.WriteFullXml(xmlWriter, versionNumber);
            }
		}

		#endregion
	}
}
