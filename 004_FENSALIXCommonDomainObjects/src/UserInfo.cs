/*
 * Carries a user's ID together with the linked worker's ID and names, and converts them to and
 * from XML. The full constructor asserts that the three name strings are not null and that a
 * missing worker ID belongs only to the system user. ReadXml sets the same properties without
 * those checks. Setters are private, so after construction only ReadXml changes the values.
 */
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	[DebuggerDisplay("UserInfo:{ID} {DisplayName}")]
	public sealed class UserInfo : XmlConvertableBase
	{
		/// <summary>
		/// Leaves every property at its default until ReadXml fills it.
		/// </summary>
		public UserInfo()
		{
		}

		public UserInfo(int id, int? workerID, string workerDisplayName, string workerFirstName, string workerLastName)
		{
			Asserter.AssertIsNotNull("workerDisplayName", workerDisplayName);
			Asserter.AssertIsNotNull("workerFirstName", workerFirstName);
			Asserter.AssertIsNotNull("workerLastName", workerLastName);

			// Example: a null workerID with id equal to User.SystemUserID passes, and a null
			// workerID with any other id fails the assert. A non-null workerID is accepted with
			// any id.
			if (workerID == null)
				Asserter.Assert(id == User.SystemUserID, "Invalid worker identifier detected.");

			ID = id;
			WorkerID = workerID;
			WorkerDisplayName = workerDisplayName;
			WorkerFirstName = workerFirstName;
			WorkerLastName = workerLastName;
		}

		#region XML Constants

		private class XmlTag
		{
			public const string Root = "userInfo";
			public const string ID = "id";
			public const string WorkerID = "workerID";
			public const string WorkerDisplayName = "workerDisplayName";
			public const string WorkerFirstName = "workerFirstName";
			public const string WorkerLastName = "workerLastName";
		}

		#endregion

		public int ID { get; private set; }
		public int? WorkerID { get; private set; }
		public string WorkerDisplayName { get; private set; }
		public string WorkerFirstName { get; private set; }
		public string WorkerLastName { get; private set; }

		#region IXmlConvertable Members

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public override string XmlTagRoot
		{
			[DebuggerStepThrough]
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
			// workerID is the only optional element, matching the nullable WorkerID; the three
			// name elements are required.
			WorkerID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.WorkerID);
			WorkerDisplayName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkerDisplayName);
			WorkerFirstName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkerFirstName);
			WorkerLastName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkerLastName);
		}

		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
		{

			// Written in the same order ReadXml reads, so the two methods must change together.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WorkerID, WorkerID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerDisplayName, WorkerDisplayName);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerFirstName, WorkerFirstName);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkerLastName, WorkerLastName);
		}

		#endregion
	}
}
