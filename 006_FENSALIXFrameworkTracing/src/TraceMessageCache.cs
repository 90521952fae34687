using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;

namespace FENSALIX.Framework.Tracing {
	/// <summary>
	/// Cache stores every individual TraceMessage as well as high level information for instance Info, Warning or Error as well as counter that hold the
	/// number of times each category of message is posted.
	/// </summary>
	public partial class TraceMessageCache : TraceListener {

		#region Constructors

		/// <summary>
		/// Using the default max number of cache  messages if enabling/disabling from within Logic Layer
		/// Initialize the cache to hold the max amount of message items
		/// </summary>
		public TraceMessageCache() : this(40) {}

		/// <summary>
		/// Initialize the cache to hold the max amount of message items
		/// </summary>
		public TraceMessageCache(int maxMessages) {
			// used to initalize the internal queue specifying the max value that will be held based on application needs and to limit cache from growning to big of Trace
			// Maintained to limit memory usage.
			this.maxMessages = maxMessages;
			// Capacity is only the initial allocation; the trimming loop in Add is what enforces
			// maxMessages. A value of zero or less makes that loop run against an empty queue, and
			// Dequeue then throws.
			messageQueue = new Queue<TraceMessage>(maxMessages);
		}

		#endregion

		#region Public Members

		#region public variables

		/// <summary>
		/// The enabled property indicates whether you want to enabling or disabling caching of trace messages that 
		/// do not meet the current trace source criteria set in configuration.
		/// </summary>
		public Boolean Enabled {
			get {
				return enabled;
			}
			set {
				enabled = value;
				// Enabling registers this cache with the factory and then reconfigures it; keep
				// the add before the config call so the configuration sees this instance.
				if (enabled) {
					TraceMessageListenerFactory.Instance.AddMessageCache(this);
					TraceMessageListenerFactory.Instance.ConfigMessageCache();
				} else {
					TraceMessageListenerFactory.Instance.RemoveMessageCache();
					// Disabling drops the stored history, but the counters and last-message fields
					// keep their values, so ToString still reports the old counts.
					if (messageQueue != null && messageQueue.Count > 0) {
						messageQueue.Clear();
					}
				}
			} // set
		} // Enabled

		#endregion

		#region public methods

		/// <summary>
		/// Overrides the write to Not do anything as Trace calls will never execute as we are not a real TraceListener.
		/// Method is here to implement abstract base.
		/// </summary>
		/// <param name="message"></param>
		public override void Write(string message) { }

		/// <summary>
		/// Overrides the write to Not do anything as Trace calls will never execute as we are not a real TraceListener.
		/// Method is here to implement abstract base.
		/// </summary>
		/// <param name="message"></param>
		public override void WriteLine(string message) { }

		/// <summary>
		/// Used to add trace messages to cache
		/// </summary>
		/// <param name="eventType"></param>
		/// <param name="traceSourceName"></param>
		/// <param name="message"></param>
		public void Add(TraceEventType eventType, string traceSourceName, string message) {
			// When disabled, Add is a silent no-op, even for event types it would otherwise
			// reject.
			if (enabled) {
				// Only these four types have a counter and a last slot; anything else, such as
				// Critical, is rejected here.
				if (!(eventType == TraceEventType.Information || eventType == TraceEventType.Warning ||  eventType == TraceEventType.Error || eventType == TraceEventType.Verbose))
					throw new ArgumentOutOfRangeException("eventType:  eventType must be Information, Warning, Error or Verbose");

				TraceMessage messageLog = new TraceMessage(eventType, traceSourceName, message);
					switch (eventType) {
					case TraceEventType.Information:
						countInfo += 1;
						lastInfo = messageLog;
						break;
					case TraceEventType.Warning:
						countWarning += 1;
						lastWarning = messageLog;
						break;
					case TraceEventType.Error:
						countError += 1;
						lastError = messageLog;
						break;
					case TraceEventType.Verbose:
						countVerbose += 1;
						lastVerbose = messageLog;
						break;
				}
				lastMessage = messageLog;
				// A loop rather than a single Dequeue keeps the queue within maxMessages before
				// the new item goes in. With 40 held, one is dropped, the new one is added, and
				// the count stays at 40.
				while (messageQueue.Count >= maxMessages) {
					messageQueue.Dequeue();
				}
				messageQueue.Enqueue(messageLog);
			}
		} // void Add

		#endregion

		#endregion

		#region Private Members

		// the internal queue to hold messages, Queue was used instead of stack because we need to cycle through the message items in a FIFO order
		private Queue<TraceMessage> messageQueue;

		// count variables to hold how many spereate type of messages are in queue
		private Int32 countInfo = 0, countWarning = 0, countError = 0, countVerbose = 0;

		// Singe TraceMessage last messages that were added to the queue
		private TraceMessage lastInfo = null, lastWarning = null, lastError = null, lastVerbose = null, lastMessage = null;

		/// <summary>
		/// Fixed at construction; Add and ToString both rely on it not changing.
		/// </summary>
		private Int32 maxMessages = 0;

		private Boolean enabled = false;

		/// <summary>
		/// Overrides the ToString method to print the counters of each message type followed by the stored messages.
		/// </summary>
		/// <returns></returns>
		public override string ToString() {

			StringBuilder stringOutput = new StringBuilder();
			// Verbose messages are counted but never reported here; they only show up in the
			// stored list below.
			if (countInfo > 0)
				stringOutput.AppendFormat("{0} INFO Message(s)\r\n", countInfo);

			if (countWarning > 0)
				stringOutput.AppendFormat("{0} WARNING Message(s)\r\n", countWarning);

			if (countError > 0)
				stringOutput.AppendFormat("{0} ERROR Message(s)\r\n", countError);

			// The counters are running totals since creation, while the stored list holds at most
			// maxMessages. After 50 info messages with a limit of 40, it shows "50 INFO" with 40
			// entries.
			if (messageQueue.Count > 0)
				stringOutput.AppendFormat("\r\nStoredMessage({0}):\r\n", messageQueue.Count);

			int i = 0;
			foreach (TraceMessage message in messageQueue) {
				// ++i numbers the entries from 1, oldest first, in queue order.
				stringOutput.AppendFormat("\t{0}. {1}\r\n", ++i, message.ShortString);
			}

			return stringOutput.ToString();

		} // string ToString

		#endregion


	} // class TraceMessageCache
} // namespace
