/*
 * Identifies one accounting transaction by its ID and type as versioned XML; both elements are
 * required and versionNumber is not used.
 */
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
  public sealed class MT3009Request : XmlVersionConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "mT3009Request";
      public const string TransactionID = "transactionID";
      public const string TransactionType = "transactionType";
    }

    /// <summary>
    /// Until ReadXml runs on an instance built this way, TransactionID is 0 and TransactionType
    /// holds the enum's default value.
    /// </summary>
    public MT3009Request()
    {
    }

    public MT3009Request(long transactionID, AccountingTransactionType transactionType)
    {
      TransactionID = transactionID;
      TransactionType = transactionType;
    }

    public long TransactionID { get; private set; }

    public AccountingTransactionType TransactionType { get; private set; }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    public override void ReadXml(XmlReader xmlReader, int versionNumber)
    {
      TransactionID = XmlUtility.ReadRequiredElementAsInt64(xmlReader, XmlTag.TransactionID);
      // The type is read by enum member name, after the ID, in the same order WriteXml uses.
      TransactionType = XmlUtility.ReadRequiredElementAsEnumName<AccountingTransactionType>(xmlReader, XmlTag.TransactionType);
    }

    public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransactionID, TransactionID);
      XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.TransactionType, TransactionType);
    }
  }
}
