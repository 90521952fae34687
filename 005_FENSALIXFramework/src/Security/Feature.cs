using System.Xml;

using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Security {
	/// <summary>Represents a feature element when defining the available features of an application</summary>
	public class Feature : XmlConvertableBase {
		/// <summary>Initializes a new instance of the <see cref="Feature"/> class.</summary>
		public Feature() {
			// Empty constructor for xml streaming
		}


		/// <summary>Initializes a new instance of the <see cref="Feature"/> class.</summary>
		/// <param name="code">The unique short name of the feature</param>
		/// <param name="name">The pretty description that will be shown to end user</param>
		public Feature(string code, string name) {
			// Setters validate, so an invalid code or name throws here. Code is 1 to 50 characters
			// and name 1 to 100.
			this.Code = code;
			this.Name = name;
			// Empty description is allowed (minimum length 0, maximum 200).
			this.Description = string.Empty;
		}


		/// <summary>Initializes a new instance of the <see cref="Feature"/> class.</summary>
		/// <param name="code">The unique short name of the feature</param>
		/// <param name="name">The pretty description that will be shown to end user</param>
		public Feature(string code, string name, string description) {
			this.Code = code;
			this.Name = name;
			this.Description = description;
		}

		#region Properties
		/// <summary>Gets or sets a unique code representing this feature.</summary>
		/// <value>The name of the feature.</value>
		public string Code {
			get {
				return _code;
			}
			private set {
				Asserter.AssertIsValidString(
					parameterName: "Code",
					value: value,
					minLength: 1,
					maxLength: 50
				);

				_code = value;
			}
		}


		/// <summary>Gets or sets the pretty name of the feature.</summary>
		/// <value>The name.</value>
		public string Name {
			get {
				return _name;
			}
			private set {
				Asserter.AssertIsValidString(
					parameterName: "Name",
					value: value,
					minLength: 1,
					maxLength: 100
				);

				_name = value;
			}
		}


		/// <summary>Gets or sets the description of the feature</summary>
		/// <value>The description.</value>
		public string Description {
			get {
				return _description;
			}
			private set {
				Asserter.AssertIsValidString(
					parameterName: "Description",
					value: value,
					minLength: 0,
					maxLength: 200
				);

				_description = value;
			}
		}
		#endregion


		#region XmlConvertableBase Overrides
		public override string XmlTagRoot {
			get {
				return "feature";
			}
		}


		/// <summary>
		/// All three elements must appear in this order: code, name, description.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader) {
			// Read the code of the feature
			this.Code
				= XmlUtility.ReadRequiredElement(xmlReader: xmlReader, tagName: XmlTag.Code)
				;

			// Read the name of the feature
			this.Name
				= XmlUtility.ReadRequiredElement(xmlReader: xmlReader, tagName: XmlTag.Name)
				;

			// Read the description of the feature
			this.Description
				= XmlUtility.ReadRequiredElement(xmlReader: xmlReader, tagName: XmlTag.Description)
				;
		}


		/// <summary>
		/// Writes fields in the same order ReadXml expects them.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter) {
			XmlUtility.WriteRequiredElement(xmlWriter: xmlWriter, tagName: XmlTag.Code, tagValue: _code);
			XmlUtility.WriteRequiredElement(xmlWriter: xmlWriter, tagName: XmlTag.Name, tagValue: _name);
			XmlUtility.WriteRequiredElement(xmlWriter: xmlWriter, tagName: XmlTag.Description, tagValue: _description);
		}
		#endregion


		#region XmlTags
		public class XmlTag {
			public const string Root		= "feature";
			public const string Code		= "code";
			public const string Name		= "name";
			public const string Description	= "description";
		}
		#endregion


		#region Private Member Variables
		private string _code;
		private string _name;
		private string _description;
		#endregion
	}
}
