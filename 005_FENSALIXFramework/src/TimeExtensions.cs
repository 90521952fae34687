using System;

namespace FENSALIX.Framework
{
  /// <summary>
  /// System.DateTime extension methods.
  /// </summary>
  public static class TimeExtensions
  {
    /// <summary>
    /// DateTime extension method to set a time on the current
    /// DateTime object to midnight (00:00).
    /// </summary>
    /// <param name="current">The current DateTime object.</param>
    /// <returns>
    /// A new DateTime object with the time set to midnight on the same date.
    /// </returns>
    public static DateTime Midnight(this DateTime current)
    {
      // Only year, month and day are copied, so the result's Kind is always Unspecified, even for
      // a Utc or Local input. For example, 17:42:10.500 becomes 00:00:00.000 on the same day.
      return new DateTime(current.Year, current.Month, current.Day);
    }

    /// <summary>
    /// DateTime extension method to set a time on the current
    /// DateTime object to noon (12:00).
    /// </summary>
    /// <param name="current">The current DateTime object.</param>
    /// <returns>
    /// A new DateTime object with the time set to noon on the same date.
    /// </returns>
    public static DateTime Noon(this DateTime current)
    {
      // The time is exactly 12:00:00.000, and Kind is reset to Unspecified as in Midnight.
      return new DateTime(current.Year, current.Month, current.Day, 12, 0, 0);
    }

    /// <summary>
    /// DateTime extension method to set a time on the current
    /// DateTime object.
    /// </summary>
    /// <param name="current">The current DateTime object.</param>
    /// <param name="time">A DateTime object contain the time to set.</param>
    /// <returns>
    /// A new DateTime object with the same date, but the time set based on
    /// the passed in DateTime object.
    /// </returns>
    public static DateTime SetTime(this DateTime current, DateTime time)
    {
      // Only the clock fields of time are used. Its date and Kind are ignored, and ticks below one
      // millisecond are lost.
      return current.SetTime(time.Hour, time.Minute, time.Second, time.Millisecond);
    }

    /// <summary>
    /// DateTime extension method to set a time on the current
    /// DateTime object.
    /// </summary>
    /// <param name="current">The current DateTime object.</param>
    /// <param name="time">A TimeSpan object contain the time to set.</param>
    /// <returns>
    /// A new DateTime object with the same date, but the time set based on
    /// the passed in TimeSpan object.
    /// </returns>
    public static DateTime SetTime(this DateTime current, TimeSpan time)
    {
      // Hours is the 0–23 component, not TotalHours, so whole days are dropped: a span of 26 hours
      // sets 02:00. A negative span gives negative components, which the final overload rejects.
      return current.SetTime(time.Hours, time.Minutes, time.Seconds, time.Milliseconds);
    }

    /// <summary>
    /// DateTime extension method to set a time on the current
    /// DateTime object. The seconds and milliseconds will be set to 0.
    /// </summary>
    /// <param name="current">The current DateTime object.</param>
    /// <param name="hour">Value to set for the hours (24 hour).</param>
    /// <param name="minute">Value to set for the minutes.</param>
    /// <returns>
    /// A new DateTime object with the same date, but the time set based 
    /// on the passed in time.
    /// </returns>
    public static DateTime SetTime(this DateTime current, int hour, int minute)
    {
      // Seconds and milliseconds are forced to zero, not kept from current.
      return current.SetTime(hour, minute, 0, 0);
    }

    /// <summary>
    /// DateTime extension method to set a time on the current
    /// DateTime object. The milliseconds will be set to 0.
    /// </summary>
    /// <param name="current">The current DateTime object.</param>
    /// <param name="hour">Value to set for the hours (24 hour).</param>
    /// <param name="minute">Value to set for the minutes.</param>
    /// <param name="second">Value to set for the seconds.</param>
    /// <returns>
    /// A new DateTime object with the same date, but the time set based 
    /// on the passed in time.
    /// </returns>
    public static DateTime SetTime(this DateTime current, int hour, int minute, int second)
    {
      // Milliseconds are forced to zero, not kept from current.
      return current.SetTime(hour, minute, second, 0);
    }

    /// <summary>
    /// DateTime extension method to set a time on the current
    /// DateTime object.
    /// </summary>
    /// <param name="current">The current DateTime object.</param>
    /// <param name="hour">Value to set for the hours (24 hour).</param>
    /// <param name="minute">Value to set for the minutes.</param>
    /// <param name="second">Value to set for the seconds.</param>
    /// <param name="millisecond">Value to set for the milliseconds.</param>
    /// <returns>
    /// A new DateTime object with the same date, but the time set based 
    /// on the passed in time.
    /// </returns>
    public static DateTime SetTime(this DateTime current, int hour, int minute, int second, int millisecond)
    {
      // All overloads end here. The DateTime constructor throws ArgumentOutOfRangeException unless
      // hour is 0–23, minute and second are 0–59, and millisecond is 0–999. Nothing rolls over to
      // the next day. The result's Kind is always Unspecified.
      return new DateTime(current.Year, current.Month, current.Day, hour, minute, second, millisecond);
    }

    /// <summary>
    /// DateTime extension method to get the regional time string 
    /// without seconds from the DateTime object.
    /// </summary>
    /// <param name="current">The current DateTime object.</param>
    /// <returns>The regional time string for the current object.</returns>
    public static string ToShortRegionalTimeString(this DateTime current)
    {
      // ToLongTimeString follows the current thread culture's long time pattern, so the output
      // differs between cultures and machines.
      return FENSALIX.Framework.TimeUtility.RemoveSeconds(current.ToLongTimeString());
    }

    /// <summary>
    /// DateTime extension method to get the regional date/time string 
    /// without seconds from the DateTime object.
    /// </summary>
    /// <param name="current">The current DateTime object.</param>
    /// <returns>The regional date/time string for the current object.</returns>
    public static string ToShortRegionalString(this DateTime current)
    {
      // The date also uses the current culture, with its short date pattern.
      string datePart = current.ToShortDateString();
      string timePart = current.ToShortRegionalTimeString();
      // The two parts are always joined by a single space, whatever the culture's own date and
      // time separator would be.
      return datePart + " " + timePart;
    }
  }
}
