namespace FENSALIX.Framework.Security
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Text;
	using System.Xml;

	using FENSALIX.Framework.IO;
	using FENSALIX.Framework.Xml;

	/// <summary>
	/// Defines methods for the deserialization and serialization of Identities.
	/// </summary>
	[DebuggerDisplay("Identity: {IdentityType} {Name}")]
	public abstract class IdentityBase : IXmlConvertable, System.Security.Principal.IIdentity
	{
		#region Private data fields
		/// <summary>
		/// The Principal Identity type
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IdentityType _identityType;
		#endregion

		#region Public Methods
		/// <summary>
		/// Derived classes read and write only the content inside the root element. WriteFullXml
		/// writes the root itself and its type attribute.
		/// </summary>
		public abstract string Name { get; }
        public abstract void ReadContentXml(XmlReader xmlReader);
        public abstract void WriteContentXml(XmlWriter xmlWriter);
		#endregion

		#region Constructors
		/// <summary>
		/// Instantiates a new instance of the <see cref="IdentityBase"/>.
		/// </summary>
		/// <param name="identityType">The Principal Identity type</param>
		protected IdentityBase(IdentityType identityType)
		{
            _identityType = identityType;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The Identity Xml Tag Root.
		/// </summary>
		public static string XmlTagRootName
		{
			// Same tag as the instance XmlTagRoot, available without an instance.
			[DebuggerStepThrough]
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// The identity type.
		/// </summary>
		public IdentityType IdentityType
		{
			[DebuggerStepThrough]
			get { return _identityType; }
		}
		#endregion

		#region IXmlConvertable
		/// <summary>
		/// The Xml Tag Root.
		/// </summary>
		public string XmlTagRoot
		{
            get { return XmlTag.Root; }
		}

		/// <summary>
		/// The type of authentication used.
		/// </summary>
		public string AuthenticationType
		{
			get { return "Basic authentication"; }
		}

		/// <summary>
		/// Whether the identity has been authenticated.
		/// </summary>
		public bool IsAuthenticated
		{
			get { return true; }
		}

		/// <summary>
		/// Serializes the object to XML using an XmlWriter.
		/// </summary>
		/// <param name="xmlWriter">The XmlWriter to be used to serialize the object.</param>
		public void WriteFullXml(XmlWriter xmlWriter)
		{
            // Writes, for example, <identity type="Simple">…</identity>. The attribute holds the
            // enum name, so renaming an IdentityType member changes the output.
            xmlWriter.WriteStartElement(IdentityBase.XmlTag.Root);

            // Serialize the identity type.
            xmlWriter.WriteAttributeString(XmlTag.IdentityType, IdentityType.ToString());

            // Serialize the content
            WriteContentXml(xmlWriter);

			xmlWriter.WriteEndElement();
		}
		#endregion

		#region IXmlConvertable Not Implemented
		/// <summary>
		/// These members throw on every call. Content is read through ReadContentXml.
		/// </summary>
		public void Deserialize(string serializedRepresentation)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}

		public void Deserialize(System.IO.Stream stream)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}

		public void Deserialize(System.Xml.XmlReader xmlReader)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Serializes the identity.
		/// </summary>
		/// <param name="encoding">Encoding of the data.</param>
		/// <param name="allocationBufferSize">Size of memory segment contained in a chunk.</param>
		/// <returns>A stream containing the identity serialized to XML.</returns>
		public Stream Serialize(Encoding encoding, uint allocationBufferSize)
		{
			// allocationBufferSize is passed to SegmentedMemoryStream as the size of each chunk.
			SegmentedMemoryStream stream = new SegmentedMemoryStream(allocationBufferSize);
			// The writers are flushed but not disposed, so the returned stream stays open.
			StreamWriter tw = new StreamWriter(stream, encoding);
			XmlWriter xmlWriter = new XmlTextWriter(tw);
			{
				try
				{
					this.WriteFullXml(xmlWriter);
					xmlWriter.Flush();
					stream.Position = 0;
					return stream;
				}
				catch (Exception e)
				{
					string msg = string.Format("Error generating XML for [{0}].", this.GetType().Name);
					throw new FENSALIXException(msg, e);
				}
			}
		}

		/// <summary>
		/// Serializes the object to an XML string.
		/// </summary>
		/// <returns>The XML string.</returns>
		public string Serialize()
		{
			// The result starts at the root element with no XML declaration.
			using (TextWriter tw = new StringWriter())
			using (XmlWriter xmlWriter = new XmlTextWriter(tw))
			{
				try
				{
					this.WriteFullXml(xmlWriter);
					return tw.ToString();
				}
				catch (Exception e)
				{
					throw new FENSALIXException("Error generating object XML.", e);
				}
			}
		}
		#endregion

		#region IXmlConvertable Extensions
		/// <summary>
		/// Creates a copy of the item by serializing and deserializing the object.
		/// </summary>
		public IXmlConvertable Copy()
		{
			// The runtime type needs a public parameterless constructor, or CreateInstance throws.
			IXmlConvertable copy = Activator.CreateInstance(this.GetType(), null) as IXmlConvertable;
			if (copy == null)
				throw new FENSALIXException("Error creating copy of object.");
			copy.Deserialize(this.Serialize());
			return copy;
		}
		#endregion

		#region Constants
		internal class XmlTag
		{
			/// <summary>
			/// These names form the stored and exchanged format, so changing them breaks XML that
			/// has already been written.
			/// </summary>
			internal const string Root = "identity";
			internal const string IdentityType = "type";
		}
		#endregion
	}
}
