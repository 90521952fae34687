/*
 * Holds one part charge line: part type, number, quantity, original and actual prices, descriptive
 * flags, and non-OEM supplier and alternate-part details, on top of the pricing and tax values
 * inherited from Charge. IsApplied and IsInformationalPartLine classify the line from its
 * quantity, its actual price and the ignored and included flags. XML handling is split into four
 * read/write pairs, covering the ignore flag, the main part fields, the non-OEM supplier fields
 * and the alternate-part fields, so callers can place each group separately. Within each pair the
 * reader and writer use the same tags in the same order.
 */
using System.Diagnostics;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    [DebuggerDisplay("Part: {PartType} {Number}")]
    public sealed class PartCharge : Charge
    {
        #region Constant(s)

        /// <summary>
        /// Element names for the groups that are handled separately: the ignore flag, the
        /// alternate-part details and the non-OEM supplier details.
        /// </summary>
        private const string tagIgnorePart = "ignore_part";
        private const string tagAlternatePartOfferedIsOverridden = "alternate_part_offered_is_overridden";
        private const string tagAlternatePartRemarks = "alternate_part_remarks";
        private const string tagNonOemSupplierCompanyIdCode = "non_oem_supplier_company_id_code";
        private const string tagNonOemSupplierMemo = "non_oem_supplier_memo";
        private const string tagNonOemSupplierPartNumber = "non_oem_supplier_part_number";

        /// <summary>
        /// Element names for the main part fields. All are prefixed part_ and are listed in the
        /// same order that ReadPartXml and WritePartXml use them.
        /// </summary>
        private const string tagPartActualPrice = "part_actual_price";
        private const string tagPartAdjustmentAmount = "part_adjustment_amount";
        private const string tagPartDiscountAmount = "part_discount_amount";
        private const string tagPartDiscountRate = "part_discount_rate";
        private const string tagPartIsAlternate = "part_is_alternate";
        private const string tagPartIsCertified = "part_is_certified";
        private const string tagPartIsGlass = "part_is_glass";
        private const string tagPartIsIncluded = "part_is_included";
        private const string tagPartIsTaxable = "part_is_taxable";
        private const string tagPartMarkupAmount = "part_markup_amount";
        private const string tagPartMarkupRate = "part_markup_rate";
        private const string tagPartNumber = "part_number";
        private const string tagPartOriginalPrice = "part_original_price";
        private const string tagPartPriceIsOverridden = "part_price_is_overridden";
        private const string tagPartQuantity = "part_quantity";
        private const string tagPartTaxRate = "part_tax_rate";
        private const string tagPartTypeCode = "part_type_code";

        #endregion
        #region Private Field(s)

        /// <summary>
        /// Quantity and prices are nullable so the classification properties can tell a value that
        /// was never entered from zero.
        /// </summary>
        private PartType? _partType;
        private string _number;
        private short? _quantity;
        private decimal? _originalPrice;
        private decimal? _actualPrice;
        /// <summary>
        /// Not read or written by any of the XML methods below, so it is not carried through them
        /// and is zero after reading into a new instance unless it is set.
        /// </summary>
        private decimal _calculatedTotalAmount;
        private bool _isGlass;
        private bool _isIncluded;
        private bool _isAlternate;
        private bool _isPriceOverridden;
        private bool _isCertified;

        /// <summary>
        /// Non-OEM supplier and alternate-part details, serialized by their own method pairs rather
        /// than with the main part fields.
        /// </summary>
        private string _nonOemSupplierCompanyCode;
        private string _nonOemSupplierPartNumber;
        private string _nonOemSupplierMemo;
        private bool _isAlternatePartOfferedOverridden;
        private string _alternatePartRemarks;

        #endregion
        #region PartType

        public PartType? PartType
        {
            get
            {
                return _partType;
            }
            set
            {
                _partType = value;
            }
        }
        #endregion
        #region Number

        public string Number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }

        #endregion
        #region Quantity

        /// <summary>
        /// Declared as short to match the Int16 reader used for part_quantity.
        /// </summary>
        public short? Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
            }
        }
        #endregion
        #region OriginalPrice

        public decimal? OriginalPrice
        {
            get
            {
                return _originalPrice;
            }
            set
            {
                _originalPrice = value;
            }
        }
        #endregion
        #region ActualPrice

        public decimal? ActualPrice
        {
            get
            {
                return _actualPrice;
            }
            set
            {
                _actualPrice = value;
            }
        }
        #endregion
        #region CalculatedTotalAmount

        public decimal CalculatedTotalAmount
        {
            get
            {
                return _calculatedTotalAmount;
            }
            set
            {
                _calculatedTotalAmount = value;
            }
        }
        #endregion
        #region IsGlass

        public bool IsGlass
        {
            get
            {
                return _isGlass;
            }
            set
            {
                _isGlass = value;
            }
        }
        #endregion
        #region IsIncluded

        public bool IsIncluded
        {
            get
            {
                return _isIncluded;
            }
            set
            {
                _isIncluded = value;
            }
        }
        #endregion
        #region IsAlternate

        public bool IsAlternate
        {
            get
            {
                return _isAlternate;
            }
            set
            {
                _isAlternate = value;
            }
        }
        #endregion
        #region IsPriceOverridden

        public bool IsPriceOverridden
        {
            get
            {
                return _isPriceOverridden;
            }
            set
            {
                _isPriceOverridden = value;
            }
        }
        #endregion
        #region IsCertified

        public bool IsCertified
        {
            get
            {
                return _isCertified;
            }
            set
            {
                _isCertified = value;
            }
        }

        /// <summary>
        /// Indicates this is a part for information purposes.  The price
        /// is 0.00.
        /// </summary>
        public bool IsInformationalPartLine
        {
            get
            {
                // Informational means an actual price of exactly zero on a line that is neither
                // ignored nor included; quantity plays no part. Example: ActualPrice 0.00,
                // Quantity null, not ignored and not included gives true, while ActualPrice null
                // gives false. A zero price already makes IsApplied false, so no line is both
                // applied and informational.
                return ((ActualPrice != null && ActualPrice.GetValueOrDefault() == 0M) && (IsApplied == false) && (IsChargeIgnored == false) && (IsIncluded == false) ? true : false);
            }//get
        }//IsInformationalPartLine

        /// <summary>
        /// Indicates whether or not part has been priced, quantity typed in
        /// and is not included in another part.
        /// </summary>
        public bool IsApplied
        {
            get
            {
                // Requires a quantity, a nonzero actual price, and neither the ignored nor the
                // included flag. Example: Quantity 2 with ActualPrice 15.50 gives true. Quantity
                // null gives false, and ActualPrice 0 gives false. A line with a nonzero price but
                // no quantity is neither applied nor informational.
                return ((Quantity != null) && (ActualPrice != null && ActualPrice.GetValueOrDefault() != 0M) && (IsChargeIgnored == false) && (IsIncluded == false) ? true : false);
            }//get
        }//IsApplied

        #endregion
        #region NonOemPartReturnedByCarrier

        public string NonOemSupplierCompanyCode
        {
            get
            {
                return _nonOemSupplierCompanyCode;
            }
            set
            {
                _nonOemSupplierCompanyCode = value;
            }
        }

        public string NonOemSupplierPartNumber
        {
            get
            {
                return _nonOemSupplierPartNumber;
            }
            set
            {
                _nonOemSupplierPartNumber = value;
            }
        }

        public string NonOemSupplierMemo
        {
            get
            {
                return _nonOemSupplierMemo;
            }
            set
            {
                _nonOemSupplierMemo = value;
            }
        }
        
        public bool IsAlternatePartOfferedOverridden
        {
            get
            {
                return _isAlternatePartOfferedOverridden;
            }
            set
            {
                _isAlternatePartOfferedOverridden = value;
            }
        }

        public string AlternatePartRemarks
        {
            get
            {
                return _alternatePartRemarks;
            }
            set
            {
                _alternatePartRemarks = value;
            }
        }
        #endregion
        #region Operation(s)

        /// <summary>
        /// The override flag is a required element. The remarks element may be absent, in which
        /// case the field takes whatever the optional reader returns.
        /// </summary>
        internal void ReadAlternatePartXml(XmlReader xmlReader)
        {
            _isAlternatePartOfferedOverridden = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagAlternatePartOfferedIsOverridden);
            _alternatePartRemarks = XmlUtility.ReadOptionalElement(xmlReader, tagAlternatePartRemarks);
        }

        /// <summary>
        /// Reads only the ignore flag into the inherited IsChargeIgnored, which both classification
        /// properties check.
        /// </summary>
        internal void ReadIgnorePartXml(XmlReader xmlReader)
        {
            // read settings
            IsChargeIgnored = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagIgnorePart);        
        }

        /// <summary>
        /// All three supplier values are optional strings. They are read in tag order (company
        /// code, memo, part number), which differs from the order of the properties above.
        /// </summary>
        internal void ReadNonOemXml(XmlReader xmlReader)
        {
            _nonOemSupplierCompanyCode = XmlUtility.ReadOptionalElement(xmlReader, tagNonOemSupplierCompanyIdCode);
            _nonOemSupplierMemo = XmlUtility.ReadOptionalElement(xmlReader, tagNonOemSupplierMemo);
            _nonOemSupplierPartNumber = XmlUtility.ReadOptionalElement(xmlReader, tagNonOemSupplierPartNumber);
        }

        /// <summary>
        /// Fills the main part fields plus the inherited adjustment, discount, markup, tax rate and
        /// taxable values. The alternate, glass, included, taxable and price-override flags are
        /// required elements.
        /// </summary>
        internal void ReadPartXml(XmlReader xmlReader)
        {
            // read settings
            _actualPrice = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagPartActualPrice);
            AdjustmentAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagPartAdjustmentAmount);
            DiscountAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagPartDiscountAmount);
            DiscountRate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagPartDiscountRate);
            _isAlternate = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagPartIsAlternate);
            // This is the only optional boolean here: a missing part_is_certified element reads as
            // false, although WritePartXml always writes it.
            _isCertified = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, tagPartIsCertified) ?? false;
            _isGlass = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagPartIsGlass);
            _isIncluded = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagPartIsIncluded);
            IsChargeTaxable = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagPartIsTaxable);
            MarkupAmount = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagPartMarkupAmount);
            MarkupRate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagPartMarkupRate);
            _number = XmlUtility.ReadOptionalElement(xmlReader, tagPartNumber);
            _originalPrice = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagPartOriginalPrice);
            _isPriceOverridden = XmlUtility.ReadRequiredElementAsBoolean(xmlReader, tagPartPriceIsOverridden);
            // Quantity is read as a 16-bit integer to match the short field.
            _quantity = XmlUtility.ReadOptionalElementAsInt16(xmlReader, tagPartQuantity);
            TaxRate = XmlUtility.ReadOptionalElementAsDecimal(xmlReader, tagPartTaxRate);
            // The optional type code text is turned into the nullable enum by the lookup
            // converter.
            _partType = EstimateLookupConverter.ToNullablePartType(XmlUtility.ReadOptionalElement(xmlReader, tagPartTypeCode));
        }

        /// <summary>
        /// Writes the alternate-part pair in the same order that ReadAlternatePartXml reads it.
        /// </summary>
        internal void WriteAlternatePartXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, tagAlternatePartOfferedIsOverridden, _isAlternatePartOfferedOverridden);
            XmlUtility.WriteOptionalElement(xmlWriter, tagAlternatePartRemarks, _alternatePartRemarks);
        }

        /// <summary>
        /// Counterpart of ReadIgnorePartXml. The flag is written even when it is false.
        /// </summary>
        internal void WriteIgnorePartXml(XmlWriter xmlWriter)
        {
            // write settings
            XmlUtility.WriteRequiredElement(xmlWriter, tagIgnorePart, IsChargeIgnored);
        }

        /// <summary>
        /// Uses the same company, memo, part number order as ReadNonOemXml.
        /// </summary>
        internal void WriteNonOemXml(XmlWriter xmlWriter)
        {
            XmlUtility.WriteOptionalElement(xmlWriter, tagNonOemSupplierCompanyIdCode, _nonOemSupplierCompanyCode);
            XmlUtility.WriteOptionalElement(xmlWriter, tagNonOemSupplierMemo, _nonOemSupplierMemo);
            XmlUtility.WriteOptionalElement(xmlWriter, tagNonOemSupplierPartNumber, _nonOemSupplierPartNumber);
        }

        /// <summary>
        /// Mirrors ReadPartXml tag for tag. Nullable values use the optional writer, and every
        /// boolean uses the required one, including IsCertified.
        /// </summary>
        internal void WritePartXml(XmlWriter xmlWriter)
        {
            // write settings 
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartActualPrice, _actualPrice);
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartAdjustmentAmount, AdjustmentAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartDiscountAmount, DiscountAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartDiscountRate, DiscountRate);
            XmlUtility.WriteRequiredElement(xmlWriter, tagPartIsAlternate, _isAlternate);
            XmlUtility.WriteRequiredElement(xmlWriter, tagPartIsCertified, _isCertified);
            XmlUtility.WriteRequiredElement(xmlWriter, tagPartIsGlass, _isGlass);
            XmlUtility.WriteRequiredElement(xmlWriter, tagPartIsIncluded, _isIncluded);
            XmlUtility.WriteRequiredElement(xmlWriter, tagPartIsTaxable, IsChargeTaxable);
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartMarkupAmount, MarkupAmount);
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartMarkupRate, MarkupRate);
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartNumber, _number);
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartOriginalPrice, _originalPrice);
            XmlUtility.WriteRequiredElement(xmlWriter, tagPartPriceIsOverridden, _isPriceOverridden);
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartQuantity, _quantity);
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartTaxRate, TaxRate);
            XmlUtility.WriteOptionalElement(xmlWriter, tagPartTypeCode, _partType);
        }
        #endregion
    }
}
