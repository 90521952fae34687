/*
 * Carries a repair facility ID, a list of CsiTemplate objects and a list of template item IDs to
 * delete, and converts them to and from XML in that order. The full constructor goes through the
 * private setters, so the asserter rejects null lists at construction. The parameterless
 * constructor leaves both lists null until ReadXml creates them.
 */
using System.Collections.Generic;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class MT7010Request : XmlConvertableBase
    {
      private int _repairFacilityID;
      private List<CsiTemplate> _csiTemplates;
      private List<int> _templateItemsToDelete;

      #region Constructors
      
      public MT7010Request() 
      { }

      public MT7010Request(int repairFacilityID, List<CsiTemplate> csiTemplates, List<int> csiTemplateItemsToDelete)
      {
        RepairFacilityID = repairFacilityID;
        CsiTemplates = csiTemplates;
        TemplateItemsToDelete = csiTemplateItemsToDelete;
      }

      #endregion
      
      #region Public Properties

      public int RepairFacilityID
      {
        get { return _repairFacilityID; }
        private set { _repairFacilityID = value; }
      }

      public List<CsiTemplate> CsiTemplates
      {
        get { return _csiTemplates; }
        private set
        {
          Asserter.AssertIsNotNull("CsiTemplates", value);
          _csiTemplates = value;
        }
      }

      public List<int> TemplateItemsToDelete
      {
        get { return _templateItemsToDelete; }
        private set
        {
          Asserter.AssertIsNotNull("TemplateItemsToDelete", value);
          _templateItemsToDelete = value;
        }
      }

      #endregion
      
      #region Xml Functions

      private sealed class XmlTag
      {
        public const string Root = "mt7010Request";
        public const string RepairFacilityID = "repairFacilityID";
        public const string CsiTemplates = "csiTemplates";
        public const string CsiTemplateItemsToDelete = "csiTemplateItemsToDelete";
      }      

      public override string XmlTagRoot
      {
          get { return XmlTag.Root; }
      }

      /// <summary>
      /// The ID is read first, then the templates, then the integer IDs, matching the write order;
      /// each list is a new instance that CollectionXmlConverter fills.
      /// </summary>
      public override void ReadXml(System.Xml.XmlReader xmlReader)
      {
        _repairFacilityID = XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.RepairFacilityID);

        _csiTemplates = new List<CsiTemplate>();
        CollectionXmlConverter.ReadFullXml(xmlReader, _csiTemplates, XmlTag.CsiTemplates);

        _templateItemsToDelete = new List<int>();
        // The integer list uses the overload that takes two tag names, the request root tag and
        // the item-list tag; WriteXml passes the same pair, which keeps read and write matched.
        CollectionXmlConverter.ReadFullXml(xmlReader, _templateItemsToDelete, XmlTag.Root, XmlTag.CsiTemplateItemsToDelete);
      }

      public override void WriteXml(System.Xml.XmlWriter xmlWriter)
      {
        // RepairFacilityID is an int with no range check, so zero or negative values are written
        // as they are.
        XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RepairFacilityID, RepairFacilityID);

        Asserter.AssertIsNotNull("CsiTemplates", _csiTemplates);
        CollectionXmlConverter.WriteFullXml<CsiTemplate>(xmlWriter, _csiTemplates, XmlTag.CsiTemplates);

        Asserter.AssertIsNotNull("TemplateItemsToDelete", _csiTemplates);
        CollectionXmlConverter.WriteFullXml(xmlWriter, _templateItemsToDelete, XmlTag.Root, XmlTag.CsiTemplateItemsToDelete);
      }

      #endregion
    }
}
