using System;
using System.Xml;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    ///   Maintains tax related information for specified country.
    /// </summary>
    public sealed class EstimateTax
    {
        #region Fields

        #region Xml Element Tag Names

        /// <summary>
        /// The tag names below are the XML contract, so renaming one breaks reading of documents
        /// already written with the old name.
        /// </summary>
        private const String tagAboveThresholdTaxRate = "above_threshold_tax_rate";
        private const String tagCountryTaxRate = "country_tax_rate";
        private const String tagMunicipalTaxRate = "municipal_tax_rate";
        private const String tagStateTaxRate = "state_tax_rate";
        private const String tagTaxTier1Rate = "tax_tier1_rate";
        private const String tagTaxTier1Threshold = "tax_tier1_threshold";
        private const String tagTaxTier2Rate = "tax_tier2_rate";
        private const String tagTaxTier2Threshold = "tax_tier2_threshold";
        private const String tagTaxTier3Rate = "tax_tier3_rate";
        private const String tagThresholdAmount = "threshold_amount";
        private const String tagTotalLossTaxRate = "total_loss_tax_rate";
        private const String tagUnderThresholdTaxRate = "under_threshold_tax_rate";
        private const String tagUserDefinedTax1Rate = "user_defined_tax1_rate";
        private const String tagUserDefinedTax2Rate = "user_defined_tax2_rate";

        #endregion

        //--------------------------------------------------
        private Decimal? _totalLossRate;

        //--------------------------------------------------
        private Decimal? _municipalRate;

        //--------------------------------------------------
        private Decimal? _stateRate;

        //--------------------------------------------------
        private Decimal? _countryRate;

        //--------------------------------------------------
        private Decimal? _userDefinedRate1;

        //--------------------------------------------------
        private Decimal? _userDefinedRate2;

        //--------------------------------------------------
        private Decimal? _tier1Rate;

        //--------------------------------------------------
        private Decimal? _tier1Threshold;

        //--------------------------------------------------
        private Decimal? _tier2Rate;

        //--------------------------------------------------
        private Decimal? _tier2Threshold;

        //--------------------------------------------------
        private Decimal? _tier3Rate;

        #endregion

        #region Properties

        //--------------------------------------------------
        /// <summary>
        ///   An optional tax rate that is override total loss tax in Canada.
        /// </summary>
        public Decimal? TotalLossRate
        {
            get { return _totalLossRate; }
            set { _totalLossRate = value; }
        }

        //--------------------------------------------------
        /// <summary>
        /// A rate applied to a taxable item via a specific municipality.
        /// </summary>
        public Decimal? MunicipalRate
        {
            get { return _municipalRate; }
            set { _municipalRate = value; }
        }

        //--------------------------------------------------
        /// <summary>
        ///   A rate applied to a taxable item via a specific state.
        /// </summary>
        public Decimal? StateRate
        {
            get { return _stateRate ; }
            set { _stateRate  = value; }
        }

        //--------------------------------------------------
        /// <summary>
        ///   A rate applied to a taxable item via a specific country.
        /// </summary>
        public Decimal? CountryRate
        {
            get { return _countryRate ; }
            set { _countryRate  = value; }
        }

        //--------------------------------------------------
        /// <summary>
        /// Tax rate applied to all items taxed by the specific state/country when there is
        /// only one tax rate applied to all taxable items in the state/country.
        /// </summary>
        public Decimal? UserDefinedRate1
        {
            get { return _userDefinedRate1; }
            set { _userDefinedRate1 = value; }
        }

        //--------------------------------------------------
        /// <summary>
        /// Tax rate applied to all items taxed by the specific state/country when there is
        /// extra tax rate applied to all taxable items in the state/country.
        /// </summary>
        public Decimal? UserDefinedRate2
        {
            get { return _userDefinedRate2; }
            set { _userDefinedRate2 = value; }
        }

        //--------------------------------------------------
        /// <summary>
        /// A tax rate applied to taxable items whose cost is below <see cref="Tier1Threshold"/>.
        /// </summary>
        public Decimal? Tier1Rate
        {
            get { return _tier1Rate ; }
            set { _tier1Rate  = value; }
        }

        //--------------------------------------------------
        /// <summary>
        /// A threshold applied to a taxable item for tier1 tax rate consideration.
        /// </summary>
        public Decimal? Tier1Threshold
        {
            get { return _tier1Threshold ; }
            set { _tier1Threshold  = value; }
        }

        //--------------------------------------------------
        /// <summary>
        /// A tax rate applied to parts only when the specified total parts amount is greater than or equal to
        /// <see cref="Tier1Threshold"/>.
        /// </summary>
        public Decimal? Tier2Rate
        {
            get { return _tier2Rate ; }
            set { _tier2Rate  = value; }
        }

        //--------------------------------------------------
        /// <summary>
        /// A threshold applied to a total parts amount for tier2 tax rate consideration.
        /// </summary>
        public Decimal? Tier2Threshold
        {
            get { return _tier2Threshold ; }
            set { _tier2Threshold  = value; }
        }

        //--------------------------------------------------
        /// <summary>
        /// A tax rate applied to parts only when the specified parts amount is greater than or equal to
        /// <see cref="Tier2Threshold"/>.
        /// </summary>
        public Decimal? Tier3Rate
        {
            get { return _tier3Rate ; }
            set { _tier3Rate  = value; }
        }

        #endregion

        #region XML

        /// <summary>
        /// Writes the country specific tax information.
        /// </summary>
        internal void WriteCountryTaxXml(XmlWriter xmlWriter)
        {
            // Each Write method emits only its own elements and no wrapper, so the caller decides
            // where in its element the country rate lands.
            xmlWriter.WriteOptionalElement(EstimateTax.tagCountryTaxRate, CountryRate);
        }

        /// <summary>
        /// Writes the municipality specific tax information.
        /// </summary>
        internal void WriteMunicipalTaxXml(XmlWriter xmlWriter)
        {
            // A null MunicipalRate goes through WriteOptionalElement, which is named as optional,
            // so an unset rate stays a null value here rather than a zero.
            xmlWriter.WriteOptionalElement(EstimateTax.tagMunicipalTaxRate, MunicipalRate);
        }

        /// <summary>
        /// Writes the state specific tax information.
        /// </summary>
        internal void WriteStateTaxXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteOptionalElement(EstimateTax.tagStateTaxRate, StateRate);
        }

        /// <summary>
        /// Writes the tiered tax information.
        /// </summary>
        internal void WriteTaxXml(XmlWriter xmlWriter)
        {
            // The order of these writes must match the order of the reads in ReadTaxXml, because
            // the reader takes the optional elements one after another.
            xmlWriter.WriteOptionalElement(EstimateTax.tagTaxTier1Rate, Tier1Rate);
            xmlWriter.WriteOptionalElement(EstimateTax.tagTaxTier1Threshold, Tier1Threshold);
            xmlWriter.WriteOptionalElement(EstimateTax.tagTaxTier2Rate, Tier2Rate);
            xmlWriter.WriteOptionalElement(EstimateTax.tagTaxTier2Threshold, Tier2Threshold);
            xmlWriter.WriteOptionalElement(EstimateTax.tagTaxTier3Rate, Tier3Rate);
            // The total loss rate is written with the tier group, after the tier 3 rate, so it
            // belongs to this group's element order and not to a group of its own.
            xmlWriter.WriteOptionalElement(EstimateTax.tagTotalLossTaxRate, TotalLossRate);
        }

        /// <summary>
        /// Writes the user defined tax information.
        /// </summary>
        internal void WriteUserDefinedTaxXml(XmlWriter xmlWriter)
        {
            // Rate 1 is written before rate 2, and ReadUserDefinedTaxXml reads them in that same
            // order.
            xmlWriter.WriteOptionalElement(EstimateTax.tagUserDefinedTax1Rate, UserDefinedRate1);
            xmlWriter.WriteOptionalElement(EstimateTax.tagUserDefinedTax2Rate, UserDefinedRate2);
        }

        /// <summary>
        /// Reads the country specific tax information.
        /// </summary>
        internal void ReadCountryTaxXml(XmlReader xmlReader)
        {
            // Each Read method takes only its own elements, so the caller must call it when the
            // reader sits where these elements belong.
            CountryRate = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagCountryTaxRate);
        }

        /// <summary>
        /// Reads the municipality specific tax information.
        /// </summary>
        internal void ReadMunicipalTaxXml(XmlReader xmlReader)
        {
            MunicipalRate = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagMunicipalTaxRate);
        }

        /// <summary>
        /// Reads the state specific tax information.
        /// </summary>
        internal void ReadStateTaxXml(XmlReader xmlReader)
        {
            StateRate = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagStateTaxRate);
        }

        /// <summary>
        /// Reads the tiered tax information.
        /// </summary>
        internal void ReadTaxXml(XmlReader xmlReader)
        {
            // The reads follow the order of WriteTaxXml; moving one of them without moving the
            // matching write breaks the round trip.
            Tier1Rate = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagTaxTier1Rate);
            Tier1Threshold = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagTaxTier1Threshold);
            Tier2Rate = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagTaxTier2Rate);
            Tier2Threshold = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagTaxTier2Threshold);
            Tier3Rate = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagTaxTier3Rate);
            // The total loss rate is read last in this group, which matches where WriteTaxXml puts
            // it.
            TotalLossRate  = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagTotalLossTaxRate);
        }

        /// <summary>
        /// Reads the user defined tax information.
        /// </summary>
        internal void ReadUserDefinedTaxXml(XmlReader xmlReader)
        {
            // Both user defined rates are optional, so a missing element leaves that rate null
            // instead of failing the read.
            UserDefinedRate1 = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagUserDefinedTax1Rate);
            UserDefinedRate2 = xmlReader.ReadOptionalElementAsDecimal(EstimateTax.tagUserDefinedTax2Rate);
        }

        #endregion
    }
}
