/*
 * Runs the application's real entry point inside the test process, against an external replacement
 * server seeded for the mode tests. The fixture prepares the domain and the seed once per
 * collection. Tests then call Settings to put account settings in place, Run to start a mode, and
 * Stored or Sql to inspect the server store or prepare the MySQL shop database. WaitFor polls for
 * results that appear on another thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using StandInSupport;

namespace ELVIREN.MeldaZa.WinForm.Tests
{
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    /// <summary>
    /// Starts the web API and portal replacement (stubs/WebApiServer) on port 5193 with its seed
    /// plus what the modes read here, and runs the main app's Program.Main in this process.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public const string ShopDb = "Server=127.0.0.1;Database=shop018;Uid=meldaza;Pwd=meldaza;SslMode=None;";
        /// <summary>
        /// Program.Main is non-public, so it is found by reflection on the application's assembly.
        /// </summary>
        private static readonly MethodInfo MainMethod = typeof(AlriVan.frmInitial).Assembly.GetType("AlriVan.Program")
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly Process _server;
        /// <summary>
        /// A new store name per fixture, so runs never read each other's data.
        /// </summary>
        private readonly string _store = Path.Combine(Path.GetTempPath(), $"winform-store-{Guid.NewGuid():N}.json");

        public AppFixture()
        {
            // The version is read from the entry assembly, which a test domain lacks.
            if (Assembly.GetEntryAssembly() == null)
            {
                // Compiles an empty program and executes it in this domain, which makes it the
                // domain's entry assembly.
                var entry = Path.Combine(Path.GetTempPath(), "winform-entry.exe");
                new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                    new System.CodeDom.Compiler.CompilerParameters { GenerateExecutable = true, OutputAssembly = entry },
                    "static class Entry { static void Main() { } }");
                AppDomain.CurrentDomain.ExecuteAssembly(entry);
            }

            Directory.CreateDirectory(Paths.BaseDataDirectory);
            // Four levels up from the test output folder is the folder that holds
            // stubs/WebApiServer.
            var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            var seed = JObject.Parse(File.ReadAllText(Path.Combine(root, "stubs/WebApiServer/seed.json")));
            // An expiry two days ahead gives the password-change mode test a password to change.
            seed["rspUsers"][0]["PasswordExpires"] = DateTime.Today.AddDays(2).ToString("yyyy-MM-dd");
            // One import rule for the application name that Settings uses by default; it maps the
            // shop's customer table to SMS_Customer.
            seed["tableSettings"] = JArray.Parse(@"[{ApplicationName:'TransamDemo',TableName:'customer',DestinationTable:'SMS_Customer',
                CompareKeys:'CustID',ImpStatement:'SELECT CustID,Name,Phone,@BigID'}]");
            // A Referred and an In Progress portal order as the matching screen stores them, each
            // with the shop record it matches.
            ((JArray)seed["rspOrders"]).Add(JObject.Parse(@"{orderID:'100002',shopID:'4711',type:'Referred',status:{status:'In Progress'},
                member:{memberNumber:'4290009876543210',firstName:'Bob',lastName:'Ray',phoneNumber:'5559876543'},
                vehicle:{vin:'2T1BR32E54C123456',year:'2004',make:'Toyota',model:'Corolla',trim:'LE',odometer:'88000'},repairService:{}}"));
            // Scraped copies of both orders under account 1001.
            seed["rspScrapData"] = JArray.Parse(@"[{BigId:'1001',UserId:'/app/orders/100001',Status:' Referred',FirstName:'Ann',LastName:'Lee',Phone:'5551234567',Make:'Honda',Model:'Accord',Year:'2003'},
                {BigId:'1001',UserId:'/app/orders/100002',Status:' In Progress',MemberNumber:'4290009876543210',FirstName:'Bob',LastName:'Ray',Phone:'5559876543',
                Vin:'2T1BR32E54C123456',Make:'Toyota',Model:'Corolla',Year:'2004',Trim:'LE',Odometer:'88000',AAAMemberDiscount:'',Total:''}]");
            // Shop records for account 1001 with RO numbers and categories, next to the two portal
            // orders.
            seed["liveData"] = JArray.Parse(@"[{AccountID:'1001',FirstName:'Ann',LastName:'Lee',Phone:'5551234567',Make:'Honda',Model:'Accord',Year:'2003',RONumber:'RO1',Category:'Brakes',SubCategory:'Pads'},
                {AccountID:'1001',FirstName:'Bob',LastName:'Ray',Phone:'5559876543',Make:'Toyota',Model:'Corolla',Year:'2004',RONumber:'RO2',Category:'Brakes',SubCategory:'Pads',Total:'180',Discount:'20'}]");
            // The edited seed goes to a side file; the server starts from it and writes its
            // changes to _store.
            File.WriteAllText(_store + ".seed", seed.ToString());
            _server = WebApiStandIn.Start(5193, _store + ".seed", _store);
        }

        /// <summary>Runs the main app with these arguments, as its start command does.</summary>
        public void Run(params string[] args) => MainMethod.Invoke(null, new object[] { args });

        /// <summary>Settings of account 1001 on disk and in the process.</summary>
        public AlriVanSettings Settings(string applicationName = "TransamDemo", bool autoChangeRspPassword = false)
        {
            // Replaces the process-wide instance, so the application code started by Run sees
            // these values.
            AlriVanSettings.Instance = new AlriVanSettings { AccountID = "1001", ApplicationName = applicationName, SourceConnectionString = ShopDb, FilePathIsConnectionString = true, PortalUserName = "shopuser", PortalPassword = PortalPassword, AutoChangeRspPassword = autoChangeRspPassword };
            // Written whole: Save writes only the values changed since the instance was made.
            File.WriteAllText(Paths.AlriVanSettingsPath, JsonConvert.SerializeObject(AlriVanSettings.Instance));
            return AlriVanSettings.Instance;
        }

        public JObject[] Stored(string collection) =>
            ((File.Exists(_store) ? JObject.Parse(File.ReadAllText(_store))[collection] : null) as JArray ?? new JArray()).OfType<JObject>().ToArray();

        /// <summary>
        /// The current password from the server store, with a fallback when no user is stored
        /// there.
        /// </summary>
        public string PortalPassword => (string)(Stored("rspUsers").FirstOrDefault()?["Password"] ?? "Secret#2024");

        public static void Sql(string sql)
        {
            // Connects without a database, so the CREATE DATABASE at the start of the batch works
            // on a server where it does not exist yet.
            using (var connection = new MySqlConnection(ShopDb.Replace("Database=shop018;", "")))
            using (var command = new MySqlCommand("CREATE DATABASE IF NOT EXISTS shop018; USE shop018; " + sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 15)
        {
            // Polls every 100 ms, up to seconds × 10 times, then checks once more so the result
            // reflects the final state; with the default of 15 that is about 15 s.
            for (var i = 0; i < seconds * 10 && !condition(); i++) Thread.Sleep(100);
            return condition();
        }

        public void Dispose()
        {
            // Stops the server if it is still running, so the port is free for the next run.
            if (!_server.HasExited) _server.Kill();
            _server.Dispose();
        }
    }
}
