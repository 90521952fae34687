using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Represents a request to create a new receipt
  /// for an existing repair order.
  /// </summary>
  public sealed class ReceiptCreateDataRequest
    : XmlConvertableBase
  {
    #region Private Types

    /// <summary>
    /// Stores XML tag string constants.
    /// </summary>
    private static class XmlTag
    {
      /// <summary>
      /// The tag names are the wire format and must match the other side of the exchange.
      /// </summary>
      public const string Root = "receiptCreateDataRequest";
      public const string RepairOrderID = "repairOrderID";
      public const string RepairOrderRequired = "repairOrderRequired";
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Instantiates a new instance of ReceiptCreateDataRequest.
    /// </summary>
    public ReceiptCreateDataRequest()
    {
      // nothing to do
    }

    /// <summary>
    /// Instantiates a new instance of ReceiptCreateDataRequest.
    /// </summary>
    /// <param name="repairOrderID"> Repair order id. </param>
    /// <param name="repairOrderRequired"> Repair order required flag. </param>
    public ReceiptCreateDataRequest(long repairOrderID, bool repairOrderRequired)
    {
      this.RepairOrderID = repairOrderID;
      this.RepairOrderRequired = repairOrderRequired;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Repair order ID.
    /// </summary>
    public long RepairOrderID { get; set; }

    /// <summary>
    /// Repair order required flag.
    /// </summary>
    public bool RepairOrderRequired { get; set; }

    #endregion

    #region XML serialization

    /// <summary>
    /// Retrieves the root node associated with this request.
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader)
    {
      // Read as a 64-bit value to match the long property; the order follows WriteXml.
      this.RepairOrderID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.RepairOrderID);
      // Read after the repair order ID.
      this.RepairOrderRequired = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, XmlTag.RepairOrderRequired);
    }

    public override void WriteXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderID, this.RepairOrderID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairOrderRequired, this.RepairOrderRequired);
    }

    #endregion
  }
}
