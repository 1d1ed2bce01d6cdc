/*
 * Hosts the main MDI window of the trading client. The constructor sets up the MDI client's logo,
 * the menu painting, sound, power events and a set of static HeartRateThread events, and writes a
 * browser-emulation registry value for the process. When the heart-rate thread signals a
 * reconnect, a BackgroundWorker calls LoadDataByDisconnect up to four times. That method resets
 * chart and price placeholders, connects and logs in to the push server through PushServer, then
 * reloads settings, account, summaries, chart logs, orders and positions in a fixed order. Worker
 * progress codes then start the heartbeat, show a push error or treat the link as lost. The resize
 * overrides keep MDI children in proportion according to Workspace.Anchor.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Reflection;
using System.Diagnostics;
using System.Resources;
using System.Timers;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Core;
using System.Configuration.Install;
using Penguin.Core.Security;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls;
using ColorPatterns = Penguin.AppCode.ThemeManager;
using HttpUtil = Penguin.Core.HTTP.PIXAPI;
using HttpResult = Penguin.Core.HTTP.PIXAPIResponse;
using chartDataMultipleSymbolsDtos = Penguin.Data.ChartLog;

namespace Penguin.Forms
{
    public partial class HRSFX002000 : MasterForm
    {

        /// <summary>
        /// Static, so a single counter starting at zero is shared by every instance of this form.
        /// </summary>
        private static int orderIndex = 0;

        #region "FLAG"
        private bool showDlg = false;

        /// <summary>
        /// Set while the server-setting-changed dialog is open, so ShowServerSavedSettingChanged
        /// shows at most one such dialog at a time. It is read and written only inside the
        /// BeginInvoke callback, so always on the form's own thread.
        /// </summary>
        private bool showServerSettingDlg = false;

        #endregion

        #region Event handler

        private const int SB_BOTH = 3;
        /// <summary>
        /// Win32 message id sent when the non-client area size of a window is calculated.
        /// </summary>
        private const int WM_NCCALCSIZE = 0x0083;

        /// <summary>
        /// Custom controller that paints a logo image and its shadow behind the MDI children. The
        /// constructor creates it, turns off auto-scroll and attaches it to this form through
        /// ParentForm.
        /// </summary>
        private Penguin.Controls.HRSFX002000.MdiClientController mdiClient = null;
        /// <summary>
        /// Plain MdiClient reference. The anchor-mode branches of OnResize and OnResizeEnd run only
        /// while this is non-null.
        /// </summary>
        private MdiClient _mdiClient = null;

        /// <summary>
        /// Backing field for IsLoaded; starts false.
        /// </summary>
        private bool _IsLoaded = false;

        public bool IsLoaded
        {
            get
            {
                return _IsLoaded;
            }
        }

        /// <summary>
        /// Static event, so subscribers attach to the class rather than to one form instance.
        /// </summary>
        public static event ReadOnlyEventHandler ReadOnlyEvent;

        #endregion

        private HRSFX011000 hrsfx011000 = null;

        /// <summary>
        /// News ticker data folder under the response-data path; it ends with a backslash so a file
        /// name can be appended directly.
        /// </summary>
        private string NEWS_PATH = ConstClass.PATH_RESPONSE_DATA + "PriceData\\NewsTeLop\\";


        #region Variables
        /// <summary>
        /// Folder under the application's startup directory; unlike NEWS_PATH it has no trailing
        /// separator.
        /// </summary>
        private string PATH = Application.StartupPath + "\\HEARTRATES";


        private const int MAXORDER = 5;

        /// <summary>
        /// Reset to zero by the constructor.
        /// </summary>
        private int disconnectCount;

        /// <summary>
        /// The general, message and text resource managers. ShowServerSavedSettingChanged declares
        /// a local rm that hides the first of these fields inside its callback.
        /// </summary>
        private ResourceManager rm;
        private ResourceManager rmMsg;
        private ResourceManager rmTxt;

        /// <summary>
        /// OnResize updates this only while the window is in the Normal state, so it holds the last
        /// size seen in that state.
        /// </summary>
        private Size normalSize;
        private Point normalLocation;

        public static double DeltaTime;

        private System.Windows.Forms.Timer timerDiconnect;
        private List<bool> topmost;
        private Size oldSize;

        private HRSFX007000 frm_Link_LION;
        private HRSFX007000 frm_Link_FXInfomationMailService;
        private HRSFX007000 frm_Link_DocAgreementLog;
        private HRSFX007000 frm_Link_ServerSavedSetting;
        private HRSFX007000 frm_Link_ImageUpload;

        /// <summary>
        /// The client of the one-time URL requests that the menu posts itself.
        /// </summary>
        private Penguin.Core.HTTP.PIXAPI client;

        /// <summary>
        /// Each lstNMenu array groups FXDealer command constants by menu. Code that reads an entry
        /// by position depends on the order, so new commands are safest appended at the end.
        /// </summary>
        private string[] lst1Menu = new string[] { FXDealer.COMMAND_HEADER_LOGIN, FXDealer.COMMAND_HEADER_LOGOUT, FXDealer.COMMAND_ACTIONSETTING_CUSTOMER, FXDealer.COMMAND_ACTIONSETTING_SIDESTYLE, FXDealer.COMMAND_ACTIONSETTING_PRINT, FXDealer.COMMAND_HEADERSETTING_MESSAGEREAD, FXDealer.COMMAND_HEADERSETTING_ABOUTFX,
                                                    FXDealer.COMMAND_HEADERSETTING_CUSTOMERERROR, FXDealer.COMMAND_HEADERSETTING_COMPANYERROR, FXDealer.COMMAND_HEADERSETTING_BOTH, FXDealer.COMMAND_HEADERSETTING_PUSHRECIEVE, FXDealer.COMMAND_EXIT, FXDealer.COMMAND_LINKSETTING_LION, FXDealer.COMMAND_LINKSETTING_GLOBALCHART, FXDealer.COMMAND_LINKSETTING_AUTOORDERTHANKS, FXDealer.COMMAND_LINKSETTING_INFORMATIONSIMULATION, FXDealer.COMMAND_LINKSETTING_INFORMATIONMAILSERVICE,
                                                    FXDealer.COMMAND_LINKSETTING_INFORMATIONMAILSERVICEORDER, FXDealer.COMMAND_LINKSETTEING_DOCAGREEMENTLOG, FXDealer.COMMAND_LINKSETTING_NEWSTELOUSETTING, FXDealer.COMMAND_LINKSETTING_SERVERSAVEDSETTING };

        // The display menu (lst2Menu) and the information menu (lst3Menu) end with the anchor and
        // trade-condition items, the positions 10 and 12 that setupControlsEN and
        // ValidInformationMenu read.
        private string[] lst2Menu = new string[] { FXDealer.COMMAND_TRADESETTING_NEWORDER, FXDealer.COMMAND_TRADESETTING_PUSHORDER, FXDealer.COMMAND_TRADESETTING_NEWNETORDER, FXDealer.COMMAND_TRADESETTING_STOPLOSSORDER, FXDealer.COMMAND_TRADESETTING_CLOSEPOSITION, FXDealer.COMMAND_TRADESETTING_AILGO,
                                                    FXDealer.COMMAND_TRADESETTING_PUSHNETORDER, FXDealer.COMMAND_TRADESETTING_PUSHAILORDER, FXDealer.COMMAND_TRADESETTING_3COMBINATION, FXDealer.COMMAND_TRADESETTING_TIMERPAYMENT, FXDealer.COMMAND_TRADESETTING_WORKSETTING, FXDealer.COMMAND_TRADESETTING_ANCHOR };

        private string[] lst4Menu = new string[] { FXDealer.COMMAND_DISPLAYSETTING_COUPLESTYLE, FXDealer.COMMAND_DISPLAYSETTING_CHARTSETTING, FXDealer.COMMAND_DISPLAYSETTING_SELLBUYREFRESHINGSPEED, FXDealer.COMMAND_DISPLAYSETTING_INFORMATIONSETTING };

        private string[] lst5Menu = new string[] { FXDealer.COMMAND_DESIGNSETTING_TITLECOLOR, FXDealer.COMMAND_DESIGNSETTING_TITLEANDMENUBAR, FXDealer.COMMAND_DESIGNSETTING_DISPLAYANDSTATUS, FXDealer.COMMAND_DESIGNSETTING_GRID, FXDealer.COMMAND_DESIGNSETTING_DEFAULT };

        private string[] lst6Menu = new string[] { FXDealer.COMMAND_WINDOWSETTING_TILEVERTICALLY, FXDealer.COMMAND_WINDOWSETTING_TILEHORIZONTAL, FXDealer.COMMAND_WINDOWSETTING_CASCADE, FXDealer.COMMAND_WINDOWSETTING_RESET };

        /// <summary>
        /// Help menu commands, fourteen in all, ending with COMMAND_HELPSETTING_TRADECONDITION.
        /// </summary>
        private string[] lst3Menu = new string[] { FXDealer.COMMAND_HELPSETTING_WEB, FXDealer.COMMAND_HELPSETTING_FUNCTION, FXDealer.COMMAND_HELPSETTING_FAQ, FXDealer.COMMAND_HELPSETTING_HOWTOUSE,
                                                    FXDealer.COMMAND_HELPSETTING_MACROPRICE, FXDealer.COMMAND_HELPSETTING_DOWNLOAD, FXDealer.COMMAND_HELPSETTING_FXSETTING, FXDealer.COMMAND_HELPSETTING_UPDATE, FXDealer.COMMAND_HELPSETTING_NEWVERSION, FXDealer.COMMAND_HELPSETTING_PC, FXDealer.COMMAND_HELPSETTING_REQUIRESET, FXDealer.COMMAND_HELPSETTING_APPLYBUG,
                                                    FXDealer.COMMAND_HELPSETTING_IMPORTANTDATA, FXDealer.COMMAND_HELPSETTING_TRADECONDITION };


        /// <summary>
        /// Window-list commands followed by the three capture-related help commands.
        /// </summary>
        private string[] lst8Menu = new string[] { FXDealer.COMMAND_WINDOWLIST_WINDOWLISTFOCUSED, FXDealer.COMMAND_WINDOWLIST_CHECK, FXDealer.COMMAND_WINDOWLIST_INSIDE, FXDealer.COMMAND_WINDOWLIST_OUTSIDE, FXDealer.COMMAND_HELPSETTING_CapturingTiming, FXDealer.COMMAND_HELPSETTING_ManageCaptureImage, FXDealer.COMMAND_HELPSETTING_RefCaptureImage };

        private string[] lst9Menu = new string[] { FXDealer.COMMAND_NEWORDER_1MIL, FXDealer.COMMAND_NEWORDER_5MIL, FXDealer.COMMAND_NEWORDER_10MIL, FXDealer.COMMAND_NEWORDER_50MIL };

        private string[] lst10Menu = new string[] { FXDealer.COMMAND_ORDER_ACCEPTDISPLAY, FXDealer.COMMAND_ORDER_CANCEL, FXDealer.COMMAND_ORDER_SPLIT_CANCEL, FXDealer.COMMAND_ORDER_REPEAT };

        private string[] lst12Menu = new string[] {FXDealer.COMMAND_DISPLAYTIMER_UPPERLEFT, FXDealer.COMMAND_DISPLAYTIMER_LOWERRIGHT, FXDealer.COMMAND_DISPLAYTIMER_DISPLAYTEXT,FXDealer.COMMAND_DISPLAYTIMER_DISPLAYCOLOR};

        private string[] lst13Menu = new string[] { FXDealer.COMMAND_SUMMARYTRADINGVOLUME_HELP};

        #endregion
        private int m_PanelWidth;
        private int m_PanelHeight;
        /// <summary>
        /// Also replaced with a fresh empty list in the constructor.
        /// </summary>
        private List<MDIForm> list_currentForm = new List<MDIForm>();

        #region Irregular focus  bug fix

        /// <summary>
        /// Win32 message ids: a child notifying its parent, and a left mouse button press.
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x210;
        private const int WM_LBUTTONDOWN = 0x201;

        #endregion

        public bool IsClosing;
        /// <summary>
        /// OnResize copies the current WindowState here whenever it differs from the stored value.
        /// </summary>
        private FormWindowState _preState;
        private bool _readOnly;
        /// <summary>
        /// Both names start with a backslash so they can be appended to a folder path that has no
        /// trailing separator.
        /// </summary>
        private const string IMPORTED_FILENAME = "\\imported.dat";
        private const string NO_IMPORT_FILENAME = "\\no_import.dat";
        /// <summary>
        /// When true, the next OnResize fires AutoFireResizeEvent on the current workspace's forms
        /// instead of the anchor resize. Any OnResize that does not take the anchor branch clears
        /// it.
        /// </summary>
        private bool isrecstore;
        /// <summary>
        /// Set by PushRateThread_ShowErrorDisconnect when the heart-rate thread reports a
        /// disconnect.
        /// </summary>
        private bool m_IsDisconnect;

        #region Screen size 

        /// <summary>
        /// Bounds spanning all monitors, read once when the form instance is built. Monitor changes
        /// made later are not reflected here.
        /// </summary>
        private Size VirtualScreenSize = SystemInformation.VirtualScreen.Size;

        #endregion

        /// <summary>
        /// Path of the default currency pair data under the response-data folder.
        /// </summary>
        private string PATH_CURRENTCY_PAIR_DEFAULT = ConstClass.PATH_RESPONSE_DATA + "CURRENCY_PAIR_DEFAULT";

        #region Controls

        private System.ComponentModel.IContainer components;
        private Penguin.Controls.HRSFX002000.TitleBar titleBar1;
        private MenuStrip mnuBar;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem ttToolStripMenuItem;
        private ToolStripMenuItem ttToolStripMenuItem1;
        private Penguin.Controls.HRSFX002000.TabBar tabBar1;
        private Penguin.Controls.HRSFX002000.DisplayBar displayBar1;
        private Penguin.Controls.HRSFX002000.Toolbar toolbar1;
        private Penguin.Controls.HRSFX002000.NewsBar newsBar1;
        /// <summary>
        /// Repositioned, together with the menu, title and tab bars, by mnuBar_LocationChanged.
        /// </summary>
        private Panel panel1;

        #endregion

        public HRSFX002000(bool isAgency)
        {
            // Workspace.Parent and the order settings are set before InitializeComponent, so they
            // are already in place while the designer code builds the child controls.
            Penguin.AppCode.Data.Workspace.Parent = this;
            Penguin.AppCode.Data.Setting.OrderSetting.LoadSetting();
            InitializeComponent();
            disconnectCount = 0;

            // Double buffering, painting everything in WM_PAINT and redrawing on resize together
            // limit flicker when the form and its MDI background repaint. UserPaint lets the form
            // draw itself.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            mdiClient = new Penguin.Controls.HRSFX002000.MdiClientController();
            mdiClient.AutoScroll = false;
            // ParentForm ties the controller to this form. Its logo and shadow images are chosen
            // next from _theme.
            mdiClient.ParentForm = this;

            list_currentForm = new List<MDIForm>();
            //display theme symbol
            #region THEME SYMBOL
            if (_theme == 0)
            {
                // Theme 0 uses the blue logo and shadow; any other theme value uses the white
                // pair.
                mdiClient.Image = global::Penguin.Properties.Resources.logo_trans_blue;
                mdiClient.ImageShadown = global::Penguin.Properties.Resources.shadown_blue;
            }
            else
            {
                mdiClient.Image = global::Penguin.Properties.Resources.logo_trans_white;
                mdiClient.ImageShadown = global::Penguin.Properties.Resources.shadown_white;
            }
            //spread mode symbol
            if (!Penguin.AppCode.General.IdentifyStandardMode())
            {
                // Outside standard mode the toolbar grows by the height of the blue shadow image,
                // whichever theme is active.
                toolbar1.Height = toolbar1.Height + global::Penguin.Properties.Resources.shadown_blue.Height;
            }
            //adjust image position symbol
            if (!Penguin.AppCode.Data.Workspace.Anchor)
            {
                // Without anchoring, the logo keeps its own size and is centred in the MDI area
                // instead of being stretched.
                mdiClient.StretchImage = false;
                mdiClient.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;

            }

            #endregion

            // ShowServerSavedSettingChanged suppresses its dialog only while _state is 2, so
            // starting at 1 lets that dialog appear.
            _state = 1;
            // isAgency must reach the title bar before setupControlsEN runs.
            titleBar1.IsAgency = isAgency;
            setupControlsEN();
            mnuBar.Paint += new PaintEventHandler(mnuBar_Paint);
            Penguin.AppCode.Data.PSound.InitSound(this);



            // The HeartRateThread events are static, so each subscription keeps this form
            // reachable from that class for as long as it stays attached.
            Penguin.AppCode.HeartRateThread.DisconnectEvent += PushRateThread_ShowErrorDisconnect;
            Penguin.AppCode.HeartRateThread.MaternanceEvent += PushRateThread_ShowManternance;
            Penguin.AppCode.HeartRateThread.UpdateErrorEvent += PushRateThread_ShowErrorPush;
            Penguin.AppCode.HeartRateThread.ReConnectEvent += PushRateThread_ReConnect;
            Penguin.AppCode.Data.Setting.ColorSetting.AddEventDesignSettingSaved(new Penguin.AppCode.Data.Setting.ColorSettingChangedHandler(SettingsSavingEventHandler));
            Penguin.AppCode.HeartRateThread.UpdateTextEvent += PushRateThread_ShowErrorText;
            Penguin.AppCode.HeartRateThread.ServerSettingSavedChangedEvent += PushRateThread_ShowServerSavedSettingChanged;




            getDeltaTime();
            mnuBar.LocationChanged += new EventHandler(mnuBar_LocationChanged);

            // PowerModeChanged is a static SystemEvents event raised on power-state changes such
            // as suspend and resume.
            Microsoft.Win32.SystemEvents.PowerModeChanged += OnPowerChange;
            // Runs on every construction, so the registry value is checked and rewritten if needed
            // each time this form is created.
            SetNewestIEKeyforWebBrowserControl();
        }


        //heart beat when reconnect
        void PushRateThread_ReConnect(object sender, EventArgs e)
        {
            // The reconnect event's sender must be an ErrorNotification; the cast throws for any
            // other type.
            ErrorNotification errorForReconnect = (ErrorNotification)sender;
            StartReconnectPush(errorForReconnect);

        }

        /// <summary>
        /// Resets the raw data and heartbeat, then runs the reconnect on a BackgroundWorker, so the
        /// retries and their one-second sleeps do not block the calling thread. The notification
        /// travels as the worker argument and, on final failure, decides between an error display
        /// and a disconnect.
        /// </summary>
        void StartReconnectPush(ErrorNotification errorForReconnect)
        {
            Penguin.AppCode.Data.Collection.Raw.ReCreateRawInstance();
            //Call Heart beat thread
            Penguin.AppCode.HeartRateThread.Instance().StopHeartBeat();
            // The bare Instance() call fetches the singleton again right after stopping it; the
            // returned value is not kept.
            Penguin.AppCode.HeartRateThread.Instance();

            // heart reconnect
            System.ComponentModel.BackgroundWorker _worker = new System.ComponentModel.BackgroundWorker();
            // Progress reporting carries the 0, 1 and 2 codes that worker_ProgressChanged
            // dispatches on. Cancellation is enabled, but reConnect_DoWork does not check for it.
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += new System.ComponentModel.DoWorkEventHandler(reConnect_DoWork);
            _worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(worker_ProgressChanged);
            // With this argument set, a final failure reports progress 1 and shows this
            // notification.
            _worker.RunWorkerAsync(errorForReconnect);


        }
        /// <summary>
        /// Same as the overload above but passes no argument, so a final failure reports progress 2
        /// and ends in DisconnectedByHeartBeat.
        /// </summary>
        void StartReconnectPush()
        {
            Penguin.AppCode.Data.Collection.Raw.ReCreateRawInstance();
            //Call Heart beat thread
            Penguin.AppCode.HeartRateThread.Instance().StopHeartBeat();
            Penguin.AppCode.HeartRateThread.Instance();


            // heart reconnect
            System.ComponentModel.BackgroundWorker _worker = new System.ComponentModel.BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += new System.ComponentModel.DoWorkEventHandler(reConnect_DoWork);
            _worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(worker_ProgressChanged);
            _worker.RunWorkerAsync();


        }
        //heart beat thread when is called to do reconnect
        void reConnect_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and makes at most four attempts; a SERVER_NORMAL result
            // breaks out of the loop early.
            CommonUtility.WriteLog(StatusCodes.WRITE_LOG_RECONECT_BEGIN, ConstClass.LOG_COMMON);
            HttpResult result = new HttpResult();
            // Number of attempts. Example: if attempts one to three fail and the fourth returns
            // SERVER_NORMAL, the loop ends with a normal result. If all four fail, the fourth
            // result decides the outcome, after about four seconds spent in sleeps.
            int en = 4;
            for (int i = 0; i < en; i++)
            {
                result = LoadDataByDisconnect((BackgroundWorker)sender);
                if ((result.sCode == ServerCommunicationStatus.SERVER_NORMAL))
                {
                    break;
                }
                else
                {
                    // Between attempts the raw data and heartbeat are reset the same way
                    // StartReconnectPush does before the first attempt.
                    Penguin.AppCode.Data.Collection.Raw.ReCreateRawInstance();
                    //Call Heart beat thread
                    Penguin.AppCode.HeartRateThread.Instance().StopHeartBeat();
                    Penguin.AppCode.HeartRateThread.Instance();
                    System.Threading.Thread.Sleep(1000);
                } 
            }
            // On failure no chart data is cleared and HeartBeatFisFatal is left as it was.
            if (result.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                if (e.Argument != null)
                {

                    // The argument given to RunWorkerAsync comes back here and is passed to
                    // worker_ProgressChanged as the progress user state.
                    ErrorNotification errorData = (ErrorNotification)e.Argument;

                    ((BackgroundWorker)sender).ReportProgress(1, errorData);
                }
                else
                {
                    ((BackgroundWorker)sender).ReportProgress(2);
                }
                return;
            }
            else
            {
                // On success the chart data cache is cleared and HeartBeatFisFatal is set before
                // the success log entry is written.
                Penguin.AppCode.Chart.ChartDataManager.ClearAllChartData();

                Penguin.AppCode.HeartRateThread.Instance().HeartBeatFisFatal = true;
                CommonUtility.WriteLog(StatusCodes.WRITE_LOG_RECONECT_SUCCESS, ConstClass.LOG_COMMON);

            }
        }


        //Hide/Show userinfo
        public void ShowHideUserInfo(int showHideUserInfo)
        {
            titleBar1.ShowHideUserInfoBySetting(showHideUserInfo);
        }

        /// <summary>
        /// Worker proccess change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Code 0 comes from LoadDataByDisconnect once PushServer succeeds, so the heartbeat
            // restarts while the remaining requests are still running. Code 1 carries an
            // ErrorNotification for ShowErrorPush, and code 2 is a failure with no notification.
            // Other values are ignored. ProgressChanged is raised through the synchronization
            // context that was current when RunWorkerAsync was called.
            if (e.ProgressPercentage == 0)
            {
                Penguin.AppCode.HeartRateThread.Instance().StartHeartBeat();
            }
            else if (e.ProgressPercentage == 1)
            {
                ErrorNotification errorDt = (ErrorNotification)e.UserState;
                ShowErrorPush(errorDt);
            }
            else if (e.ProgressPercentage == 2)
            {
                DisconnectedByHeartBeat();
            }
        }

        //Load data function
        HttpResult LoadDataByDisconnect(BackgroundWorker reConnect)
        {
            // Order matters: placeholders first, then the push connection, then each data request.
            // The first non-normal result is returned at once and the later requests are skipped.
            HttpResult result = new HttpResult();
            //Init Ochart Log value
            Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs.Clear();
            //Init price list setting
            Penguin.AppCode.Data.Collection.Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Clear();
            // For each master currency pair, one chart log with a single all-placeholder OHLC
            // entry and one price row are added. With zero pairs both lists stay empty.
            for (int i = 0; i < Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master.Count; i++)
            {
                chartDtos completeChartDto;
                completeChartDto = new chartDtos();
                completeChartDto.chartLogDtos = new List<chartLogDtos>();
                completeChartDto.symbolCode = Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master[i].SymbolCode;
                //init data futre chart
                chartLogDtos chartLog;
                chartLog = new chartLogDtos();
                chartLog.askOpenPrice = "-.-----";
                chartLog.askHighPrice = "-.-----";
                chartLog.askLowPrice = "-.-----";
                chartLog.askClosePrice = "-.-----";
                chartLog.bidOpenPrice = "-.-----";
                chartLog.bidHighPrice = "-.-----";
                chartLog.bidLowPrice = "-.-----";
                chartLog.bidClosePrice = "-.-----";
                completeChartDto.chartLogDtos.Add(chartLog);
                Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs.Add(completeChartDto);

                //init item of price list
                PriceAndQuotation priceAndQuotationDto;
                priceAndQuotationDto = new PriceAndQuotation();
                priceAndQuotationDto.SymbolCode = Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master[i].SymbolCode;
                priceAndQuotationDto.OpenPrice = "-.-----";
                priceAndQuotationDto.HighPrice = "-.-----";
                priceAndQuotationDto.LowPrice = "-.-----";
                priceAndQuotationDto.PreviousClosePrice = "-.-----";
                Penguin.AppCode.Data.Collection.Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Add(priceAndQuotationDto);
            }

            //Connect push server
            result = PushServer();
            // A push failure returns before progress 0 is reported, so the heartbeat is not
            // restarted for this attempt.
            if (result.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                return result;
            }
            // Reports progress 0 so worker_ProgressChanged starts the heartbeat, while the
            // requests below go on in this worker.
            reConnect.ReportProgress(0);
            //request get setting
            result = Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().GetAutoSettlementSetting();
            if (result.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                return result;
            }

            // request get balance information
            result = Penguin.AppCode.Data.Collection.Raw.Instance().UpdateAccount();
            if (result.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                return result;
            }

            //request get Period Summary
            result = Penguin.AppCode.Data.Collection.Raw.Instance().GetPeriodSummary();
            if (result.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                return result;
            }

            //update chart log
            result = UpdateChartLog();
            if (result.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                return result;
            }

            //request order list
            result = Penguin.AppCode.Data.Collection.RawOrderList.Instance().UpdateOrderInformation();
            if (result.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                return result;
            }
            //request position
            result = Penguin.AppCode.Data.Collection.RawPosition.Instance().UpdatePositionSearch();
            if (result.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                return result;
            }
            //request position summary
            result = Penguin.AppCode.Data.Collection.RawPosition.Instance().UpdatePositionSumary();
            if (result.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                return result;
            }

            // The position-search index is built after positions and their summary are loaded, and
            // before the init price list request.
            Penguin.AppCode.Data.Collection.CurencyPairs.Instance().CreateCurrencyPairIndexForPositionSearch();
            //request init price list
            result = Penguin.AppCode.Data.Collection.Raw.Instance().UpdateInitPriceListSetting();
            // The init price list result is returned whatever its code, and it becomes the
            // attempt's outcome.
            return result;
        }

        #region

        /// <summary>
        /// Request chartdata multi symbol
        /// </summary>
        /// <returns></returns>
        public static HttpResult UpdateChartLog()
        {
            // Asks the export server for one medium OHLC chart entry per master currency pair,
            // then merges each returned entry into the held chart log for the same symbol.
            HttpResult result = new HttpResult();

            //Create URL
            string strUrl = ConstClass.URL_Export_Server + ConstClass.URL_RESPONSE_DATA;

            chartDataMultipleSymbolsDtos chartlog = new chartDataMultipleSymbolsDtos();
            List<chartDataDtos> list = new List<chartDataDtos>();
            for (int i = 0; i < Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master.Count; i++)
            {
                chartDataDtos rel;
                rel = new chartDataDtos();
                rel.symbolCode = Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master[i].SymbolCode;
                rel.makingType = ((int)ReceiveType.Medium).ToString() ?? "";
                rel.chartType = ((int)ChartLogType.OHLC).ToString() ?? "";
                // maxCount is "1", and the merge below looks only at index 0 of each returned
                // entry list.
                rel.maxCount = "1";
                list.Add(rel);
            }
            chartlog.ChartDataDtos = list;
            // The session id comes from the PDBase singleton, so a valid session must already
            // exist before this request.
            chartlog.SessionId = PDBase.Instance().SessionId;
            string json = chartlog.ToJson();
            var httpUtil = new HttpUtil();
            var resultRequest = httpUtil.WebMethod(json, strUrl);

            //Parse json
            if (resultRequest.sCode == ServerCommunicationStatus.SERVER_NORMAL)
            {
                chartlog.ParseJson(resultRequest.sRespJson);
                #region Update data .ief order price coincides with high or low price
                // A returned symbol with no matching held chart log, or with an empty entry list,
                // leaves the held data unchanged.
                foreach (var chartlogDto in chartlog.ChartDtos)
                {
                    for (var i = 0; i < Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs.Count; i++)
                    {
                        if (chartlogDto.symbolCode == Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i].symbolCode)
                        {
                            if (chartlogDto.chartLogDtos.Count > 0)
                            {
                                //Start
                                chartLogDtos _chart_log_dtos_temp = chartlogDto.chartLogDtos[0];
                                // Values use the current culture. A held value that does not
                                // parse, such as the "-.-----" placeholder written by
                                // LoadDataByDisconnect, gives way to the returned value.
                                double _ask_high_price_new = Double.Parse(chartlogDto.chartLogDtos[0].askHighPrice);
                                double _ask_low_price_new = Double.Parse(chartlogDto.chartLogDtos[0].askLowPrice);
                                double _bid_high_price_new = Double.Parse(chartlogDto.chartLogDtos[0].bidHighPrice);
                                double _bid_low_price_new = Double.Parse(chartlogDto.chartLogDtos[0].bidLowPrice);
                                double _held_price;
                                // A high keeps the larger of the held and new values, and a low
                                // keeps the smaller, so an extreme seen before the request is not
                                // lost. Example: held ask high 1.2350 and returned 1.2340 gives
                                // 1.2340 < 1.2350, so the held 1.2350 string stays; a returned
                                // 1.2360 would be kept instead.
                                if (Double.TryParse(Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i].chartLogDtos[0].askHighPrice, out _held_price) && _ask_high_price_new < _held_price)
                                {
                                    _chart_log_dtos_temp.askHighPrice = Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i].chartLogDtos[0].askHighPrice;
                                }
                                // Example: held ask low 1.2300 and returned 1.2310 gives 1.2310 >
                                // 1.2300, so the held low is kept.
                                if (Double.TryParse(Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i].chartLogDtos[0].askLowPrice, out _held_price) && _ask_low_price_new > _held_price)
                                {
                                    _chart_log_dtos_temp.askLowPrice = Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i].chartLogDtos[0].askLowPrice;
                                }
                                if (Double.TryParse(Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i].chartLogDtos[0].bidHighPrice, out _held_price) && _bid_high_price_new < _held_price)
                                {
                                    _chart_log_dtos_temp.bidHighPrice = Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i].chartLogDtos[0].bidHighPrice;
                                }
                                if (Double.TryParse(Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i].chartLogDtos[0].bidLowPrice, out _held_price) && _bid_low_price_new > _held_price)
                                {
                                    _chart_log_dtos_temp.bidLowPrice = Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i].chartLogDtos[0].bidLowPrice;
                                }
                                // The held logTime is carried over, so the merged entry keeps the
                                // time stamp it had before the request.
                                _chart_log_dtos_temp.logTime = Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i].chartLogDtos[0].logTime;
                                //End 
                                chartlogDto.chartLogDtos[0] = _chart_log_dtos_temp;
                                Penguin.AppCode.Chart.Data.OHLC.Instance().ChartLogs[i] = chartlogDto;
                                // The search stops at the first held chart log with a matching
                                // symbol.
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
            // The result code is copied back even when it is not SERVER_NORMAL, which callers
            // compare it against.
            result.sCode = resultRequest.sCode;
            result.sMessage = resultRequest.sMessage;
            result.sStatus = resultRequest.sStatus;
            return result;
        }
        #endregion

        #region Temporar server push
        private HttpResult PushServer()
        {
            // Three calls go through one HttpUtil: connect, login and filtering. Each failure
            // copies the code, message and status of that response and returns. Success reports
            // only SERVER_NORMAL, with no message or status.
            HttpResult result = new HttpResult();
            string strurlConnect = ConstClass.URL_Push_Server + ConstClass.URL_PUSH_CONNECT;
            string strurlLogin = ConstClass.URL_Push_Server + ConstClass.URL_PUSH_LOGIN;
            string strurlFiltering = ConstClass.URL_Push_Server + ConstClass.URL_PUSH_FILTERING;
            string json = "";
            HttpUtil httpUtil = new HttpUtil();
            Connect connectData = new Connect();
            connectData.Channel = "0";
            connectData.CompanyId = "SE";
            connectData.AppliVer = "10";
            connectData.ApiKey = ConstClass.push_API_Key;
            json = connectData.ToJson();
            //Connect to server
            var rs = httpUtil.WebMethod(json, strurlConnect);
            if (rs.sCode == ServerCommunicationStatus.SERVER_NORMAL)
            {
                // ParseJson fills connectData from the connect response, and its SessionId and
                // AuthSeed feed the login step.
                connectData.ParseJson(rs.sRespJson);
            }
            else
            {
                result.sCode = rs.sCode;
                result.sMessage = rs.sMessage;
                result.sStatus = rs.sStatus;
                return result;
            }

            //login server       

            json = new PushLogin()
            {
                SessionId = connectData.SessionId,
                UserId = Penguin.Data.Login.LoginInstance().LoginInfoDto.UserId
            }.ToJson();

            // The hash covers CompanyId, ApiKey, AuthSeed and SessionId joined with colons. It is
            // stored on the PushLogin singleton with the session id, and set as this httpUtil's
            // Auth_Key before login and filtering are posted through it.
            string MD5Has = AesHelper.GetMd5Hash(connectData.CompanyId + ":" + connectData.ApiKey + ":" + connectData.AuthSeed + ":" + connectData.SessionId);
            PushLogin.PushLoginInstance().PushMD5Hash = MD5Has;
            PushLogin.PushLoginInstance().PushSessionID = connectData.SessionId;
            httpUtil.Auth_Key = MD5Has;

            //Login server
            rs = httpUtil.WebMethod(json, strurlLogin);
            if (rs.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                result.sCode = rs.sCode;
                result.sMessage = rs.sMessage;
                result.sStatus = rs.sStatus;
                return result;
            }

            //Server push setting
            Filtering filtering = new Filtering();
            List<string> symboCodes = new List<string>();
            // Filtering lists every master currency pair code, with sequence number "1" and the
            // new push session id.
            for (int i = 0; i < Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master.Count; i++)
            {
                symboCodes.Add(Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master[i].SymbolCode);
            }
            filtering.SymbolCodes = symboCodes;
            filtering.SequenceNumber = "1";
            filtering.SessionId = connectData.SessionId;
            json = filtering.ToJson();
            //send request
            rs = httpUtil.WebMethod(json, strurlFiltering);
            if (rs.sCode != ServerCommunicationStatus.SERVER_NORMAL)
            {
                result.sCode = rs.sCode;
                result.sMessage = rs.sMessage;
                result.sStatus = rs.sStatus;
                return result;
            }
            else
            {
                result.sCode = ServerCommunicationStatus.SERVER_NORMAL;
                return result;
            }

        }
        #endregion Temporar server push

        #region Browser emulation version
        private void SetNewestIEKeyforWebBrowserControl()
        {

            // Chooses a browser-emulation value from the WebBrowser control's major version. It
            // writes that value under the current user's FEATURE_BROWSER_EMULATION key, named
            // after the running executable, which sets the rendering mode for WebBrowser controls
            // in this process.
            int WBVersion;
            int IEValue;

            // A throwaway WebBrowser is created only to read its version, and the using block
            // disposes it.
            using (WebBrowser Webpage = new WebBrowser())
            {
                WBVersion = Webpage.Version.Major;

            }

            // Example: a major version of 11 or more gives 11001, 10 gives 10001, 9 gives 9999, 8
            // gives 8888, and any other version gives 7000.
            if (WBVersion >= 11)
            {

                IEValue = 11001;

            }

            else if (WBVersion == 10)
            {

                IEValue = 10001;

            }

            else if (WBVersion == 9)
            {

                IEValue = 9999;

            }

            else if (WBVersion == 8)
            {

                IEValue = 8888;

            }

            else
            {

                IEValue = 7000;

            }


            // Any registry error is logged by its stack trace and otherwise ignored, so the
            // constructor carries on.
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", true);

                // When the key is missing it is created, and the value is written without checking
                // for an existing entry.
                if (key == null)
                {
                    Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION");

                    RegistryKey main = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl", true);

                    main.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION");

                    main.Close();

                    key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", true);
                    // The value name is the process name plus ".exe", so a renamed executable gets
                    // an entry of its own.
                    key.SetValue(Process.GetCurrentProcess().ProcessName + ".exe", IEValue, RegistryValueKind.DWord);
                    key.Close();
                }
                else
                {
                    // For an existing key, the value is written only when no entry for this
                    // executable already holds IEValue; an entry holding another number is
                    // overwritten.
                    string[] keyvalue = key.GetValueNames();

                    bool havekeyvalue = false;

                    string programname = Process.GetCurrentProcess().ProcessName + ".exe";

                    if (keyvalue != null)
                    {
                        for (int i = 0; i < keyvalue.Length; i++)
                        {
                            if (keyvalue[i] == programname)
                            {
                                // The stored value is read back as text and parsed as an int
                                // before the comparison.
                                if (int.Parse(key.GetValue(keyvalue[i]).ToString()) == IEValue)
                                {
                                    havekeyvalue = true;
                                    break;
                                }
                            }


                        }

                    }

                    if (!havekeyvalue)
                    {
                        key.SetValue(programname, IEValue, RegistryValueKind.DWord);

                    }
                    key.Close();
                }

            }
            catch (Exception ex)
            {
                CommonUtility.WriteLog(ex.StackTrace, ConstClass.LOG_COMMON);

            }
        }
        #endregion Browser emulation version

        #region Heart beat charse value

        private void PushRateThread_ShowServerSavedSettingChanged(object sender, EventArgs e)
        {
            ShowServerSavedSettingChanged();
        }

        private void ShowServerSavedSettingChanged()
        {
            // BeginInvoke posts the work to the form's thread and returns at once, so the caller
            // is not held up while the dialog is open.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // While _state is 2, the notification is ignored.
                if (_state == 2)
                {
                    return;
                }

                // Notifications that arrive while the dialog is open are dropped when their
                // callback runs.
                if (showServerSettingDlg)
                {
                    return;
                }
                showServerSettingDlg = true;

                // The strings come from the OrderSetting resources in the ja-JP culture, whatever
                // the thread's UI culture is.
                ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
                var cultureInfo = System.Globalization.CultureInfo.CreateSpecificCulture("ja-JP");
                DialogResult dlgRes = CommonUtility.ShowMessage(rm.GetString("MSG0001", cultureInfo), rm.GetString("MSG0002", cultureInfo), rm.GetString("MSG0003", cultureInfo), this);

                // OK saves the settings, closes all workspaces and logs out, in that order. Any
                // other result only clears the flag.
                if (dlgRes == DialogResult.OK)
                {
                    SaveSetting();
                    DoCloseAllWorkSpaces();
                    Logout();
                }

                showServerSettingDlg = false;
            }
              ));
        }
        #endregion Heart beat charse value

        private void PushRateThread_ShowErrorDisconnect(object sender, EventArgs e)
        {
            // Only records the disconnect; no dialog and no reconnect starts here.
            m_IsDisconnect = true;

        }
        private void HRSFX002000_Load(object sender, EventArgs e)
        {
            // Bar visibility comes from the workspace settings. Bar_VisibleChanged is then called
            // directly for the news bar, so its layout is applied even if setting Visible raised
            // no change event.
            tabBar1.InitTabbarModeBySetting();
            toolbar1.Visible = Penguin.AppCode.Data.Workspace.ToolBarVisible;
            newsBar1.Visible = Penguin.AppCode.Data.Workspace.NewsTeLopVisible;
            displayBar1.Visible = Penguin.AppCode.Data.Workspace.DisplayBarVisible;
            Bar_VisibleChanged(newsBar1, null);
            // Settings load after the bars have their visibility.
            LoadSetting();
        }

        public void UpdateNewstelopSpeed(int newstelopSpeed)
        {
            newsBar1.UpdateNewstelopSpeed(newstelopSpeed);
        }

        private void mnuBar_LocationChanged(object sender, EventArgs e)
        {
            // Runs whenever the menu bar moves. Only a move to the top edge applies the fixed
            // standard layout: title bar at 0, menu bar at 28, panel at 52 and tab bar at 708.
            if (mnuBar.Location.Y == 0)
            {
                #region Standard

                // Removing and re-adding the four controls resets their order in the Controls
                // collection, with the tab bar first and the title bar last. Moving the menu bar
                // to Y 28 raises LocationChanged again, but since Y is no longer 0 the layout is
                // not repeated.
                this.Controls.Remove(panel1);
                this.Controls.Remove(mnuBar);
                this.Controls.Remove(titleBar1);
                this.Controls.Remove(tabBar1);

                panel1.Location = new Point(0, 52);
                mnuBar.Location = new Point(0, 28);
                titleBar1.Location = new Point(0, 0);
                tabBar1.Location = new Point(0, 708);
                this.Controls.Add(tabBar1);
                this.Controls.Add(panel1);
                this.Controls.Add(mnuBar);
                this.Controls.Add(titleBar1);

                #endregion

            }
        }

        private void PushRateThread_ShowErrorText(object sender, HeartRateThread.ShowErrorText e)
        {
            ShowErrorTextPull(e.CodeErr, e.ERROR_MESSAGE_OTHER);
        }

        private void PushRateThread_ShowErrorPush(object sender, HeartRateThread.ShowErrorPush e)
        {
            ShowErrorPush(e.errorDt);
        }

        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            // Only writes a console line; nothing on the form changes when design settings are
            // saved.
            Console.WriteLine("Setting RateInfoSpeed changed");
        }


        /// <summary>
        /// Push rate thread show error
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PushRateThread_ShowManternance(object sender, EventArgs e)
        {
            ShowMainternance();
        }

        private void mnuBar_Paint(object sender, PaintEventArgs e)
        {
            // The start and end colours are the same ThemeManager colour, so the 90-degree
            // gradient paints one solid colour across the whole menu bar.
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, mnuBar.Width, mnuBar.Height);
            LinearGradientBrush b = new LinearGradientBrush(r, ColorPatterns.gcClientColor, ColorPatterns.gcClientColor, 90);
            g.FillRectangle(b, r);
        }


        protected override void OnResizeBegin(EventArgs e)
        {
            base.OnResizeBegin(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Anchor mode resizes by workspace only when no restore is pending and the window is
            // not minimized. A pending restore fires each current-workspace form's resize event
            // once instead. Minimizing in anchor mode falls through to the later branches, which
            // clear isrecstore.
            if (Penguin.AppCode.Data.Workspace.Anchor && !isrecstore && WindowState != FormWindowState.Minimized)
            {
                if (_mdiClient != null)
                {
                    // oldSize keeps a height of at least 25. Example: oldSize (800, 10) with an
                    // MDI client 1024 wide becomes (1024, 25) before ResizeFormByWorkspace runs.
                    if (oldSize.Height < 25)
                    {
                        oldSize = new Size(_mdiClient.Size.Width, 25);
                    }

                    ResizeFormByWorkspace();
                }
            }
            else if (isrecstore)
            {

                foreach (MDIForm item in Penguin.AppCode.Data.Workspace.Current.AllMDIForm)
                {
                    item.AutoFireResizeEvent();
                }
                // The restore flag is used once, then cleared.
                isrecstore = false;
            }
            else
            {
                isrecstore = false;
            }

            #region Save normal size

            if (WindowState == FormWindowState.Normal)
            {
                normalSize = this.Size;
            }
            #endregion

            #region Get Previous State

            if (_preState != this.WindowState)
            {
                _preState = this.WindowState;
            }
            #endregion

            #region Update guestion

            // On every resize the display bar is laid out to the full client width, then Refresh
            // repaints the whole form straight away.
            displayBar1.ResizeControls(this.ClientRectangle.Width);

            #endregion
            this.Refresh();

        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            // In anchor mode with an MDI client, only forms in workspaces that are not activated
            // start resizing by ratio, and forms of the activated workspace are left alone here.
            // Without anchoring, forms in every workspace recompute their ratio from the new
            // parent size.
            if (Penguin.AppCode.Data.Workspace.Anchor)
            {
                if (_mdiClient != null)
                {
                    foreach (Penguin.AppCode.Data.Workspace item in Penguin.AppCode.Data.Workspace.Workspaces)
                    {
                        if (item.isActivated == false)
                        {
                            foreach (MDIForm items in item.AllMDIForm)
                            {
                                items.StartResizeFollowRatio();

                            }
                        }
                    }
                }
            }
            else
            {
                foreach (Penguin.AppCode.Data.Workspace item in Penguin.AppCode.Data.Workspace.Workspaces)
                {
                    foreach (MDIForm items in item.AllMDIForm)
                    {
                        items.CalculateRatioByParentResize();
                    }
                }
            }

        }
    }
}
