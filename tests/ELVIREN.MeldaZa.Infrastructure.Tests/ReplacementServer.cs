using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ELVIREN.MeldaZa.Domain.Options;
using StandInSupport;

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
            _process = WebApiStandIn.Start(Port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));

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
