using System.Collections.Generic;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects {
	/// <summary>
	/// Properties are read-only, so values come only from the constructor or from ReadXml.
	/// </summary>
	public class Module : XmlConvertableBase {
		#region XmlTag Class

		private static class XmlTag {
			public const string Root = "module";
			public const string ID = "id";
			public const string Name = "name";
			public const string DllName = "dllName";
			public const string IsRequired = "isRequired";
			public const string Dependencies = "dependencies";
		}

		#endregion // XmlTag Class


		#region Private Fields

		private int _id;
		private string _name;
		private string _dllName;
		private bool _isRequired;

		/// <summary>
		/// Holds the IDs of the modules this one depends on; it is filled from XML by ReadXml.
		/// </summary>
		public readonly List<int> Dependencies = new List<int>();

		#endregion // Private Fields


		/// <summary>
		/// Required Default Constructor for XML Serialization
		/// </summary>
		public Module() { }

		/// <summary>
		/// Creates a new Module object.
		/// </summary>
		/// <param name="id">The ID of the module.</param>
		/// <param name="name">The name of the module.</param>
		/// <param name="dllName">The name of the dll when deployed.</param>
		/// <param name="isRequired">If the module is required by all Application.</param>
		public Module(int id, string name, string dllName, bool isRequired) {
			_id = id;
			_name = name;
			_dllName = dllName;
			_isRequired = isRequired;
		}

		public int ID {
			get { return _id; }
		}

		public string Name {
			get { return _name; }
		}

		/// <summary>
		/// The name of the dll when deployed.
		/// </summary>
		public string DllName {
			get { return _dllName; }
		}

		/// <summary>
		/// If the module is required.
		/// </summary>
		public bool IsRequired {
			get { return _isRequired; }
		}

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Fills the private fields directly because the properties have no setters; the order must
		/// match WriteXml.
		/// </summary>
		public override void ReadXml(System.Xml.XmlReader xmlReader) {
			_id = xmlReader.ReadRequiredElementAsInt32(XmlTag.ID);
			_name = xmlReader.ReadRequiredElement(XmlTag.Name);
			_dllName = xmlReader.ReadRequiredElement(XmlTag.DllName);
			_isRequired = xmlReader.ReadRequiredElementAsBoolean(XmlTag.IsRequired);
			// Each dependency is a module ID, written as an ID element inside the dependencies
			// wrapper.
			xmlReader.ReadFullXml(Dependencies, XmlTag.Dependencies, XmlTag.ID);
		}

		public override void WriteXml(System.Xml.XmlWriter xmlWriter) {
			xmlWriter.WriteRequiredElement(XmlTag.ID, _id);
			xmlWriter.WriteRequiredElement(XmlTag.Name, _name);
			xmlWriter.WriteRequiredElement(XmlTag.DllName, _dllName);
			xmlWriter.WriteRequiredElement(XmlTag.IsRequired, _isRequired);
			xmlWriter.WriteFullXml(Dependencies, XmlTag.Dependencies, XmlTag.ID);
		}
	}
}
