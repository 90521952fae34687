using System;
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	/// <summary>
	/// A worker search result object.
	/// </summary>
	public class WorkerSearchResult : XmlConvertableBase
	{
		#region -- member variables -----

		/// <summary>
		/// The work ID
		/// </summary>
		private int _workerID;
		/// <summary>
		/// Is the worker active
		/// </summary>
		private bool _isActive;
		/// <summary>
		/// The display name
		/// </summary>
		private string _displayName;
		/// <summary>
		/// The email
		/// </summary>
		private string _email;
		/// <summary>
		/// The employee number
		/// </summary>
		private string _employeeNumber;
		/// <summary>
		/// The hire date
		/// </summary>
		private DateTime? _hireDate;
		/// <summary>
		/// The termination date
		/// </summary>
		private DateTime? _terminationDate;
		/// <summary>
		/// The emergency contact name
		/// </summary>
		private string _emergencyContactName;
		/// <summary>
		/// The emergency contact relationship
		/// </summary>
		private ContactRelationship? _emergencyContactRelationship;
		/// <summary>
		/// Is the user active
		/// </summary>
		private bool _userIsActive;
		/// <summary>
		/// The user name
		/// </summary>
		private string _userName;

		#endregion

		#region -- public properties -----

		/// <summary>
		/// The worker name
		/// </summary>
		public readonly ContactName Name = new ContactName();
		/// <summary>
		/// The phone numbers
		/// </summary>
		public readonly List<ContactPhone> PhoneNumbers = new List<ContactPhone>();
		/// <summary>
		/// The address
		/// </summary>
		public readonly ContactAddress Address = new ContactAddress();
		/// <summary>
		/// The emergency phone numbers
		/// </summary>
		public readonly List<ContactPhone> EmergencyPhoneNumbers = new List<ContactPhone>();
		/// <summary>
		/// The roles
		/// </summary>
		public readonly List<Role> Roles = new List<Role>();

		/// <summary>
		/// The id
		/// </summary>
		public int ID
		{
			get { return _workerID; }
			set { _workerID = value; }
		}
		/// <summary>
		/// is the worker active.
		/// </summary>
		public bool IsActive
		{
			get { return _isActive; }
			set { _isActive = value; }
		}
		/// <summary>
		/// The worker displayName
		/// </summary>
		public string DisplayName
		{
			get { return _displayName; }
			set { _displayName = value; }
		}
		/// <summary>
		/// The worker's preferred contact number, from PhoneNumbers[0].
		/// </summary>
		public ContactPhone Phone
		{
			get
			{
				// When the list is empty this returns one shared static placeholder rather than
				// null, so callers can read it without a null check. A change made to the returned
				// object is seen by every result that has no phone numbers.
				return ((PhoneNumbers.Count > 0) ? (PhoneNumbers[0]) : (emptyContactPhone));
			}
		}
		/// <summary>
		/// The worker's alternate contact number, from PhoneNumbers[1].
		/// </summary>
		public ContactPhone Phone2
		{
			get
			{
				// Phone2 needs at least two entries; with only one phone number it falls back to
				// the shared placeholder even though Phone has a value.
				return ((PhoneNumbers.Count > 1) ? (PhoneNumbers[1]) : (emptyContactPhone));
			}
		}
		/// <summary>
		/// The worker's email
		/// </summary>
		public string Email
		{
			get { return _email; }
			set { _email = value; }
		}
		/// <summary>
		/// The worker's employee number
		/// </summary>
		public string EmployeeNumber
		{
			get { return _employeeNumber; }
			set { _employeeNumber = value; }
		}
		/// <summary>
		/// The worker's hire date
		/// </summary>
		public DateTime? HireDate
		{
			get { return _hireDate; }
			set
			{
				// The null and non-null branches both just store the value, so assigning here
				// behaves the same as a plain field assignment.
				if (value.HasValue == false) _hireDate = null;
				else _hireDate = value.Value;
			}
		}
		/// <summary>
		/// The worker's termination date
		/// </summary>
		public DateTime? TerminationDate
		{
			get { return _terminationDate; }
			set
			{
				if (value.HasValue == false) _terminationDate = null;
				else _terminationDate = value.Value;
			}
		}
		/// <summary>
		/// The worker's emergency contact name
		/// </summary>
		public string EmergencyContactName
		{
			get { return _emergencyContactName; }
			set { _emergencyContactName = value; }
		}
		/// <summary>
		/// The emergency contact relationship
		/// </summary>
		public ContactRelationship? EmergencyContactRelationship
		{
			get { return _emergencyContactRelationship; }
			set { _emergencyContactRelationship = value; }
		}
		/// <summary>
		/// The worker's preferred emergency contact number, from EmergencyPhoneNumbers[0].
		/// </summary>
		public ContactPhone EmergencyPhone
		{
			get
			{
				// The emergency numbers share the same placeholder object as the ordinary phone
				// numbers, so the two cannot be told apart by identity.
				return ((EmergencyPhoneNumbers.Count > 0) ? (EmergencyPhoneNumbers[0]) : (emptyContactPhone));
			}
		}
		/// <summary>
		/// The worker's alternate emergency contact number, from EmergencyPhoneNumbers[1].
		/// </summary>
		public ContactPhone EmergencyPhone2
		{
			get
			{
				return ((EmergencyPhoneNumbers.Count > 1) ? (EmergencyPhoneNumbers[1]) : (emptyContactPhone));
			}
		}
		/// <summary>
		/// Is the user active.
		/// </summary>
		public bool UserIsActive
		{
			get { return _userIsActive; }
			set { _userIsActive = value; }
		}
		/// <summary>
		/// The user name
		/// </summary>
		public string UserName
		{
			get { return _userName; }
			set { _userName = value; }
		}

		#endregion

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public WorkerSearchResult()
		{
			// A new result starts with its user marked active. ReadXml always replaces this value,
			// because userIsActive is a required element.
			UserIsActive = true;
		}

		#region -- XmlConvertableBase Members ----

		/// <summary>
		/// The xml root tag
		/// </summary>
		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Read From Xml
		/// </summary>
		/// <param name="xmlReader">The XmlReader</param>
		public override void ReadXml(XmlReader xmlReader)
		{
			// Elements are read in the order they appear in the stream, so this sequence must
			// match WriteXml step for step. Moving, adding or removing a step on only one side
			// breaks reading of data written by the other.
			ID = xmlReader.ReadRequiredElementAsInt32(XmlTag.ID);
			Name.LastName = xmlReader.ReadRequiredElement(XmlTag.LastName);
			Name.FirstName = xmlReader.ReadRequiredElement(XmlTag.FirstName);
			// The middle initial is a required element on read, so the writer must always emit it,
			// even when it is empty.
			Name.MiddleInitial = xmlReader.ReadRequiredElement(XmlTag.MiddleInitial);
			DisplayName = xmlReader.ReadRequiredElement(XmlTag.DisplayName);
			xmlReader.ReadFullXml(PhoneNumbers, XmlTag.PhoneNumbers);
			// The address reads its own elements from the current position, so it has to come
			// exactly between the phone numbers and isActive, as it does in WriteXml.
			Address.ReadXml(xmlReader);
			IsActive = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsActive);
			Email = xmlReader.ReadOptionalElementAsText(XmlTag.Email);
			EmployeeNumber = xmlReader.ReadOptionalElementAsText(XmlTag.EmployeeNumber);
			HireDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.HireDate);
			TerminationDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.TerminationDate);
			UserIsActive = xmlReader.ReadRequiredElementAsBoolean(XmlTag.UserIsActive);
			UserName = xmlReader.ReadOptionalElementAsText(XmlTag.UserName);
			EmergencyContactName = xmlReader.ReadOptionalElementAsText(XmlTag.EmergencyContactName);
			EmergencyContactRelationship = xmlReader.ReadOptionalElementAsEnumName<ContactRelationship>(XmlTag.EmergencyContactRelationship);
			xmlReader.ReadFullXml(EmergencyPhoneNumbers, XmlTag.EmergencyPhoneNumbers);
			xmlReader.ReadFullXml(Roles, XmlTag.Roles);
		}

		/// <summary>
		/// Writes Xml.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter</param>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			// This mirrors ReadXml step for step; keep the two methods in the same order. Unlike
			// Worker, the ID is always written because it is a non-nullable int.
			xmlWriter.WriteRequiredElement(XmlTag.ID, ID);
			xmlWriter.WriteRequiredElement(XmlTag.LastName, Name.LastName);
			xmlWriter.WriteRequiredElement(XmlTag.FirstName, Name.FirstName);
			xmlWriter.WriteRequiredElement(XmlTag.MiddleInitial, Name.MiddleInitial);
			xmlWriter.WriteRequiredElement(XmlTag.DisplayName, DisplayName);
			xmlWriter.WriteFullXml(PhoneNumbers, XmlTag.PhoneNumbers);
			Address.WriteXml(xmlWriter);
			xmlWriter.WriteRequiredElement(XmlTag.IsActive, IsActive);
			xmlWriter.WriteOptionalElement(XmlTag.Email, Email);
			xmlWriter.WriteOptionalElement(XmlTag.EmployeeNumber, EmployeeNumber);
			xmlWriter.WriteOptionalElement(XmlTag.HireDate, HireDate);
			xmlWriter.WriteOptionalElement(XmlTag.TerminationDate, TerminationDate);
			xmlWriter.WriteRequiredElement(XmlTag.UserIsActive, UserIsActive);
			xmlWriter.WriteOptionalElement(XmlTag.UserName, UserName);
			xmlWriter.WriteOptionalElement(XmlTag.EmergencyContactName, EmergencyContactName);
			xmlWriter.WriteOptionalElement(XmlTag.EmergencyContactRelationship, EmergencyContactRelationship);
			xmlWriter.WriteFullXml(EmergencyPhoneNumbers, XmlTag.EmergencyPhoneNumbers);
			xmlWriter.WriteFullXml(Roles, XmlTag.Roles);
		}
		#endregion

		/// <summary>
		/// A dummy ContactPhone object to return if the properties are not assigned.
		/// </summary>
		private static readonly ContactPhone
			emptyContactPhone = new ContactPhone(ContactPhoneType.Evening);

		/// <summary>
		/// The xml tag constant strings.
		/// </summary>
		private static class XmlTag
		{
			// the base tag
			public const string Root = "worker";
			// the tag names
			public const string ID = "id";
			/// <summary>
			/// These tag names appear in the serialized data, so renaming one breaks reading of
			/// data that was already written.
			/// </summary>
			public const string LastName = "lastName";
			public const string FirstName = "firstName";
			public const string MiddleInitial = "middleInitial";
			public const string DisplayName = "displayName";
			public const string IsActive = "isActive";
			public const string Email = "email";
			public const string EmployeeNumber = "employeeNumber";
			public const string HireDate = "hireDate";
			public const string TerminationDate = "terminationDate";
			public const string EmergencyContactName = "emergencyContactName";
			public const string EmergencyContactRelationship = "emergencyContactRelationship";
			public const string UserIsActive = "userIsActive";
			public const string UserName = "userName";
			public const string PhoneNumbers = "phoneNumbers";
			public const string EmergencyPhoneNumbers = "emergencyPhoneNumbers";
			public const string Roles = "roles";
		}
	}
}
