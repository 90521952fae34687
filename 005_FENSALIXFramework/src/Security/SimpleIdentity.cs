namespace FENSALIX.Framework.Security
{
	using System.Diagnostics;
	using System.Xml;

	using FENSALIX.Framework.Xml;

	/// <summary>
	/// Defines methods for the deserialization and serialization of Simple Identities.
	/// </summary>
	[DebuggerDisplay("SimpleIdentity: {Name}")]
	public class SimpleIdentity : IdentityBase
	{
		#region Private data fields
		/// <summary>
		/// The Indentity Name.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _name;
		#endregion

		#region Constructors
		/// <summary>
		/// Instantiates a new instance of the <see cref="SimpleIdentity"/>.
		/// </summary>
		internal SimpleIdentity()
			: base(IdentityType.Simple)
		{
		}

		/// <summary>
		/// Instantiates a new instance of the <see cref="SimpleIdentity"/>.
		/// </summary>
		/// <param name="type">The principal Identity Type.</param>
		/// <param name="name">The identity name.</param>
		protected SimpleIdentity(IdentityType type, string name)
			: base(type)
		{
			_name = name;
		}

		/// <summary>
		/// Instantiates a new instance of the <see cref="SimpleIdentity"/>.
		/// </summary>
		/// <param name="name">The identity name.</param>
		public SimpleIdentity(string name)
			: base(IdentityType.Simple)
		{
			_name = name;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The identity name.
		/// </summary>
		public override string Name
		{
			[DebuggerStepThrough]
			get { return _name; }
		}
		#endregion

		#region Public Methods
		public override void ReadContentXml(XmlReader xmlReader)
		{
			// Reads the single child written by WriteContentXml, so both methods must use the same
			// tag.
			_name = xmlReader.ReadRequiredElement(XmlTag.Name);
		}

		public override void WriteContentXml(XmlWriter xmlWriter)
		{
			// Produces, for example, <identity type="Simple"><name>abc</name></identity>.
			xmlWriter.WriteRequiredElement(XmlTag.Name, _name);
		}
		#endregion

		#region Constants
		internal class XmlTag
		{
			/// <summary>
			/// Part of the stored format; renaming it breaks XML that has already been written.
			/// </summary>
			internal const string Name = "name";
		}
		#endregion
	}
}
