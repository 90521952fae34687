/*
 * Carries refurbishment input for a valuation. RefurData is a list of RefurEntry records, and each
 * entry is a flat set of get/set values for one item, such as prices, mileage, tire count and
 * wear, and paint and interior types. No member computes, checks or links values; every property
 * just stores what it is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace FENSALIX.Common.DomainObjects.TotalLoss.Refur
{
    public class RefurData
    {
        /// <summary>
        /// Starts as an empty list; the setter accepts any list, null included, with no check.
        /// </summary>
        private List<RefurEntry> _refurEntryList = new List<RefurEntry>();

        public List<RefurEntry> RefurEntryList
        {
            get
            {
                return _refurEntryList;
            }
            set { _refurEntryList = value; }
        }
    }
    
    public class RefurEntry
    {
        private string _code;
        private string _category;
        /// <summary>
        /// Prices are whole Int64 numbers, so any fractional amount must be rounded by the caller
        /// before it is stored.
        /// </summary>
        private Int64 _purchasePrice;
        private DateTime? _purchaseDate;
        /// <summary>
        /// Tracked apart from _purchaseDate: assigning a date leaves this flag unchanged, so
        /// callers keep the two in step themselves.
        /// </summary>
        private bool _dateSet;
        private Int64 _mileage;
        private string _fuel;
        private Int32 _numTires;
        private string _tireWear;
        private string _paintType;
        private string _interiorType;
        private string _afOption;
        /// <summary>
        /// Also a whole Int64 amount, under the same rule as the purchase price.
        /// </summary>
        private Int64 _restorePrice;

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        public Int64 PurchasePrice
        {
            get { return _purchasePrice; }
            set { _purchasePrice = value; }
        }

        public DateTime? PurchaseDate
        {
            get { return _purchaseDate; }
            set { _purchaseDate = value; }
        }

        public bool DateSet
        {
            get { return _dateSet; }
            set { _dateSet = value; }
        }

        public Int64 Mileage
        {
            get { return _mileage; }
            set { _mileage = value; }
        }

        public string Fuel
        {
            get { return _fuel; }
            set { _fuel = value; }
        }

        public Int32 NumTires
        {
            get { return _numTires; }
            set { _numTires = value; }
        }

        public string TireWear
        {
            get { return _tireWear; }
            set { _tireWear = value; }
        }

        public string PaintType
        {
            get { return _paintType; }
            set { _paintType = value; }
        }

        public string InteriorType
        {
            get { return _interiorType; }
            set { _interiorType = value; }
        }

        public string AFOption
        {
            get { return _afOption; }
            set { _afOption = value; }
        }

        public Int64 RestorePrice
        {
            get { return _restorePrice; }
            set { _restorePrice = value; }
        }
    }
}
