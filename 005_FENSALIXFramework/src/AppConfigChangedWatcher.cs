/*
 * Single watcher for this app domain's configuration file. The private constructor upper-cases the
 * config path, splits it into directory and file name, hands them to a FileChangedWatcher and
 * subscribes to its Changed event. Callers subscribe to Changed and call Start; each inner change
 * is re-raised with its original sender and arguments.
 */
using System;
using System.IO;

namespace FENSALIX.Framework
{
	public sealed class AppConfigChangedWatcher
	{
		/// <summary>
		/// Created once, during type initialization, so the config file path is read only then.
		/// </summary>
		public static readonly AppConfigChangedWatcher Instance = new AppConfigChangedWatcher();

		private readonly FileChangedWatcher _appConfigChangedWatcher;

		public event FileSystemEventHandler Changed;

		private AppConfigChangedWatcher()
		{
			string appConfigPath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile.ToUpper();
			string appConfigPathOnly = Path.GetDirectoryName(appConfigPath);
			string fileName = Path.GetFileName(appConfigPath);

			_appConfigChangedWatcher = new FileChangedWatcher(appConfigPathOnly, fileName);
			_appConfigChangedWatcher.EnsureExists = true;

			_appConfigChangedWatcher.Changed += this.AppConfigChangedWatcher_FileChanged;
		}

		#region Functions
		public void Start()
		{
			_appConfigChangedWatcher.Start();
		}

		public void Stop()
		{
			_appConfigChangedWatcher.Stop();
		}
		#endregion

		#region Delegate Event Handlers
		private void AppConfigChangedWatcher_FileChanged(object sender, FileSystemEventArgs e)
		{
			// Raise event
			if (this.Changed != null)
				this.Changed(sender, e);
		}
		#endregion
	}
}
