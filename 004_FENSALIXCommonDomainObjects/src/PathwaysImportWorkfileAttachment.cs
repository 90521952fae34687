/*
 * Describes a work file imported from Pathways, together with its attachments, as XML.
 * PathwaysImportWorkfileSet writes a unique name, a modified time, the raw Pathways XML and then
 * an attachment collection. Each attachment is serialized by PathwaysImportWorkfileAttachment.
 * Reading can stop after the first two fields when only the header is wanted.
 */
namespace FENSALIX.Common.DomainObjects {
    using System;
	using System.Collections.Generic;
	using System.Xml;
	using FENSALIX.Framework;
	using FENSALIX.Framework.Xml;

	public class PathwaysImportWorkfileAttachment : XmlConvertableBase {
		private static class XmlTag {
			public const string Root = "pathwaysImportWorkfileAttachment";
			public const string Guid = "guid";
			public const string FileName = "fileName";
			public const string IsPhoto = "isPhoto";
			public const string AttachmentSizeKb = "attachmentSizeKb";
		}

		#region --- PublicProperties ---
		public Guid Guid { get; private set; }
		public string FileName { get; private set; }
		public bool IsPhoto { get; private set; }
		/// <summary>
		/// Stored as Int16, so sizes above 32767 KB cannot be represented.
		/// </summary>
		public Int16 AttachmentSizeKb { get; private set; }

		public override string XmlTagRoot {
			get { return XmlTag.Root; }
		}

		#endregion

		#region --- Constructors ---

		public PathwaysImportWorkfileAttachment() {}

		public PathwaysImportWorkfileAttachment(Guid guid, string fileName, bool isPhoto, Int16 attachmentSizeKb) {
			Guid = guid;
			FileName = fileName;
			IsPhoto = isPhoto;
			AttachmentSizeKb = attachmentSizeKb;
		}
		#endregion

		#region --- Methods ---

		/// <summary>
		/// Reads the four required children in the same order WriteXml writes them. The caller has
		/// already consumed the root element.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader) {
			Guid = XmlUtility.ReadRequiredElementAsGuid(xmlReader, XmlTag.Guid);
			FileName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.FileName);
			IsPhoto = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsPhoto);
			AttachmentSizeKb = XmlUtility.ReadRequiredElementAsInt16(xmlReader, XmlTag.AttachmentSizeKb);
			
		}

		/// <summary>
		/// Do not write a root element here, it is the responsibility of the caller to have already started the root element.  
		/// </summary>
		/// <param name="xmlWriter"></param>
		public override void WriteXml(XmlWriter xmlWriter) {
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Guid, Guid);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileName, FileName);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsPhoto, IsPhoto);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AttachmentSizeKb, AttachmentSizeKb);
		}

		#endregion

	}


	public class PathwaysImportWorkfileSet : XmlConvertableBase {
		private class XmlTag {
			public const string Root = "pathwaysImportedWorkfileSet";
			public const string WorkfileUniqueName = "workfileUniqueName";
			public const string WorkfileModifiedDateTime = "workfileModifiedDateTime";
			public const string WorkfilePathwaysXml = "workfilePathwaysXml";
		}

		public enum DeserializationLevel {
			Header,	// only deserialize the Workfile; but not any of its chilren like Attachments: the workfilePathwaysXml node is skipped
			Full,	// deserialize the whole thing: Workfile and all of its chilren, like Attachments
		}

		#region --- Private Members ---
		/// <summary>
		/// Defaults to Full, so the parameterless constructor reads everything; only the other
		/// constructor can choose Header.
		/// </summary>
		private readonly DeserializationLevel _deserializationLevel = DeserializationLevel.Full;
		#endregion

		#region --- Public Properties ---
		public string WorkfileUniqueName { get; set; }
		public DateTime WorkfileModifiedDateTime { get; set; }
		public string WorkfilePathwaysXml { get; set; }
		/// <summary>
		/// Readonly and created once, so ReadXml reads into this same list instance rather than
		/// replacing it.
		/// </summary>
		public readonly List<PathwaysImportWorkfileAttachment> Attachments = new List<PathwaysImportWorkfileAttachment>();
		public override string XmlTagRoot { get { return XmlTag.Root; } }
		#endregion

		#region --- Constructors ---
		public PathwaysImportWorkfileSet() {
		}
		
		public PathwaysImportWorkfileSet(DeserializationLevel deserializationLevel) {
			_deserializationLevel = deserializationLevel;
		}
		#endregion

		#region --- Methods ---
		public override void ReadXml(XmlReader xmlReader) {
			WorkfileUniqueName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkfileUniqueName);
			WorkfileModifiedDateTime = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.WorkfileModifiedDateTime);
			if (_deserializationLevel == DeserializationLevel.Full) {
				WorkfilePathwaysXml = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.WorkfilePathwaysXml);
				// The attachments follow the Pathways XML as one collection element handled by
				// CollectionXmlConverter.
				CollectionXmlConverter.ReadFullXml(xmlReader, Attachments);
			}
			else {
				// Each Skip moves past one whole element with its children. The first passes
				// workfilePathwaysXml and the second passes the attachment collection.
				xmlReader.Skip();
				xmlReader.Skip();
			}
		}

		/// <summary>
		/// Do not write a root element here, it is the responsibility of the caller to have already started the root element.  
		/// </summary>
		/// <param name="xmlWriter"></param>
		public override void WriteXml(XmlWriter xmlWriter) {
			// Writes all four parts regardless of the deserialization level. A Header-level
			// instance therefore writes whatever WorkfilePathwaysXml and Attachments currently
			// hold.
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkfileUniqueName, WorkfileUniqueName);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkfileModifiedDateTime, WorkfileModifiedDateTime);
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkfilePathwaysXml, WorkfilePathwaysXml);
			CollectionXmlConverter.WriteFullXml(xmlWriter, Attachments);
		}
		#endregion
	}
}
