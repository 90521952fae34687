/*
 * Describes where a trace entry ended up. The Database constructor carries a row ID and table, the
 * Email constructor carries a subject, and the first constructor takes any LogStores value.
 * TraceEventArgs wraps a result for event handlers.
 */
using System;
using System.IO;

namespace FENSALIX.Framework.Tracing {
    public class TraceResult {

		/// <summary>
		/// Sets only the store, so ID stays 0, Subject stays null and TraceTable holds 0, which no
		/// TraceTables member names.
		/// </summary>
		public TraceResult(LogStores logStore) {
			LogStore = logStore;
		}

        public TraceResult(long id, TraceTables traceTable) {
            ID = id;
            TraceTable = traceTable;
            LogStore = LogStores.Database;
        }

        public TraceResult(string subject) {
            Subject = subject;
            LogStore = LogStores.Email;
        }

        public long ID { get; private set; }

        public string Subject { get; private set; }

        public TraceTables TraceTable { get; private set; }

        public LogStores LogStore { get; private set; }

        public string Message { get; set; }
    }

    public enum LogStores {
        None = 0,
        Database = 1,
        Email = 2,
		File = 3
    }

    public enum TraceTables {
        TraceVarChar = 1,
        TraceText = 2,
        CETTrace = 3
    }

    public class TraceEventArgs : EventArgs {

        public TraceEventArgs(TraceResult traceResult) {
            TraceResult = traceResult;
        }

        public TraceResult TraceResult { get; private set; }
    }

}
