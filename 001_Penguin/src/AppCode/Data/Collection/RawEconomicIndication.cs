/*
 * Keeps economic calendar entries in a single lazily created instance, grouped first by an integer
 * key and then by a string key.
 */
using System.Collections.Generic;
using Penguin.Core.Data;

namespace Penguin.AppCode.Data.Collection
{
    public class RawEconomicIndication
	{
		private static readonly object rawlock = new object();
		private static RawEconomicIndication _raw = null;
		private Dictionary<int, Dictionary<string, List<EconomicCalendarDto>>> lstEconomicData;
		/// <summary>
		/// Returns the live dictionary, so callers share and change the same contents.
		/// </summary>
		public Dictionary<int, Dictionary<string, List<EconomicCalendarDto>>> LstEconomicData
		{
			get
			{
				return this.lstEconomicData;
			}
		}
		private RawEconomicIndication()
		{
			// Keys 0 and 1 are created up front, so indexing them never throws; any other key is
			// absent.
			this.lstEconomicData = new Dictionary<int, Dictionary<string, List<EconomicCalendarDto>>>();
			this.lstEconomicData.Add(0, new Dictionary<string, List<EconomicCalendarDto>>());
			this.lstEconomicData.Add(1, new Dictionary<string, List<EconomicCalendarDto>>());
		}
		/// <summary>
		/// The lock makes every caller get the same instance, even on first use from several
		/// threads.
		/// </summary>
		public static RawEconomicIndication Instance()
		{
			lock (RawEconomicIndication.rawlock)
			{
				if (RawEconomicIndication._raw == null)
				{
					RawEconomicIndication._raw = new RawEconomicIndication();
				}
				return RawEconomicIndication._raw;
			}
		}
	}
}
