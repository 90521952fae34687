/*
 * Holds static state shared by every TraceMessageCache instance: a fixed 25-slot message array, a
 * position index starting at -1 and a lock object, beside header text and a 512 size limit.
 */
using System.Diagnostics;
using System.Text;

namespace FENSALIX.Framework.Tracing
{
  sealed partial class TraceMessageCache
  {
    #region Fields - Constants

    private const string CACHE_HEADER = @"CACHED TRACE MESSAGES:";
    private const int CACHE_SIZE = 25;
    private const int MAX_CACHED_MESSAGE_SIZE = 512;

    #endregion

    #region Fields - Static

    private static readonly TraceMessage[] _cache = new TraceMessage[CACHE_SIZE];
    private static int _cachePosition = -1; 
    private static readonly object _lockObject = new object();

    #endregion

    #region Methods

    #endregion
  }
}
