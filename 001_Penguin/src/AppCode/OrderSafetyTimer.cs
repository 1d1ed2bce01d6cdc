using System;
using System.Diagnostics;

namespace Penguin.AppCode
{
    /// <summary>
    /// Guard against sending the same order twice by repeated clicks. After an order click is
    /// let through, IsSafety refuses further clicks until the interval set with
    /// SetTimerInterval has passed.
    /// </summary>
    public class OrderSafetyTimer
    {
        private TimeSpan _interval = TimeSpan.Zero;
        private Stopwatch _sinceLastAccepted;
        private readonly object _lock = new object();

        /// <summary>
        /// Sets the guard interval in seconds. Zero or less lets every click through.
        /// </summary>
        public void SetTimerInterval(int seconds)
        {
            lock (_lock)
            {
                _interval = TimeSpan.FromSeconds(Math.Max(0, seconds));
            }
        }

        /// <summary>
        /// True when the interval has passed since the last click let through; that click is then
        /// recorded as the new last one. False means the click comes too soon and is dropped.
        /// </summary>
        public bool IsSafety()
        {
            lock (_lock)
            {
                if (_sinceLastAccepted != null && _sinceLastAccepted.Elapsed < _interval)
                {
                    return false;
                }
                _sinceLastAccepted = Stopwatch.StartNew();
                return true;
            }
        }
    }
}
