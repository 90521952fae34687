/*
 * Holds reference-data entries twice, once in a dictionary by key and once in a list. Add and
 * ReadXml keep the two in step. GetActiveList returns the active entries sorted. GetMergedList
 * filters the same way while folding in one extra entry, and it sets IsObsolete when that entry
 * differs from, or is missing from, the stored data. ModifiedDateTime is fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENSALIX.Framework;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    public abstract class ReferenceDataEntryDictWrapper<TKey, TValue> : XmlVersionConvertableBase , IReferenceData
        where TKey : IComparable
        where TValue : ListConvertableBase, IKeyable<TKey>
    {
        /// <summary>
        /// We could implement this differently using a mediator or using a template method
        /// to alleviate the need for overriding this method.  However, since we only have
        /// two reference data dictionary wrapper classes, we will not worry about gold plating.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return "refDataEntryDictWrapper"; }
        }

        private static class XmlTag
        {

            public const string Root = "refDataEntryDictWrapper";

        }

        protected ReferenceDataEntryDictWrapper()
        { }

        protected ReferenceDataEntryDictWrapper(IEnumerable<TValue> list, DateTime modifiedDateTime)
        {
            _modifiedDateTime = modifiedDateTime;
            // ToDictionary throws on duplicate keys, and each Key access asserts a non-null ID.
            // The list keeps the caller's order and is not sorted here.
            _dictionary = list.ToDictionary(x => x.Key);
            _valueList = list.ToList();
        }

        //
        // IReferenceData api
        //

        public bool IsObsolete { get; set; }
        
        public void Add(TValue value)
        {
            // Dictionary.Add throws on a duplicate key before the list is touched, which keeps
            // both collections in step. The whole list is then re-sorted.
            _dictionary.Add(value.Key, value);
            _valueList.Add(value);
            _valueList.Sort();
        }

        //
        // specific properties and methods
        //

        public IDictionary<TKey, TValue> Dictionary
        {
            get { return _dictionary; }
        }

        public List<TValue> ValueList
        {
            get { return _valueList; }
        }

        /// <summary>
        /// Example: stored keys are 1 (active), 2 (inactive) and 3 (active). Merging a key-2 entry
        /// with the same serialized text gives 1, 2, 3, keeping the inactive entry because it is
        /// the one being merged. Different text gives the same order with the passed object in
        /// place of 2 and sets IsObsolete. Merging key 5 gives 1, 3 and the new entry, sorted, and
        /// sets IsObsolete. IsObsolete is never cleared here.
        /// </summary>
        public List<TValue> GetMergedList(TValue valueToMerge)
        {
            List<TValue> mergedList = new List<TValue>();
            foreach (TValue value in _valueList)
            {
                if (valueToMerge != null)
                {
                    if (value.Key.CompareTo(valueToMerge.Key) == 0)
                    {
                        // Comparing the serialized text decides whether the stored entry still
                        // equals the one passed in.
                        if (value.Serialize() == valueToMerge.Serialize())
                        {
                            mergedList.Add(value);
                        }
                        else
                        {
                            IsObsolete = true;
                            mergedList.Add(valueToMerge);
                        }
                        continue;
                    }
                }

                // When valueToMerge is null, this loop yields only the active entries in stored
                // order, without the sort that GetActiveList applies.
                if (value.IsActive)
                {
                    mergedList.Add(value);
                }
            }
            if (valueToMerge != null)
            {
                if (!_dictionary.ContainsKey(valueToMerge.Key))
                {
                    IsObsolete = true;
                    mergedList.Add(valueToMerge);
                    mergedList.Sort();
                }
            }
            return mergedList;
        }

        public List<TValue> GetActiveList()
        {
            List<TValue> activeList = new List<TValue>();
            foreach (TValue value in _valueList)
            {
                if (value.IsActive)
                {
                    activeList.Add(value);
                }
            }
            activeList.Sort();

            return activeList;
        }

        public DateTime ModifiedDateTime
        {
            get { return _modifiedDateTime; }
        }

        //
        // instance data, keep it simple for now.
        //

        private readonly IDictionary<TKey, TValue> _dictionary = new Dictionary<TKey, TValue>();
        private readonly List<TValue> _valueList = new List<TValue>();
        /// <summary>
        /// The field is readonly, so ReadXml cannot set it; instances built by the parameterless
        /// constructor keep this minimum value.
        /// </summary>
        private readonly DateTime _modifiedDateTime = ReferenceDataEntry.MinModifiedDateTime;

        #region XML Serialization

        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            // Reads the values WriteXml writes, then rebuilds the dictionary from them.
            CollectionXmlConverter.ReadVersionXml(xmlReader, versionNumber, _valueList);
            // Cleared so keys from earlier content do not linger. A duplicate key in the read data
            // makes Add throw.
            _dictionary.Clear();
            foreach (TValue value in _valueList)
            {
                _dictionary.Add(value.Key, value);
            }
        }

        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            // Writes the dictionary's values, so output order follows the dictionary's enumeration
            // rather than the sorted ValueList.
            CollectionXmlConverter.WriteVersionXml(xmlWriter, versionNumber, _dictionary.Values);
        }

        #endregion XML Serialization
    }
}
