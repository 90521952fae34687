using System.Diagnostics;
using System.Text;

namespace FENSALIX.Framework.Tracing
{
  /// <summary>
  /// Fixed ring of the last 25 messages, shared by all instances because the storage is static.
  /// </summary>
  internal sealed class TraceMessageCache
  {
    #region Fields - Constants

    private const string CACHE_HEADER = @"CACHED TRACE MESSAGES:";
    private const int CACHE_SIZE = 25;
    private const int MAX_CACHED_MESSAGE_SIZE = 512;

    #endregion

    #region Fields - Static

    private static readonly TraceMessage[] _cache = new TraceMessage[CACHE_SIZE];
    /// <summary>
    /// -1 means nothing cached yet; afterwards it indexes the newest entry.
    /// </summary>
    private static int _cachePosition = -1; 
    private static readonly object _lockObject = new object();

    #endregion

    #region Methods

    internal void Add(TraceEventType eventType, string traceArea, string message)
    {
      // Messages are cut to 512 characters to bound memory.
      message = (message != null && message.Length > MAX_CACHED_MESSAGE_SIZE) ? message.Substring(0, MAX_CACHED_MESSAGE_SIZE) : message;
      TraceMessage traceMessage;
      lock (_lockObject)
      {
        traceMessage = new TraceMessage(eventType, traceArea, message);
        // Wraps to 0 after slot 24, overwriting the oldest entry.
        if (++_cachePosition == CACHE_SIZE)
        {
          _cachePosition = 0;
        }
        _cache[_cachePosition] = traceMessage;
      }
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();

      lock (_lockObject)
      {
        // Output starts just after the newest entry (the oldest while the ring is full) and stops
        // before reaching the newest.
        if (_cachePosition >= 0)
        {
          sb.AppendLine();
          sb.AppendLine(CACHE_HEADER);
          int position = _cachePosition;

          do
          {
            // A null slot means the ring has not filled yet, so listing restarts from slot 0.
            if (_cache[position] == null)
            {
              position = 0;
              continue;
            }

            sb.Append(_cache[position].ToString());
            if (++position == CACHE_SIZE)
            {
              position = 0;
            }
          } while (position != _cachePosition);
        }
      }

      return sb.ToString();
    }

    #endregion
  }
}
