/*
 * Carries a message definition type, a message payload string and a one-way flag, and converts
 * them to and from XML as three required child elements under the externalGatewayRequest root.
 * ReadXml and WriteXml handle the same elements in the same order, and the reader depends on that
 * order.
 */
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  public sealed class ExternalGatewayRequest : XmlConvertableBase
  {
    #region XmlTag

    /// <summary>
    /// The tag constants are internal, so only code in this assembly can use them, even though the
    /// class itself is public.
    /// </summary>
    public static class XmlTag
    {
      internal const string Root = "externalGatewayRequest";
      internal const string MessageDefinitionType = "messageDefinitionType";
      internal const string MessagePayload = "messagePayload";
      internal const string IsOneWay = "isOneWay";
    }

    #endregion

    #region XmlConvertableBase implementation

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public override void ReadXml(System.Xml.XmlReader xmlReader)
    {
      MessageDefinitionType = XmlUtility.ReadRequiredElement(xmlReader,XmlTag.MessageDefinitionType);
      MessagePayload = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.MessagePayload);
      IsOneWay = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.IsOneWay);
    }
    
    public override void WriteXml(System.Xml.XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MessageDefinitionType, MessageDefinitionType);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.MessagePayload, MessagePayload);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.IsOneWay, IsOneWay);
    }

    #endregion

    #region Public Properties

    public string MessageDefinitionType { get; set; }

    public string MessagePayload { get; set; }

    public bool IsOneWay { get; set; }

    #endregion

  }
}
