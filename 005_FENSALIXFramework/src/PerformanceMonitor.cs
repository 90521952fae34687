/*
 * Static facade for function timers, counters and named timers keyed by string ids. Each public
 * method passes its own name and arguments to the private Invoke, and the one-argument counter
 * overloads pass a value of 1.
 */
namespace FENSALIX.Framework
{

	public static class PerformanceMonitor
	{
		#region Private Functions
		/// <summary>
		/// Returns null without using functionName or args, so every method here has no effect
		/// beyond this call, and the object-returning ones return null.
		/// </summary>
		private static object Invoke(string functionName, params object[] args)
		{
			return null;
		}
		#endregion

		#region Function Timer
		public static void BeginFunctionTimer()
		{
			Invoke("BeginFunctionTimer");
		}

		public static object EndFunctionTimer()
		{
			return Invoke("EndFunctionTimer");
		}
		#endregion

		#region Lifetime Counters
		public static void ResetCounters()
		{
			Invoke("ResetCounters");
		}

		public static void DecreaseLifetimeCounter(string counterId)
		{
			PerformanceMonitor.DecreaseLifetimeCounter(counterId, 1);
		}

		public static void DecreaseLifetimeCounter(string counterId, int value)
		{
			Invoke("DecreaseLifetimeCounter", counterId, value);
		}

		public static void IncreaseLifetimeCounter(string counterId)
		{
			PerformanceMonitor.IncreaseLifetimeCounter(counterId, 1);
		}

		public static void IncreaseLifetimeCounter(string counterId, int value)
		{
			Invoke("IncreaseLifetimeCounter", counterId, value);
		}
		#endregion

		#region Counters
		public static void IncreaseCounter(string counterId)
		{
			PerformanceMonitor.IncreaseCounter(counterId, 1);
		}

		public static void IncreaseCounter(string counterId, int value)
		{
			Invoke("IncreaseCounter", counterId, value);
		}
		#endregion

		#region Timers
		public static void StartTimer(string monitorId)
		{
			Invoke("StartTimer", monitorId);
		}

		public static object StopTimer(string monitorId)
		{
			return Invoke("StopTimer", monitorId);
		}
		#endregion

		#region Output
		public static object GetOutput()
		{
			return Invoke("GetOutput");
		}
		#endregion
	}

}
