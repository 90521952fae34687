/*
 * Keeps per-line estimate details that are not stored as common data, as a list of
 * EstimateLineDescriptor objects, and moves them to and from a small XML document. The three
 * Deserialize overloads run the same parse over a stream, a caller's reader or a string. The two
 * Serialize overloads write the same document shape to a stream or a string. Copy chains Serialize
 * and Deserialize. The list is filled by the list constructor or by a Deserialize call; the
 * parameterless constructor leaves it unset.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.IO;
using FENSALIX.Framework.Xml;

#endregion // Using Directives

namespace FENSALIX.One.DomainObjects {
	/// <summary>
	/// Used to track values on the line items and the estimate that are not stored as common data.
	/// </summary>
	public sealed class EstimateAdditionalInfo : IXmlConvertable {
		#region Constants
		
		public static readonly string FILE_NAME = "Local_EstimateAdditionalInfo.xml";

		/// <summary>
		/// The name of the root xml tag.
		/// </summary>
		private const string tagRoot = "estimate_additional_info";

		private const string tagEstimateLineItems = "estimate_line_items";

		#endregion

		#region Private Fields

		/// <summary>
		/// This is null until the list constructor or a Deserialize call assigns it. Each
		/// Deserialize call replaces it with a fresh list.
		/// </summary>
		private List<EstimateLineDescriptor> _estimateLineDescriptors;

		#endregion // Private Fields


		#region Constructors

		public EstimateAdditionalInfo() {
		}

		/// <summary>
		/// Initialize a new instance of <see cref="EstimateAdditionalInfo"/>.
		/// </summary>
		/// <param name="estimateLineDescriptors"></param>
		public EstimateAdditionalInfo(List<EstimateLineDescriptor> estimateLineDescriptors) {
			Asserter.AssertIsNotNull("EstimateLineDescriptors", estimateLineDescriptors);

			// The caller's list is stored as it is, so later changes to that list show through
			// EstimateLineDescriptors.
			_estimateLineDescriptors = estimateLineDescriptors;
		}

		#endregion // Constructors


		public EstimateLineDescriptor[] EstimateLineDescriptors {
			// Returns a new array on each call, so callers cannot change the held list through it.
			get { return _estimateLineDescriptors.ToArray(); }
		}

		
		#region Deserializers

		public void Deserialize(Stream stream) {
			try {
				// Clearing XmlResolver stops the reader from fetching external DTDs or entities.
				using (XmlReader xmlReader = new XmlTextReader(stream) { XmlResolver = null }) {
					// The expected shape is the root element, then estimate_line_items, then the
					// descriptor elements. ReadStartElement consumes the root start tag, and Read
					// then steps past the estimate_line_items start tag onto the first descriptor.
					xmlReader.ReadStartElement();
					xmlReader.Read();
					_estimateLineDescriptors = new List<EstimateLineDescriptor>();
					// Each ReadXml call consumes one whole descriptor and leaves the reader on the
					// next sibling, so the loop stops at the first node with another name.
					while (xmlReader.Name == EstimateLineDescriptor.TagRoot) {
						EstimateLineDescriptor estimateLineDescriptor = new EstimateLineDescriptor();
						estimateLineDescriptor.ReadXml(xmlReader);
						_estimateLineDescriptors.Add(estimateLineDescriptor);
					}
					// When there are items, this consumes the estimate_line_items end tag. When
					// there are none, Serialize writes that element as an empty element, Read
					// lands on the root end tag, and this call consumes the root end tag instead.
					xmlReader.ReadEndElement();
				}
			}
			catch (Exception ex) {
				// Any parse failure is wrapped, and the original exception is kept as the inner
				// exception.
				throw new FENSALIXException("Error generating EstimateAdditionalInfo object from XML.", ex);
			}
		}


		/// <summary>
		/// Runs the same parse on a reader owned by the caller. The reader is neither created nor
		/// disposed here, and it is left just after the consumed end tag.
		/// </summary>
		public void Deserialize(XmlReader xmlReader) {
			try {
				xmlReader.ReadStartElement();
				xmlReader.Read();
				_estimateLineDescriptors = new List<EstimateLineDescriptor>();
				while (xmlReader.Name == EstimateLineDescriptor.TagRoot) {
					EstimateLineDescriptor estimateLineDescriptor = new EstimateLineDescriptor();
					estimateLineDescriptor.ReadXml(xmlReader);
					_estimateLineDescriptors.Add(estimateLineDescriptor);
				}
				xmlReader.ReadEndElement();
			}
			catch (Exception ex) {
				throw new FENSALIXException("Error generating EstimateAdditionalInfo object from XML.", ex);
			}
		}

		public void Deserialize(string serializedRepresentation) {
			try {
				// Parses a string, such as the output of Serialize(), in the same way.
				using (XmlReader xmlReader = new XmlTextReader(new StringReader(serializedRepresentation)) { XmlResolver = null }) {
					xmlReader.ReadStartElement();
					xmlReader.Read();
					_estimateLineDescriptors = new List<EstimateLineDescriptor>();
					while (xmlReader.Name == EstimateLineDescriptor.TagRoot) {
						EstimateLineDescriptor estimateLineDescriptor = new EstimateLineDescriptor();
						estimateLineDescriptor.ReadXml(xmlReader);
						_estimateLineDescriptors.Add(estimateLineDescriptor);
					}
					xmlReader.ReadEndElement();
				}
			}
			catch (Exception ex) {
				throw new FENSALIXException("Error generating EstimateAdditionalInfo object from XML.", ex);
			}
		}

		#endregion // Deserializers


		#region Serializers

		public Stream Serialize(Encoding encoding, uint allocationBufferSize) {
			// The writers are flushed but not disposed, so the returned stream stays open and is
			// positioned at its start.
			SegmentedMemoryStream stream = new SegmentedMemoryStream(allocationBufferSize);
			StreamWriter streamWriter = new StreamWriter(stream, encoding);
			XmlWriter xmlWriter = new XmlTextWriter(streamWriter);
			try {
				// No XML declaration is written, because WriteStartDocument is never called.
				xmlWriter.WriteStartElement(tagRoot);
				xmlWriter.WriteStartElement(tagEstimateLineItems);
				foreach (EstimateLineDescriptor estimateLineDescriptor in _estimateLineDescriptors) {
					estimateLineDescriptor.WriteXml(xmlWriter);
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
				xmlWriter.Flush();
				stream.Position = 0;
				return stream;
			}
			catch (Exception ex) {
				string message = string.Format("Error generating XML for [{0}].", this.GetType().Name);
				throw new FENSALIXException(message, ex);
			}
		}

		/// <summary>
		/// Builds the same document as the stream overload, but into a string. The writer is closed
		/// in finally, only after the text has been taken.
		/// </summary>
		public string Serialize() {
			StringWriter stringWriter = null;
			try {
				stringWriter = new StringWriter();
				XmlWriter xmlWriter = new XmlTextWriter(stringWriter);
				xmlWriter.WriteStartElement(tagRoot);
				xmlWriter.WriteStartElement(tagEstimateLineItems);
				foreach (EstimateLineDescriptor estimateLineDescriptor in _estimateLineDescriptors) {
					estimateLineDescriptor.WriteXml(xmlWriter);
				}
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
				return stringWriter.ToString();
			}
			catch (Exception ex) {
				throw new FENSALIXException("Error generating EstimateAdditionalInfo object XML.", ex);
			}
			finally {
				if (stringWriter != null) {
					stringWriter.Close();
				}
			}
		}

		#endregion // Serializers


		#region Copiers

		/// <summary>
		/// Performs a deep copy of the <see cref="EstimateAdditionalInfo"/> contained within.
		/// </summary>
		/// <returns>New deep copy of <see cref="EstimateAdditionalInfo"/>.</returns>
		public IXmlConvertable Copy() {
			// Round-tripping through the string form rebuilds every descriptor, so the copy shares
			// no descriptor objects with this instance.
			EstimateAdditionalInfo estimateAdditionalInfo = new EstimateAdditionalInfo();
			estimateAdditionalInfo.Deserialize(this.Serialize());
			return estimateAdditionalInfo;
		}

		#endregion
	}
}
