using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using VistaDB.Provider;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// A VistaDB database: VistaDB's provider factory and its exception factory.
    /// </summary>
    public class VistaDBDatabase : DatabaseBase
    {
        public VistaDBDatabase(ConnectionStringSettings connectionStringSettings)
            : base(connectionStringSettings, VistaDBProviderFactory.Instance, VistaDBDataExceptionFactory.Instance)
        {
        }
    }

    /// <summary>
    /// Creates ConnectionContexts for connection strings of the VistaDB provider.
    /// </summary>
    public class VistaDBConnectionContextFactory : IConnectionContextFactory
    {
        public const String VistaDBProviderName = "System.Data.VistaDB";

        public String ProviderName => VistaDBProviderName;
    }

    /// <summary>
    /// Hands out the connection settings of a FENSALIX recall database (a VistaDB .vdb3 file), one
    /// per file, so each file keeps one database object.
    /// </summary>
    public sealed class RecallDatabaseManager
    {
        public static readonly RecallDatabaseManager Instance = new RecallDatabaseManager();

        private readonly Dictionary<String, ConnectionStringSettings> _settings = new Dictionary<String, ConnectionStringSettings>(StringComparer.OrdinalIgnoreCase);

        private RecallDatabaseManager() { }

        public ConnectionStringSettings ConnectionStringSettings(String databaseFilePath)
        {
            lock (_settings)
            {
                if (!_settings.TryGetValue(databaseFilePath, out var settings))
                {
                    settings = new ConnectionStringSettings(databaseFilePath, "Data Source=" + databaseFilePath, VistaDBConnectionContextFactory.VistaDBProviderName);
                    _settings.Add(databaseFilePath, settings);
                }
                return settings;
            }
        }
    }

    /// <summary>
    /// A list of key/value pairs looked up by key.
    /// </summary>
    public class DictionaryList<TKey, TValue>
    {
        private readonly List<KeyValuePair<TKey, TValue>> _items = new List<KeyValuePair<TKey, TValue>>();

        public bool ContainsKey(TKey key) => _items.Any(item => Equals(item.Key, key));

        public void Add(TKey key, TValue value)
        {
            if (ContainsKey(key)) throw new ArgumentException("An item with the same key has already been added.");
            _items.Add(new KeyValuePair<TKey, TValue>(key, value));
        }

        public TValue this[TKey key] => _items.First(item => Equals(item.Key, key)).Value;
    }

    /// <summary>
    /// A VistaDB error caused by the user's environment (network, file access, ...) rather than by
    /// the data; IsUnsupportedType tells an unsupported-type error apart.
    /// </summary>
    public class FENSALIXVistaDBEnvironmentException : FENSALIXDataException
    {
        public FENSALIXVistaDBEnvironmentException(string message, Exception ex) : base(message, ex) { }

        public FENSALIXVistaDBEnvironmentException(string message, Exception ex, bool isUnsupportedType) : base(message, ex)
        {
            IsUnsupportedType = isUnsupportedType;
        }

        public bool IsUnsupportedType { get; private set; }
    }
}
