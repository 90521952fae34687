using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Diagnostics;
using System.Configuration;

namespace FENSALIX.Framework.Tracing
{
  /// <summary>
  /// Provides a TraceSource management service based on XML configuration data.
  /// </summary>
  public sealed class ConfigTraceSourceManager
  {
    #region Fields - Constants

    /// <summary>
    /// Gets the default source level to initializes new <see cref="System.Diagnostics.TraceSource"/> objects with.
    /// </summary>
    public static readonly SourceLevels DefaultTraceSourceLevel = SourceLevels.Error;

    #endregion

    #region Fields - Static

    /// <summary>
    /// Gets the ConfigTraceSourceManager instance for the application.
    /// </summary>
    public static readonly ConfigTraceSourceManager Instance = new ConfigTraceSourceManager();

    #endregion

    #region Fields - Instance

    /// <summary>
    /// Guards _traceSources; the cache is read and written from any thread that asks whether to
    /// trace.
    /// </summary>
    private readonly object _syncLock = new object();
    /// <summary>
    /// Keys are lower-cased source names, so "Orders" and "ORDERS" share one TraceSource.
    /// </summary>
    private readonly Dictionary<String, TraceSource> _traceSources = new Dictionary<string, TraceSource>();

    #endregion

    #region Methods - public 

    /// <summary>
    /// Returns true if the current configuration is setup to permit verbose traces for the provided trace source name.
    /// </summary>
    /// <param name="traceSourceName">The name of the trace source.</param>
    /// <returns>Returns true if the current configuration is setup to permit verbose traces for the provided trace source name.</returns>
    public bool ShouldTraceVerbose(string traceSourceName)
    {
      TraceSource traceSource;
      return ShouldTrace(traceSourceName, TraceEventType.Verbose, out traceSource);
    }

    /// <summary>
    /// Returns true if the current configuration is setup to permit information traces for the provided trace source name.
    /// </summary>
    /// <param name="traceSourceName">The name of the trace source.</param>
    /// <returns>Returns true if the current configuration is setup to permit information traces for the provided trace source name.</returns>
    public bool ShouldTraceInformation(string traceSourceName)
    {
      TraceSource traceSource;
      return ShouldTrace(traceSourceName, TraceEventType.Information, out traceSource);
    }

    /// <summary>
    /// Returns true if the current configuration is setup to permit warning trace for the provided trace source name.
    /// </summary>
    /// <param name="traceSourceName">The name of the trace source.</param>
    /// <returns>Returns true if the current configuration is setup to permit warning trace for the provided trace source name.</returns>
    public bool ShouldTraceWarning(string traceSourceName)
    {
      TraceSource traceSource;
      return ShouldTrace(traceSourceName, TraceEventType.Warning, out traceSource);
    }

    /// <summary>
    /// Returns the cached or newly built TraceSource through traceSource, or null when its
    /// configuration fails to load.
    /// </summary>
    internal bool ShouldTrace(string traceSourceName, TraceEventType eventType, out TraceSource traceSource)
    {
      Asserter.AssertIsNotNull("traceSourceName", traceSourceName);

      //Convert to lower case for key comparison
      string key = traceSourceName.ToLower();

      // Lookup and insert happen under one lock so two threads cannot both create and add the same
      // key.
      lock (_syncLock)
      {
        if (_traceSources.ContainsKey(key) == true)
        {
          traceSource = _traceSources[key];
        }
        else
        {
          // The constructor reads the source's settings from the configuration file, so this is
          // where its listeners come from.
          traceSource = new TraceSource(traceSourceName, DefaultTraceSourceLevel);
          
          //Add any manually added TraceListeners to the new TraceSource.
          foreach (TraceListener traceListener in Trace.Listeners)
          {
            // A Trace.Listeners entry is copied to the source unless it is the
            // DefaultTraceListener or a listener of the same type is already attached.
            bool traceListenerCanAddToSource = true;

            //Never add the DefaultTraceListener to the trace Listeners of the new TraceSource
            if (traceListener.GetType() == typeof(DefaultTraceListener))
            {
              traceListenerCanAddToSource = false;
            }
            else
            {
              //If this TraceListener already exists in the list of trace source listeners
              //Do not add the manual listener again!
              foreach (TraceListener sourceListener in traceSource.Listeners)
              {
                // Matching is by type only, so a configured listener blocks a manual one of the
                // same class even if settings differ.
                if (sourceListener.GetType() == traceListener.GetType())
                {
                  traceListenerCanAddToSource = false;
                  break;
                }
              }
            }

            if (traceListenerCanAddToSource == true)
            {
              traceSource.Listeners.Add(traceListener);
            }
          }
          _traceSources.Add(key, traceSource);
        }
      }

      bool isValueToBeTraced;

      // Switch settings load lazily here, so a malformed config surfaces on first use rather than
      // at construction.
      try
      {
        isValueToBeTraced = traceSource.Switch.ShouldTrace(eventType);
      }
      catch (ConfigurationErrorsException configException)
      {
        //Always remove the TraceSource from the cache if it throws an exception.
        lock (_syncLock)
        {
          // Removing the broken entry lets the next call retry, which matters after the config
          // file is corrected.
          _traceSources.Remove(key); 
        }

        //Avoid another throw by tracing the error
        Trace.TraceError("A configuration error occured with TraceSource, \"{0}\":\n\n{1}", traceSourceName, configException);
        // Callers get false and a null source instead of an exception from a tracing check.
        traceSource = null;
        isValueToBeTraced = false;
      }

      return isValueToBeTraced;
    }

    #endregion


    #region Methods - Internal

    /// <summary>
    /// Drops every cached source so the next ShouldTrace rebuilds them from current configuration.
    /// </summary>
    internal void Reset()
    {
      lock (_syncLock)
      {
        _traceSources.Clear();
      }
    }

    #endregion

  }
}
