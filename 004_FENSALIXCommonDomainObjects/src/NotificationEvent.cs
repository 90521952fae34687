/*
 * Describes a notification event by a byte ID, a name, a description and whether it supports a
 * carrier parameter, and converts these to and from XML as four required child elements in that
 * order. All properties have public setters. The parameterless constructor leaves them at their
 * defaults until ReadXml or a caller sets them.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  public class NotificationEvent : FENSALIX.Framework.XmlConvertableBase
  {

    #region XmlTag

    private static class XmlTag
    {
      public const string Root = "notificationEvent";
      public const string EventID = "eventID";
      public const string EventName = "eventName";
      public const string EventDescription = "eventDescription";
      public const string SupportsCarrierParameter = "supportsCarrierParameter";
    }

    #endregion

    #region Constructors

    public NotificationEvent()
    {
    }

    #endregion

    #region XmlConvertableBase implementation

    public override void ReadXml(XmlReader xmlReader)
    {
      // The ID is read as a byte, so the element's value must fall within 0 to 255.
      this.EventID = XmlUtility.ReadRequiredElementAsByte(xmlReader, XmlTag.EventID);
      this.EventName = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.EventName);
      this.EventDescription = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.EventDescription);
      this.SupportsCarrierParameter = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.SupportsCarrierParameter);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EventID, this.EventID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EventName, this.EventName);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EventDescription, this.EventDescription);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.SupportsCarrierParameter, this.SupportsCarrierParameter);
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    #endregion

    /// <summary>
    /// Fixed event ID values declared as int constants, while EventID itself is a byte.
    /// </summary>
    public static class Consts
    {
      public const int InsuranceEventID = 1;
      public const int UserCreatedEventID = 2;
    }

    public byte EventID { get; set; }

    public string EventName { get; set; }

    public string EventDescription { get; set; }

    public bool SupportsCarrierParameter { get; set; }

  }
}
