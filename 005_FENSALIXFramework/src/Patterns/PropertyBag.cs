using System.Collections;
using System.Collections.Generic;

namespace FENSALIX.Framework.Patterns
{
    public sealed class PropertyBag : IEnumerable<KeyValuePair<string, object>>
    {
        /// <summary>
        /// Keys are compared with the default ordinal, case-sensitive string comparer.
        /// </summary>
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
        /// <summary>
        /// Writes, reads, Remove and Clone take this lock; enumeration reads without it.
        /// </summary>
        private readonly object _syncLock = new object();

        public object this[string name]
        {
            // Throws KeyNotFoundException for a missing name, unlike GetValue, which throws
            // FENSALIXException.
            get { lock (_syncLock) { return _properties[name]; } }
        }

        public bool Exists(string name)
        {
            lock (_syncLock)
            {
                return _properties.ContainsKey(name);
            }
        }

        public int Count
        {
            get { lock (_syncLock) { return _properties.Count; } }
        }

        /// <summary>
        /// Add or Update a property and value in this PropertyBag.
        /// </summary>
        public void SetValue(string name, object value)
        {
            // A null name is rejected by the assert here rather than by the dictionary.
            Asserter.AssertIsNotNull("name", name);

            lock (_syncLock)
            {
                // Setting an existing name replaces its value, so SetValue never fails on a
                // duplicate.
                if (_properties.ContainsKey(name))
                {
                    _properties[name] = value;
                }
                else
                {
                    _properties.Add(name, value);
                }
            }
        }

        /// <summary>
        /// Return the value for a specified property name.
        /// </summary>
        public T GetValue<T>(string name)
        {
            lock (_syncLock)
            {
                if (_properties.ContainsKey(name))
                {
                    // The cast throws InvalidCastException when the stored value is not a T; a
                    // stored null cast to a value type also throws.
                    return (T)_properties[name];
                }
                throw new FENSALIXException(
                    string.Format("Cannot find property named '{0}' in PropertyBag.", name));
            }
        }

        /// <summary>
        /// returns default(T) if the property does not exist in the bag
        /// </summary>
        public T GetValueOrDefault<T>(string name)
        {
            lock (_syncLock)
            {
                if (_properties.ContainsKey(name))
                {
                    // A present key with the wrong type still throws; only a missing key yields
                    // default(T).
                    return (T)_properties[name];
                }

                return default(T);
            }
        }

        public void Remove(string name)
        {
            lock (_syncLock)
            {
                // Removing a name that is not present does nothing.
                if (_properties.ContainsKey(name))
                {
                    _properties.Remove(name);

                    return;
                }
            }
        }

        public void AssertPropertyExists(string propertyName)
        {
            Asserter.Assert(Exists(propertyName),
                string.Format("The property, \"{0}\", must be provided.", propertyName));
        }

        /// <summary>
        /// Asserts that the specified property does not exist in this PropertyBag.
        /// </summary>
        public void AssertPropertyNotExist(string propertyName)
        {
            Asserter.Assert(!Exists(propertyName),
                string.Format("The property, \"{0}\", must not exist.", propertyName));
        }

        /// <summary>
        /// Returns a copy of this PropertyBag with all its properties.
        /// </summary>
        public PropertyBag Clone()
        {
            PropertyBag result = new PropertyBag();

            lock (_syncLock)
            {
                // Values are copied by reference, so the clone shares any mutable objects it
                // holds.
                foreach (KeyValuePair<string, object> kvp in this)
                {
                    result.SetValue(kvp.Key, kvp.Value);
                }
            }

            return result;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _properties.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _properties.GetEnumerator();
        }

    }
}
