using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Penguin.AppCode.SettingTemplate;

namespace Penguin.AppCode.Chart
{
    /// <summary>
    /// Appends the rate alerts that fired to the alert log (AlertLog.txt in the settings folder), one
    /// line each: time, pair, bid/ask and the alert rate.
    /// </summary>
    public class AlertLog
    {
        public void Write(List<AlertSetting> alerts)
        {
            string path = Path.Combine(CommonUtility.GetAppDataPath(), "AlertLog.txt");
            string now = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            List<string> lines = new List<string>();
            foreach (AlertSetting alert in alerts)
            {
                lines.Add(string.Join(",", now, alert.RateType, alert.BidAsk, alert.RateValue));
            }
            File.AppendAllLines(path, lines);
        }
    }
}
