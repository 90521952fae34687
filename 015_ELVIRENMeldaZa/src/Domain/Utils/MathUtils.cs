/*
 * Clamps a value into a range, for example Between(12, 0, 10) returns 10.
 */
using System;

namespace ELVIREN.MeldaZa.Domain.Utils
{
    public class MathUtils
    {
        public static int Between(int value, int minimum, int maximum)
        {
            // The maximum is applied last, so if minimum > maximum the result is maximum. For
            // example, Between(5, 10, 3) gives 3.
            return Math.Min(maximum, Math.Max(minimum, value));
        }
    }
}
