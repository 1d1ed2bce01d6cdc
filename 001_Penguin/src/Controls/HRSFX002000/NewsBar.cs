/*
 * A scrolling news ticker for a WinForms bar: it fetches up to five headlines from the trading
 * server and draws their times and titles moving from right to left. A background worker runs the
 * search when the bar is built and again on each minute tick after the previous search has
 * finished; the completion step turns the response into a fresh headline list. A separate scroll
 * timer moves the strip one pixel left per tick, draws it into an off-screen buffer and copies
 * that buffer onto the bar. Resizing rebuilds the buffer under a lock shared with drawing, and
 * clicks on a headline open its details.
 */
using static Penguin.AppCode.CommonUtility;
using static Penguin.AppCode.ProgramConstants;
using static Penguin.AppCode.ProgramVariant;
using static Penguin.AppCode.Data.Workspace;
using static Penguin.AppCode.DateTexts;
using static Penguin.AppCode.ThemeStore;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Configuration;

using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.Data;
using Penguin.Core;
using Penguin.Core.HTTP;
using Penguin.Languages;
using HttpRequest = Penguin.Core.HTTP.PIXAPI;

namespace Penguin.Controls.HRSFX002000
{
    public partial class NewsBar : UserControl
    {
        /// <summary>
        /// Sent as the page row size of the headline request, so at most this many headlines are
        /// asked for per search.
        /// </summary>
        private const int NUMBER_OF_NEWS = 5;
        private const int AUTO_UPDATE_INTERVAL = 60000;

        private const String OK = "OK";
        private const String ERR = "ERR";

        private System.Timers.Timer _scrollTimer;
        private Timer _getNewsTimer;

        /// <summary>
        /// Vertical pixel offset at which times and titles are drawn; TEXT_BETWEEN is the gap
        /// between a time and its title, TEXT_DISTANCE_NEXT the gap after a title before the next
        /// headline.
        /// </summary>
        private const int TEXT_TOP = 7;
        private const int TEXT_BETWEEN = 5;
        private const int TEXT_DISTANCE_NEXT = 50;
        private const int TEXT_SCROLL_INTERVAL = 16;
        private const int TEXT_SCROLL_STEP = 1;

        private string urlNewsSearchService = "";

        private PIXAPIResponse respone;
        private NewsSearchRequireVendorIdService _newsService;
        private AsyncWorker worker;

        /// <summary>
        /// The news vendors of the headline request, "number,vendor" entries in request order.
        /// </summary>
        private const String VENDORID_SETTING_LIST = "1,00006LEB;2,01529PST;3,00067PST;4,1189PST;5,00257PST";
        private const char VENDOR_INFO_SEPERATOR_CHAR = ';';

        /// <summary>
        /// Culture used to look up the error and log messages shown when a search fails.
        /// </summary>
        private CultureInfo _culInfo;
        private List<NewsItemClass> _newsItems;
        private bool _stopNewsSearch;
        private Font _font;
        private SolidBrush _timeBrush;
        private SolidBrush _titleBrush;
        private SolidBrush _backBrush;
        /// <summary>
        /// X position of the first headline. Each scroll tick lowers it by one pixel, and
        /// DrawToBuffer sends it back to the right edge once the whole strip has left the bar.
        /// </summary>
        private int _textLeft;
        /// <summary>
        /// Total width of the strip measured in the last frame, including the gap after the last
        /// title; used for the wrap-around test.
        /// </summary>
        private int _allTextWidth;
        private BufferedGraphicsContext _context;
        private BufferedGraphics _grafx;
        /// <summary>
        /// Width before the latest resize, so OnResize can shift the strip by the change.
        /// </summary>
        private int _oldWidth;

        public NewsBar(CultureInfo culture)
        {
            this._getNewsTimer = new Timer();

            this.urlNewsSearchService = ""; 
            // A 12-pixel font built from the theme's base font family, measured in pixels so text
            // size does not follow the display DPI.
            _font = new System.Drawing.Font(ThemeStore.GetInstance().BaseFont.FontFamily, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
               | ControlStyles.OptimizedDoubleBuffer, true);

            _context = BufferedGraphicsManager.Current;
            // The context only serves allocations up to MaximumBuffer from its own buffer, so it
            // is sized one pixel past the bar.
            _context.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
            _grafx = _context.Allocate(this.CreateGraphics(), new Rectangle(1, 1, this.Width - 1, this.Height - 1));

            _culInfo = culture;
            _oldWidth = this.Width;

            _newsItems = new List<NewsItemClass>();
            // RunNewsSearchWS does the request and CompletedNewsSearchWS consumes its result;
            // running it here fetches headlines at once instead of waiting for the first minute
            // tick.
            worker = new AsyncWorker(new AsyncWorker.DoWorkProcess(RunNewsSearchWS), new AsyncWorker.AsyncCompleted(CompletedNewsSearchWS));
            worker.RunWorker();  

            _getNewsTimer.Interval = AUTO_UPDATE_INTERVAL;
            _getNewsTimer.Tick += new EventHandler(GetNewsTime_Tick);
            _getNewsTimer.Start();

            _backBrush = new SolidBrush(this.BackColor);
            _titleBrush = new SolidBrush(ThemeStore.GetInstance().TextColor);
            _timeBrush = new SolidBrush(ThemeStore.GetInstance().CurrencyPairTextColor);
            // The strip starts at the bar's right edge, so the first headlines scroll in from the
            // right.
            _textLeft = this.Right;

            _scrollTimer = new System.Timers.Timer();
            // Elapsed is raised on the bar's own thread, where the frames are measured and drawn
            // (under Mono, GDI+ text from a thread-pool thread corrupts the process's text layout).
            _scrollTimer.SynchronizingObject = this;
            // Speed setting 0 gives an 8 ms tick, 2 gives 32 ms, and any other value 16 ms; at one
            // pixel per tick that is about 125, 31 or 62 pixels per second.
            if (Penguin.AppCode.Data.Setting.NewstelopSpeedSetting.Instance().NewstelopSpeed == 2)
            {
                _scrollTimer.Interval = 32;
            }
            else if (Penguin.AppCode.Data.Setting.NewstelopSpeedSetting.Instance().NewstelopSpeed == 0)
            {
                _scrollTimer.Interval = 8;
            }
            else
            {
                _scrollTimer.Interval = 16;
            }
            _scrollTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.ScollTime_Elapsed);
            _scrollTimer.Start();
        }

        private void GetNewsTime_Tick(Object sender, EventArgs e)
        {
            // A new search starts only when the previous one has finished, so searches never
            // overlap.
            if (worker != null && worker.IsFinish)
            {
                worker.RunWorker();
            }
        }

        public void UpdateNewstelopSpeed(int newstelopSpeed)
        {

            // The timer is stopped while its interval changes and started again with the same
            // mapping the constructor uses.
            _scrollTimer.Stop();
            if (newstelopSpeed == 2)
            {
                _scrollTimer.Interval = 32;
            }
            else if (newstelopSpeed == 0)
            {
                _scrollTimer.Interval = 8;
            }
            else
            {
                _scrollTimer.Interval = 16;
            }
            _scrollTimer.Start();
        }

        /// <summary>
        /// The timer is stopped while a frame is drawn and restarted afterwards, so ticks do not
        /// pile up.
        /// Nothing is drawn until at least one headline has arrived.
        /// </summary>
        private void ScollTime_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Returns before the timer is stopped, so the timer keeps ticking and checks again
            // until headlines arrive.
            if (_newsItems == null || _newsItems.Count < 1 || this.IsDisposed)
                return;
     
            // OnHandleDestroyed and StopTimer set the timer to null, hence the checks on both
            // sides of the draw.
            if (_scrollTimer != null)
                _scrollTimer.Stop();
   
            DoScrollNewsItem();

            if (_scrollTimer != null)
                _scrollTimer.Start();
        }

        private void DrawToBuffer(Graphics g)
        {

            // Each frame redraws the whole strip from _textLeft, so the old frame is wiped first.
            g.Clear(this.BackColor);

            int nowLeft = _textLeft;
            _allTextWidth = 0;
            int width;

            foreach (NewsItemClass newsItem in _newsItems)
            {
                // The item's drawn position and width are stored on it for the click test in
                // OnMouseClick.
                newsItem.X = nowLeft;
                string text = newsItem.Time;
         
                    width = (int)g.MeasureString(text, _font).Width;
                    newsItem.Width = width + TEXT_BETWEEN;

                    // The time's width counts twice here, once in Width and once again. When that
                    // sum is past the bar's right edge or negative, the width is added once more
                    // and the loop stops. The remaining headlines are then not drawn and keep
                    // their old positions.
                    if ((newsItem.Width + ((int)g.MeasureString(text, _font).Width)) > this.Right  || (newsItem.Width + ((int)g.MeasureString(text, _font).Width)) < 0)
                    {
                        newsItem.Width += (int)g.MeasureString(text, _font).Width;
                        break; 
                    }
                    else
                    {
                        g.DrawString(text, _font, this._timeBrush, nowLeft, TEXT_TOP);
                        nowLeft += newsItem.Width;
                         _allTextWidth += newsItem.Width;
                    }

                text = newsItem.Title;
                width = (int)g.MeasureString(text, _font).Width;
                newsItem.Width += width;
                g.DrawString(text, _font, this._titleBrush, nowLeft, TEXT_TOP);
                // The next headline starts TEXT_DISTANCE_NEXT pixels after this title.
                nowLeft += width + TEXT_DISTANCE_NEXT;
                _allTextWidth += width + TEXT_DISTANCE_NEXT;
            }

            // This holds once the last title's right end is left of zero. With a strip of 1000
            // pixels, _textLeft of -951 puts that end at -1, so the strip restarts just past the
            // right edge, for example at 552 on a 551-pixel bar.
            if (_textLeft < TEXT_DISTANCE_NEXT - _allTextWidth)
                _textLeft = this.ClientSize.Width + 1;
        }

        private void DoScrollNewsItem()
        {
            try
            {
            // One pixel per tick; the scroll speed is set only by the timer interval.
            _textLeft -= TEXT_SCROLL_STEP;

            // The lock keeps a buffer from being drawn into while OnResize is replacing it.
            lock (_locker)
            {
                    // The buffer is allocated again if it has been cleared to null.
                    if (_grafx == null)
                    {
                        _grafx = _context.Allocate(this.CreateGraphics(), new Rectangle(1, 1, this.Width - 1, this.Height - 1));
                    }

                    DrawToBuffer(_grafx.Graphics);
            }

            // The finished frame is copied from the off-screen buffer to the bar in one step,
            // which avoids flicker.
            using (Graphics gNewsBar = this.CreateGraphics())
            {
                gNewsBar.SmoothingMode = SmoothingMode.HighSpeed;
                _grafx.Render(gNewsBar);
            }
        }
            catch (ArgumentException) {
            }
            catch (System.AccessViolationException) {
            }
            catch (System.InvalidOperationException) {
            }
            catch (System.Exception) {
            }
        }

        private void ResetBuffGraphic()
        {
            // The old buffer is disposed before a new one the size of the resized bar is
            // allocated, and the context limit is raised to match.
            _context.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
            if (_grafx != null)
            {
                _grafx.Dispose();
                _grafx = null;
            }
            _grafx = _context.Allocate(this.CreateGraphics(), new Rectangle(1, 1, this.Width, this.Height));
        }

        /// <summary>
        /// Static, so every NewsBar instance shares this one lock.
        /// </summary>
        static readonly object _locker = new object();

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // InitializeComponent sets the size before the constructor creates the context and the
            // timer, so early resizes end here.
            if (_context == null)
                return;
            if (_scrollTimer == null)
                return;
            _scrollTimer.Stop();
            // A zero width returns with the scroll timer still stopped; it starts again on a later
            // resize to a positive width.
            if (this.Width < 1)
                return;

            lock (_locker)
            {
                ResetBuffGraphic();
            }

            if (this.Width != _oldWidth)
            {
                // Keeps the strip at the same distance from the right edge: widening from 551 to
                // 651 pixels moves it 100 pixels right.
                _textLeft += (this.Width - _oldWidth);
            }

            // A frame is drawn at once so the resized bar is not left blank until the next tick.
            DoScrollNewsItem();
            _oldWidth = this.Width;
            _scrollTimer.Start();
            
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
          
            // Draws a 2-pixel border line across the top edge.
            e.Graphics.DrawLine(new Pen(ThemeStore.GetInstance().BorderColor, 2), 0, 0, this.ClientSize.Width, 0);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Each headline that reports the click opens its details, so overlapping headlines can
            // open more than one.
            foreach (NewsItemClass newsItem in _newsItems)
        {
                if (newsItem.IsClicked(e.X, e.Y))
                    newsItem.ShowNewsDetails();
            }

        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Once the handle is gone the bar can no longer be drawn, so the scroll timer is
            // disposed and set to null, which the null checks elsewhere rely on.
            if (_scrollTimer != null)
            {
                _scrollTimer.Stop();
                _scrollTimer.Dispose();
                _scrollTimer = null;
            }
        }

        public void StopTimer()
        {
            if (_getNewsTimer != null)
                this._getNewsTimer.Stop();

            if (_scrollTimer != null)
            {
                _scrollTimer.Stop();
                _scrollTimer.Dispose();
                _scrollTimer = null;
            }

            // Set so that a search still running when this is called does not replace the
            // headlines.
            this._stopNewsSearch = true;
        }
  
        #region Web Service ############
        private void RunNewsSearchWS()
        {
            // Stopped for the length of the search and started again in CompletedNewsSearchWS, so
            // the minute is counted from the end of each search.
            _getNewsTimer.Stop();

            this.urlNewsSearchService = ProgramConstants.TradingServerUrl+ProgramConstants.NewsSearchRequireVendorIdServicePath;
            // A new service object on each run means headlines parsed in an earlier run are never
            // reused.
            this._newsService = new NewsSearchRequireVendorIdService();

            HeadLineSearchConditionDto headLineSearchConditionDto = new HeadLineSearchConditionDto();
            headLineSearchConditionDto.vendorIds = new List<String>();
            HeadLineSearchConditionDto.tableResultCondition tableResultCondition = new HeadLineSearchConditionDto.tableResultCondition();
            tableResultCondition.pageRowSize = NUMBER_OF_NEWS.ToString();
             headLineSearchConditionDto.tableResultConditionDto = tableResultCondition;
            // The Third program variant asks only vendor 00257PST; every other variant asks the
            // first four vendors of VENDORID_SETTING_LIST.
            if (Penguin.AppCode.ProgramVariant.Current != ProgramVariant.Numbers.Third)
            {
                headLineSearchConditionDto.vendorIds.Add("00006LEB");
                headLineSearchConditionDto.vendorIds.Add("01529PST");
                headLineSearchConditionDto.vendorIds.Add("00067PST");
                headLineSearchConditionDto.vendorIds.Add("1189PST");
            }
            else
            {
                headLineSearchConditionDto.vendorIds.Add("00257PST");
            }

            this._newsService.HeadLineSearchConditionDto = headLineSearchConditionDto;
            this._newsService.SessionId = PDBase.Instance().SessionId;
          
            
            String jsonReq = this._newsService.ToJson(true);
            HttpRequest httpReq = new HttpRequest();
            // The response is kept in a field so that CompletedNewsSearchWS can read its status
            // code.
            respone = httpReq.WebMethod(jsonReq, this.urlNewsSearchService);
            if (respone.sCode == HttpResponseCode.OK)
            {
                this._newsService.ParseJson(respone.sRespJson);
            }  
        }

        public void StopNewSearchWS()
        {
            this._stopNewsSearch = true;
        }

        private void CompletedNewsSearchWS()
        {
            // When the search has been stopped, the response is ignored, but the minute timer is
            // still started again at the end.
            if (!_stopNewsSearch)
            {
                if (respone != null)
                {
                    if (respone.sCode == HttpResponseCode.OK)
                    {
                        if (this._newsService != null && this._newsService.HeadLineDtos != null)
                        {
                            if (this._newsService.HeadLineDtos.Count > 0)
                            {

                                // A new list replaces the old one instead of clearing it, so a
                                // foreach already running over the old list is not disturbed. An
                                // empty or failed result leaves the previous headlines on screen.
                                this._newsItems = new List<NewsItemClass>();

                                 foreach (HeadLineDto news in this._newsService.HeadLineDtos)
                                {
                                    NewsItemClass newsItem = new NewsItemClass();
                                    DateTime annouceDateTime;

                                    if (!String.IsNullOrEmpty(news.annouceDate))
                                {
                                        // FullTime gets the full date in DateTexts.Culture and
                                        // Time only hours and minutes, for example "09:05".
                                        // Without an announce date, neither is set.
                                        annouceDateTime = DateTexts.Parse(news.annouceDate, 1);
                                        newsItem.FullTime = annouceDateTime.ToString("dd MMM yyyy HH:mm", DateTexts.Culture);
                                        newsItem.Time = annouceDateTime.ToString("HH:mm");
                                }

                                    newsItem.Title = news.headLine;
                                    newsItem.NewsID = news.newsId;
                                    newsItem.VendorID = news.vendorId.ToString();
                                    this._newsItems.Add(newsItem);

                                }

                            }
                        }
                    }
                    else if (respone.sCode == HttpResponseCode.SESSION_EXPIRED)
                    {
                        ResourceManager rm = new ResourceManager(typeof(CMMSG));
                        // An expired session is only written to the log file, with no message
                        // shown to the user.
                        WriteLog("ERR_CMF00084" + "\n" + rm.GetString(CMID.CMF00084, this._culInfo), ThemeStore.GetInstance().LogFilePath);

                    }
                    else if (!respone.sCode.Equals(string.Empty))
                    {
                        ResourceManager rm = new ResourceManager(typeof(CMMSG));
                        ShowMessage(rm.GetString(CMID.CMF00039, this._culInfo), null, respone.sMessage, Penguin.AppCode.Data.Workspace.Parent);
                    }
                }
            }

            _getNewsTimer.Start();
        }
        #endregion

    

        /// <summary>
        /// Finds the entry of VENDORID_SETTING_LIST whose code matches vendorInfo and returns its
        /// number: "00067PST" gives 3, and an unknown code gives -1.
        /// </summary>
        private int parseVendorInfo(String vendorInfo)
        {
            String[] vendorInfoList = VENDORID_SETTING_LIST.Split(VENDOR_INFO_SEPERATOR_CHAR);

            foreach (String vendor in vendorInfoList)
            {
                String[] splitStar = vendor.Split(',');

                if (vendorInfo.Equals(splitStar[1]))
                {
                    return int.Parse(splitStar[0]);
                }
            }

            return -1;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit Dispose; the drawing objects are
            // left to the base class and the finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 551 by 22 size set here is the width the constructor uses for its first buffer and
        /// starting position.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "NewsBar";
            this.Size = new System.Drawing.Size(551, 22);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

    }
}
