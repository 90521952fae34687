using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using ELVIREN.MeldaZa.Domain.Options;

namespace ELVIREN.MeldaZa.Infrastructure.Tests
{
    /// <summary>
    /// Starts the web API / membership replacement (stubs/WebApiServer) on 127.0.0.1 with seed.json
    /// and points the settings the program reads at it.
    /// </summary>
    public sealed class ReplacementServer : IDisposable
    {
        public const int Port = 5181;
        public static readonly string Url = $"http://127.0.0.1:{Port}";
        private readonly Process _process;

        public ReplacementServer()
        {
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var exe = Path.GetFullPath(Path.Combine(baseDir, "../../../../stubs/WebApiServer/bin/Debug/WebApiServer.exe"));
            _process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {Port} \"{Path.Combine(baseDir, "seed.json")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    using (new WebClient().OpenRead(Url + "/healthz")) break;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }

            ConfigReader.LoadSettings(new Dictionary<string, string>
            {
                ["API:Host"] = Url,
                ["API:Key"] = "test-key",
                ["MembershipApi2:BaseURL"] = Url
            });
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.Dispose();
        }
    }
}
