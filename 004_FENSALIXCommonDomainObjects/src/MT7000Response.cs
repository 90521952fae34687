/*
 * Holds a list of CsiTemplate objects and a list of CsiPartner objects and converts them to and
 * from XML as two collections, templates first. The two-argument constructor stores the lists as
 * given. ReadXml replaces both with new lists filled from the reader. WriteXml requires both lists
 * to be non-null before it writes.
 */
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT7000Response : XmlConvertableBase
    {
      private List<CsiTemplate> _csiTemplates;
      private List<CsiPartner> _csiPartners;

      #region Constructors
      
      /// <summary>
      /// Leaves both lists null, so this form is for ReadXml to fill; WriteXml asserts that the
      /// lists are set.
      /// </summary>
      public MT7000Response() 
      { }

      /// <summary>
      /// Assigns the fields directly rather than through the setters, so a null list is not
      /// rejected here and is only caught by the asserts in WriteXml.
      /// </summary>
      public MT7000Response(List<CsiTemplate> csiTemplates, List<CsiPartner> csiPartners)
      {
          _csiTemplates = csiTemplates;
          _csiPartners = csiPartners;
      }

      #endregion
      
      #region Public Properties

      public List<CsiTemplate> CsiTemplates
      {
          get { return _csiTemplates; }
          private set 
          {
              Asserter.AssertIsNotNull("CsiTemplates", value);
              _csiTemplates = value; 
          }
      }

      public List<CsiPartner> CsiPartners
      {
        get { return _csiPartners; }
        private set
        {
          Asserter.AssertIsNotNull("CsiPartners", value);
          _csiPartners = value;
        }
      }

      #endregion
      
      #region Xml Functions

      private class XmlTag
      {
          public const string Root = "mt7000Response";
          public const string CsiTemplates = "csiTemplates";
          public const string CsiPartners = "csiPartners";
      }      

      public override string XmlTagRoot
      {
          get { return XmlTag.Root; }
      }

      /// <summary>
      /// New lists are created on every read, so any lists passed in earlier are left untouched;
      /// the collections must appear in the order WriteXml writes them.
      /// </summary>
      public override void ReadXml(System.Xml.XmlReader xmlReader)
      {
        _csiTemplates = new List<CsiTemplate>();
        CollectionXmlConverter.ReadFullXml(xmlReader, _csiTemplates, XmlTag.CsiTemplates);

        _csiPartners = new List<CsiPartner>();
        CollectionXmlConverter.ReadFullXml(xmlReader, _csiPartners, XmlTag.CsiPartners);
      }

      public override void WriteXml(System.Xml.XmlWriter xmlWriter)
      {
          Asserter.AssertIsNotNull("CsiTemplates", _csiTemplates);
          CollectionXmlConverter.WriteFullXml<CsiTemplate>(xmlWriter, _csiTemplates, XmlTag.CsiTemplates);

          Asserter.AssertIsNotNull("CsiPartners", _csiPartners);
          CollectionXmlConverter.WriteFullXml<CsiPartner>(xmlWriter, _csiPartners, XmlTag.CsiPartners);
      }

      #endregion
    }
}
