/*
 * Represents a user with an ID, a name and an optional worker display name, and converts it to and
 * from XML as id, name and workerDisplayName elements. Setters are private, so values come only
 * from a constructor or from ReadXml. DisplayName prefers the worker display name and falls back
 * to the name.
 */
using System.Diagnostics;
using FENSALIX.Framework;
using FENSALIX.Framework.Security;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	[DebuggerDisplay("User:{ID} {DisplayName}")]
	public sealed class User : XmlConvertableBase
	{
		/// <summary>
		/// Nothing in this class assigns it, so it holds 0; UserInfo compares worker-less IDs
		/// against it.
		/// </summary>
		public static readonly int SystemUserID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _id;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _workerDisplayName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _name;

		#region Constructors

		public User()
		{
		}

		public User(int id, string name) : this(id, name, null)
		{
		}

		public User(int id, string name, string workerDisplayName)
		{
			ID = id;
			Name = name;
			WorkerDisplayName = workerDisplayName;
		}

		public User(WorkerIdentity identity)
		{
			// The identity's Name must be a decimal integer string, e.g. "42" gives ID 42;
			// int.Parse throws FormatException for anything else.
			ID = int.Parse(identity.Name);
			// Name gets a fixed placeholder, and the identity's DisplayName goes to
			// WorkerDisplayName, so DisplayName shows the worker name unless that is null or
			// empty.
			Name = "????";
			WorkerDisplayName = identity.DisplayName;
		}

		#endregion

		public int ID
		{
			[DebuggerStepThrough]
			get { return _id; }
			private set { _id = value; }
		}

		public string Name
		{
			[DebuggerStepThrough]
			get { return _name; }
			private set { _name = value; }
		}

		public string WorkerDisplayName
		{
			[DebuggerStepThrough]
			get { return _workerDisplayName; }
			private set { _workerDisplayName = value; }
		}

		public string DisplayName
		{
			// Example: with Name admin and WorkerDisplayName empty the result is admin; once
			// WorkerDisplayName has text, that text wins.
			get {
				if (string.IsNullOrEmpty(_workerDisplayName))
					return _name;
				return _workerDisplayName;
			}
		}

		#region XML Constants

		private class XmlTag
		{
			public const string Root = "user";
			public const string ID = "id";
			public const string Name = "name";
			public const string WorkerDisplayName = "workerDisplayName";
		}

		#endregion

		#region IXmlConvertable Members

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public override string XmlTagRoot
		{
			[DebuggerStepThrough]
			get { return XmlTag.Root; }
		}

		public override void ReadXml(System.Xml.XmlReader xmlReader)
		{
			// Elements are read in the order WriteXml writes them, and only workerDisplayName is
			// optional.
			ID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.ID);
			Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
			WorkerDisplayName = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.WorkerDisplayName);
		}

		public override void WriteXml(System.Xml.XmlWriter xmlWriter)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ID, ID);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, Name);
			XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.WorkerDisplayName, WorkerDisplayName);
		}

		#endregion
	}
}
