/*
 * Runs a delegate up to maxRetries times, catching any exception and sleeping the given delay
 * after each failed attempt. The first successful result is returned; once attempts run out the
 * caller gets default(TResult), the same value it would get if nothing ran.
 */
using System;

namespace AlneMex
{
    public class Retrier<TResult>
    {
        public TResult TryWithDelay(Func<TResult>func, int maxRetries, int delayInMilliseconds)
        {
            var output = default(TResult);
            var retryCount = 0;
            bool success = false;

            // With maxRetries of zero or less the loop never runs and func is never called.
            while(retryCount < maxRetries)
            {
                try
                {
                    output = func();
                    success = true;
                }
                catch (Exception) 
                {
                    // retried after the delay below until the max retry value is reached
                }
                finally
                {
                    retryCount++;
                }

                if(success)
                {
                    return output;
                }
                else
                {
                    // The sleep also follows the final failed attempt, so three failures with a
                    // 500 ms delay take about 1.5 s before returning.
                    System.Threading.Thread.Sleep(delayInMilliseconds);
                }
            }

            return default(TResult);
        }
    }
}
