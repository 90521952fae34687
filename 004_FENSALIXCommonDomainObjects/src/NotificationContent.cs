/*
 * Holds a notification's severity, a nested document link and a set of named text properties, and
 * converts them to XML as sev, then the link's own element, then props. Link and Properties are
 * readonly fields created with the object, so ReadXml adds to them rather than replacing them.
 * Each name-value pair is stored as a child element named by the key, with the value as its text.
 */
using System;
using System.Collections.Specialized;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  public class NotificationContent : FENSALIX.Framework.XmlConvertableBase
  {
    #region XmlTag

    private static class XmlTag
    {
      public const string Root = "notificationContent";
      public const string Severity = "sev";
      public const string Properties = "props";
    }

    #endregion

    #region Constructors

    public NotificationContent()
    {
    }

    #endregion

    public NotificationSeverity Severity { get; set; }

    #region XmlConvertableBase implementation

    public override string XmlTagRoot => XmlTag.Root;

    public override void ReadXml(XmlReader xmlReader)
    {
      Severity = XmlUtility.ReadRequiredElementAsEnumID<NotificationSeverity>(xmlReader, XmlTag.Severity);

      // The nested link is read in full here, between sev and props, which is where WriteXml
      // places it.
      Link.ReadFullXml(xmlReader);

      // WriteXml always writes props, and with no keys an XmlWriter emits it as a self-closing
      // element; this branch steps over that empty element.
      if (xmlReader.IsEmptyElement)
      {
        xmlReader.Read();
      }
      else
      {
        xmlReader.ReadStartElement(XmlTag.Properties);
        // Each child element adds its name and text until the reader reaches the closing props
        // tag. A repeated name is added again, and NameValueCollection joins the values into one
        // comma-separated value.
        while (xmlReader.Name != XmlTag.Properties)
        {
          Properties.Add(xmlReader.Name, xmlReader.ReadElementString());
        }
        xmlReader.ReadEndElement();
      }
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Severity, (int)Severity);

      this.Link.WriteFullXml(xmlWriter);

      xmlWriter.WriteStartElement(XmlTag.Properties);
      // Keys become element names, so each key must be a valid XML name for the output to be well
      // formed.
      foreach (String key in this.Properties.AllKeys)
        xmlWriter.WriteElementString(key, this.Properties[key]);
      xmlWriter.WriteEndElement();
    }

    #endregion

    /// <summary>
    /// Names a notification type and carries parameters, written as nt followed by params; params
    /// is read the same way as props in the outer class, including the self-closing case when no
    /// parameters exist.
    /// </summary>
    public class DocumentLink : FENSALIX.Framework.XmlConvertableBase
    {
      #region XmlTag

      private static class XmlTag
      {
        public const string Root = "documentLink";
        public const string NotificationType = "nt";
        public const string Parameters = "params";
      }

      #endregion

      #region XmlConvertableBase implementation

      public override string XmlTagRoot => XmlTag.Root;

      public override void ReadXml(XmlReader xmlReader)
      {
        this.NotificationType = Framework.Xml.XmlUtility.ReadRequiredElement(xmlReader, XmlTag.NotificationType);

        if (xmlReader.IsEmptyElement)
        {
          xmlReader.Read();
        }
        else
        {
          xmlReader.ReadStartElement(XmlTag.Parameters);
          while (xmlReader.Name != XmlTag.Parameters)
          {
            this.Parameters.Add(xmlReader.Name, xmlReader.ReadElementString());
          }
          xmlReader.ReadEndElement();
        }
      }

      public override void WriteXml(XmlWriter xmlWriter)
      {
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NotificationType, this.NotificationType);
        xmlWriter.WriteStartElement(XmlTag.Parameters);
        foreach (String key in this.Parameters.AllKeys)
          xmlWriter.WriteElementString(key, this.Parameters[key]);
        xmlWriter.WriteEndElement();
      }

      #endregion

      public string NotificationType { get; set; }

      public readonly NameValueCollection Parameters = new NameValueCollection();
    }


    public readonly DocumentLink Link = new DocumentLink();
    public readonly NameValueCollection Properties = new NameValueCollection();
  }
}
