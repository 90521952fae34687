/*
 * Tests for the membership notification tray app. They cover the settings form saving to the
 * settings file, an STA entry point, a full run of Program.Main that edits settings from inside
 * the tray loop, the background poll alerting only for new orders, and a tray exit stopping the
 * host. Several tests share the static AlriVanSettings.Instance and the file at
 * Paths.AlriVanNotificationSettingsPath, so they save both first and restore them in finally. The
 * shop database and the membership API are replaced by in-memory fakes, placed in the app through
 * reflection where it keeps them in private fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ELVIREN.MeldaZa.Application;
using ELVIREN.MeldaZa.Application.Membership.Repositories;
using ELVIREN.MeldaZa.Application.Membership.Services;
using ELVIREN.MeldaZa.Domain.Constants;
using ELVIREN.MeldaZa.Domain.Options;
using ELVIREN.MeldaZa.Infrastructure.Membership.Factories;
using ELVIREN.MeldaZa.Infrastructure.Membership.Services;
using ELVIREN.MeldaZa.Infrastructure.Shared;
using ELVIREN.MeldaZa.Infrastructure.Shared.Extensions;
using ELVIREN.MeldaZa.Presentation.NotificationApp;
using ELVIREN.MeldaZa.Presentation.NotificationApp.Forms;
using ELVIREN.MeldaZa.Presentation.NotificationApp.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace NotificationApp.Tests
{
    public class NotificationAppTests
    {
        /// <summary>
        /// Records every alert instead of showing it. The "appt:" prefix keeps appointment alerts
        /// apart from member alerts in the one list.
        /// </summary>
        private class Alerts : INotificationService
        {
            public readonly List<string> Shown = new List<string>();
            public void ShowCustomerIsMemberAlert(string message) => Shown.Add(message);
            public void ShowNewAppointmentAlert(string message) => Shown.Add("appt:" + message);
        }

        /// <summary>
        /// Returns the same table on each call, so rows added between polls appear in the next
        /// poll. Member updates are ignored.
        /// </summary>
        private class ShopOrders : IRepairOrderRepository
        {
            public DataTable Table = new DataTable();
            public DataTable GetLatestRepairOrders() => Table;
            public void UpdateMemberInfo(string estimateNumber, string customerNumber, string memberNumber, string expDate) { }
        }

        /// <summary>
        /// Fixed answers in place of the membership API. The shop message is built from the names
        /// and the facility number it is given.
        /// </summary>
        private class Members : IMembershipApiRepository
        {
            public Task<string> GetExpirationDate(string memberNumber) => Task.FromResult("2099-01-31");
            public Task<string> GetMembershipNumber(string firstName, string lastName, string zipCode) => Task.FromResult("4290001");
            public Task<string> GetShopMessage(string clientFacNum, string firstName, string lastName) =>
                Task.FromResult($"{firstName} {lastName} is a member ({clientFacNum})");
        }

        /// <summary>
        /// Reads a private instance field by name. If a form's field is renamed, GetField returns
        /// null and the call fails with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Columns are created on the first call only. The customer number is "C" plus the estimate
        /// number, and the zip code is fixed.
        /// </summary>
        private static void AddOrder(DataTable table, string estimate, string first, string last)
        {
            if (table.Columns.Count == 0)
                foreach (var column in new[] { "ESTIMATE_NUMBER", "CUSTOMER_NUMBER", "FIRST_NAME", "LAST_NAME", "ZIPCODE" })
                    table.Columns.Add(column);
            table.Rows.Add(estimate, "C" + estimate, first, last, "12345");
        }

        [Fact]
        public void Settings_form_saves_what_was_entered()
        {
            var path = Paths.AlriVanNotificationSettingsPath;
            // Keeps the existing file's text so finally can put it back, or delete the file if
            // none existed.
            var backup = File.Exists(path) ? File.ReadAllText(path) : null;
            var previous = AlriVanSettings.Instance;
            try
            {
                Directory.CreateDirectory(Paths.BaseDataDirectory);
                // A fresh instance, so the form starts from defaults rather than whatever an
                // earlier test left.
                AlriVanSettings.Instance = new AlriVanSettings();
                using var form = new SimpleSettingsForm();
                form.Show();
                // The controls are reached by their private field names, so renaming them in the
                // form breaks these lookups.
                Field<ComboBox>(form, "cmbAppName").SelectedItem = "VAST";
                Field<ComboBox>(form, "cmbServerName").Text = "127.0.0.1";
                Field<ComboBox>(form, "cmbDatabaseName").Text = "ShopDb";
                Field<TextBox>(form, "txtSqlUsername").Text = "sa";
                Field<TextBox>(form, "txtSqlPassword").Text = "pw";
                Field<TextBox>(form, "txtAccountId").Text = "FAC1";
                Field<CheckBox>(form, "chkEnableNotification").Checked = true;
                Field<Button>(form, "btnSave").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                var saved = AlriVanSettings.ReadFromFile(path);
                Assert.Equal("VAST", saved.ApplicationName);
                Assert.Equal("ShopDb", saved.SourceDBName);
                Assert.Equal("FAC1", saved.AccountID);
                Assert.True(saved.EnableNotification);
                // The saved connection string is built from the server and database fields, with
                // ShopDb as the catalog.
                Assert.Contains("Initial Catalog=ShopDb", saved.SourceConnectionString);
            }
            finally
            {
                AlriVanSettings.Instance = previous;
                if (backup != null) File.WriteAllText(path, backup); else File.Delete(path);
            }
        }

        [Fact]
        public void App_starts_on_a_single_threaded_apartment()
        {
            var entry = typeof(SimpleSettingsForm).Assembly.EntryPoint;
            Assert.NotNull(entry.GetCustomAttribute<STAThreadAttribute>());
        }

        [Fact]
        public void Boxes_unticked_after_a_restart_are_saved()
        {
            var path = Paths.AlriVanNotificationSettingsPath;
            var backup = File.Exists(path) ? File.ReadAllText(path) : null;
            var previous = AlriVanSettings.Instance;
            EventHandler idle = null;
            try
            {
                Directory.CreateDirectory(Paths.BaseDataDirectory);
                // A short connect timeout keeps the first poll short: no SQL Server runs here.
                File.WriteAllText(path, "{\"ApplicationName\":\"VAST\",\"SqlServerName\":\"127.0.0.1\",\"SourceDBName\":\"ShopDb\",\"SourceConnectionString\":\"Data Source=127.0.0.1;Connect Timeout=1\",\"AccountID\":\"FAC1\",\"EnableNotification\":true,\"UpdateDatabase\":true}");
                // Once the app's tray loop runs, the settings form is opened, both boxes are
                // unticked and saved, and the app exits.
                idle = (s, e) =>
                {
                    // Idle fires repeatedly, so the handler removes itself first and runs only
                    // once.
                    System.Windows.Forms.Application.Idle -= idle;
                    using (var form = new SimpleSettingsForm())
                    {
                        form.Show();
                        Field<CheckBox>(form, "chkEnableNotification").Checked = false;
                        Field<CheckBox>(form, "chkUpdateDatabase").Checked = false;
                        Field<Button>(form, "btnSave").PerformClick();
                    }
                    // Ending the message loop lets Main return so the test can check the file.
                    System.Windows.Forms.Application.ExitThread();
                };
                System.Windows.Forms.Application.Idle += idle;
                // Main is static and non-public, so it is found by name and invoked with an empty
                // argument array. The call blocks until the Idle handler exits the loop.
                var main = typeof(SimpleSettingsForm).Assembly.GetType("ELVIREN.MeldaZa.Presentation.NotificationApp.Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                main.Invoke(null, new object[] { new string[0] });

                // The raw JSON shows what was written to disk. AlriVanSettings.Instance shows that
                // the running app took up the change too.
                var saved = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(path));
                Assert.False((bool)saved["EnableNotification"]);
                Assert.False((bool)saved["UpdateDatabase"]);
                Assert.False(AlriVanSettings.Instance.EnableNotification);
            }
            finally
            {
                // Removed again in case Main failed before the handler ran.
                System.Windows.Forms.Application.Idle -= idle;
                AlriVanSettings.Instance = previous;
                if (backup != null) File.WriteAllText(path, backup); else File.Delete(path);
            }
        }

        [Fact]
        public async Task Background_service_alerts_a_new_order_and_skips_a_seen_one()
        {
            // Supplies the membership API base URL setting before the service is built.
            ConfigReader.LoadSettings(new[] { new KeyValuePair<string, string>("MembershipApi2:BaseURL", "http://127.0.0.1:5181") });
            var settings = new AlriVanSettings
            {
                ApplicationName = "TracsSQL", AccountID = "FAC1", EnableNotification = true,
                SourceConnectionString = "Data Source=127.0.0.1;Initial Catalog=Tracs;User ID=u;Password=p"
            };
            var previous = AlriVanSettings.Instance;
            AlriVanSettings.Instance = settings;
            try
            {
                // The shop's SQL Server can't run here: the factory's cached service for these
                // settings is given a repository over a DataTable instead.
                var shop = new ShopOrders();
                AddOrder(shop.Table, "100", "Ann", "Lee");
                var factory = typeof(RepairOrderServiceFactory);
                void Set(string name, object value) => factory.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
                // These cached values are set to what the factory would hold for the current
                // settings, so it hands back the cached service over the fake repositories.
                Set("lastAppName", settings.ApplicationName);
                Set("lastConnectionString", settings.GetSqlConnectionString());
                Set("lastRepairOrderService", new NotifyRepairOrderService(shop, new Members()));

                var alerts = new Alerts();
                var service = new MemberNotificationBackgroundService(NullLogger<MemberNotificationBackgroundService>.Instance, alerts);
                // DoWorkAsync is non-public and returns a ValueTask. Each tick runs one poll and
                // waits for it to finish.
                var doWork = typeof(MemberNotificationBackgroundService).GetMethod("DoWorkAsync", BindingFlags.Instance | BindingFlags.NonPublic);
                Func<Task> tick = () => ((ValueTask)doWork.Invoke(service, new object[] { CancellationToken.None })).AsTask();

                // Order 100 exists before the first poll. Per the final assert, it never raises an
                // alert.
                await tick().ConfigureAwait(false);
                AddOrder(shop.Table, "101", "Bo", "Ray");
                // Order 101 appears between polls and gives the one alert. The third poll finds
                // nothing new, so no repeat is raised.
                await tick().ConfigureAwait(false);
                await tick().ConfigureAwait(false);

                Assert.Equal(new[] { "Bo Ray is a member (FAC1)" }, alerts.Shown.ToArray());
            }
            finally
            {
                AlriVanSettings.Instance = previous;
            }
        }

        [Fact]
        public async Task Tray_exit_stops_the_host()
        {
            AlriVanSettings.Instance = new AlriVanSettings();
            // The host is built with the same service registrations the app uses, rooted at the
            // test's output directory.
            var builder = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { ContentRootPath = AppDomain.CurrentDomain.BaseDirectory });
            builder.Services.AddApplicationServices();
            builder.Services.AddInfrastructureSharedServices();
            builder.Services.AddNotificationPresentationServices();
            using var host = builder.Build();
            await host.StartAsync();

            using var tray = host.Services.GetRequiredService<NotificationTrayApplicationContext>();
            var loopEnded = false;
            tray.ThreadExit += (s, e) => loopEnded = true;
            // ThreadExit has fired by the time ExitApplication returns, and the host's stopping
            // token is already cancelled.
            tray.ExitApplication();

            Assert.True(loopEnded);
            Assert.True(host.Services.GetRequiredService<IHostApplicationLifetime>().ApplicationStopping.IsCancellationRequested);
            // Completes the shutdown the tray exit requested.
            await host.StopAsync().ConfigureAwait(false);
        }
    }
}
