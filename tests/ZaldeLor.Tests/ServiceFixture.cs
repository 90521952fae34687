/*
 * Sets up what the ZaldeLor job tests share, once for the collection. It points the global Serilog
 * logger at itself so log events can be checked, and starts the web API server from a seed file
 * with dates set relative to today. It writes a shell script in place of the main app and zeroes
 * the jobs' random delay through reflection. Dispose stops the server and deletes the files it
 * wrote.
 */
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Domain.Constants;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using ZaldeLor.CronJobs;
using StandInSupport;

namespace ZaldeLor.Tests
{
    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }

    /// <summary>
    /// Starts the web API and portal replacement (stubs/WebApiServer) on port 5091, puts a fake
    /// main app that writes its arguments to a file beside the tests, makes the jobs' random delays
    /// zero and collects the log events.
    /// </summary>
    public sealed class ServiceFixture : IDisposable, ILogEventSink
    {
        /// <summary>
        /// Port 1 on localhost has no SQL server. The two-second timeout makes connection failures
        /// quick.
        /// </summary>
        public const string DeadSql = "Server=127.0.0.1,1;Database=Tracs;User Id=u;Password=p;Connect Timeout=2";
        private readonly Process _server;
        public ConcurrentQueue<LogEvent> Events { get; } = new ConcurrentQueue<LogEvent>();
        /// <summary>
        /// A new file name for each fixture, so runs do not share server state.
        /// </summary>
        public string StorePath { get; } = Path.Combine(Path.GetTempPath(), $"zaldelor-store-{Guid.NewGuid()}.json");
        public string MainAppLog => PrerequistesConstants.MainApp + ".log";

        private class ZeroRandom : Random
        {
            /// <summary>
            /// Always returns the minimum, so a delay drawn from a range is its lower bound.
            /// </summary>
            public override int Next(int minValue, int maxValue) => minValue;
        }

        public ServiceFixture()
        {
            // Every job logs through Log.Logger, so each event reaches Emit.
            Log.Logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.Sink(this).CreateLogger();
            Directory.CreateDirectory(Paths.BaseDataDirectory);

            var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            var seed = JObject.Parse(File.ReadAllText(Path.Combine(root, "stubs/WebApiServer/seed.json")));
            // Sets the first portal user's password to expire five days from today. The holiday
            // then runs from yesterday to two days ahead, so today falls within it.
            seed["rspUsers"][0]["PasswordExpires"] = DateTime.Today.AddDays(5).ToString("yyyy-MM-dd");
            seed["shopHolidays"] = new JArray(new JObject
            {
                ["BigID"] = "2002", ["StartDate"] = DateTime.Today.AddDays(-1).ToString("s"), ["EndDate"] = DateTime.Today.AddDays(2).ToString("s")
            });
            var seedPath = StorePath + ".seed";
            File.WriteAllText(seedPath, seed.ToString());
            // Returns after the server prints its first line. The server reads the seed and keeps
            // its state in StorePath.
            _server = WebApiStandIn.Start(5091, seedPath, StorePath);

            // Each run of the script appends its arguments to the script's path plus ".log", which
            // is MainAppLog.
            File.WriteAllText(PrerequistesConstants.MainApp, "#!/bin/sh\necho \"$@\" >> \"$0.log\"\n");
            Process.Start("chmod", $"+x \"{PrerequistesConstants.MainApp}\"").WaitForExit();
            // Replaces CronJobBase's private static _random. This must happen before any job runs.
            typeof(CronJobBase).GetField("_random", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new ZeroRandom());
        }

        public void Emit(LogEvent logEvent) => Events.Enqueue(logEvent);

        /// <summary>
        /// A string property's ToString includes quotes, which are trimmed before comparing.
        /// </summary>
        public bool Logged(string template, string property = null, string value = null) =>
            Events.Any(e => e.MessageTemplate.Text == template
                && (property == null || e.Properties[property].ToString().Trim('"') == value));

        public JObject Store => JObject.Parse(File.ReadAllText(StorePath));

        /// <summary>The portal user's password as the server holds it now.</summary>
        public string PortalPassword => File.Exists(StorePath) ? (string)Store["rspUsers"][0]["Password"] : "Secret#2024";

        public static void WriteSettings(AlriVanSettings settings) =>
            File.WriteAllText(Paths.AlriVanSettingsPath, JsonConvert.SerializeObject(settings));

        /// <summary>
        /// When given a Type, this calls a static method with no instance. Otherwise it calls a
        /// method on the object's own type.
        /// </summary>
        public static object Call(object target, string method, params object[] args) =>
            (target as Type ?? target.GetType()).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .Invoke(target is Type ? null : target, args);

        public void Dispose()
        {
            // Stops the server before deleting its store file.
            _server.Kill();
            File.Delete(StorePath);
            File.Delete(StorePath + ".seed");
            File.Delete(PrerequistesConstants.MainApp);
        }
    }
}
