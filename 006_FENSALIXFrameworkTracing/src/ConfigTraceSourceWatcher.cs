/*
 * Keeps trace settings in step with the application config file: the singleton subscribes once to
 * the shared file watcher's Changed event. On each change it reloads trace configuration and then
 * empties the manager's TraceSource cache, so sources are rebuilt on their next lookup.
 */
using System.Xml.XPath;
using System.IO;
using System.Diagnostics;

namespace FENSALIX.Framework.Tracing
{
  internal sealed class ConfigTraceSourceWatcher
  {
    #region Fields - Static

    internal static readonly ConfigTraceSourceWatcher Instance = new ConfigTraceSourceWatcher();

    #endregion

    private ConfigTraceSourceWatcher()
    {
      AppConfigChangedWatcher.Instance.Changed += new FileSystemEventHandler(ConfigTraceSourceWatcher_Changed);
    }

    #region Methods - Internal

    internal void Start()
    {
      AppConfigChangedWatcher.Instance.Start();
    }

    internal void Stop()
    {
      AppConfigChangedWatcher.Instance.Stop();
    }

    #endregion

    #region Methods - Event Recievers

    private void ConfigTraceSourceWatcher_Changed(object sender, FileSystemEventArgs e)
    {
      // Refresh runs before Reset so that TraceSources recreated afterwards are built from the
      // reloaded switch settings.
      Trace.Refresh();
      ConfigTraceSourceManager.Instance.Reset();
    }

    #endregion
  }
}
