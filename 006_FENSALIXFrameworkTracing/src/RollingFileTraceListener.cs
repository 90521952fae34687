/*
 * Appends trace messages to a single text file and truncates it once its tracked size passes a
 * limit. Each constructor fixes the path and size limit, then opens the writer. TryLogTraceMessage
 * counts the encoded bytes of each entry; when the running total exceeds the limit, it reopens the
 * same file in overwrite mode before writing. Failures while opening or writing are swallowed and
 * show up only as a LogStores.None result.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;

namespace FENSALIX.Framework.Tracing
{
  public sealed class RollingFileTraceListener : TraceListenerBase
  {

    #region Fields - Constants

    /// <summary>
    /// Static, so one lock serializes file access across all instances; the lock is reentrant,
    /// letting TryLogTraceMessage call initializeLogFile while holding it.
    /// </summary>
    private static readonly object _lockObject = new object();
    
    public static readonly string[] REQUIRED_PARAMETERS = new string[] { };
    private const string LOG_FILENAME = "logFilename";
    private const string MAX_LOG_SIZE = "logMaxSize";
    private const string INVALID_LOG_SIZE_VALUE = "The [" + MAX_LOG_SIZE + "] parameter provided is not a valid integer.";
    
    private const string DEFAULT_FILE_NAME = "CCCONETrace.log";
    /// <summary>
    /// 5242880 bytes is 5 × 1024 × 1024, i.e. 5 MiB.
    /// </summary>
    private const long DEFAULT_MAX_LOG_SIZE = 5242880L;

    #endregion

    #region Fields - Instance

    private readonly string _fileName;
    private readonly long _maxLogFileSizeBytes;
    private long _currentSizeOfFileInBytes;
    private StreamWriter _traceWriter;

    #endregion

    #region Methods - Constructor

    public RollingFileTraceListener()
    {
      string fileLocation = readExecutingAssemblyDirectorySafe();
      _fileName = Path.Combine(fileLocation, DEFAULT_FILE_NAME);
      _maxLogFileSizeBytes = DEFAULT_MAX_LOG_SIZE;
      initializeLogFile();
    }

    public RollingFileTraceListener(DirectoryInfo directoryInfo)
    {
      _maxLogFileSizeBytes = DEFAULT_MAX_LOG_SIZE;
      _fileName = Path.Combine(directoryInfo.FullName, DEFAULT_FILE_NAME);
      this.initializeLogFile();
    }

    public RollingFileTraceListener(DirectoryInfo directoryInfo, string fileName)
    {
      _maxLogFileSizeBytes = DEFAULT_MAX_LOG_SIZE;
      _fileName = Path.Combine(directoryInfo.FullName, fileName);
      this.initializeLogFile();
    }

    /// <summary>
    /// Accepts either key/value data such as logFilename:=logs\app.log|logMaxSize:=1048576, where a
    /// missing key keeps its default. It also accepts a bare path with no := at all, which parses
    /// to an empty collection and is used whole as the file name.
    /// </summary>
    public RollingFileTraceListener(string initializationData) : base(initializationData)
    {
      string fileLocation = readExecutingAssemblyDirectorySafe();
      _fileName = Path.Combine(fileLocation, DEFAULT_FILE_NAME);
      _maxLogFileSizeBytes = DEFAULT_MAX_LOG_SIZE;
      

      if (this.config != null && this.config.Count > 0)
      {
        string size = null;

        foreach (string key in this.config.AllKeys)
        {
          if (String.Compare(RollingFileTraceListener.LOG_FILENAME, key, true) == 0)
          {
            _fileName = this.config[key];
          }
          if (String.Compare(RollingFileTraceListener.MAX_LOG_SIZE, key, true) == 0)
          {
            size = this.config[key];
          }
        }

        if (size != null)
        {
          long sizeAsLong;
          if (long.TryParse(size, out sizeAsLong) == false)
          {
            throw new ArgumentException(INVALID_LOG_SIZE_VALUE);
          }
          _maxLogFileSizeBytes = sizeAsLong;
        }
      }
      else 
      {
        _fileName = this.initializationData;
      }

      this.initializeLogFile();
    }

    #endregion

    #region Methods - public override

    public override TraceResult TryLogTraceMessage(TraceMessage traceMessage)
    {
      string traceMessageToWrite;
      TraceResult traceResult;

      try
      {
        lock (_lockObject)
        {
          // The check uses > and runs before the write, so the file can pass the limit by one
          // entry; with the default, a file at 5,242,881 bytes is truncated before the next
          // message.
          if (_currentSizeOfFileInBytes > _maxLogFileSizeBytes)
          {
            this.initializeLogFile();
          }

          // TraceMessage.ToString already ends in \r\n, so each entry ends with two line breaks.
          traceMessageToWrite = String.Format("{0}{1}", traceMessage, this._traceWriter.NewLine);

          // The writer's encoding byte count is used rather than the character count, so the
          // counter follows the file's byte length.
          _currentSizeOfFileInBytes += this._traceWriter.Encoding.GetByteCount(traceMessageToWrite);
          this._traceWriter.Write(traceMessageToWrite);
        }

        traceResult = new TraceResult(LogStores.File);
      }
      catch
      {
        traceResult = new TraceResult(LogStores.None);
      }

      return traceResult;
    }

    public override void Flush()
    {
      if (_traceWriter != null)
      {
        _traceWriter.Flush();
      }
    }

    #endregion

    #region Methods - private

    private void initializeLogFile()
    {
      try
      {
        lock (_lockObject)
        {
          string directory = Path.GetDirectoryName(_fileName);

          if (String.IsNullOrEmpty(directory) == false && Directory.Exists(directory) == false)
            Directory.CreateDirectory(directory);

          // A first open appends and takes the existing file length as the starting size. A later
          // call closes the writer and recreates the file empty, discarding earlier entries.
          if (_traceWriter == null)
          {
            _traceWriter = new StreamWriter(_fileName, true);
            _currentSizeOfFileInBytes = _traceWriter.BaseStream.Length;
          }
          else
          {
            _traceWriter.Flush();
            _traceWriter.Close();
            _traceWriter = new StreamWriter(_fileName, false);
            _currentSizeOfFileInBytes = 0;
          }
        }
      }
      catch (Exception)
      {
        // If opening fails, the writer is left null, and later writes land in TryLogTraceMessage's
        // catch and report LogStores.None.
        try
        {
          if (_traceWriter != null)
          {
            _traceWriter.Close();
            _traceWriter = null;
          }
        }
        catch (Exception)
        {
        }
      }
    }

    private string readExecutingAssemblyDirectorySafe()
    {
      // On failure the empty string is returned, and Path.Combine then yields the bare default
      // file name, resolved against the current directory.
      string directoryName = string.Empty;
      try
      {
        if (Assembly.GetExecutingAssembly() != null)
        {
          directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
      }
      catch (Exception ex)
      {
        Console.WriteLine("FENSALIX.Framework.Tracing.RollingFileLogWriter: Unable to read the Executing Assembly location. Exception:  " + ex);
      }

      return directoryName;
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (_traceWriter != null)
        {
          _traceWriter.Close();
          _traceWriter = null;
        }
      }
    }
  }
}
