using System.Text;
using System.Threading;

namespace FENSALIX.Framework.Threading
{
    /// <summary>
    /// Helper utility that provides threading info.
    /// </summary>
    public static class ThreadUtility
    {
        /// <summary>
        /// Returns the threads description.  Includes the name, whether or not the thread is a background thread, and whether or not
        /// the thread is running on the thread pool.
        /// </summary>
        /// <returns>The threads description.</returns>
        public static string GetThreadDescription()
        {
            StringBuilder builder = new StringBuilder(100);
            if (Thread.CurrentThread.Name == null)
            {
                // An unnamed thread has a null name, which gets its own label.
                builder.Append("Thread Name: UNNAMED THREAD; ");
            }
            else
            {
                builder.AppendFormat("Thread Name: {0}; ", Thread.CurrentThread.Name);
            }
            // Fields are separated by semicolons and the text ends with a trailing "; ".
            builder.AppendFormat("Is Background Thread: {0}; ", Thread.CurrentThread.IsBackground);
            builder.AppendFormat("Is ThreadPool Thread: {0}; ", Thread.CurrentThread.IsThreadPoolThread);
            return builder.ToString();
        }
    }
}
