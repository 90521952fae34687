/*
 * Pairs a module name with an assembly name and converts the pair to and from XML as two child
 * elements, name and then assemblyName.
 */
using System.Diagnostics;
using System.Xml;

using FENSALIX.Framework.Xml;

namespace FENSALIX.Framework.Security {
	[DebuggerDisplay("CabModule: {Name} {AssemblyName}")]
	public class CabModule : XmlConvertableBase {
		#region XmlTags
		public class XmlTag {
			public const string Root					= "cabModule";
			public const string ModuleName				= "name";
			public const string AssemblyName			= "assemblyName";
			public const string DependentModuleNames	= "dependentModuleNames";
			public const string DependentModuleName		= "dependentModuleName";
		}
		#endregion
	

		#region Constructors
		public CabModule() {}


		/// <summary>
		/// Both values go through the private setters, so a null name or assembly name fails the
		/// not-null assertion. The parameterless constructor leaves both null until ReadXml runs.
		/// </summary>
		public CabModule(string name, string assemblyName) {
			this.Name			= name;
			this.AssemblyName	= assemblyName;
		}
		#endregion


		#region Properties
		public string Name {
			[DebuggerStepThrough]
			get {
				return _name;
			}
			private set {
				Asserter.AssertIsNotNull(parameterName: "Name", value: value);
				_name = value;
			}
		}


		public string AssemblyName {
			[DebuggerStepThrough]
			get {
				return _assemblyName;
			}
			private set {
				Asserter.AssertIsNotNull(parameterName: "AssemblyName", value: value);
				_assemblyName = value;
			}
		}
		#endregion


		#region XmlConvertableBase Overrides
		/// <summary>
		/// This root tag is fixed at cabModule, unlike the list classes, whose root tag comes from
		/// a constructor argument.
		/// </summary>
		public override string XmlTagRoot {
			get {
				return XmlTag.Root;
			}
		}


		/// <summary>
		/// Elements are read in the order WriteXml writes them, name before assemblyName, so the
		/// reader must meet them in that sequence.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader) {
			_name
				= XmlUtility.ReadRequiredElement(
					xmlReader: xmlReader,
					tagName: XmlTag.ModuleName
				)
				;

			_assemblyName
				= XmlUtility.ReadRequiredElement(
					xmlReader: xmlReader,
					tagName: XmlTag.AssemblyName
				)
				;
		}


		public override void WriteXml(XmlWriter xmlWriter) {
			XmlUtility.WriteRequiredElement(
				xmlWriter: xmlWriter,
				tagName: XmlTag.ModuleName,
				tagValue: _name
			);

			XmlUtility.WriteRequiredElement(
				xmlWriter: xmlWriter,
				tagName: XmlTag.AssemblyName,
				tagValue: _assemblyName
			);
		}
		#endregion


		#region Local Attributes
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _name;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _assemblyName;
		#endregion
	}
}
