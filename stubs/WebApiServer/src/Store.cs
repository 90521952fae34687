// Replacement servers' store (stand-in): named collections of JSON records held in memory, loaded
// from a seed file and, with --data, saved to a file after each change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebApiServer
{
    public class Store
    {
        private readonly Dictionary<string, List<JObject>> _collections = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        private readonly string _dataFile;

        /// <summary>Settings of the servers themselves (credentials, tokens), from the seed's "config".</summary>
        public JObject Config { get; private set; } = new JObject();

        public Store(string dataFile)
        {
            _dataFile = dataFile;
            if (dataFile != null && File.Exists(dataFile))
                Seed(JObject.Parse(File.ReadAllText(dataFile)));
        }

        /// <summary>Seed file: { "config": {...}, "&lt;collection&gt;": [ records ], ... }.</summary>
        public void Seed(JObject seed)
        {
            foreach (var p in seed.Properties())
            {
                if (p.Name == "config" && p.Value is JObject c) Config.Merge(c);
                else if (p.Value is JArray a)
                    foreach (var record in a.OfType<JObject>())
                    {
                        if (record.GetValue("Id", StringComparison.OrdinalIgnoreCase) == null) record["Id"] = NextId(p.Name);
                        Get(p.Name).Add(record);
                    }
            }
        }

        public string Cfg(string name, string fallback = "") => S(Config, name) ?? fallback;

        public List<JObject> Get(string name)
        {
            if (!_collections.TryGetValue(name, out var list))
                _collections[name] = list = new List<JObject>();
            return list;
        }

        /// <summary>Adds the record, giving it the next integer Id when it has none.</summary>
        public JObject Add(string name, JObject record)
        {
            var list = Get(name);
            if (record.GetValue("Id", StringComparison.OrdinalIgnoreCase) == null)
                record["Id"] = NextId(name);
            list.Add(record);
            Save();
            return record;
        }

        public int NextId(string name) =>
            Get(name).Select(r => int.TryParse(S(r, "Id"), out var i) ? i : 0).DefaultIfEmpty(0).Max() + 1;

        public int Remove(string name, Func<JObject, bool> predicate)
        {
            var n = Get(name).RemoveAll(r => predicate(r));
            if (n > 0) Save();
            return n;
        }

        /// <summary>Replaces the matching record's fields with the given ones, or adds a new record.</summary>
        public JObject Upsert(string name, Func<JObject, bool> match, JObject values)
        {
            var existing = Get(name).FirstOrDefault(match);
            if (existing == null) return Add(name, (JObject)values.DeepClone());
            Merge(existing, values, false);
            Save();
            return existing;
        }

        /// <summary>Copies fields onto the target, matching names without case; nulls are skipped when asked.</summary>
        public static void Merge(JObject target, JObject values, bool skipNulls)
        {
            foreach (var p in values.Properties())
            {
                if (skipNulls && p.Value.Type == JTokenType.Null) continue;
                var old = target.Properties().FirstOrDefault(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase));
                if (old != null) old.Value = p.Value.DeepClone();
                else target[p.Name] = p.Value.DeepClone();
            }
        }

        /// <summary>Sets a field, replacing one of the same name in any case.</summary>
        public static void Set(JObject o, string name, JToken value)
        {
            var old = o.Properties().FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
            if (old != null) old.Value = value ?? JValue.CreateNull();
            else o[name] = value;
        }

        public void Save()
        {
            if (_dataFile == null) return;
            var all = new JObject { ["config"] = Config };
            foreach (var c in _collections) all[c.Key] = new JArray(c.Value);
            File.WriteAllText(_dataFile, all.ToString(Formatting.Indented));
        }

        /// <summary>First non-null value among the names, as text, ignoring the case of the names.</summary>
        public static string S(JObject o, params string[] names)
        {
            if (o == null) return null;
            foreach (var n in names)
            {
                var v = o.GetValue(n, StringComparison.OrdinalIgnoreCase);
                if (v == null || v.Type == JTokenType.Null) continue;
                return v.Type == JTokenType.Date ? ((DateTime)v).ToString("s", CultureInfo.InvariantCulture) : v.ToString();
            }
            return null;
        }

        public static bool Eq(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

        /// <summary>True when the record's field (any of the names) equals the value, ignoring case.</summary>
        public static bool Is(JObject o, string value, params string[] names) => value != null && Eq(S(o, names), value);

        public static DateTime? Date(string text) =>
            DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out var d) ? d : (DateTime?)null;

        public static int Int(string text, int fallback = 0) => int.TryParse(text, out var i) ? i : fallback;

        /// <summary>Rows for a DataTable: flat objects, nested values written as JSON text.</summary>
        public static JArray Table(IEnumerable<JObject> rows)
        {
            var output = new JArray();
            foreach (var row in rows)
            {
                var flat = new JObject();
                foreach (var p in row.Properties())
                    flat[p.Name] = p.Value is JContainer ? new JValue(p.Value.ToString(Formatting.None)) : p.Value.DeepClone();
                output.Add(flat);
            }
            return output;
        }
    }
}
