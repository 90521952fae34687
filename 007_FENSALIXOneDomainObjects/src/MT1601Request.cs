using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Request to delete a labor assignment on a repair order.
	/// </summary>
	public sealed class MT1601Request : XmlConvertableBase
	{
		#region XML Constants

		private sealed class XmlTag
		{
			public const string Root = "mt1601Request";
            public const string LaborAssignmentID = "laborAssignmentID";
			public const string RepairOrderID = "repairOrderID";
		}

		#endregion

		private long _laborAssignmentID;
		private long _repairOrderID;

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public MT1601Request()
		{
		}

		/// <summary>
		/// Initializes an instance of the MT1601Request class.
		/// </summary>
        /// <param name="laborAssignmentID"></param>
		/// <param name="repairOrderID"></param>
		public MT1601Request(long laborAssignmentID, long repairOrderID)
		{
			_laborAssignmentID = laborAssignmentID;
			_repairOrderID = repairOrderID;
		}

		#endregion

		#region Properties

        /// <summary>
        /// Gets the laborAssignment id to delete.
        /// </summary>
        public long LaborAssignmentID
        {
            get { return _laborAssignmentID; }
        }

		/// <summary>
		/// Repair order id
		/// </summary>
		public long RepairOrderID
		{
			get { return _repairOrderID; }
		}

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
		public override void ReadXml(XmlReader xmlReader)
		{
            // Both IDs are required and must appear in this order.
            _laborAssignmentID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.LaborAssignmentID);
			_repairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
		}

		/// <summary>
		/// Writes XML tags to the XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to write to.</param>
		public override void WriteXml(XmlWriter xmlWriter)
		{
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.LaborAssignmentID, _laborAssignmentID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, _repairOrderID);
		}

		#endregion
	}
}
