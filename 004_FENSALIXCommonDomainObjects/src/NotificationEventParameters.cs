/*
 * Pairs a NotificationEvent with an optional carrier code and converts both to and from XML, the
 * event as a required nested element followed by the code as an optional one.
 */
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  public class NotificationEventParameters : FENSALIX.Framework.XmlConvertableBase
  {

    #region XmlTag

    private class XmlTag
    {
      public const string Root = "notificationEventParameters";
      public const string NotificationEvent = "notificationEvent";
      public const string CarrierCode = "carrierCode";
    }

    #endregion

    #region Constructors

    public NotificationEventParameters()
    {
    }

    #endregion

    #region XmlConvertableBase implementation

    public override void ReadXml(XmlReader xmlReader)
    {

      // The nested element's content follows NotificationEvent's own layout: ID, name, description
      // and carrier-support flag.
      this.Event = XmlUtility.ReadRequiredElement<NotificationEvent>(xmlReader, XmlTag.NotificationEvent);
      this.CarrierCode = XmlUtility.ReadOptionalElement(xmlReader, XmlTag.CarrierCode);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.NotificationEvent, this.Event);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.CarrierCode, this.CarrierCode);
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    #endregion

    public NotificationEvent Event { get; set; }

    public string CarrierCode { get; set; }

  }
}
