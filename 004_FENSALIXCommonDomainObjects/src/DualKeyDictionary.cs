using System.Collections;
using System.Collections.Generic;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// One entry of a <see cref="DualKeyDictionary{TKey1,TKey2,TValue}"/>.
    /// </summary>
    public struct DualKeyValuePair<TKey1, TKey2, TValue>
    {
        public DualKeyValuePair(TKey1 key1, TKey2 key2, TValue value)
        {
            Key1 = key1;
            Key2 = key2;
            Value = value;
        }

        public TKey1 Key1 { get; }
        public TKey2 Key2 { get; }
        public TValue Value { get; }
    }

    /// <summary>
    /// A dictionary keyed by a pair of keys; it enumerates its entries in the order they were added.
    /// A key pair that is already present throws on Add.
    /// </summary>
    public class DualKeyDictionary<TKey1, TKey2, TValue> : IEnumerable<DualKeyValuePair<TKey1, TKey2, TValue>>
    {
        private readonly Dictionary<KeyValuePair<TKey1, TKey2>, TValue> _values = new Dictionary<KeyValuePair<TKey1, TKey2>, TValue>();
        private readonly List<DualKeyValuePair<TKey1, TKey2, TValue>> _entries = new List<DualKeyValuePair<TKey1, TKey2, TValue>>();

        public int Count
        {
            get { return _entries.Count; }
        }

        public void Add(TKey1 key1, TKey2 key2, TValue value)
        {
            _values.Add(new KeyValuePair<TKey1, TKey2>(key1, key2), value);
            _entries.Add(new DualKeyValuePair<TKey1, TKey2, TValue>(key1, key2, value));
        }

        public IEnumerator<DualKeyValuePair<TKey1, TKey2, TValue>> GetEnumerator()
        {
            return _entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
