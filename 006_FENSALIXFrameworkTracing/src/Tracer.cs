/*
 * Sends messages by source name and level to the TraceSource that
 * ConfigTraceSourceManager.ShouldTrace hands back, flushing after each event. Verbose, Info and
 * Warning calls whose level is not traced go into a shared in-memory cache instead. Every traced
 * RaiseError call appends that cache's text to the error message unless CacheDisabled is set. Each
 * message is wrapped in a TraceMessage before it reaches TraceData. The two Write methods skip the
 * source lookup and the cache and go to the global Trace listeners.
 */
using System;
using System.Diagnostics;
using System.Threading;


namespace FENSALIX.Framework.Tracing {
	public static class Tracer {
        /// <summary>
        /// One instance is shared by every call on every thread. The Verbose, Info and Warning
        /// paths add to it, and the RaiseError paths only read its text.
        /// </summary>
        private static readonly TraceMessageCache _cache = new TraceMessageCache();

        /// <summary>
        /// When true, suppressed messages are not stored and errors carry no cache text. It
        /// defaults to false, so caching is on until it is set.
        /// </summary>
        public static bool CacheDisabled {
            get;
            set;
        }

		/// <summary>
		/// No level check and no cache: the message always goes to the global Trace listeners and
		/// is flushed at once.
		/// </summary>
		public static void Write(string message) {
            System.Diagnostics.Trace.Write(new TraceMessage(message));
            System.Diagnostics.Trace.Flush();
        }

		/// <summary>
		/// string.Format throws FormatException when the format names an index beyond args, for
		/// example "{1}" with one argument.
		/// </summary>
		public static void Write(string format, params Object[] args) {
            System.Diagnostics.Trace.Write(new TraceMessage(string.Format(format, args)));
            System.Diagnostics.Trace.Flush();
        }

        /// <summary>
        /// Conditional("TRACE") removes the call, including evaluation of its arguments, from
        /// callers compiled without the TRACE symbol.
        /// </summary>
        [Conditional("TRACE")]
        public static void RaiseVerbose(string traceSourceName, string message) {
            RaiseVerbose(traceSourceName, message, true);
        }

        /// <summary>
        /// The message is either emitted, when the source traces Verbose, or kept in the cache so a
        /// later error can carry it. Passing saveInCache false drops it in the second case.
        /// </summary>
        [Conditional("TRACE")]
        public static void RaiseVerbose(string traceSourceName, string message, bool saveInCache) {
            TraceSource traceSource;
            // ShouldTrace supplies the TraceSource through the out parameter, and it is used only
            // in the true branch.
            if (ConfigTraceSourceManager.Instance.ShouldTrace(traceSourceName, TraceEventType.Verbose, out traceSource)) {
                traceSource.TraceData(TraceEventType.Verbose, 0, new TraceMessage(TraceEventType.Verbose, traceSourceName, message));
                traceSource.Flush();
            } else {
                if (!CacheDisabled) {
                    if (saveInCache) {
                        _cache.Add(TraceEventType.Verbose, traceSourceName, message);
                    }
                }
            }
        }

		[Conditional("TRACE")]
		public static void RaiseVerboseFormat(string traceSourceName, string format, params Object[] args) {
			RaiseVerboseFormat(traceSourceName, true, format, args);
		}

		/// <summary>
		/// Formatting happens only in a branch that uses the text, so when the source is off and
		/// nothing is cached, a bad format string does not throw.
		/// </summary>
		[Conditional("TRACE")]
		public static void RaiseVerboseFormat(string traceSourceName, bool saveInCache, string format, params Object[] args) {
			TraceSource traceSource;
			if (ConfigTraceSourceManager.Instance.ShouldTrace(traceSourceName, TraceEventType.Verbose, out traceSource)) {
				traceSource.TraceData(TraceEventType.Verbose, 0, new TraceMessage(TraceEventType.Verbose, traceSourceName, string.Format(format, args)));
				traceSource.Flush();
			} else {
				if (!CacheDisabled) {
					if (saveInCache) {
						// The outer "{0}" format yields the same text as the inner one; for
						// example, format "Id {0}" with 5 stores "Id 5".
						_cache.Add(TraceEventType.Verbose, traceSourceName, string.Format("{0}", string.Format(format, args)));
					}
				}
			}
		}

        [Conditional("TRACE")]
        public static void RaiseInfo(string traceSourceName, string message) {
            RaiseInfo(traceSourceName, message, true);
        }

        /// <summary>
        /// Same flow as RaiseVerbose, checked and recorded at Information level.
        /// </summary>
        [Conditional("TRACE")]
        public static void RaiseInfo(string traceSourceName, string message, bool saveInCache) {
            TraceSource traceSource;
            if (ConfigTraceSourceManager.Instance.ShouldTrace(traceSourceName, TraceEventType.Information, out traceSource)) {
                traceSource.TraceData(TraceEventType.Information, 0, new TraceMessage(TraceEventType.Information, traceSourceName, message));
                traceSource.Flush();
            } else {
                if (!CacheDisabled) {
                    if (saveInCache) {
                        _cache.Add(TraceEventType.Information, traceSourceName, message);
                    }
                }
            }
        }

        [Conditional("TRACE")]
        public static void RaiseInfoFormat(string traceSourceName, string format, params Object[] args) {
            RaiseInfoFormat(traceSourceName, true, format, args);
		}

        [Conditional("TRACE")]
        public static void RaiseInfoFormat(string traceSourceName, bool saveInCache, string format, params Object[] args) {
            TraceSource traceSource;
            if (ConfigTraceSourceManager.Instance.ShouldTrace(traceSourceName, TraceEventType.Information, out traceSource)) {
                traceSource.TraceData(TraceEventType.Information, 0, new TraceMessage(TraceEventType.Information, traceSourceName, string.Format(format, args)));
                traceSource.Flush();
            } else {
                if (!CacheDisabled) {
                    if (saveInCache) {
                        _cache.Add(TraceEventType.Information, traceSourceName, string.Format("{0}", string.Format(format, args)));
                    }
                }
            }
        }

        [Conditional("TRACE")]
        public static void RaiseWarning(string traceSourceName, string message) {
            RaiseWarning(traceSourceName, message, true);
        }

        /// <summary>
        /// The exception is rendered with ToString after a CRLF, and the combined text is always
        /// eligible for the cache. For example, "Retry" with an IOException gives
        /// "Retry\r\nSystem.IO.IOException: ...".
        /// </summary>
        [Conditional("TRACE")]
        public static void RaiseWarning(string traceSourceName, string message, Exception ex) {
            string msg = string.Format("{0}\r\n{1}", message, ex);
            RaiseWarning(traceSourceName, msg, true);
        }

        [Conditional("TRACE")]
        public static void RaiseWarning(string traceSourceName, string message, bool saveInCache) {
            TraceSource traceSource;
            if (ConfigTraceSourceManager.Instance.ShouldTrace(traceSourceName, TraceEventType.Warning, out traceSource)) {
                traceSource.TraceData(TraceEventType.Warning, 0, new TraceMessage(TraceEventType.Warning, traceSourceName, message));
                traceSource.Flush();
            } else {
                if (!CacheDisabled) {
                    if (saveInCache) {
                        _cache.Add(TraceEventType.Warning, traceSourceName, message);
                    }
                }
            }
        }

        [Conditional("TRACE")]
        public static void RaiseWarningFormat(string traceSourceName, string format, params Object[] args) {
            RaiseWarningFormat(traceSourceName, true, format, args);
		}

        [Conditional("TRACE")]
        public static void RaiseWarningFormat(string traceSourceName, bool saveInCache, string format, params Object[] args) {
            TraceSource traceSource;
            if (ConfigTraceSourceManager.Instance.ShouldTrace(traceSourceName, TraceEventType.Warning, out traceSource)) {
                traceSource.TraceData(TraceEventType.Warning, 0, new TraceMessage(TraceEventType.Warning, traceSourceName, string.Format(format, args)));
                traceSource.Flush();
            } else {
                if (!CacheDisabled) {
                    if (saveInCache) {
                        _cache.Add(TraceEventType.Warning, traceSourceName, string.Format("{0}", string.Format(format, args)));
                    }
                }
            }
        }

        /// <summary>
        /// Errors are never cached. When traced with caching on, the cache text follows the message
        /// with no separator, so earlier suppressed messages travel with the error. When the source
        /// does not trace errors, nothing happens.
        /// </summary>
        [Conditional("TRACE")]
        public static void RaiseError(string traceSourceName, string message) {
            TraceSource traceSource;
            if (ConfigTraceSourceManager.Instance.ShouldTrace(traceSourceName, TraceEventType.Error, out traceSource)) {
                traceSource.TraceData(TraceEventType.Error, 0, new TraceMessage(TraceEventType.Error, traceSourceName, CacheDisabled ? message : string.Format("{0}{1}", message, _cache)));
                traceSource.Flush();
            }
        }

        /// <summary>
        /// fullStackTrace adds the current thread's call stack, captured here with file and line
        /// info where available, after the exception and cache text.
        /// </summary>
        [Conditional("TRACE")]
        public static void RaiseError(string traceSourceName, string message, Exception ex, bool fullStackTrace) {
            TraceSource traceSource;
            if (ConfigTraceSourceManager.Instance.ShouldTrace(traceSourceName, TraceEventType.Error, out traceSource)) {
                string fullMessage = CacheDisabled ? string.Format("{0}\r\n{1}", message, ex) : string.Format("{0}\r\n{1}{2}", message, ex, _cache);
                if (fullStackTrace) {
                    var sb = new System.Text.StringBuilder();
                    var thr = System.Threading.Thread.CurrentThread;
                    // A null thread, trace or frame array leaves sb empty, and the header below is
                    // still appended.
                    if (thr != null) {
                        var st = new System.Diagnostics.StackTrace(thr, true);
                        if (st != null) {
                            var frames = st.GetFrames();
                            if (frames != null) {
                                // Each frame gets its own thread line first, so three frames give
                                // six lines; a null thread name prints as empty.
                                foreach (var frame in frames) {
                                    sb.AppendFormat("ThreadId: {0}, ThreadName: {1}\n", thr.ManagedThreadId, thr.Name);
                                    sb.AppendFormat("StackFrame: {0}\n", frame.ToString());
                                }
                            }
                        }
                    }
                    fullMessage += "\n\nFullStackTrace:\n";
                    fullMessage += sb.ToString();
                }
                traceSource.TraceData(TraceEventType.Error, 0, new TraceMessage(TraceEventType.Error, traceSourceName, fullMessage));
                traceSource.Flush();
            }
        }

        [Conditional("TRACE")]
        public static void RaiseError(string traceSourceName, string message, Exception ex) {
            TraceSource traceSource;
            if (ConfigTraceSourceManager.Instance.ShouldTrace(traceSourceName, TraceEventType.Error, out traceSource)) {
                // With a null ex, string.Format renders it as empty, so the message ends with a
                // bare CRLF.
                traceSource.TraceData(TraceEventType.Error, 0, new TraceMessage(TraceEventType.Error, traceSourceName, CacheDisabled ? string.Format("{0}\r\n{1}", message, ex) : string.Format("{0}\r\n{1}{2}", message, ex, _cache)));
                traceSource.Flush();
            }
        }

        [Conditional("TRACE")]
        public static void RaiseError(string traceSourceName, Exception ex) {
            TraceSource traceSource;
            if (ConfigTraceSourceManager.Instance.ShouldTrace(traceSourceName, TraceEventType.Error, out traceSource)) {
                // When caching is off, ex.ToString() is called directly, so a null ex throws
                // NullReferenceException. When caching is on, string.Format renders a null ex as
                // empty.
                traceSource.TraceData(TraceEventType.Error, 0, new TraceMessage(TraceEventType.Error, traceSourceName, CacheDisabled ? ex.ToString() : string.Format("{0}{1}", ex, _cache)));
                traceSource.Flush();
            }
        }

    } // class Tracer
}
