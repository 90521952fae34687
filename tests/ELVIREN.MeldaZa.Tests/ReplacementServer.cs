using System;
using System.Diagnostics;
using System.IO;
using ELVIREN.MeldaZa.Core.Constants;
using Newtonsoft.Json.Linq;
using Xunit;
using StandInSupport;

namespace ELVIREN.MeldaZa.Tests
{
    /// <summary>
    /// Starts the web API / portal replacement (stubs/WebApiServer) on the port App.config names,
    /// with seed.json, keeping its store in a file the tests read back.
    /// </summary>
    public sealed class ReplacementServer : IDisposable
    {
        public const string Url = "http://127.0.0.1:5191";
        private readonly Process _process;
        private readonly string _dataFile = Path.Combine(Path.GetTempPath(), "meldaza-tests-store.json");

        public ReplacementServer()
        {
            Directory.CreateDirectory(Paths.BaseDataDirectory);
            File.Delete(_dataFile);
            _process = WebApiStandIn.Start(5191, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"), _dataFile);
        }

        /// <summary>
        /// The records the server holds under one name.
        /// </summary>
        public JArray Stored(string collection)
        {
            return File.Exists(_dataFile) ? JObject.Parse(File.ReadAllText(_dataFile))[collection] as JArray ?? new JArray() : new JArray();
        }

        /// <summary>
        /// A field of a stored record, whatever the case of its name.
        /// </summary>
        public static string Field(JToken record, string name)
        {
            return (string)((JObject)record).GetValue(name, StringComparison.OrdinalIgnoreCase);
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.Dispose();
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ReplacementServer>
    {
    }
}
