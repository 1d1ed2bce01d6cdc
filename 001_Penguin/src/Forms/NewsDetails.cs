/*
 * Shows one news item in a single shared window: a header of time, vendor name and title, followed
 * by a body fetched from the news-detail service on a background thread. GetInstance either builds
 * the form or reuses the live one by overwriting its four item fields, and the text only changes
 * once GetNewsDetail is called. Each GetNewsDetail call rewrites the header and starts a new
 * worker, and only the newest worker's result is appended. Window position and size go into the
 * shared application setting on close and are restored in the constructor, either from that
 * setting or from an encrypted fallback file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Core;
using Penguin.Core.HTTP;
using Penguin.Core.Security;
using Penguin.Data;
using Penguin.Languages;
using PenguinHttp = Penguin.Core.HTTP.PIXAPI;
using PenguinHttpResponse = Penguin.Core.HTTP.PIXAPIResponse;

namespace Penguin.Forms
{
    public partial class NewsDetails : MasterForm
    {
        /// <summary>
        /// The shared window. It is null until the first GetInstance call with arguments, and it is
        /// replaced once it has been disposed.
        /// </summary>
        private static NewsDetails openForm;

        /// <summary>
        /// Reusing a live form changes only the stored IDs, time and title. The displayed text
        /// stays as it was until GetNewsDetail runs again.
        /// </summary>
        public static NewsDetails GetInstance(string newsID, string vendorID, string time, string title)
        {
            if (openForm == null || openForm.IsDisposed)
            {
                openForm = new NewsDetails(newsID, vendorID, time, title);
            }
            else
            {
                openForm.mNewsId    = newsID;
                openForm.mVendorId  = vendorID;
                openForm.mTime      = time;
                openForm.mTitle     = title;
            }
            return openForm;
        }

        /// <summary>
        /// Returns the current form without creating one, so the result may be null or disposed.
        /// </summary>
        public static NewsDetails GetInstance()
        {
            return openForm;
        }

        private string mTime = "";
        private string mTitle = "";
        private string mNewsId = "";
        private string mVendorId = "";
        /// <summary>
        /// The most recently started worker. The completion handler compares against it to drop
        /// results from earlier requests.
        /// </summary>
        private BackgroundWorker mCurrentWorker;

        /// <summary>
        /// The fallback layout file that LoadSetting reads when the shared setting holds no size.
        /// </summary>
        private string NEWS_PATH = Penguin.AppCode.AppGlobals.Instance().SettingFolder + Profile.NewsDetailSetting;

        public NewsDetails(string newsID, string vendorID, string time, string title)
        {
            this.InitializeComponent();
            System.Resources.ResourceManager resource = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX026000));
            
            this.Text = resource.GetString("uiFormTitle", this._culInfo);

            this.mNewsId    = newsID;
            this.mVendorId  = vendorID;
            this.mTime      = time;
            this.mTitle     = title;
            // An owned form stays above its owner and is closed along with it.
            this.Owner = Penguin.AppCode.Data.Workspace.Parent;
            this.ShowInTaskbar = false;
            // Runs after InitializeComponent, so a restored Location and Size override the
            // designer's 326x384 client size.
            LoadSetting();
        }

        public void GetNewsDetail()
        {
            InitColor();
            // Assigning Text rather than appending clears the previous item's body. int.Parse
            // throws on a non-numeric vendor ID before any worker starts.
            rtxtDetails.Text = this.mTime + Constants.Space + Vendor.GetName(int.Parse(this.mVendorId));
            rtxtDetails.Text += Constants.NewLine + this.mTitle + Constants.NewLine + Constants.Hyphen;
            // The body arrives later and is appended below the hyphen line.
            starNewsDetailtWorker();
        }

        /// <summary>
        /// Sizes 0 to 4 map from extra small up to extra large. Any other value leaves the font
        /// unchanged.
        /// </summary>
        public override void FontSize(int size)
        {
            if (size == 0) { this.rtxtDetails.Font = AppGlobals.Instance().FontXSmall; }
            if (size == 1) { this.rtxtDetails.Font = AppGlobals.Instance().FontSmall; }
            if (size == 2) { this.rtxtDetails.Font = AppGlobals.Instance().FontMedium; }
            if (size == 3) { this.rtxtDetails.Font = AppGlobals.Instance().FontLarge; }
            if (size == 4) { this.rtxtDetails.Font = AppGlobals.Instance().FontXLarge; }
        }

        public void InitColor()
        {
            // If the stored background colour carries the system-theme name, both colours come
            // from the default model for the workspace theme. Otherwise the theme's telop colours
            // are used as stored.
            if (ColorSetting.CurrentThemeSetting.LSNewsBackgroundColor.Name == Constants.Theme_System)
            {
                ColorModel colorModelCache = DefaultColorModels.ForTheme(Workspace.Parent.Theme);
                this.rtxtDetails.ForeColor = colorModelCache.LSNewsTelopTextColor;
                this.rtxtDetails.BackColor = colorModelCache.LSNewsTelopBackgroundColor;
            }
            else
            {
                this.rtxtDetails.ForeColor = ColorSetting.CurrentThemeSetting.LSNewsTelopTextColor;
                this.rtxtDetails.BackColor = ColorSetting.CurrentThemeSetting.LSNewsTelopBackgroundColor;
            }
        }

        public void starNewsDetailtWorker()
        {
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(this.bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.mCurrentWorker = bgWorker;
            // The IDs are passed as a snapshot array, so the worker thread never reads fields that
            // GetInstance may overwrite while the request is running.
            bgWorker.RunWorkerAsync(new string[] { this.mVendorId, this.mNewsId });
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result throws when DoWork failed, so Error is checked first.
            NewsDetailService corpService = e.Error == null ? e.Result as NewsDetailService : null;
            // A result from an older worker, or one that arrives after the form is disposed, is
            // discarded. This keeps a slow reply from being appended under a newer item's header.
            if (!this.IsDisposed && sender == this.mCurrentWorker)
            {
                if (corpService != null && corpService.Result == Constants.Result_Success)
                {
                    // On failure nothing is appended, so only the header remains and no message is
                    // shown.
                    this.rtxtDetails.Text += corpService.NewsContent;
                }
            }
        }

        /// <summary>
        /// Runs off the UI thread and touches no controls. It posts a JSON request carrying the
        /// vendor ID, the news ID and the session ID.
        /// </summary>
        private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string server = ServiceUrls.BaseUrl + ServiceUrls.NewsDetail;
            NewsDetailService service = new NewsDetailService();
            string[] args = (string[])e.Argument;
            service.VendorId = args[0];
            service.NewsId = args[1];
            service.SessionId = PDBase.Instance().SessionId;
            string jsonRequest = service.ToJson(true);
            PenguinHttp http = new PenguinHttp();
            PenguinHttpResponse response = http.WebMethod(jsonRequest, server);
            // The response is parsed only on success, but the code and message are always copied
            // so the completion handler can test Result.
            if (response.sCode == Constants.Result_Success)
            {
                service.ParseJson(response.sRespJson);
            }
            service.Result = response.sCode;
            service.Messeage = response.sMessage;
            e.Result = service;
        }

        /// <summary>
        /// Copies the current bounds into the shared setting object, creating that object first if
        /// it is missing.
        /// </summary>
        public override void SaveSetting()
        {
            base.SaveSetting();
            if (PenguinApplicationSetting.Instance().NewsTelopSetting == null) { PenguinApplicationSetting.Instance().NewsTelopSetting = new NewsTelopDetailSetting(); }
            PenguinApplicationSetting.Instance().NewsTelopSetting.Location = this.Location;
            PenguinApplicationSetting.Instance().NewsTelopSetting.NewsDetailSize = this.Size;
        }

        public override void LoadSetting()
        {
            base.LoadSetting();
            // A saved width of 0 counts as no saved layout.
            if (PenguinApplicationSetting.Instance().NewsTelopSetting != null && PenguinApplicationSetting.Instance().NewsTelopSetting.NewsDetailSize.Width != 0)
            {
                this.Location = PenguinApplicationSetting.Instance().NewsTelopSetting.Location;
                this.Size = PenguinApplicationSetting.Instance().NewsTelopSetting.NewsDetailSize;
            }
            else
            {
                // The fallback file's first line is AES-decrypted and split into left, top, width
                // and height. For example, "10,20,300,400" places the form at (10,20) with a size
                // of 300x400.
                if (System.IO.File.Exists(this.NEWS_PATH))
                {
                    try
                    {
                        StreamReader sr;
                        string line = null;
                        sr = new StreamReader(NEWS_PATH);
                        line = sr.ReadLine();
                        if (line != null)
                        {
                            line = AesHelper.Decrypt(line);
                        }
                        sr.Close();

                        // If the file is empty, line is null and Split throws. That case, like too
                        // few fields or a non-numeric field, ends in the catch block.
                        string[] setting = line.Split(',');

                        int left = Int32.Parse(setting[0]);
                        int top = Int32.Parse(setting[1]);
                        int width = Int32.Parse(setting[2]);
                        int height = Int32.Parse(setting[3]);

                        this.Location = new Point(left, top);
                        this.Size = new Size(width, height);

                        // The values read from the file are stored in the shared setting, so the
                        // next load takes the first branch.
                        if (PenguinApplicationSetting.Instance().NewsTelopSetting == null) { PenguinApplicationSetting.Instance().NewsTelopSetting = new NewsTelopDetailSetting(); }
                        PenguinApplicationSetting.Instance().NewsTelopSetting.Location = this.Location;
                        PenguinApplicationSetting.Instance().NewsTelopSetting.NewsDetailSize = this.Size;
                    }
                    catch
                    {
                        // Any read, decrypt or parse failure falls back to a centred start
                        // position.
                        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    }
                }
                else
                {
                    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                }
            }
        }

        /// <summary>
        /// Saves the layout on every close, including when a new item reuses the form later.
        /// </summary>
        private void NewsDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSetting();
        }
    }
}
