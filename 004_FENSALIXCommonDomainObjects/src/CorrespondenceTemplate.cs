/*
 * Holds a named correspondence template that belongs to a repair facility and converts it to and
 * from XML. Name, Description and Text are checked through Asserter in their setters. ReadXml
 * assigns through those setters, so values read from XML go through the same checks as values set
 * in code. ID is nullable and optional in the XML, while the other fields are required.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public class CorrespondenceTemplate : XmlConvertableBase
	{
		/// <summary>
		/// A static copy of the root tag, so callers can match the element name without creating an
		/// instance.
		/// </summary>
		public static string XmlRootTag { get { return XmlTag.Root; } }
		public override string XmlTagRoot { get { return XmlTag.Root; } }
		public int? ID { get;set; }
		public int RepairFacilityID { get;set; }
		public bool IsActive { get; set; }
		private string _name;
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				// Checks that the length is between 0 and 50 before the field is assigned.
				Asserter.AssertIsValidString("Name", value, 0, 50, false);
				this._name = value;
			}
		}
		private string _description;
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				// Runs the same check as Name, with an upper bound of 500.
				Asserter.AssertIsValidString("Description", value, 0, 500, false);
				this._description = value;
			}
		}
		private string _text;
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				// Text only has to be non-null; no length limit applies here.
				Asserter.AssertIsNotNull("Text", value);
				this._text = value;
			}
		}

		public override void ReadXml(XmlReader xmlReader)
		{
			this.ID = xmlReader.ReadOptionalElementAsInt32(XmlTag.ID);
			this.RepairFacilityID = xmlReader.ReadRequiredElementAsInt32(XmlTag.RepairFacilityID);
			this.Name = xmlReader.ReadRequiredElement(XmlTag.Name);
			this.Description = xmlReader.ReadRequiredElement(XmlTag.Description);
			this.Text = xmlReader.ReadRequiredElement(XmlTag.Text);
			this.IsActive = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsActive);
		}

		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteOptionalElement(XmlTag.ID, this.ID);
			xmlWriter.WriteRequiredElement(XmlTag.RepairFacilityID, this.RepairFacilityID);
			xmlWriter.WriteRequiredElement(XmlTag.Name, this.Name);
			xmlWriter.WriteRequiredElement(XmlTag.Description, this.Description);
			xmlWriter.WriteRequiredElement(XmlTag.Text, this.Text);
			xmlWriter.WriteRequiredElement(XmlTag.IsActive, this.IsActive);
		}

		private class XmlTag
		{
			public const string Root = "correspondenceTemplate";
			public const string ID = "id";
			public const string RepairFacilityID = "repairFacilityID";
			public const string Name = "name";
			public const string Description = "description";
			public const string Text = "text";
			public const string IsActive = "isActive";
		}

	}
}
