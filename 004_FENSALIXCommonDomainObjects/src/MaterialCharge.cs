/*
 * Holds one material charge line: its material type, original and actual hours, monetary amount
 * and type-override flag, on top of the pricing, tax and rate values inherited from Charge.
 * IsApplied combines these with the inherited ignore flag to decide whether the line counts. XML
 * handling is split into two independent pairs. One reads and writes only the ignore flag, and the
 * other handles all remaining material fields, so a caller can place the two groups at different
 * points in a document. In each pair the reader and writer handle the same tags in the same order,
 * so a change to one side should be mirrored on the other.
 */
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a charge line for material.
    /// </summary>
    [DebuggerDisplay("Material: {MaterialType} {ActualHours}")]
    public sealed class MaterialCharge : Charge
    {
        #region Constant(s)

        /// <summary>
        /// Element names used when this line is serialized. All but the ignore flag carry a
        /// material_ prefix, which sets them apart from the part_ tags used by PartCharge.
        /// </summary>
        private const string tagIgnoreMaterial = "ignore_material";
        private const string tagMaterialActualHours = "material_actual_hours";
        private const string tagMaterialAmount = "material_amount";
        private const string tagMaterialDiscountAmount = "material_discount_amount";
        private const string tagMaterialDiscountRate = "material_discount_rate";
        private const string tagMaterialIsTaxable = "material_is_taxable";
        private const string tagMaterialMarkupAmount = "material_markup_amount";
        private const string tagMaterialMarkupRate = "material_markup_rate";
        private const string tagMaterialOriginalHours = "material_original_hours";
        private const string tagMaterialTaxRate = "material_tax_rate";
        private const string tagMaterialTypeCode = "material_type_code";
        private const string tagMaterialTypeIsOverridden = "material_type_is_overridden";
        private const string tagMaterialRate = "material_rate";

        #endregion
        #region Private Field(s)

        /// <summary>
        /// Hours, amount and type are nullable so that IsApplied can tell a value that was never
        /// set from a zero one.
        /// </summary>
        private MaterialType? _materialType;
        private decimal? _originalHours;
        private decimal? _actualHours;
        private decimal? _amount;
        private bool _isTypeOverridden;

        #endregion
        #region Public Propert(ies)

        /// <summary>
        /// Represents the type of material.
        /// </summary>
        public MaterialType? MaterialType
        {
            get
            {
                return _materialType;
            }
            set
            {
                _materialType = value;
            }
        }

        /// <summary>
        /// Represents the original quantity of the material in hours as estimated by management system.
        /// </summary>
        public decimal? OriginalHours
        {
            get
            {
                return _originalHours;
            }
            set
            {
                _originalHours = value;
            }
        }
        
        /// <summary>
        /// Represents the actual quantity of the material as adjusted by the FENSALIX estimator.
        /// </summary>
        public decimal? ActualHours
        {
            get
            {
                return _actualHours;
            }
            set
            {
                _actualHours = value;
            }
        }

        /// <summary>
        /// Represents the monetary amount of the material.
        /// </summary>
        public decimal? Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
            }
        }

        /// <summary>
        /// Indicates whether or not <see cref="MaterialType" /> is actually overridden.
        /// </summary>
        public bool IsTypeOverridden
        {
            get
            {
                return _isTypeOverridden;
            }
            set
            {
                _isTypeOverridden = value;
            }
        }
        
        /// <summary>
        /// Indicates whether or not this paint line is applied.
        /// </summary>
        public bool IsApplied
        {
            get
            {
                // A line is applied when it has a material type, is not ignored, and has either
                // nonzero actual hours or any amount at all, even zero. Example: ActualHours 2.5,
                // Amount null, type set and not ignored gives true. ActualHours 0 with Amount null
                // gives false. Amount 0 with ActualHours null gives true. Setting IsChargeIgnored
                // gives false in every case.
                return (((ActualHours != null && ActualHours != 0M) || (Amount != null)) && (MaterialType != null) ? !IsChargeIgnored : false);
            }//get
        }//IsApplied
        #endregion
        #region Operation(s)

        /// <summary>
        /// Reads only the ignore flag into the inherited IsChargeIgnored. Unlike most material
        /// fields, this element is required.
        /// </summary>
        internal void ReadIgnoreMaterialXml(XmlReader xmlReader)
        {
            // read settings
            IsChargeIgnored = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagIgnoreMaterial);        
        }

        /// <summary>
        /// Fills the material fields and the inherited discount, markup, tax and rate values from
        /// optional elements. Only the taxable flag and the type-override flag are required.
        /// </summary>
        internal void ReadMaterialXml(XmlReader xmlReader)
        {
            // read settings
            _actualHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagMaterialActualHours);
            _amount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagMaterialAmount);
            DiscountAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagMaterialDiscountAmount);
            DiscountRate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagMaterialDiscountRate);
            IsChargeTaxable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagMaterialIsTaxable);
            MarkupAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagMaterialMarkupAmount);
            MarkupRate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagMaterialMarkupRate);
            _originalHours = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagMaterialOriginalHours);
            TaxRate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagMaterialTaxRate);
			// The optional type code text is turned into the nullable enum by the lookup converter
			// rather than parsed here.
			_materialType = EstimateLookupConverter.ToNullableMaterialType(XmlUtility.ReadOptionalElement(xmlReader, tagMaterialTypeCode));
            _isTypeOverridden = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagMaterialTypeIsOverridden);
            // Rate is inherited from Charge and is read last, after the type fields, matching
            // where WriteMaterialXml writes it.
            Rate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagMaterialRate);
        }

        /// <summary>
        /// Counterpart of ReadIgnoreMaterialXml. It writes the flag through the required writer, so
        /// the element appears even when the flag is false.
        /// </summary>
        internal void WriteIgnoreMaterialXml(XmlWriter xmlWriter)
        {
            // write settings
            XmlUtility.WriteRequiredElement(xmlWriter, tagIgnoreMaterial, IsChargeIgnored);
        }

        /// <summary>
        /// Mirrors ReadMaterialXml tag for tag and in the same order. Nullable values go through
        /// the optional-element writer and the two flags through the required one.
        /// </summary>
        internal void WriteMaterialXml(XmlWriter xmlWriter)
        {
            // write settings 
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialActualHours, _actualHours);
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialAmount, _amount);
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialDiscountAmount, DiscountAmount);            
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialDiscountRate, DiscountRate);
            XmlUtility.WriteRequiredElement(xmlWriter, tagMaterialIsTaxable, IsChargeTaxable);
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialMarkupAmount, MarkupAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialMarkupRate, MarkupRate);
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialOriginalHours, _originalHours);
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialTaxRate, TaxRate);
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialTypeCode, _materialType);
            XmlUtility.WriteRequiredElement(xmlWriter, tagMaterialTypeIsOverridden, _isTypeOverridden);
            XmlUtility.WriteOptionalElement(xmlWriter, tagMaterialRate, Rate);
            
        }
        #endregion
    }
}
