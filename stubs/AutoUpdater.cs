// Stand-in for the AutoUpdater.NET library (namespace AutoUpdaterDotNET), which no package registry
// serves here. Only the members the program calls, written from AppCode/AutoUpdate.cs: Start reads the
// update XML (<item><version/><url/><mandatory/></item>) in the background, compares its version with
// the running program's and raises CheckForUpdateEvent on the caller's thread (null args when the XML
// can't be had); DownloadUpdate saves the file named in <url> to the temporary folder. A relative
// update URL (the program passes a hidden id) is taken relative to the trading server of App.config
// (appSettings "TradingServer").
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);

    public class UpdateInfoEventArgs : EventArgs
    {
        public bool IsUpdateAvailable { get; set; }

        public bool Mandatory { get; set; }

        public Version CurrentVersion { get; set; }

        public Version InstalledVersion { get; set; }

        public string DownloadURL { get; set; }
    }

    public static class AutoUpdater
    {
        public static bool ShowSkipButton = true;

        public static bool ShowRemindLaterButton = true;

        /// <summary>Makes every found update mandatory.</summary>
        public static bool Mandatory;

        public static bool ReportErrors;

        public static bool RunUpdateAsAdmin = true;

        public static event CheckForUpdateEventHandler CheckForUpdateEvent;

        private static UpdateInfoEventArgs lastCheck;

        public static void Start(string appCast)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            if (context == null)
            {
                context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
            }
            Version installed = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            Task.Run(() => Check(appCast, installed)).ContinueWith(t =>
            {
                UpdateInfoEventArgs args = t.IsFaulted ? null : t.Result;
                lastCheck = args;
                context.Post(state => CheckForUpdateEvent?.Invoke((UpdateInfoEventArgs)state), args);
            });
        }

        /// <summary>Downloads the update of the last check; false when it can't be had.</summary>
        public static bool DownloadUpdate()
        {
            if (lastCheck == null || string.IsNullOrEmpty(lastCheck.DownloadURL))
            {
                return false;
            }
            try
            {
                Uri url = new Uri(lastCheck.DownloadURL);
                string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(url.LocalPath));
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, file);
                }
                return File.Exists(file);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static UpdateInfoEventArgs Check(string appCast, Version installed)
        {
            Uri url;
            if (!Uri.TryCreate(appCast, UriKind.Absolute, out url))
            {
                url = new Uri(new Uri(ConfigurationManager.AppSettings["TradingServer"]), appCast);
            }
            XmlDocument xml = new XmlDocument();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = 30000;
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                xml.Load(stream);
            }
            XmlNode item = xml.SelectSingleNode("item");
            Version current = new Version(item.SelectSingleNode("version").InnerText.Trim());
            XmlNode download = item.SelectSingleNode("url");
            XmlNode mandatory = item.SelectSingleNode("mandatory");
            return new UpdateInfoEventArgs
            {
                CurrentVersion = current,
                InstalledVersion = installed,
                IsUpdateAvailable = current > installed,
                Mandatory = Mandatory || (mandatory != null && bool.Parse(mandatory.InnerText.Trim())),
                DownloadURL = download == null ? null : download.InnerText.Trim(),
            };
        }
    }
}
