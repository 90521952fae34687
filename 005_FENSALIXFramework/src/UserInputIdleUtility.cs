using System;
using System.Runtime.InteropServices;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Wrapper to allow access to library to gather keyboard/mouse event idle
    /// time values.
    /// </summary>
    public static class UserInputIdleUtility
    {
        /// <summary>
        /// Gets the number of seconds since the last user input event.
        /// </summary>
        /// <returns>The number of seconds as an integer.</returns>
        public static long GetSecondsSinceLastUserInput()
        {
            return InternalImplementation.GetSecondsSinceLastUserInput();
        }

        /// <summary>
        /// Internal implementation of UserInput wrapper.
        /// </summary>
        private static class InternalImplementation
        {
            /// <summary>
            /// Structure that contains the timestamp of the most
            /// recent input event.
            /// <see cref="http://pinvoke.net/default.aspx/Structures.LASTINPUTINFO"/>
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct LASTINPUTINFO
            {
                public uint cbSize;
                public uint dwTime;
            }

            /// <summary>
            /// DLL wrapper of GetLastInputInfo interrogation.
            /// </summary>
            [DllImport("user32.dll")]
            private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

            /// <summary>
            /// Returns elapsed number of seconds since last user input event
            /// occurred.  Therefore 500 means that 500 seconds have passed.
            /// </summary>
            /// <returns>Number of seconds.</returns>
            /// <see cref="http://stackoverflow.com/questions/3387677/find-os-idle-time-in-net-c"/>
            public static long GetSecondsSinceLastUserInput()
            {
                var idleTime = 0;
                try
                {
                    var lastInputInfo = new LASTINPUTINFO();
                    // cbSize must hold the size of the structure, or the call fails.
                    lastInputInfo.cbSize = (uint)Marshal.SizeOf(lastInputInfo);
                    lastInputInfo.dwTime = 0;
                    if (GetLastInputInfo(ref lastInputInfo))
                    {
                        // Both values are millisecond tick counts. The int subtraction stays
                        // correct across the wrap of the 32-bit tick count for idle periods of up
                        // to about 24.8 days.
                        idleTime = Environment.TickCount - (int)lastInputInfo.dwTime;
                    }
                }
                catch (Exception) { }
                // Integer division truncates to whole seconds. If the call fails, or anything
                // throws, the result is 0.
                return (idleTime / 1000);
            }
        }
    }
}
