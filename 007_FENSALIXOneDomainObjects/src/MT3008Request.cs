/*
 * Identifies an accounting item for a transaction type, with an optional recognition number, as
 * versioned XML. Values come from the constructor or ReadXml because the setters are private, and
 * versionNumber is not used.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  public sealed class MT3008Request : XmlVersionConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "mT3008Request";
      public const string ItemID = "itemID";
      public const string RecognitionNumber = "recognitionNumber";
      public const string TransactionType = "transactionType";
    }

    public MT3008Request()
    {
    }

    public MT3008Request(long itemID, byte? recognitionNumber, AccountingTransactionType transactionType)
    {
      ItemID = itemID;
      RecognitionNumber = recognitionNumber;
      TransactionType = transactionType;
    }

    public long ItemID { get; private set; }

    /// <summary>
    /// As a byte?, the number is 0 to 255 when present, or null when none is given.
    /// </summary>
    public byte? RecognitionNumber { get; private set; }

    public AccountingTransactionType TransactionType { get; private set; }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      ItemID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.ItemID);
      RecognitionNumber = XmlUtility.ReadOptionalElementAsByte(xmlReader, XmlTag.RecognitionNumber);
      // Read with the enum-name helper, so the element text has to match an
      // AccountingTransactionType member name.
      TransactionType = XmlUtility.ReadRequiredElementAsEnumName<AccountingTransactionType>(xmlReader, XmlTag.TransactionType);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.ItemID, ItemID);
      // The optional element sits between the two required ones, and ReadXml must keep it in that
      // same position.
      XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RecognitionNumber, RecognitionNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransactionType, TransactionType);
    }
  }
}
