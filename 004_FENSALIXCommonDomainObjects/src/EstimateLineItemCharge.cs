using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
  /// <summary>
  /// Represents the Charge for a FENSALIX Pathways EstimateLineItem
  /// </summary>
  public sealed class EstimateLineItemCharge
  {
    private const string tagChargeAmount          = "charge_amount";
    private const string tagChargeAppliesToLabor  = "charge_applies_to_labor";
    private const string tagChargeAppliesToMaterial = "charge_applies_to_material";
    private const string tagChargeAppliesToPart   = "charge_applies_to_part";
    private const string tagChargeOnLaborIsTaxable  = "charge_on_labor_is_taxable";
    private const string tagChargeOnMaterialIsTaxable = "charge_on_material_is_taxable";
    private const string tagChargeOnPartIsTaxable = "charge_on_part_is_taxable";
    private const string tagChargeRate            = "charge_rate";
    private const string tagChargeTypeCode        = "charge_type_code";

    /// <summary>
    /// A new charge has no type, rate or amount, and every applies-to and taxable flag is false.
    /// </summary>
    private ChargeType? _chargeType =  null;
    private decimal? _rate          =  null;
    private decimal? _amount        =  null;
    private bool _isApplicableToPart  = false;
    private bool _isPartChargeTaxable = false;
    private bool _isApplicableToLabor = false;
    private bool _isLaborChargeTaxable = false;
    private bool _isApplicableToMaterial = false;
    private bool _isMaterialChargeTaxable = false;

    /// <summary>
    /// Gets or sets the chargeType associated with this charge
    /// </summary>
    /// <value>
    /// The chargeType code for the charge
    /// </value>
    public ChargeType? ChargeType
    {
      get { return _chargeType; }
      set
      {
          _chargeType = value;
      }
    }

    /// <summary>
    /// Gets or sets the rate associated with this charge
    /// </summary>
    /// <value>
    /// The rate for the charge       
    /// </value>
    public decimal? Rate
    {
      get { return _rate; }
      set
      {
          _rate = value;
      }
    }
    /// <summary>
    /// Gets or sets the amount associated with this charge.
    /// </summary>
    /// <value>
    /// The amount for the charge       
    /// </value>
    public decimal? Amount
    {
      get { return _amount; }
      set
      {
          _amount = value;
      }
    }
    /// <summary>
    /// Gets or sets whether the charge applies to the part.
    /// </summary>
    /// <value>
    /// Whether the charge applies to the part.       
    /// </value>
    public bool IsApplicableToPart
    {
      get { return _isApplicableToPart; }
      set
      {
          _isApplicableToPart = value;
      }
    }
    /// <summary>
    /// Gets or sets whether the charge is taxable for the part.
    /// </summary>
    /// <value>
    /// Whether the charge is taxable for the part.       
    /// </value>
    public bool IsPartChargeTaxable
    {
        get { return _isPartChargeTaxable; }
        set
        {
            _isPartChargeTaxable = value;
        }
    }
    /// <summary>
    /// Gets or sets whether the charge applies to the labor.
    /// </summary>
    /// <value>
    /// Whether the charge applies to the labor.       
    /// </value>
    public bool IsApplicableToLabor
    {
        get { return _isApplicableToLabor; }
        set
        {
            _isApplicableToLabor = value;
        }
    }
    /// <summary>
    /// Gets or sets whether the charge is taxable for the labor.
    /// </summary>
    /// <value>
    /// Whether the charge is taxable for the labor.       
    /// </value>
    public bool IsLaborChargeTaxable
    {
        get { return _isLaborChargeTaxable; }
        set
        {
            _isLaborChargeTaxable = value;
        }
    }
    /// <summary>
    /// Gets or sets whether the charge applies to the material.
    /// </summary>
    /// <value>
    /// Whether the charge applies to the material.       
    /// </value>
    public bool IsApplicableToMaterial
    {
        get { return _isApplicableToMaterial; }
        set
        {
            _isApplicableToMaterial = value;
        }
    }
    /// <summary>
    /// Gets or sets whether the charge is taxable for the material.
    /// </summary>
    /// <value>
    /// Whether the charge is taxable for the material.       
    /// </value>
    public bool IsMaterialChargeTaxable
    {
        get { return _isMaterialChargeTaxable; }
        set
        {
            _isMaterialChargeTaxable = value;
        }
    }
    /// <summary>
    /// Gets whether a charge has been applied.
    /// </summary>
    /// <value>
    /// Whether a charge has been applied.
    /// </value>
    public bool IsApplied
    {
      get 
      { 
        // Counts as applied only when there is a nonzero amount and a charge type. A rate alone,
        // or an amount without a type, does not count. The applies-to flags are not consulted.
        if (this.Amount.HasValue && this.Amount != 0 && this.ChargeType.HasValue)
        {
          return true;
        }
        return false;
      }
    }
    internal void ReadXml(XmlReader xmlReader)
    {
      // Elements are read in the same order WriteXml writes them. Both methods must change
      // together.
      _amount             = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagChargeAmount);
      _isApplicableToLabor= XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagChargeAppliesToLabor);
      _isApplicableToMaterial  = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagChargeAppliesToMaterial);
      _isApplicableToPart = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagChargeAppliesToPart);
      _isLaborChargeTaxable       = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagChargeOnLaborIsTaxable);
      _isMaterialChargeTaxable    = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagChargeOnMaterialIsTaxable);
      _isPartChargeTaxable        = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagChargeOnPartIsTaxable);
      this.Rate                   = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagChargeRate);
      // The type code is read as a string and converted to a ChargeType through
      // EstimateLookupConverter.
      _chargeType                 = EstimateLookupConverter.ToNullableChargeType(XmlUtility.ReadOptionalElement(xmlReader, tagChargeTypeCode));
    }

    internal void WriteXml(XmlWriter xmlWriter)
    {
      // The order here must match ReadXml element for element.
      XmlUtility.WriteOptionalElement(xmlWriter, tagChargeAmount,              _amount);
      XmlUtility.WriteRequiredElement(xmlWriter, tagChargeAppliesToLabor,      _isApplicableToLabor);
      XmlUtility.WriteRequiredElement(xmlWriter, tagChargeAppliesToMaterial,   _isApplicableToMaterial);
      XmlUtility.WriteRequiredElement(xmlWriter, tagChargeAppliesToPart,       _isApplicableToPart);
      XmlUtility.WriteRequiredElement(xmlWriter, tagChargeOnLaborIsTaxable,    _isLaborChargeTaxable);
      XmlUtility.WriteRequiredElement(xmlWriter, tagChargeOnMaterialIsTaxable, _isMaterialChargeTaxable);
      XmlUtility.WriteRequiredElement(xmlWriter, tagChargeOnPartIsTaxable,     _isPartChargeTaxable);
      XmlUtility.WriteOptionalElement(xmlWriter, tagChargeRate,                this.Rate);
      XmlUtility.WriteOptionalElement(xmlWriter, tagChargeTypeCode,            _chargeType);
    }
  }
}
