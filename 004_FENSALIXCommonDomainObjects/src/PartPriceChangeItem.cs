/*
 * Holds one line item of a part price change: identity and line numbers, part data, price, labor
 * and refinish hours, betterment, adjustment and supplier details. The constructor assigns every
 * value through the properties, so the rounding in the ListUnitAmount, LaborHour and RefinishHour
 * setters already applies at construction. Most properties have private setters. RefinishHour,
 * NewLineNumber and ClientID are the only values that can change after construction.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class PartPriceChangeItem
    {
        #region Fields

        /// <summary>
        /// Backing value for ListUnitAmount. Only its setter writes it, so it always holds exactly
        /// two decimal places.
        /// </summary>
        private decimal _listUnitAmount;
        /// <summary>
        /// Backing value for LaborHour. It is null when no hours were given and otherwise rounded
        /// to one decimal place.
        /// </summary>
        private decimal? _laborHour;
        private decimal? _refinishHour;

        #endregion

        #region Constructors

        /// <summary>
        /// No argument is checked for null or range, and strings and phones are stored as given.
        /// AddTimeList keeps the caller's list instance, so later changes to that list show through
        /// this item.
        /// </summary>
        public PartPriceChangeItem(
            short?                    lineNumber,
            PartPriceChangeItemType   partPriceChangeItemType,
            PartPriceChangeItemSource partPriceChangeItemSource,
            int?                      uniqueSequenceNumber,
            string                    partnerLineIdentifier,
            string                    oemPartNumber,
            string                    itemDescription,
            PartType                  partType,
            decimal                   listUnitAmount,
            short?                    quantity,
            decimal?                  partTaxRatePercent,
            OperationType?            operationType,
            LaborType?                laborType,
            bool                      laborIncluded,
            decimal?                  laborHour,
            bool                      priceIncluded,
            BettermentType?           bettermentType,
            decimal?                  bettermentPercent,
            decimal?                  partAdjustmentPercent,
            string                            supplierName,
            string                            supplierAddress1,
            string                            supplierAddress2,
            string                            supplierCity,
            string                            supplierStateCode,
            string                            supplierZipCode,
            ContactPhone                      supplierPhone1,
            ContactPhone                      supplierPhone2,
            decimal?                          refinishHour,
            decimal?                          partsTraderLaborHour,
            List<Object>                      addTimeList,
            bool                              isCiecaCodeNotFound,
            Guid?                             clientID
            )
        {
            LineNumber = lineNumber;

            PartPriceChangeItemType   = partPriceChangeItemType;
            PartPriceChangeItemSource = partPriceChangeItemSource;

            UniqueSequenceNumber  = uniqueSequenceNumber;
            PartnerLineIdentifier = partnerLineIdentifier;

            OemPartNumber  = oemPartNumber;
            ItemDescription = itemDescription;
            PartType        = partType;

            PartTaxRatePercent = partTaxRatePercent;

            Quantity = quantity;

            ListUnitAmount = listUnitAmount;

            OperationType = operationType;
            LaborType     = laborType;

            LaborIncluded = laborIncluded;
            LaborHour     = laborHour;

            PriceIncluded = priceIncluded;

            BettermentType    = bettermentType;
            BettermentPercent = bettermentPercent;

            PartAdjustmentPercent = partAdjustmentPercent;

            SupplierName = supplierName;
            SupplierAddress1 = supplierAddress1;
            SupplierAddress2 = supplierAddress2;
            SupplierCity = supplierCity;
            SupplierStateCode = supplierStateCode;
            SupplierZipCode = supplierZipCode;
            SupplierPhone1 = supplierPhone1;
            SupplierPhone2 = supplierPhone2;

            RefinishHour = refinishHour;

            // LaborHour was already set from laborHour above, and a partsTraderLaborHour value
            // replaces it, so this block must stay after that assignment. For example, laborHour
            // 1.5 with partsTraderLaborHour 2.04 gives LaborHour 2.0, while a null
            // partsTraderLaborHour leaves 1.5.
            if (partsTraderLaborHour.HasValue)
            {
                LaborHour = partsTraderLaborHour;
            }
            AddTimeList = addTimeList;
            
            IsCiecaCodeNotFound = isCiecaCodeNotFound;
            ClientID = clientID;
        }

        #endregion

        #region Properties

        public PartPriceChangeItemType   PartPriceChangeItemType   { get; private set; }
        public PartPriceChangeItemSource PartPriceChangeItemSource { get; private set; }

        public short? LineNumber         { get; private set; }

        public int?    UniqueSequenceNumber  { get; private set; }
        public string PartnerLineIdentifier { get; private set; }

        public string   OemPartNumber    { get; private set; }
        public string   ItemDescription  { get; private set; }
        public PartType PartType         { get; private set; }

        public decimal? PartTaxRatePercent { get; private set; }

        public short? Quantity { get; private set; }

        public decimal ListUnitAmount
        {
            get
            {
                return _listUnitAmount;
            }
            private set
            {
                // Multiplying by 1.00M raises the decimal scale to at least two, and decimal.Round
                // then trims it to two using round-half-to-even. So 5 is stored as 5.00, 12.345 as
                // 12.34 and 12.355 as 12.36.
                _listUnitAmount = decimal.Round(value * 1.00M, 2);
            }
        }

        public OperationType? OperationType { get; private set; }
        public LaborType?     LaborType     { get; private set; }

        public bool LaborIncluded { get; private set; }

        public bool PriceIncluded { get; private set; }

        public BettermentType? BettermentType    { get; private set; }
        public decimal?        BettermentPercent { get; private set; }

        public decimal? PartAdjustmentPercent { get; private set; }

        public decimal? LaborHour
        {
            get
            {
                return _laborHour;
            }
            private set
            {
                _laborHour = value;
                
                // Null passes through unchanged. A value gets a scale of at least one from the
                // 1.0M multiply and is rounded half-to-even to one place, so 2 becomes 2.0, 1.25
                // becomes 1.2 and 1.35 becomes 1.4.
                if (_laborHour.HasValue)
                {   
                    _laborHour = decimal.Round(_laborHour.Value * 1.0M, 1);
                }
            }
        }

        public decimal? RefinishHour
        {
            get
            {
                return _refinishHour;
            }
            // Unlike the other rounded values, this setter is public. Callers can change refinish
            // hours after construction and still get the same one-place rounding as LaborHour.
            set
            {
                _refinishHour = value;
                
                if (_refinishHour.HasValue)
                {
                    _refinishHour = decimal.Round(_refinishHour.Value * 1.0M, 1);
                }
            }
        }

        public string       SupplierName      { get; private set; }
        public string       SupplierAddress1  { get; private set; }
        public string       SupplierAddress2  { get; private set; }
        public string       SupplierCity      { get; private set; }
        public string       SupplierStateCode { get; private set; }
        public string       SupplierZipCode   { get; private set; }
        public ContactPhone SupplierPhone1    { get; private set; }
        public ContactPhone SupplierPhone2    { get; private set; }

        public List<Object> AddTimeList { get; private set; }

        public bool IsCiecaCodeNotFound { get; private set; }

        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it. It is an
        /// int? whereas LineNumber is a short?.
        /// </summary>
        public int? NewLineNumber { get; set; }

        /// <summary>
        /// Set by the constructor but also publicly writable afterwards.
        /// </summary>
        public Guid? ClientID { get; set; }

        #endregion
    }
}
