using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;
using System;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// An uploaded file with its extension and an optional thumbnail, keyed by a GUID.
  /// </summary>
  public class AttachmentUpload : XmlConvertableBase
  {
    #region XmlClass

    /// <summary>
    /// Sets up constant values for each of the XML tags.
    /// </summary>
    private class XmlTag
    {
      public const string Root = "attachmentUpload";
      public const string Guid = "guid";
      public const string Extension = "extension";
      public const string Attachment = "attachment";
      public const string Thumbnail = "thumbnail";
    }

    #endregion

    /// <summary>
    /// Default constructor required for XmlConvertable implementation.
    /// </summary>
    public AttachmentUpload()
      : base()
    {
    }

    /// <summary>
    /// The attachment must not be null or the setter assert fails. The thumbnail may be null.
    /// </summary>
    public AttachmentUpload(Guid guid, string extension, byte[] attachment, byte[] thumbnail) :  base()
    {
      this.Guid = guid;
      this.Extension = extension;
      this.Attachment = attachment;
      this.Thumbnail = thumbnail;
    }

    #region Private Members

    private Guid _guid;
    private string _extension;
    private byte[] _attachment;
    private byte[] _thumbnail;

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets guid.
    /// </summary>
    public Guid Guid
    {
      get { return this._guid; }
      private set { this._guid = value; }
    }

    /// <summary>
    /// Gets extension.
    /// </summary>
    public string Extension
    {
      get { return this._extension; }
      private set { this._extension = value; }
    }

    /// <summary>
    /// Gets attachment.
    /// </summary>
    public byte[] Attachment
    {
      get { return this._attachment; }
      private set 
      {
        // This assert runs on every set, including while reading XML, so a required attachment is
        // enforced on both paths.
        Asserter.AssertIsNotNull("Attachment", value);
        this._attachment = value; 
      }
    }

    /// <summary>
    /// Gets thumbnail.
    /// </summary>
    public byte[] Thumbnail
    {
      get { return this._thumbnail; }
      private set { this._thumbnail = value; }
    }

    #endregion

    #region XmlConvertableBase Implementation

    /// <summary>
    /// Returns the tag indicating the root tag of this objects XML.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public static string XmlRootTag
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Parses the calling methods XmlReader for the XML representing this type and instantiates the type with the values in the XML.
    /// </summary>
    /// <param name="xmlReader">The calling methods XmlReader.</param>
    public override void ReadXml(XmlReader xmlReader)
    {
      this.Guid = xmlReader.ReadRequiredElementAsGuid(XmlTag.Guid);
      this.Extension = xmlReader.ReadRequiredElement(XmlTag.Extension);
      // The attachment is read as required, matching the non-null rule in its setter.
      this.Attachment = xmlReader.ReadRequiredElementAsByteArray(XmlTag.Attachment);
      // A missing thumbnail element reads back as null, which WriteXml then leaves out again.
      this.Thumbnail = xmlReader.ReadOptionalElementAsByteArray(XmlTag.Thumbnail);
    }

    /// <summary>
    /// Pushes XML nodes to represent this type onto the specified XmlWriter.
    /// </summary>
    /// <param name="xmlWriter">The calling methods XmlWriter.</param>
    public override void WriteXml(XmlWriter xmlWriter)
    {
      // Backing fields are written directly; the order here must match ReadXml.
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Guid, this._guid);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Extension, this._extension);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Attachment, this._attachment);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.Thumbnail, this._thumbnail);
    }

    #endregion
  }
}
