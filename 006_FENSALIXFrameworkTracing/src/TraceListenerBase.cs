/*
 * Base for listeners that route System.Diagnostics writes through one abstract method. Write,
 * WriteLine, Write(object) and TraceData wrap or unwrap a TraceMessage and pass it to
 * TryLogTraceMessage, then raise TraceEvent with the TraceResult. Subclasses implement that method
 * and read their settings from config. The string constructor fills config by parsing the
 * initialization data, with | between pairs and := between key and value.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;

namespace FENSALIX.Framework.Tracing
{
  public abstract class TraceListenerBase : TraceListener
  {
    #region Fields - Constants

    protected const string PARAM_SEPERATOR = "|";
    protected const string PARAM_OPERATOR = ":=";
    /// <summary>
    /// Produces key:=&lt;&lt;key&gt;&gt; for each name, showing where a value goes.
    /// </summary>
    private static readonly string INITIALIZATION_DATA_FORMAT = "{0}" + PARAM_OPERATOR + "<<{0}>>";
    private const string INVALID_INITIALIZATION_DATA = "Invalid initilizationData provided. The format must be \"{0}\".";

    #endregion

    #region Events

    public event TraceEventHandler TraceEvent;
    public delegate void TraceEventHandler(TraceEventArgs e);

    #endregion

    #region Methods - Constructor

    /// <summary>
    /// Leaves initializationData null and config empty, so subclasses can read config without a
    /// null check.
    /// </summary>
    public TraceListenerBase()
    {
      _config = new NameValueCollection();
    }

    public TraceListenerBase(string initializationData)
    {
      _initializationData = initializationData;
      _config = StringParameterUtility.Parse(_initializationData, PARAM_SEPERATOR, PARAM_OPERATOR);
    }

    #endregion

    #region Fields - Instance

    private string _initializationData;
    private NameValueCollection _config;

    #endregion

    #region Properties

    protected string initializationData
    {
      get { return _initializationData; }
    }

    protected NameValueCollection config
    {
      get { return _config; }
    }

    #endregion

    #region Methods - Virtual

    /// <summary>
    /// Example: {"a", "b"} gives the format a:=&lt;&lt;a&gt;&gt;|b:=&lt;&lt;b&gt;&gt;. The
    /// separator is added only between entries, and an empty array leaves the placeholder blank.
    /// </summary>
    protected string getInvalidInitializationDataMessage(string[] parameters)
    {
      string requiredParameterFormat = null;

      foreach (string parameter in parameters)
      {
        if (requiredParameterFormat != null)
        {
          requiredParameterFormat += PARAM_SEPERATOR;
        }
        requiredParameterFormat += String.Format(INITIALIZATION_DATA_FORMAT, parameter);
      }

      return String.Format(INVALID_INITIALIZATION_DATA, requiredParameterFormat);
    }

    public abstract TraceResult TryLogTraceMessage(TraceMessage traceMessage);

    #endregion

    #region Methods - public virtual

    public void OnTraceResult(TraceEventArgs e)
    {
      // Copying the delegate first means a handler removed on another thread between the null
      // check and the call can't cause a null invocation.
      TraceEventHandler traceEvent = this.TraceEvent;
      if (traceEvent != null)
      {
        traceEvent(e);
      }
    }

    public override void Write(string message)
    {
      TraceResult traceResult = TryLogTraceMessage(new TraceMessage(message));
      this.OnTraceResult(new TraceEventArgs(traceResult));
    }

    public override void WriteLine(string message)
    {
      TraceResult traceResult = TryLogTraceMessage(new TraceMessage(message));
      this.OnTraceResult(new TraceEventArgs(traceResult));
    }

    public override void Write(object o)
    {
      // An existing TraceMessage keeps its own event type and source. Any other non-null object is
      // logged through ToString as an Information message, and null is ignored without raising
      // TraceEvent.
      TraceMessage tm = o as TraceMessage;
      if (tm != null)
      {
        TraceResult traceResult = TryLogTraceMessage(tm);
        this.OnTraceResult(new TraceEventArgs(traceResult));
      }
      else if (o != null)        
      {
        TraceResult traceResult = TryLogTraceMessage(new TraceMessage(o.ToString()));
        this.OnTraceResult(new TraceEventArgs(traceResult));
      }
    }

    public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
    {
      TraceMessage tm = data as TraceMessage;
      if (tm != null)
      {
        TraceResult traceResult = TryLogTraceMessage(tm);
        this.OnTraceResult(new TraceEventArgs(traceResult));
      }
      else if (data != null)
      {
        TraceResult traceResult = TryLogTraceMessage(new TraceMessage(data.ToString()));
        this.OnTraceResult(new TraceEventArgs(traceResult));
      }
    }

    #endregion
  }
}
