namespace FENSALIX.Framework.Utility
{
    using System;

    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Divides the TimeSpan by the integer specified.
        /// </summary>
        /// <param name="input">The time span to divide.</param>
        /// <param name="divisor">The divisor.</param>
        /// <returns>The divided time span.</returns>
        public static TimeSpan Divide(this TimeSpan input, int divisor)
        {
            // Divides as integers in the finest unit whose total fits in an int, and fractions of
            // that unit are dropped. For example, 10 s / 3 gives 3333 ms. A zero divisor throws
            // DivideByZeroException.
            if (input.TotalMilliseconds <= int.MaxValue)
            {
                return new TimeSpan(0, 0, 0, 0, (int)input.TotalMilliseconds / divisor);
            }
            if (input.TotalSeconds <= int.MaxValue)
            {
                return new TimeSpan(0, 0, 0, (int)input.TotalSeconds / divisor);
            }
            if (input.TotalMinutes <= int.MaxValue)
            {
                return new TimeSpan(0, (int)input.TotalMinutes / divisor, 0);
            }
            if (input.TotalHours <= int.MaxValue)
            {
                return new TimeSpan(0, (int)input.TotalHours / divisor, 0, 0);
            }
            return new TimeSpan((int)input.TotalDays / divisor, 0, 0, 0);
        }
    }
}
