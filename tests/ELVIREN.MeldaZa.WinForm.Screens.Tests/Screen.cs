/*
 * Lets tests reach a form's private fields and handlers by reflection and answer the modal forms
 * those handlers open. It also runs the external replacement server together with the settings
 * file the screens overwrite. Screen works per call on any object. ReplacementServer is built
 * once: it starts the process, reads its JSON store on request, and on disposal restores the
 * settings file and stops the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ELVIREN.MeldaZa.Core;
using Newtonsoft.Json.Linq;
using StandInSupport;

namespace ELVIREN.MeldaZa.WinForm.Screens.Tests
{
    /// <summary>Reaches a form's designer controls and private members, as its own handlers do.</summary>
    internal static class Screen
    {
        /// <summary>
        /// name must be a field declared on the runtime type itself, because GetField does not
        /// return private fields of base classes. An unknown name gives a null FieldInfo and a
        /// NullReferenceException.
        /// </summary>
        public static T Get<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        public static void Set(object form, string name, object value) =>
            form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(form, value);

        /// <summary>
        /// The overload is chosen from the runtime types of args, so every argument must be
        /// non-null. A Form sender still finds an (object, EventArgs) handler because the default
        /// binder accepts assignable types.
        /// </summary>
        public static object Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);

        /// <summary>
        /// Runs action while every message box that opens is answered with answer; returns the
        /// texts the boxes showed.
        /// </summary>
        public static List<string> AnsweringDialogs(Form owner, DialogResult answer, Action action)
        {
            var texts = new List<string>();
            // A WinForms timer ticks on this thread only while messages are pumped, which happens
            // inside the modal loop of any form that action opens. Every 100 ms, each modal form
            // other than owner has its control texts and caption recorded and is given answer as
            // its result, which closes it.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f != owner && f.Modal).ToList())
                    {
                        texts.Add(string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)) + " " + dialog.Text);
                        dialog.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }

            return texts;
        }
    }

    /// <summary>
    /// Starts the web API / portal replacement (stubs/WebApiServer) on the port App.config names,
    /// and puts back the machine's settings file the screens save.
    /// </summary>
    public sealed class ReplacementServer : IDisposable
    {
        public const string Url = "http://127.0.0.1:5377";
        private readonly Process _process;
        private readonly string _dataFile = Path.Combine(Path.GetTempPath(), "winform-screens-store.json");

        /// <summary>
        /// Field initialisers run before the constructor, so this captures the file before any test
        /// saves settings.
        /// </summary>
        private readonly string _settings = File.Exists(AlriVanSettings.SettingsPath) ? File.ReadAllText(AlriVanSettings.SettingsPath) : null;

        public ReplacementServer()
        {
            // Removes the store from an earlier run, so Stored sees only this run's writes.
            File.Delete(_dataFile);
            _process = WebApiStandIn.Start(5377, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"), _dataFile);
        }

        /// <summary>
        /// Empty when the store file does not exist yet, or when the collection is missing or is
        /// not an array.
        /// </summary>
        public JArray Stored(string collection) =>
            File.Exists(_dataFile) ? JObject.Parse(File.ReadAllText(_dataFile))[collection] as JArray ?? new JArray() : new JArray();

        public void Dispose()
        {
            // No settings file existed before, so the one the screens saved is removed.
            if (_settings == null) File.Delete(AlriVanSettings.SettingsPath);
            else File.WriteAllText(AlriVanSettings.SettingsPath, _settings);
            if (!_process.HasExited) _process.Kill();
            _process.Dispose();
        }
    }
}
