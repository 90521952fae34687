using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;
using System.Linq;
using System.Collections;
using System.Collections.Generic;


namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides the common convenience wrapping for all reference data collections.
    /// </summary>
    public abstract class ReferenceDataEntryVersionDictWrapper<TKey, TValue> : XmlVersionConvertableBase, IReferenceData
        where TKey : IComparable
        where TValue : XmlVersionConvertableBase, IKeyable<TKey>, IActive
    {
        /// <summary>
        /// Holds the same entries as _valueList, keyed by Key; both must change together.
        /// </summary>
        private IDictionary<TKey, TValue> _dictionary;
        private readonly List<TValue> _valueList = new List<TValue>();
        private readonly DateTime _modifiedDateTime = DateTime.MinValue;

        protected ReferenceDataEntryVersionDictWrapper()
        {
            _dictionary = new Dictionary<TKey, TValue>();
        }

        /// <summary>
        /// Creates a new collection object.
        /// </summary>
        /// <param name="list">The list of objects.</param>
        protected ReferenceDataEntryVersionDictWrapper(IEnumerable<TValue> list, DateTime modifiedDateTime)
        {
            _modifiedDateTime = modifiedDateTime;
            // Duplicate keys throw here. The list is enumerated twice, once for the dictionary and
            // once for the sorted list.
            _dictionary = list.ToDictionary(x => x.Key);
            _valueList = list.ToList();
            _valueList.Sort();
        }

        /// <summary>
        /// Returns a list with the missing entries added and obsolete entries included, since an obsolete entry might not be the same as the new cached reference data equivilant
        /// </summary>
        /// <param name="valueToMerge">The entry to make sure gets merged into the list</param>
        /// <returns>The updated, merged list</returns>
        public List<TValue> GetMergedList(TValue valueToMerge)
        {
            var returnValue = new List<TValue>();
            foreach (var value in _valueList)
            {
                if (valueToMerge != null)
                {
                    // A matching entry is added even when inactive, so an outdated selection still
                    // shows.
                    if (value.Key.CompareTo(valueToMerge.Key) == 0)
                    {
                        // Check to see if we need to swap in this cached value vs the passed valueToMerge (an obsolete value)
                        
                        if (value.Serialize() == valueToMerge.Serialize())
                        {
                            returnValue.Add(value);
                        }
                        else
                        {
                            IsObsolete = true;
                            returnValue.Add(valueToMerge);
                        }
                        continue;
                    }
                }

                if (value.IsActive)
                {
                    returnValue.Add(value);
                }
            }

            // if we didnt find the value in our cached info, add it to the following array
            if (valueToMerge != null)
            {
                // A key not in the cache is appended and the result re-sorted. Only this path
                // sorts; otherwise the order of _valueList is kept.
                if (!_dictionary.ContainsKey(valueToMerge.Key))
                {
                    IsObsolete = true;
                    returnValue.Add(valueToMerge);
                    returnValue.Sort();
                }
            }
            
            return returnValue;
        }

        public List<TValue> GetActiveList()
        {
            var returnValue = new List<TValue>();
            foreach (var value in _valueList)
            {
                if (value.IsActive)
                {
                    returnValue.Add(value);
                }
            }
            returnValue.Sort();
            return returnValue;
        }

        #region IReferenceData Members

        /// <summary>
        /// Only GetMergedList sets this, and it never resets it to false.
        /// </summary>
        public bool IsObsolete
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// A duplicate key throws from the dictionary before the list is touched, which keeps the
        /// two in step.
        /// </summary>
        public void Add(TValue value)
        {
            _dictionary.Add(value.Key, value);
            _valueList.Add(value);
            _valueList.Sort();
        }

        public IDictionary<TKey, TValue> Dictionary
        {
            get
            {
                return _dictionary;
            }
        }

        public List<TValue> ValueList
        {
            get
            {
                return _valueList;
            }
        }

        public DateTime ModifiedDateTime
        {
            get { return _modifiedDateTime; }
        }

        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Reads into the existing list, then rebuilds the dictionary; duplicate keys in the
            // stream throw. The list is not re-sorted after reading.
            xmlReader.ReadVersionXml(versionNumber, _valueList);
            _dictionary = _valueList.ToDictionary(x => x.Key);
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Writes in dictionary order, not sorted order.
            xmlWriter.WriteVersionXml(versionNumber, _dictionary.Values);
        }

        private static class XmlTag
        {
            public const string Root = "refDataEntryDictWrapper";
        }
    }


    /// <summary>
    /// Maps each version number to a schema version; attribute order does not matter.
    /// </summary>
    [XmlVersionSchemaVersion(31, 2.1)]
    [XmlSchemaVersion(1.8)]
    [XmlVersionSchemaVersion(33, 2.2)]
    [XmlVersionSchemaVersion(35, 2.3)]
    [XmlVersionSchemaVersion(37, 2.4)]
    [XmlVersionSchemaVersion(43, 2.5)]
    [XmlVersionSchemaVersion(46, 2.6)]
    [XmlVersionSchemaVersion(21, 1.8)]
    [XmlVersionSchemaVersion(26, 1.9)]
    [XmlVersionSchemaVersion(28, 2.0)]
    public class RepairFacilityReferenceDataCollection : ReferenceDataEntryVersionDictWrapper<int, RepairFacilityReferenceData>
    {
        public RepairFacilityReferenceDataCollection() { }
        public RepairFacilityReferenceDataCollection(IEnumerable<RepairFacilityReferenceData> list, DateTime modifiedDateTime) : base(list, modifiedDateTime) { }
    }
}
