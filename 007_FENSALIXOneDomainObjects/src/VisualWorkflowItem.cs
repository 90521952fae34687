/*
 * Describes one item on a shop's visual workflow layout: its ID, repair facility, kind, position,
 * size, rotation and label. It converts to and from XML as nine elements, which ReadXml reads in
 * the same order that WriteXml writes them. Position and size are Int16, so each value must lie
 * between -32768 and 32767.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using FENSALIX.Common.DomainObjects;

namespace FENSALIX.One.DomainObjects
{
  /// <summary>
  /// Backed by byte with implicit values counting from 0: Grass 0, Street 1, Building 2, Tree 3,
  /// ShopBay 4, ParkingSpot 5, Label 6; inserting a member before the end shifts every value after
  /// it.
  /// </summary>
  public enum VisualWorkflowItemType : byte
  {
    Grass,
    Street,
    Building,
    Tree,
    ShopBay,
    ParkingSpot,
    Label
  }
  public class VisualWorkflowItem : XmlConvertableBase
  {
    private static class XmlTag
    {
      public const string Root = "visualWorkflowItem";
      public const string ID = "id";
      public const string RepairFacilityID = "repairFacilityID";
      public const string ItemTypeID = "itemTypeID";
      public const string LocationX = "locationX";
      public const string LocationY = "locationY";
      public const string Width = "width";
      public const string Height = "height";
      public const string IsRotated = "isRotated";
      public const string ItemLabel = "itemLabel";
    }

    public VisualWorkflowItem()
    {
    }

    /// <summary>
    /// Sets all nine properties; the parameterless constructor instead leaves numbers at 0,
    /// IsRotated false, ItemType Grass (value 0) and ItemLabel null.
    /// </summary>
    public VisualWorkflowItem(int id, int repairFacilityID, VisualWorkflowItemType itemType, short locationX, short locationY,
      short width, short height, bool isRotated, string itemLabel)
    {
      this.ID = id;
      this.RepairFacilityID = repairFacilityID;
      this.ItemType = itemType;
      this.LocationX = locationX;
      this.LocationY = locationY;
      this.Width = width;
      this.Height = height;
      this.IsRotated = isRotated;
      this.ItemLabel = itemLabel;
    }
    
    public int ID { get; set; }
    public int RepairFacilityID { get; set; }
    public VisualWorkflowItemType ItemType { get; set; }
    /// <summary>
    /// Position and size use Int16, so callers holding int values must cast, and values past 32767
    /// do not fit.
    /// </summary>
    public Int16 LocationX { get; set; }
    public Int16 LocationY { get; set; }
    public Int16 Width { get; set; }
    public Int16 Height { get; set; }
    public bool IsRotated { get; set; }
    public string ItemLabel { get; set; }

    /// <summary>
    /// Reads the elements in the order id, repairFacilityID, itemTypeID, locationX, locationY,
    /// width, height, isRotated, itemLabel, the same order that WriteXml uses.
    /// </summary>
    public override void ReadXml(XmlReader reader)
    {
      this.ID = XmlUtility.ReadRequiredElementAsInt32(reader, XmlTag.ID);
      this.RepairFacilityID = XmlUtility.ReadRequiredElementAsInt32(reader, XmlTag.RepairFacilityID);
      // The kind is stored under the itemTypeID tag and is read through the enum-name reader, not
      // as a number.
      this.ItemType = XmlUtility.ReadRequiredElementAsEnumName<VisualWorkflowItemType>(reader, XmlTag.ItemTypeID);
      this.LocationX = XmlUtility.ReadRequiredElementAsInt16(reader, XmlTag.LocationX);
      this.LocationY = XmlUtility.ReadRequiredElementAsInt16(reader, XmlTag.LocationY);
      this.Width = XmlUtility.ReadRequiredElementAsInt16(reader, XmlTag.Width);
      this.Height = XmlUtility.ReadRequiredElementAsInt16(reader, XmlTag.Height);
      this.IsRotated = XmlUtility.ReadRequiredElementAsBoolean(reader, XmlTag.IsRotated);
      this.ItemLabel = XmlUtility.ReadRequiredElement(reader, XmlTag.ItemLabel);
    }

    /// <summary>
    /// Writes the nine elements in the fixed order that ReadXml expects; reordering either method
    /// alone would break the round trip.
    /// </summary>
    public override void WriteXml(XmlWriter writer)
    {
      XmlUtility.WriteRequiredElement(writer, XmlTag.ID, this.ID);
      XmlUtility.WriteRequiredElement(writer, XmlTag.RepairFacilityID, this.RepairFacilityID);
      XmlUtility.WriteRequiredElement(writer, XmlTag.ItemTypeID, this.ItemType);
      XmlUtility.WriteRequiredElement(writer, XmlTag.LocationX, this.LocationX);
      XmlUtility.WriteRequiredElement(writer, XmlTag.LocationY, this.LocationY);
      XmlUtility.WriteRequiredElement(writer, XmlTag.Width, this.Width);
      XmlUtility.WriteRequiredElement(writer, XmlTag.Height, this.Height);
      XmlUtility.WriteRequiredElement(writer, XmlTag.IsRotated, this.IsRotated);
      XmlUtility.WriteRequiredElement(writer, XmlTag.ItemLabel, this.ItemLabel);
    }

    public override string XmlTagRoot
    {
      get { return XmlTag.Root; }
    }
  }
}
