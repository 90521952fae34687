/*
 * Represents a named group of users and notification event settings for one repair facility, with
 * an optional ID, and converts it to and from XML. The constructor creates empty Users and Events
 * lists, and ReadXml fills those existing lists, so reading appends to whatever they already hold.
 * ReadXml and WriteXml both use the element order ID, name, facility ID, users, events.
 */
using System.Collections.Generic;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  public class NotificationEventGroup : FENSALIX.Framework.XmlConvertableBase
  {

    #region XmlTag

    private class XmlTag
    {
      public const string Root = "notificationEventGroup";
      public const string Name = "name";
      public const string ID = "ID";
      public const string RepairFacilityID = "repairFacilityID";
    }

    #endregion

    #region Constructors

    public NotificationEventGroup()
    {
      this.Users = new List<User>();
      this.Events = new List<NotificationEventParameters>();
    }

    #endregion

    #region XmlConvertableBase implementation

    public override void ReadXml(XmlReader xmlReader)
    {
      // ID is read with the optional reader into a nullable property, while the name and facility
      // ID are required.
      this.ID = XmlUtility.ReadOptionalElementAsInt32(xmlReader, XmlTag.ID);
      this.Name = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Name);
      this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);
      // These collection calls take no tag name, unlike the list calls in the MT request and
      // response classes.
      CollectionXmlConverter.ReadFullXml(xmlReader, this.Users);
      CollectionXmlConverter.ReadFullXml(xmlReader, this.Events);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ID, this.ID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Name, this.Name);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, this.RepairFacilityID);
      CollectionXmlConverter.WriteFullXml<User>(xmlWriter, this.Users);
      CollectionXmlConverter.WriteFullXml<NotificationEventParameters>(xmlWriter, this.Events);
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    #endregion

    public int? ID { get; set; }

    public string Name { get; set; }

    public int RepairFacilityID { get; set; }

    public List<User> Users { get; set; }

    public List<NotificationEventParameters> Events { get; set; }

  }
}
