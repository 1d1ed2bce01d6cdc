/*
 * Keeps one shared list of chartDtos records, created on the first call to Instance() under a
 * static lock. The getter locks only while it hands back the list reference, so reads and writes
 * to the list itself get no locking from this class.
 */
using Penguin.Data;
using System.Collections.Generic;

namespace Penguin.AppCode.Chart.Data
{
    public class OHLC
    {
        private readonly object lockProperty = new object();

        private OHLC()
        {
            chartLogs = new List<chartDtos>();

        }

        private List<chartDtos> chartLogs;
        public List<chartDtos> ChartLogs
        {
            get
            {
                lock (lockProperty)
                {
                    return chartLogs;
                }
            }

        }

        #region Singleton factory

        private static readonly object lockobj = new object();
        private static OHLC ohlc;
        public static OHLC Instance()
        {
            lock (lockobj)
            {
                // The null check runs inside the lock, so callers arriving at the same time all
                // get the same object.
                if (ohlc == null)
                {
                    ohlc = new OHLC();
                }
                return ohlc;
            }
        }

        #endregion
    }
}
