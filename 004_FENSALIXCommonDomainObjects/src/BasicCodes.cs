using FENSALIX.Framework;
using System.Collections.Generic;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Container object class for BasicCode objects
  /// </summary>
  public class BasicCodes : XmlConvertableBase
  {
    /// <summary>
    /// Internal so code in the same assembly can reach the collection without the property.
    /// </summary>
    internal ICollection<BasicCode> _basicCodesCollection;

    /// <summary>
    /// collection of basic codes
    /// </summary>
    public ICollection<BasicCode> BasicCodesCollection
    {
      get { return _basicCodesCollection; }
      set { _basicCodesCollection = value; }
    }

    /// <summary>
    /// BasicCodes constructor
    /// </summary>
    public BasicCodes()
    {
      _basicCodesCollection = new List<BasicCode>();
    }

    /// <summary>
    /// BasicCodes constructor
    /// </summary>
    public BasicCodes(ICollection<BasicCode> basicCodesCollection)
    {
      // A null collection becomes an empty list so ReadXml and WriteXml never see null.
      if (basicCodesCollection == null)
      {
        _basicCodesCollection = new List<BasicCode>();
      }
      else
      {
        // The collection passed in is kept rather than copied, so changes made through either
        // reference affect both.
        _basicCodesCollection = basicCodesCollection;
      }
    }


    /// <summary>
    /// The top level XML tag
    /// </summary>
    public static string XmlRootTag
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// The converted XML tag
    /// </summary>
    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }

    /// <summary>
    /// Read the xml document
    /// </summary>
    public override void ReadXml(XmlReader xmlReader)
    {
      // Cleared first so reading replaces the current codes instead of adding to them; a read-only
      // collection passed to the constructor would throw here.
      BasicCodesCollection.Clear();

      CollectionXmlConverter.ReadXml(xmlReader, BasicCodesCollection);
    }

    /// <summary>
    /// Write to the xml document
    /// </summary>
    public override void WriteXml(XmlWriter xmlWriter)
    {
      CollectionXmlConverter.WriteXml(xmlWriter, BasicCodesCollection);
    }

    private class XmlTag
    {
      public const string Root = "BasicCodes";
    }
  }
}
