using System.Xml;
using FENSALIX.Common.DomainObjects;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	/// <summary>
	/// Contains a paysheet, either salaried or hourly paid, and associated information.
	/// </summary>
	public sealed class PaysheetForPayPeriod : XmlVersionConvertableBase
	{
		#region XmlTag

		// ReSharper disable StyleCop.SA1310
		private static class XmlTag
		{
			public const string Root = "paysheetForPayPeriod";
			public const string WorkerWagePaytype = "workerWagePayType";
		}

		// ReSharper restore StyleCop.SA1310

		#endregion XmlTag

		/// <summary>
		/// Constructs an instance.
		/// </summary>
		public PaysheetForPayPeriod()
		{
		}

		/// <summary>
		/// Constructs an instance.
		/// </summary>
		/// <param name="workerWagePayType">The pay type for the paysheet.</param>
		/// <param name="paysheet">The worker paysheet.</param>
		public PaysheetForPayPeriod(WagePayType? workerWagePayType, PaysheetBase paysheet)
		{
			Asserter.AssertIsNotNull("Paysheet", paysheet);

			WorkerWagePayType = workerWagePayType;
			Paysheet = paysheet;
		}

		/// <summary>
		/// The type of pay, either hourly or salaried.
		/// </summary>
		public WagePayType? WorkerWagePayType
		{
			get;
			private set;
		}

		/// <summary>
		/// The paysheet for the worker.
		/// </summary>
		public PaysheetBase Paysheet
		{
			get;
			private set;
		}

		/// <summary>
		/// Reads XML into the object.
		/// </summary>
		/// <param name="xmlReader">The XML reader containing the properties, with position set on the root element.</param>
		/// <param name="versionNumber">The schema version number.</param>
		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// The pay type comes before the nested paysheet element, the same order WriteXml uses.
			WorkerWagePayType = xmlReader.ReadOptionalElementAsEnumName<WagePayType>(XmlTag.WorkerWagePaytype);

			// The reader must be positioned on the paysheet element here. ReadOuterXml hands the
			// factory a standalone paysheet document and moves the reader past it.
			Asserter.Assert(xmlReader.Name == PaysheetBase.XmlRootTag, PaysheetBase.XmlRootTag + " tag expected");
			Paysheet = PaysheetFactory.Create(xmlReader.ReadOuterXml());
		}

		/// <summary>
		/// Writes XML to an XML writer.
		/// </summary>
		/// <param name="xmlWriter">The XML writer to write properties to.</param>
		/// <param name="versionNumber">The schema version number.</param>
		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			Asserter.AssertIsNotNull("Paysheet", Paysheet);
			xmlWriter.WriteOptionalElement(XmlTag.WorkerWagePaytype, WorkerWagePayType);
			// Writes the paysheet with its own root element, which ReadXml expects as the next
			// element.
			Paysheet.WriteFullXml(xmlWriter, versionNumber);
		}

		public override string XmlTagRoot
		{
			get
			{
				return XmlTag.Root;
			}
		}
	}
}
