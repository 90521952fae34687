using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using Newtonsoft.Json.Linq;
using Xunit;
using StandInSupport;

namespace ELVIREN.MeldaZa.WinForm.DataSources.Tests
{
    /// <summary>
    /// Starts the web API replacement (stubs/WebApiServer) on the port App.config names, with
    /// seed.json, keeping its store in a file the tests read back; gives each test a fresh folder
    /// and the settings of account 1001.
    /// </summary>
    public sealed class ReplacementServer : IDisposable
    {
        private readonly Process _process;
        private readonly string _dataFile = Path.Combine(Path.GetTempPath(), "meldaza-datasources-store.json");

        public ReplacementServer()
        {
            // The main app reports its version from the entry assembly, which a test domain lacks:
            // running an empty program in it gives it one (with this assembly's settings, which
            // are then read from the program's config file).
            if (Assembly.GetEntryAssembly() == null)
            {
                var entry = Path.Combine(BaseDir, "meldaza-entry.exe");
                new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                    new System.CodeDom.Compiler.CompilerParameters { GenerateExecutable = true, OutputAssembly = entry },
                    "static class Entry { static void Main() { } }");
                File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, entry + ".config", true);
                AppDomain.CurrentDomain.ExecuteAssembly(entry);
            }

            Directory.CreateDirectory(Paths.BaseDataDirectory);
            File.Delete(_dataFile);
            _process = WebApiStandIn.Start(5196, Path.Combine(BaseDir, "seed.json"), _dataFile);
        }

        public static string BaseDir => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// A new empty folder and settings for account 1001 using the named shop system.
        /// </summary>
        public string Prepare(string applicationName)
        {
            var folder = Path.Combine(Path.GetTempPath(), "meldaza-ds-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AlriVanSettings.Instance = new AlriVanSettings { ApplicationName = applicationName, AccountID = "1001" };
            return folder;
        }

        /// <summary>
        /// The records the server holds under one name (liveData, errorLog, errorLogInformation...).
        /// </summary>
        public JObject[] Stored(string collection)
        {
            var store = File.Exists(_dataFile) ? JObject.Parse(File.ReadAllText(_dataFile)) : new JObject();
            return (store[collection] as JArray ?? new JArray()).OfType<JObject>().ToArray();
        }

        public static string Field(JObject record, string name)
        {
            return (string)record.GetValue(name, StringComparison.OrdinalIgnoreCase);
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
