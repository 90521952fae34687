using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Represents a FENSALIX Pathways Estimate Line Item.
  /// </summary>
  public sealed class EstimateLineItem : IComparable
  {
    // Tags.
    private const string tagRoot                             = "estimateitem";
    private const string tagItemID                           = "item_id";
    private const string tagEstimateID                       = "estimate_id";
    private const string tagEstimateItemID                   = "estimate_item_id";
    private const string tagBottomlineDiscountExcludeAmount  = "bottomline_discount_exclude_amount";
    private const string tagEstSwDBReference                 = "est_sw_db_reference";           
    private const string tagEstSwUniqueSequenceNumber        = "est_sw_unique_sequence_number"; 
    private const string tagEstSwLineNumber                  = "est_sw__line_number";           
    private const string tagEstSwLineGroup                   = "est_sw__line_group";            
    private const string tagEstSwLineKey                     = "est_sw__line_key";              
    private const string tagHeaderDescription                = "header_description";
    private const string tagHeadingLineNumber                = "heading_line_number";
    private const string tagIsFree                           = "is_free";
    private const string tagIsHeading                        = "is_heading";
    private const string tagLineDescription                  = "line_description";
    private const string tagLineDescriptionIsOverridden      = "line_description_is_overridden";
    private const string tagLineIndicator                    = "line_indicator";
    private const string tagLineNumber                       = "line_number";
    private const string tagLineReference                    = "line_reference";
    private const string tagLineRemarks                      = "line_remarks";
    private const string tagSupplementOperationCode          = "supplement_operation_code";
    private const string tagVersion                          = "version";
    private const string tagWhoPays                          = "who_pays";

    /// <summary>
    /// The charge parts are created once and never replaced. The getters always hand out these same
    /// instances, and ReadXml fills them in place.
    /// </summary>
    private readonly PartCharge _part                 = new PartCharge();
    private readonly LaborCharge _labor               = new LaborCharge();
    private readonly MaterialCharge _material         = new MaterialCharge();
    private readonly OperationCharge _operation       = new OperationCharge();
    private readonly AdditionalCostCharge _additionalCost = new AdditionalCostCharge();
    private readonly EstimateLineItemCharge _charge = new EstimateLineItemCharge();

    private long? _estimateID;
    private long? _estimateLineItemID;
    /// <summary>
    /// Version starts as an empty string rather than null. ReadXml later assigns it directly, so it
    /// does not go through the length check in setVersion.
    /// </summary>
    private string _version = string.Empty;
    private decimal? _bottomlineDiscountExcludeAmount; 
    private short _lineNumber;
    private string _lineIndicator;
    private short _lineReference;

    private string _supplementOperationCode;
    private string _softwareDBReference;
    private int?    _softwareUniqueSequenceNumber;
    private string _whoPays;
    private string _lineDescription;
    private string _lineRemarks;
    private bool _isLineDescriptionOverwritten;
    private bool _isHeading;
    private short? _headingLineNumber;
    private string _headerDescription;
    private bool _isFree;

    private short? _softwareLineNumber;
    private int? _softwareLineGroup;
    private int? _softwareLineKey;

    /// <summary>
    /// Gets or sets the ID for the estimate line item.
    /// </summary>
    /// <value>
    /// The estimate line item ID.
    /// </value>
    public long? ID
    {
      get { return _estimateLineItemID; }
      set
      {
        _estimateLineItemID = value;
      }
    }

    /// <summary>  
    /// Gets or sets the EstimateID for the estimate line item.
    /// </summary>   
    /// <value>      
    /// The estimate ID.
    /// </value> 
    public long? EstimateID
    {
      get { return _estimateID; }
      set
      {
        _estimateID = value;
      }
    }

    /// <summary>
    /// Gets or sets the estimate line item version.
    /// </summary>
    /// <value>
    /// The estimate line item version.
    /// </value>
    public string Version
    {
      get { return _version; }
      set
      {
        setVersion(value);
      }
    }

    /// <summary>
    /// Gets or sets the bottomline discount exclude amount.
    /// </summary>
    /// <value>
    /// The bottomline discount exclude amount.
    /// </value>
    public decimal? BottomlineDiscountExcludeAmount
    {
      get { return _bottomlineDiscountExcludeAmount; }
      set
      {
        _bottomlineDiscountExcludeAmount = value;
      }
    }

    /// <summary>
    /// Gets or sets the line number for line item.
    /// </summary>
    /// <value>
    /// The line number for line item.
    /// </value>
    public short LineNumber
    {
      get { return _lineNumber; }
        set
        {
          _lineNumber = value;
        }
    }

    /// <summary>
    /// Gets or sets the line indicator for the estimate line item.
    /// </summary>
    /// <value>
    /// The line indicator for the estimate line item.
    /// </value>
    public string LineIndicator
    {
      get { return _lineIndicator; }
      set
      {
        _lineIndicator = value;
      }
    }

    /// <summary>
    /// Gets or sets the line reference for the estimate line item.
    /// </summary>
    /// <value>
    /// The line reference for the estimate line item.
    /// </value>
    public short LineReference
    {
      get { return _lineReference; }
      set
      {
        _lineReference = value;
      }
    }

    /// <summary>
    /// Gets the part of the line item.
    /// </summary>
    /// <value>
    /// The part of the line item.
    /// </value>
    public PartCharge Part
    {
      get { return _part; }
    }
    /// <summary>
    /// Gets the labor of the line item.
    /// </summary>
    /// <value>
    /// The labor of the line item.
    /// </value>
    public LaborCharge Labor
    {
      get { return _labor; }
    }
    /// <summary>
    /// Gets the material of the line item.
    /// </summary>
    /// <value>
    /// The material of the line item.
    /// </value>
    public MaterialCharge Material
    {
      get { return _material; }
    }
    /// <summary>
    /// Gets the operation of the line item.
    /// </summary>
    /// <value>
    /// The operation of the line item.
    /// </value>
    public OperationCharge Operation
    {
      get { return _operation; }
    }
    /// <summary>
    /// Gets the additionalCost of the line item.
    /// </summary>
    /// <value>
    /// The additionalCost of the line item.
    /// </value>
    public AdditionalCostCharge AdditionalCost
    {
      get { return _additionalCost; }
    }
    /// <summary>
    /// Gets the charge of the line item.
    /// </summary>
    /// <value>
    /// The charge of the line item.
    /// </value>
    public EstimateLineItemCharge Charge
    {
      get { return _charge; }
    }

    /// <summary>
    /// Gets or sets the supplement operation code for the estimate line item.
    /// </summary>
    /// <value>
    /// The supplement operation code for the estimate line item.
    /// </value>
    public string SupplementOperationCode
    {
      get { return _supplementOperationCode; }
      set
      {
        _supplementOperationCode = value;
      }
    }

    /// <summary>
    /// Gets or sets the software database reference for the estimate line item.
    /// </summary>
    /// <value>
    /// The software database reference for the estimate line item.
    /// </value>
    public string SoftwareDBReference
    {
      get { return _softwareDBReference; }
      set
      {
        _softwareDBReference = value;
      }
    }

    /// <summary>
    /// Gets or sets the software unique sequence number for the estimate line item.
    /// </summary>
    /// <value>
    /// The software unique sequenece number for the estimate line item.
    /// </value>
    public int? SoftwareUniqueSequenceNumber
    {
      get { return _softwareUniqueSequenceNumber; }
      set
      {
        _softwareUniqueSequenceNumber = value;
      }
    }

    /// <summary>
    /// Gets or sets the software line number for the estimate line item.
    /// </summary>
    /// <value>
    /// The software line number for the estimate line item.
    /// </value>
    public short? SoftwareLineNumber
    {
      get { return _softwareLineNumber; }
      set
      {
        _softwareLineNumber = value;
      }
    }
    /// <summary>
    /// Gets or sets the software line group for the estimate line ietm.
    /// </summary>
    /// <value>
    /// The software line group for the estimate line item.
    /// </value>
    public int? SoftwareLineGroup
    {
      get { return _softwareLineGroup; }
      set
      {
        _softwareLineGroup = value;
      }
    }

    /// <summary>
    /// Gets or sets the software line key for the estimate line item.
    /// </summary>
    /// <value>
    /// The software line key for the estimate line item.
    /// </value>
    public int? SoftwareLineKey
    {
      get { return _softwareLineKey; }
      set
      {
        _softwareLineKey = value;
      }
    }

    /// <summary>
    /// Gets or sets the "who pays" for the estimate line item.
    /// </summary>
    /// <value>
    /// The "who pays" for the estimate line item.
    /// </value>
    public string WhoPays
    {
      get { return _whoPays; }
      set
      {
        _whoPays = value;
      }
    }

    /// <summary>
    /// Gets or sets a description for the estimate line item.
    /// </summary>
    /// <value>
    /// A description for the estimate line item.
    /// </value>
    public string LineDescription
    {
      get { return _lineDescription; }
      set
      {
        _lineDescription = value;
      }
    }
    /// <summary>
    /// Gets or sets the line remarks for the estimate line item.
    /// </summary>
    /// <value>
    /// The line remarks for the estimate line item.
    /// </value>
    public string LineRemarks
    {
      get { return _lineRemarks; }
      set
      {
        _lineRemarks = value;
      }
    }
    /// <summary>
    /// Gets or sets whether the line description for the estimate line item is overwritten.
    /// </summary>
    /// <value>
    /// Whether the line description for the estimate line item is overwritten.
    /// </value>
    public bool IsLineDescriptionOverwritten
    {
      get { return _isLineDescriptionOverwritten; }
      set
      {
        _isLineDescriptionOverwritten = value;
      }
    }

    /// <summary>
    /// Gets or sets whether the estimate line item is a header.
    /// </summary>
    /// <value>
    /// Whether the estimate line item is a header.
    /// </value>
    public bool IsHeading
    {
      get { return _isHeading; }
      set
      {
        _isHeading = value;
      }
    }

    /// <summary>
    /// Gets whether the estimate line item has <see cref="Part"/> applied.
    /// </summary>
    /// <value>
    /// Whether the estimate line item has <see cref="Part"/> applied.
    /// </value>
    public bool IsPartApplied
    {
      // IsFree overrides every IsXxxApplied flag. A free line reports nothing applied, whatever
      // its charges hold.
      get { return Part.IsApplied && !IsFree; }
    }

    /// <summary>
    /// Gets whether the estimate line item has <see cref="Labor"/> applied.
    /// </summary>
    /// <value>
    /// Whether the estimate line item has <see cref="Labor"/> applied.
    /// </value>
    public bool IsLaborApplied
    {
      get { return Labor.IsApplied && !IsFree; }
    }

    /// <summary>
    /// Gets whether the estimate line item has <see cref="Material"/> applied.
    /// </summary>
    /// <value>
    /// Whether the estimate line item has <see cref="Material"/> applied.
    /// </value>
    public bool IsMaterialApplied
    {
      get { return this.Material.IsApplied && !IsFree; }
    }

    /// <summary>
    /// Gets whether the estimate line item has <see cref="AdditionalCost"/> applied.
    /// </summary>
    /// <value>
    /// Whether the estimate line item has <see cref="AdditionalCost"/> applied.
    /// </value>
    public bool IsAdditionalCostApplied
    {
      get { return AdditionalCost.IsApplied && !IsFree; }
    }

    /// <summary>
    /// Gets whether the estimate line item has <see cref="Charge"/> applied.
    /// </summary>
    /// <value>
    /// Whether the estimate line item has <see cref="Charge"/> applied.
    /// </value>
    public bool IsChargeApplied
    {
      get { return this.Charge.IsApplied && !IsFree; }
    }

    /// <summary>
    /// Gets or sets the heading line number for the estimate line item.
    /// </summary>
    /// <value>
    /// The heading line number for the estimate line item.
    /// </value>
	  public short? HeadingLineNumber
    {
      get { return _headingLineNumber; }
      set
      {
        _headingLineNumber = value;
      }
    }
    /// <summary>
    /// Gets or sets the header description for the estimate line item.
    /// </summary>
    /// <value>
    /// The header description for the estimate line item.
    /// </value>
    public string HeaderDescription
    {
      get { return _headerDescription; }
      set
      {
        _headerDescription = value;
      }
    }
    /// <summary>
    /// Gets or sets whether the estimate line item is free.
    /// </summary>
    /// <value>
    /// Whether the estimate line item is free.
    /// </value>
    public bool IsFree
    {
      get { return _isFree; }
      set
      {
        _isFree = value;
      }
    }

    /// <summary>
    /// Reads the child elements in exactly the same sequence that WriteXml emits them. XmlReader
    /// only moves forward, so the calls here and the writes in WriteXml have to stay in step. Child
    /// charge objects read their own elements at fixed points in this sequence.
    /// </summary>
    internal void ReadXml(XmlReader xmlReader)
    {
      // The starting depth is recorded so an element with no children can be detected. If the
      // first Read does not go deeper, nothing inside is read, and every field keeps its previous
      // value.
      int startingDepth = xmlReader.Depth;

      // Advance to data.
      xmlReader.Read();

      // Read while we're inside the XML element.
      if (xmlReader.Depth > startingDepth)
      {
        _estimateID                            = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagItemID);
        _estimateLineItemID                    = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagEstimateItemID);
        // The additional-cost and alternate-part elements sit at this point in the stream, ahead
        // of the line's own fields.
        this.AdditionalCost.ReadAdditionalCostXml(xmlReader);
        this.Part.ReadAlternatePartXml(xmlReader);
        _bottomlineDiscountExcludeAmount       = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagBottomlineDiscountExcludeAmount);
        this.Charge.ReadXml(xmlReader);
        _softwareDBReference                   = XmlUtility.ReadOptionalElement(xmlReader, tagEstSwDBReference);           
        _softwareUniqueSequenceNumber          = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagEstSwUniqueSequenceNumber); 
        _softwareLineGroup                     = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagEstSwLineGroup);            
        _softwareLineKey                       = XmlUtility.ReadOptionalElementAsInt32(xmlReader, tagEstSwLineKey);              
        _softwareLineNumber                    = XmlUtility.ReadOptionalElementAsInt16(xmlReader, tagEstSwLineNumber);           
        _estimateID											       = XmlUtility.ReadOptionalElementAsInt64(xmlReader, tagEstimateID) ?? _estimateID;
        _headerDescription										 = XmlUtility.ReadOptionalElement(xmlReader, tagHeaderDescription);
        _headingLineNumber										 = XmlUtility.ReadOptionalElementAsInt16(xmlReader, tagHeadingLineNumber);
        // The four ignore flags are read together here, before the free and heading flags. The
        // matching charge bodies come later.
        this.AdditionalCost.ReadIgnoreAdditionalCostXml(xmlReader);
        this.Labor.ReadIgnoreLaborXml(xmlReader);
        this.Material.ReadIgnoreMaterialXml(xmlReader);
        this.Part.ReadIgnorePartXml(xmlReader);
        // Missing required booleans and line numbers are left to XmlUtility to handle. Optional
        // reads give null when the element is absent.
        _isFree                                = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagIsFree);
        _isHeading                             = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagIsHeading);
        this.Labor.ReadLaborXml(xmlReader);
        _lineDescription                       = XmlUtility.ReadOptionalElement(xmlReader, tagLineDescription);
        _isLineDescriptionOverwritten          = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagLineDescriptionIsOverridden);
        _lineIndicator                         = XmlUtility.ReadOptionalElement(xmlReader, tagLineIndicator);
        _lineNumber                            = XmlUtility.ReadRequiredElementAsInt16(xmlReader, tagLineNumber);
        _lineReference                         = XmlUtility.ReadRequiredElementAsInt16(xmlReader, tagLineReference);
        _lineRemarks                           = XmlUtility.ReadOptionalElement(xmlReader, tagLineRemarks);
        this.Material.ReadMaterialXml(xmlReader);
        this.Part.ReadNonOemXml(xmlReader);
        this.Operation.ReadXml(xmlReader);
        this.Part.ReadPartXml(xmlReader);
        _supplementOperationCode               = XmlUtility.ReadOptionalElement(xmlReader, tagSupplementOperationCode);
        // This assigns the field directly, so a version longer than setVersion allows is accepted
        // here.
        _version                               = XmlUtility.ReadOptionalElement(xmlReader, tagVersion);
        _whoPays                               = XmlUtility.ReadOptionalElement(xmlReader, tagWhoPays);
        
        // Advance to next element.
        xmlReader.Read();
      }
    }

    internal void WriteXml(XmlWriter xmlWriter)
    {
      // ReadXml expects the reader to be positioned on this start element.
      xmlWriter.WriteStartElement(tagRoot);

      // The write order mirrors ReadXml one-for-one. Reordering, adding or removing an element
      // means changing both methods together.
      XmlUtility.WriteOptionalElement(xmlWriter, tagItemID,                                EstimateID);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstimateItemID,                        ID);
      this.AdditionalCost.WriteAdditionalCostXml(xmlWriter);
      this.Part.WriteAlternatePartXml(xmlWriter);
      XmlUtility.WriteOptionalElement(xmlWriter, tagBottomlineDiscountExcludeAmount,       _bottomlineDiscountExcludeAmount);
      this.Charge.WriteXml(xmlWriter);
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstSwDBReference,                      _softwareDBReference);           
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstSwUniqueSequenceNumber,             _softwareUniqueSequenceNumber); 
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstSwLineGroup,                        _softwareLineGroup);            
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstSwLineKey,                          _softwareLineKey);              
      XmlUtility.WriteOptionalElement(xmlWriter, tagEstSwLineNumber,                       _softwareLineNumber);           
      XmlUtility.WriteOptionalElement(xmlWriter, tagHeaderDescription,                     _headerDescription);
      XmlUtility.WriteOptionalElement(xmlWriter, tagHeadingLineNumber,                     _headingLineNumber);
      // The ignore flags are written as a group ahead of the charge bodies, matching the read
      // order.
      this.AdditionalCost.WriteIgnoreAdditionalCostXml(xmlWriter);
      this.Labor.WriteIgnoreLaborXml(xmlWriter);
      this.Material.WriteIgnoreMaterialXml(xmlWriter);
      this.Part.WriteIgnorePartXml(xmlWriter);
      XmlUtility.WriteRequiredElement(xmlWriter, tagIsFree,                                _isFree);
      XmlUtility.WriteRequiredElement(xmlWriter, tagIsHeading,                             _isHeading);
      this.Labor.WriteLaborXml(xmlWriter);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLineDescription,                       _lineDescription);
      XmlUtility.WriteRequiredElement(xmlWriter, tagLineDescriptionIsOverridden,           _isLineDescriptionOverwritten);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLineIndicator,                         _lineIndicator);
      XmlUtility.WriteRequiredElement(xmlWriter, tagLineNumber,                            _lineNumber);
      XmlUtility.WriteRequiredElement(xmlWriter, tagLineReference,                         _lineReference);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLineRemarks,                           _lineRemarks);
      this.Material.WriteMaterialXml(xmlWriter);
      this.Part.WriteNonOemXml(xmlWriter);
      this.Operation.WriteXml(xmlWriter);
      this.Part.WritePartXml(xmlWriter);
      XmlUtility.WriteOptionalElement(xmlWriter, tagSupplementOperationCode,               _supplementOperationCode);
      XmlUtility.WriteOptionalElement(xmlWriter, tagVersion,                               _version);
      XmlUtility.WriteOptionalElement(xmlWriter, tagWhoPays,                               _whoPays);

      xmlWriter.WriteEndElement();
    }
    #region IComparable Members

    /// <summary>
    /// Compares the EstimateLineItem based on Line Number.
    /// </summary>
    /// <param name="obj">The EstimateLineItem that is being compared against.</param>
    /// <returns></returns>
    public int CompareTo(Object obj)
    {
      // Lines are ordered by LineNumber only. Any other field plays no part, so two lines with the
      // same number compare as equal.
      EstimateLineItem estimateLineItem = obj as EstimateLineItem;

      // A null or a non-EstimateLineItem argument returns 1. That places this item after it.
      if (estimateLineItem == null)
      {
        // We weren't given an EstimateLineItem so the other guy should go first.
        return 1;
      }
      else if (estimateLineItem.LineNumber == this.LineNumber)    
      {
        // We have the same line number.
        return 0;
      }
      else if (estimateLineItem.LineNumber > this.LineNumber)      
      {
        // Other instance is "greater" than us.
        return -1;
      }
      else
      {
        // Other instance is "less" than us.
        return 1;
      }
    }
    #endregion
    // Helper methods.
    private void setVersion(string version)
    {
      // The version must be between 0 and 3 characters long.
      Asserter.AssertIsValidString("Version", version, 0, 3, false);
      _version = version;
    }
  }
}
