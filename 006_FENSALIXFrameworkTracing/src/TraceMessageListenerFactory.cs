using System.Diagnostics;

namespace FENSALIX.Framework.Tracing
{
  /// <summary>
  /// Holds the one enabled TraceMessageCache and registers it among the application's trace
  /// listeners (Trace.Listeners), from where ConfigTraceSourceManager hands it to new sources.
  /// </summary>
  internal sealed class TraceMessageListenerFactory
  {
    internal static readonly TraceMessageListenerFactory Instance = new TraceMessageListenerFactory();

    private readonly object _syncLock = new object();
    private TraceMessageCache _messageCache;

    private TraceMessageListenerFactory() { }

    internal void AddMessageCache(TraceMessageCache messageCache)
    {
      lock (_syncLock)
      {
        _messageCache = messageCache;
      }
    }

    internal void ConfigMessageCache()
    {
      lock (_syncLock)
      {
        if (_messageCache != null && !Trace.Listeners.Contains(_messageCache))
        {
          Trace.Listeners.Add(_messageCache);
        }
      }
    }

    internal void RemoveMessageCache()
    {
      lock (_syncLock)
      {
        if (_messageCache != null)
        {
          Trace.Listeners.Remove(_messageCache);
          _messageCache = null;
        }
      }
    }
  }
}
