/*
 * Holds the tire data for a valuation and finds tires by code. TireData keeps a list of TireEntry
 * records and scans that list in GetTireEntryByCode. Each TireEntry stores a tread type and
 * descriptive strings such as its codes, manufacturer, size and tread.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects.TotalLoss.Tires
{
    public class TireData
    {
        /// <summary>
        /// Starts empty, and the setter passes each new value to Asserter.AssertIsNotNull before
        /// storing it, so a lookup has a list to scan.
        /// </summary>
        private List<TireEntry> _tireList = new List<TireEntry>();

        public List<TireEntry> TireList
        {
            get { return _tireList; }
            set
            {
                Asserter.AssertIsNotNull("TireList", value);
                _tireList = value;
            }
        }

        /// <summary>
        /// Checks the code with Asserter for null or empty, then walks the list in order and
        /// returns the first entry whose TireCode equals the code under exact, case-sensitive
        /// string ==. If two entries share a code, the one at the lower index is returned; if
        /// nothing matches, the method returns null.
        /// </summary>
        public TireEntry GetTireEntryByCode (string code)
        {
            Asserter.AssertIsNotNullOrEmptyString ("TireCode", code);
            Asserter.AssertIsNotNull ("TireList", _tireList);

            TireEntry tireEntry = null;

            foreach (TireEntry tempTireEntry in _tireList)
            {
                if (tempTireEntry.TireCode == code)
                {
                    tireEntry = tempTireEntry;
                    break;
                }
            }

            return tireEntry;
        }
    }

    public class TireEntry
    {
        private TypeTread _typeTread;
        private string _tireCode;
        private string _manufacturerCode;
        private string _manufacturerName;
        private string _tireSize;
        private string _typeCode;
        private string tireTread;

        public TypeTread TypeTread
        {
            get { return _typeTread; }
            set { _typeTread = value; }
        }

        public string TireCode
        {
            get { return _tireCode; }
            set { _tireCode = value; }
        }

        public string ManufacturerCode
        {
            get { return _manufacturerCode; }
            set { _manufacturerCode = value; }
        }

        public string ManufacturerName
        {
            get { return _manufacturerName; }
            set { _manufacturerName = value; }
        }

        public string TireSize
        {
            get { return _tireSize; }
            set { _tireSize = value; }
        }

        public string TypeCode
        {
            get { return _typeCode; }
            set { _typeCode = value; }
        }

        public string TireTread
        {
            get { return tireTread; }
            set { tireTread = value; }
        }
    }
}
