/*
 * Drives the running app through AppFixture to check two start-up behaviours: a settings reload
 * moves the single auto-update-after-RO-date value into three fields, and a second SingleInstance
 * start hands its work to the instance already running. Both tests share the fixture's settings
 * file, writing it before each Run and reading it afterwards. The "app" collection keeps xUnit
 * from running these tests in parallel with the others in that collection.
 */
using System;
using System.IO;
using AlriVan;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Constants;
using Xunit;

namespace ELVIREN.MeldaZa.WinForm.Tests
{
    /// <summary>The start-up rules the modes rest on.</summary>
    [Collection("app")]
    public class RuleTests
    {
        private readonly AppFixture _app;

        public RuleTests(AppFixture app) => _app = app;

        [Fact]
        public void TheOldRoDateMovesToItsThreeSettingsOnce()
        {
            var settings = _app.Settings();
            settings.AutoUpdateAfterRODate = 9;
            settings.Save();

            _app.Run("ArgReloadSettings");

            var saved = AlriVanSettings.ReadFromFile();
            // The old value 9 is copied into Inbound, InProgress and ReferredDays, and the old
            // field drops to 0, so the array reads {0, 9, 9, 9}.
            Assert.Equal(new[] { 0, 9, 9, 9 }, new[] { saved.AutoUpdateAfterRODate, saved.AutoUpdateAfterRODateInbound, saved.AutoUpdateAfterRODateInProgress, saved.ReferredDays });

            // Because the old field is now 0, a second reload must not copy it again, so
            // ReferredDays set to 4 survives instead of being overwritten with 9.
            settings.ReferredDays = 4;
            settings.Save();
            _app.Run("ArgReloadSettings");
            Assert.Equal(4, AlriVanSettings.ReadFromFile().ReferredDays);
        }

        [Fact]
        public void ASecondStartSignalsTheRunningInstance()
        {
            var shown = 0;
            EventHandler onShow = (s, e) => shown++;
            // Start returns true for the first caller, which makes the test process the running
            // instance that later launches signal.
            Assert.True(SingleInstance.Start(new string[0]), "first start");
            SingleInstance.ShowRequested += onShow;
            try
            {
                // A second Start while the first still holds the instance returns false, which is
                // what a new launch sees.
                Assert.False(SingleInstance.Start(new string[0]), "second start");
                // A launch with no arguments should raise ShowRequested here exactly once, and
                // WaitFor gives the signal time to arrive.
                _app.Run();
                Assert.True(AppFixture.WaitFor(() => shown == 1), "shown " + shown);

                var settings = _app.Settings();
                // The file on disk is the only thing edited here, so the in-memory settings show
                // Tracs only after the ArgReloadSettings launch makes the running instance reload.
                File.WriteAllText(Paths.AlriVanSettingsPath, File.ReadAllText(Paths.AlriVanSettingsPath).Replace("\"TransamDemo\"", "\"Tracs\""));
                _app.Run("ArgReloadSettings");
                Assert.True(AppFixture.WaitFor(() => settings.ApplicationName == "Tracs"));

                // The auto-send file is deleted first, so the launch has to recreate it, while the
                // stored liveData count must stay the same.
                File.Delete(Paths.AutoSendFilePath);
                var sent = _app.Stored("liveData").Length;
                _app.Run("AutoSendRecords");
                Assert.True(File.Exists(Paths.AutoSendFilePath));
                Assert.Equal(sent, _app.Stored("liveData").Length);
            }
            finally
            {
                // Cleanup runs in finally so the instance is released even when an assert fails,
                // which lets the closing Start succeed.
                SingleInstance.ShowRequested -= onShow;
                SingleInstance.Stop(new string[0]);
            }

            Assert.True(SingleInstance.Start(new string[0]));
            SingleInstance.Stop(new string[0]);
        }
    }
}
