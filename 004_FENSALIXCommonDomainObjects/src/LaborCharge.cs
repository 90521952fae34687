using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Diagnostics;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Represents the Labor of a FENSALIX Pathways EstimateLineItem.
  /// </summary>
  [DebuggerDisplay("Labor: {LaborType} {ActualHours}")]
  public sealed class LaborCharge : Charge
  {
    private const string tagIgnoreLabor           = "ignore_labor";
    private const string tagLaborActualHours      = "labor_actual_hours";
    private const string tagLaborAmount           = "labor_amount";
    private const string tagLaborDiscountAmount   = "labor_discount_amount";
    private const string tagLaborDiscountRate     = "labor_discount_rate";
    private const string tagLaborHoursIsOverridden= "labor_hours_is_overridden";
    private const string tagLaborIsIncluded       = "labor_is_included";
    private const string tagLaborIsTaxable        = "labor_is_taxable";
    private const string tagLaborMarkupAmount     = "labor_markup_amount";
    private const string tagLaborMarkupRate       = "labor_markup_rate";
    private const string tagLaborOriginalHours    = "labor_original_hours";
    private const string tagLaborTaxRate          = "labor_tax_rate";
    private const string tagLaborTypeCode         = "labor_type_code";
    private const string tagLaborTypeIsOverridden = "labor_type_is_overridden";
    private const string tagLaborRate             = "labor_rate";

    /// <summary>
    /// New labor has no type, hours or amount, and its included and overridden flags are false.
    /// </summary>
    private LaborType? _laborType     = null;
    private decimal? _originalHours   = null;
    private decimal? _actualHours     = null;
    private decimal? _amount          = null;
    private bool _isIncluded          = false;
    private bool _isHoursOverridden   = false;
    private bool _isTypeOverridden    = false;

    /// <summary>
    /// Gets or sets the labor type of the labor.
    /// </summary>
    /// <value>
    /// The labor type of the labor.
    /// </value>
    public LaborType?   LaborType
    {
      get { return _laborType; }
      set
      {
        _laborType = value;
      }
    }

    /// <summary>
    /// Gets or sets the original hours for the labor.
    /// </summary>
    /// <value>
    /// The original hours for the labor.
    /// </value>
    public decimal?     OriginalHours
    {
      get { return _originalHours; }
      set
      {
          _originalHours = value;
      }
    }
    /// <summary>
    /// Gets or sets the actual hours for the labor.
    /// </summary>
    /// <value>
    /// The actual hours for the labor.
    /// </value>
    public decimal?     ActualHours
    {
      get { return _actualHours; }
      set
      {
          _actualHours = value;
      }
    }
    /// <summary>
    /// Gets or sets the amount for the labor.
    /// </summary>
    /// <value>
    /// The amount for the labor.
    /// </value>
    public decimal?     Amount
    {
      get { return _amount; }
      set
      {
          _amount = value;
      }
    }
    /// <summary>
    /// Gets or sets whether the labor is included in the part.
    /// </summary>
    /// <value>
    /// Whether the labor is included in the part.
    /// </value>
    public bool         IsIncluded
    {
      get { return _isIncluded; }
      set
      {
        _isIncluded = value;
      }
    }
    /// <summary>
    /// Gets or sets whether the labor hours is overridden.
    /// </summary>
    /// <value>
    /// Whether the labor hours is overridden.
    /// </value>
    public bool         IsHoursOverridden
    {
      get { return _isHoursOverridden; }
      set
      {
        _isHoursOverridden = value;
      }
    }
    /// <summary>
    /// Gets whether the part has Labor applied.
    /// </summary>
    /// <value>
    /// Whether the part has Labor applied.
    /// </value>
    public bool IsApplied
    {
      get 
      {
        // Labor counts as applied only with nonzero actual hours and a labor type, and only while
        // it is neither ignored nor included. OriginalHours and Amount play no part in this.
        if (this.ActualHours.HasValue && this.ActualHours != 0 && this.LaborType.HasValue && !IsChargeIgnored && !IsIncluded)
        {
          return true;
        }
        return false;
      }
    }

    /// <summary>
    /// Gets or sets whether the labor type is overridden.
    /// </summary>
    /// <value>
    /// Whether the labor type is overridden.
    /// </value>
    public bool IsTypeOverridden
    {
      get { return _isTypeOverridden; }
      set
      {
        _isTypeOverridden = value;
      }
    }

    /// <summary>
    /// The ignore flag is read on its own because it sits in the line's ignore group, well ahead of
    /// the rest of the labor elements.
    /// </summary>
    internal void ReadIgnoreLaborXml(XmlReader xmlReader)
    {
      this.IsChargeIgnored = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagIgnoreLabor);
    }

    /// <summary>
    /// Reads in the same order WriteLaborXml writes. The inherited discount, markup, tax and rate
    /// values are set through the base-class properties.
    /// </summary>
    internal void ReadLaborXml(XmlReader xmlReader)
    {
      _actualHours          = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagLaborActualHours);
      _amount               = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagLaborAmount);
      this.DiscountAmount   = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagLaborDiscountAmount);
      this.DiscountRate     = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagLaborDiscountRate);
      _isHoursOverridden    = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagLaborHoursIsOverridden);
      _isIncluded           = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagLaborIsIncluded);
      this.IsChargeTaxable            = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagLaborIsTaxable);
      this.MarkupAmount     = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagLaborMarkupAmount);
      this.MarkupRate       = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagLaborMarkupRate);
      _originalHours        = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagLaborOriginalHours);
      this.TaxRate          = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagLaborTaxRate);
      // The type code is read as a string and converted through EstimateLookupConverter. It is
      // null when absent.
      _laborType            = EstimateLookupConverter.ToNullableLaborType(XmlUtility.ReadOptionalElement(xmlReader, tagLaborTypeCode));
      _isTypeOverridden     = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagLaborTypeIsOverridden);
      this.Rate             = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagLaborRate);
    }

    internal void WriteIgnoreLaborXml(XmlWriter xmlWriter)
    {
      XmlUtility.WriteRequiredElement(xmlWriter, tagIgnoreLabor,             this.IsChargeIgnored);
    }

    internal void WriteLaborXml(XmlWriter xmlWriter)
    {
      // The order must match ReadLaborXml exactly.
      XmlUtility.WriteOptionalElement(xmlWriter, tagLaborActualHours,        _actualHours);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLaborAmount,             _amount);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLaborDiscountAmount,     this.DiscountAmount);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLaborDiscountRate,       this.DiscountRate);
      XmlUtility.WriteRequiredElement(xmlWriter, tagLaborHoursIsOverridden,  _isHoursOverridden);
      XmlUtility.WriteRequiredElement(xmlWriter, tagLaborIsIncluded,         _isIncluded);
      XmlUtility.WriteRequiredElement(xmlWriter, tagLaborIsTaxable,          this.IsChargeTaxable);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLaborMarkupAmount,       this.MarkupAmount);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLaborMarkupRate,         this.MarkupRate);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLaborOriginalHours,      _originalHours);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLaborTaxRate,            this.TaxRate);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLaborTypeCode,           _laborType);
      XmlUtility.WriteRequiredElement(xmlWriter, tagLaborTypeIsOverridden,   _isTypeOverridden);
      XmlUtility.WriteOptionalElement(xmlWriter, tagLaborRate,               this.Rate);
    }
  }
}
