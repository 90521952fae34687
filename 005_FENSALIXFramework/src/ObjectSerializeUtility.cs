namespace FENSALIX.Framework
{
	using System;
	using System.IO;
	using System.Linq;
    using System.Runtime.Serialization;
	using System.Text;
	using System.Xml;

	/// <summary>
	/// Object serialization methods
	/// </summary>
	public static class ObjectSerializeUtility
	{
		#region Privates
		/// <summary>
		/// Returns a <see cref="XmlDictionaryReader"/> object used to read from a binary or text format.
		/// </summary>
		/// <param name="ms">The stream.</param>
		/// <returns>The requested <see cref="XmlDictionaryReader"/> object.</returns>
		private static XmlDictionaryReader GetReader(Stream ms, SerializeType serType)
		{
			// The format passed here must match the one used to write the bytes; text bytes cannot
			// be read as binary or the reverse. Max quotas lift the default limits on depth,
			// string length and array length.
			if (serType == SerializeType.Binary)
			{
				//use quotas to allow maximum allowed size.
				return XmlDictionaryReader.CreateBinaryReader(ms, XmlDictionaryReaderQuotas.Max);
			}
			else
			{
				return XmlDictionaryReader.CreateTextReader(ms, XmlDictionaryReaderQuotas.Max);
			}
		}

		/// <summary>
		/// Returns a <see cref="XmlDictionaryWriter"/> object used to write to a binary or text format.
		/// </summary>
		/// <param name="ms">The stream.</param>
		/// <returns>The requested <see cref="XmlDictionaryWriter"/> object.</returns>
		private static XmlDictionaryWriter GetWriter(Stream ms, SerializeType serType)
		{
			if (serType == SerializeType.Binary)
			{
				// No dictionary is passed, and the binary reader above passes none either, so both
				// sides agree on the token table.
				return XmlDictionaryWriter.CreateBinaryWriter(ms);
			}
			else
			{
				// With no encoding given the text writer uses UTF-8, which WriteObject(obj) and
				// GetObject(string) depend on when they convert between bytes and strings.
				return XmlDictionaryWriter.CreateTextWriter(ms);
			}
		}
		#endregion

		#region To a byte array
		/// <summary>
		/// Convert a object into a byte array
		/// </summary>
		/// <typeparam name="ObjectType">Object type</typeparam>
		/// <param name="obj">Object to serialize</param>
		/// <param name="serType">Format of Serialize representation</param>
		/// <returns>Serialized object</returns>
		public static byte[] WriteObject<ObjectType>(ObjectType obj, SerializeType serType)
		{
			// Null becomes an empty array, and GetObject maps an empty array back to default, so
			// null round-trips.
			if (obj == null)
			{
				return new byte[0];
			}

			MemoryStream ms = new MemoryStream();
			using (XmlDictionaryWriter writer = GetWriter(ms, serType))
			{
				DataContractSerializer ser = new DataContractSerializer(typeof(ObjectType));
				ser.WriteObject(writer, obj);
				// Flush before ToArray so output still buffered in the writer reaches the stream.
				writer.Flush();
				return ms.ToArray();
			}
		}
		#endregion

		#region To a string
		/// <summary>
		/// Convert an object into a string
		/// </summary>
		/// <typeparam name="ObjectType">Object type</typeparam>
		/// <param name="obj">Object to serialize</param>
		/// <returns>Serialized object</returns>
		public static string WriteObject<ObjectType>(ObjectType obj)
		{
			if (obj == null)
			{
				return string.Empty;
			}

			// Text mode yields UTF-8 bytes, so UTF8.GetString is the matching decoder.
			byte[] bytes = ObjectSerializeUtility.WriteObject<ObjectType>(obj, SerializeType.Text);
			return Encoding.UTF8.GetString(bytes);
		}
		#endregion

		#region From a string
		/// <summary>
		/// Get the object from a string
		/// </summary>
		/// <typeparam name="DestinationType">Destination object type</typeparam>
		/// <param name="objString">The object string</param>
		/// <returns>Deserialized object</returns>
		public static DestinationType GetObject<DestinationType>(string objString)
		{
			// Null and "" both give default(DestinationType), mirroring WriteObject returning
			// string.Empty for null.
			if (string.IsNullOrEmpty(objString))
			{
				return default(DestinationType);
			}

			return ObjectSerializeUtility.GetObject<DestinationType>(Encoding.UTF8.GetBytes(objString), SerializeType.Text);
		}
		#endregion

		#region From a byte array
		/// <summary>
		/// Get the object from a byte array
		/// </summary>
		/// <typeparam name="DestinationType">Destination object type</typeparam>
		/// <param name="bytes">The byte array containing the object</param>
		/// <returns>Deserialized object</returns>
		public static DestinationType GetObject<DestinationType>(byte[] bytes, SerializeType serType)
		{
			// Only an empty array maps to default; the array itself must not be null.
			if (bytes.Length == 0)
			{
				return default(DestinationType);
			}

			MemoryStream ms = new MemoryStream(bytes);
			using (XmlDictionaryReader reader = GetReader(ms, serType))
			{
				// The serializer is built for DestinationType, so its root name and namespace must
				// match those written for the same contract type.
				DataContractSerializer ser = new DataContractSerializer(typeof(DestinationType));
				return (DestinationType)ser.ReadObject(reader);
			}
		}
		#endregion
	}
}
