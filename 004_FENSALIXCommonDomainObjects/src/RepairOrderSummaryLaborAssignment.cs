/*
 * Holds one worker's line in the labor section of a repair order summary: optional assigned hours
 * and amount alongside required paid hours and amount. Private setters mean values are set only by
 * the full constructor or by ReadXml. ReadXml reads the elements in the order WriteXml writes
 * them.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// Repair Order Summary Labor section
	/// </summary>
	public sealed class RepairOrderSummaryLaborAssignment : XmlConvertableBase
	{
		private static class XmlTag
		{
			internal const string Root = "repairOrderSummaryLaborAssignment";
			internal const string AbstractWorkerName = "abstractWorkerName";
			internal const string AssignedHours = "assignedHours";
			internal const string AssignedAmount = "assignedAmount";
			internal const string PaidHours = "paidHours";
			internal const string PaidAmount = "paidAmount";
		}

		/// <summary>
		/// The name of the Estimation Resource
		/// </summary>
		public string AbstractWorkerName { get; private set; }

		/// <summary>
		/// This is WoAssignment's PlannedHours and PlannedAmount
		/// </summary>
		public Decimal? AssignedHours { get; private set; }
			
		/// <summary>
		/// Nullable like AssignedHours and written as an optional element, unlike the paid values,
		/// which are always present.
		/// </summary>
		public Decimal? AssignedAmount { get; private set; }
	
		/// <summary>
		/// This is WoAssignment's FinalizedHours and FinalizedAmount + WoAssignmentLinkedLocation's FinalizedHours and FinalizedAmount
		/// </summary>
		public Decimal PaidHours { get; private set; }

		public Decimal PaidAmount { get; private set; }

		/// <summary>
		/// Leaves every property at its default until ReadXml sets them.
		/// </summary>
		public RepairOrderSummaryLaborAssignment() { }

		/// <summary>
		/// Values are stored as given; paid amounts are not derived from hours or checked against
		/// the assigned values here.
		/// </summary>
		public RepairOrderSummaryLaborAssignment(String abstractWorkerName, Decimal? assignedHours, Decimal? assignedAmount, Decimal paidHours, Decimal paidAmount)
		{
			AbstractWorkerName = abstractWorkerName;
			AssignedHours = assignedHours;
			AssignedAmount = assignedAmount;

			PaidHours = paidHours;
			PaidAmount = paidAmount;
		}

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// A missing worker name or paid value fails the required reads, while missing assigned
		/// values are read as null.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			AbstractWorkerName = xmlReader.ReadRequiredElement(XmlTag.AbstractWorkerName);
			AssignedHours = xmlReader.ReadOptionalElementAsDecimal(XmlTag.AssignedHours);
			AssignedAmount = xmlReader.ReadOptionalElementAsDecimal(XmlTag.AssignedAmount);
			PaidHours = xmlReader.ReadRequiredElementAsDecimal(XmlTag.PaidHours);
			PaidAmount = xmlReader.ReadRequiredElementAsDecimal(XmlTag.PaidAmount);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteRequiredElement(XmlTag.AbstractWorkerName, AbstractWorkerName);
			xmlWriter.WriteOptionalElement(XmlTag.AssignedHours, AssignedHours);
			xmlWriter.WriteOptionalElement(XmlTag.AssignedAmount, AssignedAmount);
			xmlWriter.WriteRequiredElement(XmlTag.PaidHours, PaidHours);
			xmlWriter.WriteRequiredElement(XmlTag.PaidAmount, PaidAmount);
		}
	}
}
