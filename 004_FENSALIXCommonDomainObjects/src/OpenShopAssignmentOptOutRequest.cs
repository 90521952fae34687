/*
 * Carries a request to opt out of an open-shop assignment, identified by assignment ID, an
 * optional claim reference and a shop ID, and converts it to and from XML. It declares no
 * constructors, so callers set the public properties before WriteXml, while ReadXml fills them
 * from a reader.
 */
namespace FENSALIX.Common.DomainObjects
{
  using System.Xml;

  using FENSALIX.Framework;
  using FENSALIX.Framework.Xml;

  public class OpenShopAssignmentOptOutRequest : XmlConvertableBase
  {
    /// <summary>
    /// Read and written as a 64-bit integer to match its long type.
    /// </summary>
    public long AssignmentID { get; set; }

    public string ClaimReferenceID { get; set; }

    public bool OptOutForever { get; set; }

    public string ShopID { get; set; }

    #region XmlConvertableBase Implementation

    private static class XmlTag
    {
      public const string XmlRoot = "openShopAssignmentOptOutRequest";
      public const string AssignmentID = "assignmentID";
      public const string ClaimReferenceID = "claimReferenceID";
      public const string OptOutForever = "optOutForever";
      public const string ShopID = "shopID";
    }

    /// <summary>
    /// Element order matches WriteXml; only ClaimReferenceID may be missing, and the other three
    /// are required.
    /// </summary>
    public override void ReadXml(XmlReader xmlReader)
    {
      this.AssignmentID = xmlReader.ReadRequiredElementAsInt64(XmlTag.AssignmentID);
      this.ClaimReferenceID = xmlReader.ReadOptionalElement(XmlTag.ClaimReferenceID);
      this.OptOutForever = xmlReader.ReadRequiredElementAsBoolean(XmlTag.OptOutForever);
      this.ShopID = xmlReader.ReadRequiredElement(XmlTag.ShopID);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.AssignmentID, this.AssignmentID);
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.ClaimReferenceID, this.ClaimReferenceID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.OptOutForever, this.OptOutForever);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ShopID, this.ShopID);
    }

    public override string XmlTagRoot
    {
      get
      {
        return XmlTag.XmlRoot;
      }
    }

    #endregion
  }
}
