/*
 * Shows a startup form that signs the user in and then loads the trading data the main screens
 * need, running the work on a BackgroundWorker so the progress bar keeps updating. One of three
 * constructors chooses where the credentials come from: the shared login form, a passed-in Login,
 * or query-string values for an in-house agency login. The constructor then prepares the per-user
 * save folder and starts the worker. DoWork calls LoadData, a fixed chain of web calls in which
 * the first non-success response ends the chain and becomes the worker's result, while
 * ReportProgress moves the bar and captions through ten steps. RunWorkerCompleted then either
 * records the error and restarts the application, or picks the next main form through
 * Program.runningForm, with the fields kind, numberOfService and masterData shared between the
 * worker thread and the UI-thread handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Data;
using System.Text.RegularExpressions;
using System.Threading;
using Penguin.Controls.CustomControl;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Globalization;
using System.Collections.Specialized;
using Penguin.Core;
using Penguin.Core.HTTP;
using System.Resources;
using System.Reflection;
using System.IO.Compression;
using Penguin.AppCode.Chart.Data;
using Penguin.Core.Security;
using System.Xml.Serialization;
using Penguin.Languages;
using NetworkHelper = Penguin.Core.HTTP.PIXAPI;
using HttpResponseResult = Penguin.Core.HTTP.PIXAPIResponse;

namespace Penguin.Forms
{
    /// <summary>
    /// 起動中表示
    /// </summary>
    public class HRSFX001001 : MasterForm
    {
        /// <summary>
        /// BackgroundWorkerで利用する列挙型
        /// </summary>
        private enum KindOfError
        {
            /// <summary>
            /// Stored in kind by the login steps. OpenLoginForm treats LoginError alone specially,
            /// showing the server message as is, while any other value also adds the status to the
            /// text.
            /// </summary>
            None = 0,
            WebException = 1,
            LoginError = 2,
        }

        //デリゲート
        private delegate void ProgressData();
        #region Public Members
        /// <summary>
        /// Public value; the agency constructor replaces it with the flagLogin1 resource.
        /// </summary>
        public string flagLogin = HRSFX001001_Resource.flagLogin;
        #endregion
        #region Private Members

        /// <summary>
        /// Index of the last progress step reported, or -1 before the first report. It reaches 9
        /// only through the final ReportProgress(100, 9) in LoadData, and RunWorkerCompleted treats
        /// anything below 9 as a failed start.
        /// </summary>
        private int numberOfService = -1;
        /// <summary>
        /// Error category of the last failed login step, held as the int of a KindOfError value;
        /// reset to None in the constructors and again at the start of DoWork.
        /// </summary>
        private int kind = (int)KindOfError.None;
        /// <summary>
        /// Localized prefix that DoWork combines with masterData entries 1 to 8 to build their step
        /// captions.
        /// </summary>
        private string getMasterText;
        /// <summary>
        /// Localized word appended after the percentage in label2, so a report of 40 shows "40%"
        /// followed by this text.
        /// </summary>
        private string strcomplete;
        private const string FORMTITLE = "FormTitle";
        private const string FORMTITLE_DEMO = "FormTitle_Demo";
        /// <summary>
        /// Percentage sent with the first progress report (step 0); the later steps pass literal
        /// values from 20 to 100.
        /// </summary>
        private const int MAXPROGRESS = 10;
        private const string ALERTSOUND = "/alert.wav";
        private const string DEALSOUND = "/contract.wav";
        private const string STANDARD_SOUND = "/standard.wav";
        /// <summary>
        /// Values compared with AppInfo.ScreenType. The agency constructor sets 3, which makes
        /// LoadData skip the automatic settlement call and LoadDefaultScreen pick the agency
        /// workspace.
        /// </summary>
        private const int SCREEN_TYPE_GE1001 = 1;
        private const int SCREEN_TYPE_TRADE = 2;
        private const int SCREEN_TYPE_TRADE_AGENCY = 3;
        /// <summary>
        /// Runs DoWork off the UI thread; each constructor creates and starts it as its last step,
        /// and OnClosed disposes it.
        /// </summary>
        private BackgroundWorker worker = null;

        // Login Server to MyAPP
        private PushHandler pushThread;

        /// <summary>
        /// Set only by the constructor that takes a Login; when true, LoginProcess and
        /// LoginMFAProcess send tmpLogin instead of HRSFX001000.Login.
        /// </summary>
        private bool m_IsGetFromTempFile;
        private Penguin.Data.Login tmpLogin;
        /// <summary>
        /// Non-null only after the agency constructor. LoadData then skips its own login step, and
        /// OpenForm and OpenLoginForm switch to their agency variants.
        /// </summary>
        private NameValueCollection queryStringNameValue;

        private IContainer components;
        private Panel panel1;
        private Label label2;
        private ProgressBar progressBar1;
        private Label label1;
        private PictureBox pictureBox1;
        private Label label3;

        /// <summary>
        /// Caption shown in label1 for each progress step, indexed by the UserState passed to
        /// ReportProgress (0 to 9). DoWork rewrites entries 0 to 8 into localized captions before
        /// the first report, and entry 9 stays empty, so label1 is cleared at 100%. Declared
        /// volatile because the worker thread writes it and the UI thread reads it.
        /// </summary>
        private volatile string[] masterData =
            {
                WebAPI.GetMarketData,
                WebAPI.GetBusinessDayData,
                WebAPI.GetUpdatePushServerData,
                WebAPI.GetUsersData,
                WebAPI.UpdateOrderData,
                WebAPI.UpdatePositionData,
                WebAPI.CreateIndexForMarginData,
                WebAPI.NotificationData,
                WebAPI.GetMarketData,
                String.Empty,
                String.Empty
            };

        /// <summary>
        /// Resource lookup for the captions; the constructors and DoWork read the LOADING,
        /// GETTINGMASTER, COMPLETED and CONNECT keys through it with the form's _culInfo.
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX001000));

        /// <summary>
        /// These hold resource keys, not display text; the agency constructor swaps them for the
        /// ...1 variants before any lookup is made.
        /// </summary>
        private string GETTINGMASTER = HRSFX001001_Resource.GETTINGMASTER;
        private string LOADING = HRSFX001001_Resource.LOADING;
        private string COMPLETED = HRSFX001001_Resource.COMPLETED;
        private string CONNECT = HRSFX001001_Resource.CONNECT;
        /// <summary>
        /// File that CreateSettingFile writes to. Each constructor replaces this startup-folder
        /// value with a path under the per-user save folder.
        /// </summary>
        private string PATH = Application.StartupPath + HRSFX001001_Resource.PATH;
        #endregion

        #region Constructor
        /// <summary>
        /// Used when the shared login form supplies the credentials, so LoginProcess reads
        /// HRSFX001000.Login. The field initializers have already filled masterData from WebAPI and
        /// set the resource keys.
        /// </summary>
        public HRSFX001001()
        {
            InitializeComponent();
            // Order settings and the Raw instance are prepared before the worker starts, because
            // LoadData reads Raw.Instance() for accounts, the period summary and the initial price
            // list.
            Penguin.AppCode.Data.Setting.OrderSetting.LoadSetting();
            Raw.CreateRawInstance();

            // Push handler singleton; PushServer starts it only after the push login and filtering
            // calls succeed.
            pushThread = PushHandler.Instance();

            string appname = HRSFX001001_Resource.HRSFX_STRING + Assembly.GetEntryAssembly().GetName().Name;

            string LocalFolder = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            string RoamingFolder = Directory.GetParent(LocalFolder).FullName;

            string saveFolder = string.Empty;
            // OSのバージョンに応じて設定フォルダのパスを決める
            if (Environment.OSVersion.Version.Major < 6)
            {
                // A major OS version below 6 uses the first parent level. appname is joined by
                // plain concatenation, so any separator has to come from the HRSFX_STRING
                // resource.
                saveFolder = LocalFolder + appname;
            }
            else
            {
                saveFolder = RoamingFolder + appname;
            }
            // Creating the folder lets CreateSettingFile open PATH later without a missing
            // directory.
            if (!Directory.Exists(saveFolder))
            {
                Directory.CreateDirectory(saveFolder);
            }

            // PATH now points into the per-user folder, replacing the startup-folder value from
            // the field initializer.
            PATH = saveFolder + HRSFX001001_Resource.PATH;


            this.setupControlsEN();

            // Reset here because the designer sets the bar to 90.
            this.progressBar1.Value = 0;

            this.label1.Text = rm.GetString(LOADING, _culInfo);
            getMasterText = rm.GetString(GETTINGMASTER, _culInfo);
            strcomplete = rm.GetString(COMPLETED, _culInfo);
            // The percentage label starts at 0% with the localized completion word.
            this.label2.Text = @"0%" + strcomplete;

            this.progressBar1.Visible = true;
            kind = (int)KindOfError.None;
            // Cleared so that no next form is chosen until OpenForm sets one after a fully
            // successful load.
            Program.runningForm = Program.MainForm.None;

            this.label3.Visible = false;
            this.label1.Visible = true;

            this.BackColor = Color.FromArgb(243, 243, 243);

            this.label2.Visible = true;
            this.label1.ForeColor = AppInfo.FontColor;
            this.label2.ForeColor = AppInfo.FontColor;
            this.label3.ForeColor = AppInfo.FontColor;

            // BackgroundWorker用スレッドの準備
            this.worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            // DoWork runs on a pool thread. ProgressChanged and RunWorkerCompleted are raised back
            // on the UI thread that started the worker, which is why those handlers can touch
            // controls.
            worker.DoWork += new DoWorkEventHandler(this.DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);

            //非同期（メソッド）の起動
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Used when credentials arrive as a Login object. It sets the fields again, with
        /// masterData taken from resources, and then acts like the default constructor, except that
        /// m_IsGetFromTempFile routes both login calls to this object.
        /// </summary>
        public HRSFX001001(Penguin.Data.Login login)
        {
            rm = new ResourceManager(typeof(Penguin.Languages.HRSFX001000));
            GETTINGMASTER = HRSFX001001_Resource.GETTINGMASTER;
            LOADING = HRSFX001001_Resource.LOADING;
            COMPLETED = HRSFX001001_Resource.COMPLETED;
            CONNECT = HRSFX001001_Resource.CONNECT;
            masterData = new string[]
            {
                HRSFX001001_Resource.masterData,
                HRSFX001001_Resource.masterData1,
                HRSFX001001_Resource.masterData2,
                HRSFX001001_Resource.masterData3,
                HRSFX001001_Resource.masterData4,
                HRSFX001001_Resource.masterData5,
                HRSFX001001_Resource.masterData6,
                HRSFX001001_Resource.masterData7,
                HRSFX001001_Resource.masterData,
                String.Empty,
                String.Empty
            };
            flagLogin = HRSFX001001_Resource.flagLogin;
            PATH = Application.StartupPath + HRSFX001001_Resource.PATH;
            InitializeComponent();
            Penguin.AppCode.Data.Setting.OrderSetting.LoadSetting();
            Raw.CreateRawInstance();

            pushThread = PushHandler.Instance();

            string appname = HRSFX001001_Resource.HRSFX_STRING + Assembly.GetEntryAssembly().GetName().Name;

            string LocalFolder = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            string RoamingFolder = Directory.GetParent(LocalFolder).FullName;

            string saveFolder = string.Empty;
            // OSのバージョンに応じて設定フォルダのパスを決める
            if (Environment.OSVersion.Version.Major < 6)
            {
                saveFolder = LocalFolder + appname;
            }
            else
            {
                saveFolder = RoamingFolder + appname;
            }
            if (!Directory.Exists(saveFolder))
            {
                Directory.CreateDirectory(saveFolder);
            }

            PATH = saveFolder + HRSFX001001_Resource.PATH;

            // Both values must be in place before RunWorkerAsync, because LoginProcess reads them
            // on the worker thread.
            this.tmpLogin = login;
            m_IsGetFromTempFile = true;

            this.setupControlsEN();

            this.progressBar1.Value = 0;

            this.label1.Text = rm.GetString(LOADING, _culInfo);
            getMasterText = rm.GetString(GETTINGMASTER, _culInfo);
            strcomplete = rm.GetString(COMPLETED, _culInfo);
            this.label2.Text = @"0%" + strcomplete;

            this.progressBar1.Visible = true;
            kind = (int)KindOfError.None;
            Program.runningForm = Program.MainForm.None;

            this.label3.Visible = false;
            this.label1.Visible = true;

            this.BackColor = Color.FromArgb(243, 243, 243);

            this.label2.Visible = true;
            this.label1.ForeColor = AppInfo.FontColor;
            this.label2.ForeColor = AppInfo.FontColor;
            this.label3.ForeColor = AppInfo.FontColor;

            // BackgroundWorker用スレッドの準備
            this.worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(this.DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);

            //非同期（メソッド）の起動
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Builds an in-house agency session from query-string values. It switches every resource
        /// key to its ...1 variant, marks the screen type as agency and signs in here, on the UI
        /// thread, before the worker exists, so LoadData later skips its own login step.
        /// </summary>
        public HRSFX001001(NameValueCollection nameValue)
        {
            rm = new ResourceManager(typeof(Penguin.Languages.HRSFX001000));
            GETTINGMASTER = HRSFX001001_Resource.GETTINGMASTER1;
            LOADING = HRSFX001001_Resource.LOADING1;
            COMPLETED = HRSFX001001_Resource.COMPLETED1;
            CONNECT = HRSFX001001_Resource.CONNECT1;
            masterData = new string[]
            {
                HRSFX001001_Resource.masterData8,
                HRSFX001001_Resource.masterData9,
                HRSFX001001_Resource.masterData10,
                HRSFX001001_Resource.masterData11,
                HRSFX001001_Resource.masterData12,
                HRSFX001001_Resource.masterData13,
                HRSFX001001_Resource.masterData14,
                HRSFX001001_Resource.masterData15,
                HRSFX001001_Resource.masterData8,
                String.Empty,
                String.Empty
            };
            flagLogin = HRSFX001001_Resource.flagLogin1;
            PATH = Application.StartupPath + HRSFX001001_Resource.PATH1;
            InitializeComponent();
            Penguin.AppCode.Data.Setting.OrderSetting.LoadSetting();

            queryStringNameValue = nameValue;
            // Setting the agency screen type here affects LoadData's settlement step and the
            // default workspace choice.
            AppInfo.ScreenType = SCREEN_TYPE_TRADE_AGENCY;


            if (nameValue != null)
            {
                string mode = "";
                string id = "";
                string time = "";
                // Only three keys are read, each compared exactly with its resource string; a
                // missing key leaves its value empty.
                foreach (string key in nameValue.Keys)
                {
                    if (key == HRSFX001001_Resource.key)
                    {
                        mode = nameValue[HRSFX001001_Resource.key];
                    }
                    else if (key == HRSFX001001_Resource.key1)
                    {
                        id = nameValue[HRSFX001001_Resource.key1];
                    }
                    else if (key == HRSFX001001_Resource.key2)
                    {
                        time = nameValue[HRSFX001001_Resource.key2];
                    }
                }
                // The in-house login runs only when mode equals the agency value; otherwise
                // construction goes on without it. A failed login has already shown its message
                // and called Close inside LoginForInHouseProcess, and this return stops before Raw
                // and the worker are set up.
                if (mode == HRSFX001001_Resource.HRSFX_AGENCY && LoginForInHouseProcess(id, time).sCode != HRSFX001001_Resource.SUCCESS_CODE)
                {
                    return;
                }
            }
            else
            {
                // Without a query string the form is closed and nothing is loaded.
                this.Close();
                return;
            }

            // In this constructor Raw is created only after the in-house login, while the other
            // two constructors create it straight after loading order settings.
            Raw.CreateRawInstance();

            pushThread = PushHandler.Instance();

            string appname = HRSFX001001_Resource.HRSFX_STRING + Assembly.GetEntryAssembly().GetName().Name;

            string LocalFolder = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            string RoamingFolder = Directory.GetParent(LocalFolder).FullName;

            string saveFolder = string.Empty;
            // OSのバージョンに応じて設定フォルダのパスを決める
            if (Environment.OSVersion.Version.Major < 6)
            {
                saveFolder = LocalFolder + appname;
            }
            else
            {
                saveFolder = RoamingFolder + appname;
            }
            if (!Directory.Exists(saveFolder))
            {
                Directory.CreateDirectory(saveFolder);
            }

            // Uses the PATH1 resource for the file name, so the agency path differs from the other
            // two constructors.
            PATH = saveFolder + HRSFX001001_Resource.PATH1;


            this.setupControlsEN();

            this.progressBar1.Value = 0;

            this.label1.Text = rm.GetString(LOADING, _culInfo);
            getMasterText = rm.GetString(GETTINGMASTER, _culInfo);
            strcomplete = rm.GetString(COMPLETED, _culInfo);
            this.label2.Text = HRSFX001001_Resource.ZERO + strcomplete;

            this.progressBar1.Visible = true;
            kind = (int)KindOfError.None;
            Program.runningForm = Program.MainForm.None;

            this.label3.Visible = false;
            this.label1.Visible = true;

            this.BackColor = Color.FromArgb(243, 243, 243);

            this.label2.Visible = true;
            this.label1.ForeColor = AppInfo.FontColor;
            this.label2.ForeColor = AppInfo.FontColor;
            this.label3.ForeColor = AppInfo.FontColor;

            // BackgroundWorker用スレッドの準備
            this.worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(this.DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.RunWorkerCompleted);
            worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);

            //非同期（メソッド）の起動
            worker.RunWorkerAsync();
        }
        #endregion

        #region
        /// <summary>
        /// Returns the version string sent as CheckAppliVer. Outside a ClickOnce network deployment
        /// it is the fixed VERSION resource. Otherwise it is the LASTNUMBER prefix followed by
        /// major, minor and build, each formatted with the TOSTRING format and with no separator
        /// between them; the revision is left out.
        /// </summary>
        internal static String CreateCheckAppVersion()
        {
            if (!System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                return HRSFX001001_Resource.VERSION;
            }

            System.Version vs = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion;
            string lastNumber = HRSFX001001_Resource.LASTNUMBER;
            return lastNumber + vs.Major.ToString(HRSFX001001_Resource.TOSTRING) + vs.Minor.ToString(HRSFX001001_Resource.TOSTRING) + vs.Build.ToString(HRSFX001001_Resource.TOSTRING);
        }
        /// <summary>
        /// 保存されている表示位置があれば反映する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HRSFX001001_Load(object sender, EventArgs e)
        {
            // A value of -1000 in both statics means no position was saved. If either coordinate
            // was set, both are applied, so an m_X of 100 alone moves the form to (100, -1000).
            if (HRSFX001001.m_X != -1000 || HRSFX001001.m_Y != -1000)
                this.Location = new Point(HRSFX001001.m_X, HRSFX001001.m_Y);
        }
        /// <summary>
        /// Signs in an in-house user from a session id and a seed. On success, the parsed reply
        /// fills PDBase's session id and the shared Login instance. On any other code it shows a
        /// message box and closes this form. The raw reply is returned either way so the caller can
        /// test sCode.
        /// </summary>
        public HttpResponseResult LoginForInHouseProcess(string sessionId, string authSeed)
        {
            LoginForInHouseUser loginForInHouseUser = new LoginForInHouseUser();
            loginForInHouseUser.SessionId = sessionId;

            // AuthKey is the MD5 hash of the session id, a hyphen and the seed: an id of "abc"
            // with a seed of "42" hashes "abc-42".
            loginForInHouseUser.AuthKey = AesHelper.GetMd5Hash(sessionId + "-" + authSeed);
            loginForInHouseUser.Locale = HRSFX001001_Resource.LOCALE;
            loginForInHouseUser.CompanyId = HRSFX001001_Resource.COMPANY_ID;
            loginForInHouseUser.Channel = HRSFX001001_Resource.CHANNEL;

            // AppliVer is CheckAppliVer followed by the PLUS resource and the OS version text.
            loginForInHouseUser.CheckAppliVer = CreateCheckAppVersion();
            loginForInHouseUser.AppliVer = loginForInHouseUser.CheckAppliVer + HRSFX001001_Resource.PLUS + System.Environment.OSVersion.ToString();
            loginForInHouseUser.ApiKey = WebAPI.ApiKey;

            string uriString = WebAPI.HTTP_REQUEST + WebAPI.LoginForInHouseUser;
            var networkHelper = new NetworkHelper();
            // Log
            string jsonForLog = loginForInHouseUser.ToJson(true);
            HttpResponseResult tmpObj = networkHelper.WebMethod(jsonForLog, uriString);

            if (tmpObj.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                //Loginにデシリアライズする。
                Connect connect = new Connect();
                loginForInHouseUser.ParseJson(tmpObj.sRespJson);
                PDBase.Instance().SessionId = loginForInHouseUser.UserInfoDto.SessionId;
                Login.Copy(loginForInHouseUser);
                Login.LoginInstance().Channel = loginForInHouseUser.Channel;
                Login.LoginInstance().CompanyId = loginForInHouseUser.CompanyId;
                Login.LoginInstance().Locale = loginForInHouseUser.Locale;
                // The shared login keeps the login id with an empty password, because this path
                // has no password to store.
                Login.LoginInstance().LoginInfoDto = new LoginInfo() { UserId = loginForInHouseUser.UserInfoDto.LoginId, Password = "" };
            }
            else if (tmpObj.sCode == HTTPRESULT.CHECK_MESSAGE_CODE)
            {
                // A check-message response shows sStatus; every other non-success code shows
                // sMessage.
                MessageBox.Show(tmpObj.sStatus);
                Close();
            }
            else if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                MessageBox.Show(tmpObj.sMessage);
                Close();
            }

            return tmpObj;
        }
        /// <summary>
        /// BackgroundWorkerの終了イベント
        /// </summary>
        /// <param name="sender">呼び出し元インスタンス</param>
        /// <param name="e">引数</param>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork becomes a response that holds only its message, so
            // OpenLoginForm can still build error text; otherwise Result holds what LoadData
            // returned.
            PIXAPIResponse resultData = e.Error == null ? e.Result as PIXAPIResponse : new PIXAPIResponse { sMessage = e.Error.Message };
            // numberOfService is 9 only after the last progress report. Any early return from
            // LoadData, or an exception, leaves it lower and sends the user back to login. Both
            // branches close this form after choosing what comes next.
            if (numberOfService < 9)
            {
                this.OpenLoginForm(resultData);
                this.Close();
            }
            else
            {
                this.OpenForm();
                this.Close();
            }
        }

        /// <summary>
        /// ProgressChangeイベントの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数</param>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread for each ReportProgress call. UserState is the step index from
            // 0 to 9 and selects the caption in masterData, while the percentage drives the bar
            // and label2.
            this.progressBar1.Value = e.ProgressPercentage;
            this.label2.Text = e.ProgressPercentage.ToString() + "%" + strcomplete;
            numberOfService = (int)e.UserState;

            this.label1.Text = masterData[numberOfService];

            // Each report also requests account info and refreshes the position list and summary,
            // so these run ten times during a full load.
            AccountInfoWorker.Instance().RequestAccountInfo();
            PositionUpdateManager.Instance().RefreshPositionList();
            PositionUpdateManager.Instance().RefreshPositionSummary();

        }

        /// <summary>
        /// 非同期に実行されるイベント処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数</param>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the worker thread's culture, which governs number parsing on this thread, such
            // as the double.Parse calls in UpdateChartLog.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(HRSFX001001_Resource.CurrentCulture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(HRSFX001001_Resource.CurrentCulture);

            numberOfService = -1;
            kind = (int)KindOfError.None;

            // Step 0 shows the loading caption.
            masterData[0] = rm.GetString(LOADING, _culInfo);

            // Entries 1 to 8 keep their old text as the second format argument. For example, entry
            // 3 becomes GETTINGMASTER_FORMAT applied to getMasterText and the old entry 3. Entry 8
            // is then overwritten with the connect caption.
            for (int i = 1; i < 9; i++)
            {
                masterData[i] = string.Format(HRSFX001001_Resource.GETTINGMASTER_FORMAT, getMasterText, masterData[i]);
            }
            masterData[8] = rm.GetString(CONNECT, _culInfo);

            // The response from LoadData, either success or the first failure, becomes the worker
            // result that RunWorkerCompleted reads.
            PIXAPIResponse tmpObj = LoadData();

            e.Result = tmpObj;
        }

        /// <summary>
        /// 画面終了時にBackgroundWorkerを止める
        /// </summary>
        /// <param name="e">引数</param>
        protected override void OnClosed(EventArgs e)
        {
            // Requests cancellation of a running worker, then disposes it before the base close
            // handling runs.
            if (worker.IsBusy)
            {
                worker.CancelAsync();
            }
            worker.Dispose();
            base.OnClosed(e);
        }
        #endregion

        #region override

        /// <summary>
        /// 反映データを持ってくる
        /// </summary>
        private PIXAPIResponse LoadData()
        {
            // Replaces ServicePointManager's process-wide certificate check: a server certificate
            // is accepted only when SslPolicyErrors is None.
            ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            };

            PIXAPIResponse tmpObj;
            // Agency mode has already signed in inside the constructor, so the login and
            // two-factor steps run only when there is no query string.
            if (queryStringNameValue == null)
            {
                //1:ログイン
                tmpObj = LoginProcess();

                //2FAログインチェック
                if (tmpObj.sCode == HTTPRESULT.SUCCESS_2FA_CODE && Login.LoginInstance().UserInfoDto.AuthenticationCodeType == AuthenticationCodeKindEnum.GoogleAuthenticatorValue)
                {
                    // MFAログイン
                    string authenCode = "";

                    // The code dialog has to be shown on the UI thread. Invoke marshals it there
                    // and blocks this worker thread until the dialog closes, and authenCode is
                    // captured from inside the delegate.
                    this.Invoke((MethodInvoker)delegate
                    {
                        InputTwoFactorCode input2FA = new InputTwoFactorCode();
                        input2FA.ShowDialog();
                        if (input2FA.DialogResult == DialogResult.OK)
                        {
                            authenCode = input2FA.AuthenCode;
                        }
                        else
                        {
                            authenCode = "";
                        }
                    });

                    // Cancel or an empty code stops loading with an empty message and LoginError,
                    // so the login form comes back with no error text.
                    if (String.IsNullOrEmpty(authenCode))
                    {
                        // Cancel押下の場合は通信中断
                        tmpObj.sMessage = "";
                        kind = (int)KindOfError.LoginError;
                        return tmpObj;
                    }
                    else
                    {
                        // 認証コード入力有の場合
                        tmpObj = LoginMFAProcess(authenCode);

                        // After the code is sent, any reply other than SUCCESS_CODE ends loading
                        // with that response.
                        if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
                        {
                            return tmpObj;
                        }
                    }
                }
                else if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE && tmpObj.sCode != HTTPRESULT.SUCCESS_2FA_CODE)
                {
                    // A two-factor success whose code type is not the authenticator type passes
                    // this check and loading continues; every other non-success code stops here.
                    return tmpObj;
                }
            }

            // Saved server settings are fetched only when the user's ServerSavedSettingFlg equals
            // ValidCode.
            if (Login.LoginInstance().UserInfoDto.ServerSavedSettingFlg == AuthenticationCodeKindEnum.ValidCode)
            {
                tmpObj = ServerSavedSetting.ServerSaveSettingInstance().getServerSavedSettingValue();
                if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
                {
                    return tmpObj;
                }
            }

            //00.自動決済設定取得
            if (AppInfo.ScreenType != SCREEN_TYPE_TRADE_AGENCY)
            {
                // Skipped for the agency screen type.
                tmpObj = AutoSettlementSetting.Instance().GetAutoSettlementSetting();
                if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
                {
                    return tmpObj;
                }
            }

            // First report: 10% with step 0.
            worker.ReportProgress(MAXPROGRESS, 0);

            //Skin
            try
            {
                // Any exception while applying the theme is ignored, so theming cannot stop
                // startup.
                ThemeStore.ApplyTheme(_theme);
            }
            catch (Exception)
            {
                // do nothing
            }

            //00.銘柄情報受信
            tmpObj = LoadCurrencyPair();

            // Currency pairs have to load first, because the seeding loop below, PushServer and
            // UpdateChartLog all walk CurencyPairs.Instance().Master.
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }

            CurencyPairs.Instance().LoadMasterData();
            // OHLCチャートログテーブルの初期化
            OHLC.Instance().ChartLogs.Clear();
            // Both tables are cleared before seeding, so no entries from an earlier list remain.
            Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Clear();
            string PDNULL = HRSFX001001_Resource.PDNULL;

            // Seeds one placeholder chart entry and one price entry per symbol, in master order.
            // The chart entry's first log is what UpdateChartLog later compares server highs and
            // lows against; its logTime is not set here.
            for (int j = 0; j < CurencyPairs.Instance().Master.Count; j++)
            {
                chartDtos tmpchartDtos = new chartDtos();
                tmpchartDtos.chartLogDtos = new List<chartLogDtos>();

                // OHLCチャート用
                tmpchartDtos.symbolCode = CurencyPairs.Instance().Master[j].SymbolCode;
                var tempChartLogDtos = new chartLogDtos();
                tempChartLogDtos.askOpenPrice = PDNULL;
                tempChartLogDtos.askHighPrice = PDNULL;
                tempChartLogDtos.askLowPrice = HRSFX001001_Resource.ASKLOWPRICE_ZERO;
                tempChartLogDtos.askClosePrice = PDNULL;
                tempChartLogDtos.bidOpenPrice = PDNULL;
                tempChartLogDtos.bidHighPrice = PDNULL;
                tempChartLogDtos.bidLowPrice = HRSFX001001_Resource.ASKLOWPRICE_ZERO;
                tempChartLogDtos.bidClosePrice = PDNULL;
                tmpchartDtos.chartLogDtos.Add(tempChartLogDtos);
                OHLC.Instance().ChartLogs.Add(tmpchartDtos);

                // 現値　レスポ格納テーブル初期化用
                PriceAndQuotation tempPAsQ = new PriceAndQuotation();
                tempPAsQ.SymbolCode = CurencyPairs.Instance().Master[j].SymbolCode;
                tempPAsQ.OpenPrice = PDNULL;
                tempPAsQ.HighPrice = PDNULL;
                tempPAsQ.LowPrice = HRSFX001001_Resource.ASKLOWPRICE_ZERO;
                tempPAsQ.PreviousClosePrice = PDNULL;
                Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Add(tempPAsQ);
            }

            // 銘柄情報保存
            CurencyPairs.Instance().LoadCurrentData();

            // Each later report pairs a step index with ten times (index + 1) percent, so step 1
            // is 20%.
            worker.ReportProgress(20, 1);

            //01.市場オープン日
            tmpObj = getBusinessDayList();
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }

            worker.ReportProgress(30, 2);

            //02.Push
            tmpObj = PushServer();
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }

            worker.ReportProgress(40, 3);

            //03.勘定取得
            tmpObj = getAccountInfo();
            // Account info is checked, but the period summary that follows has no result to test.
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }

            //03-1. 期間サマリ取得
            this.getPeriodSummary();
            worker.ReportProgress(50, 4);

            //04.注文情報
            tmpObj = RawOrderList.Instance().UpdateOrderInformation();
            // Orders, then positions, and then the position-search index is built from the loaded
            // positions.
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }

            //04.建玉情報
            tmpObj = RawPosition.Instance().UpdatePositionSearch();
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }

            //建玉情報
            CurencyPairs.Instance().CreateCurrencyPairIndexForPositionSearch();

            worker.ReportProgress(60, 5);

            //05.お知らせサービス
            tmpObj = Penguin.AppCode.Data.Collection.Notification.Instance().getCustomerNotificationWhenLogin();
            // Both notification calls must succeed; the customer-specific list is fetched first.
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }
            tmpObj = Penguin.AppCode.Data.Collection.Notification.Instance().getNotificationWhenLogin();
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }

            // マーケットステータス情報を取得する
            tmpObj = this.MarketStatus();
            // Fills the shared market status service; a failure ends loading like the other steps.
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }

            worker.ReportProgress(70, 6);

            //チャートログ情報更新！！
            tmpObj = this.UpdateChartLog();
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }
            worker.ReportProgress(80, 7);

            // 初期価格リスト設定取得
            tmpObj = Raw.Instance().UpdateInitPriceListSetting();
            // The initial price list setting is the last network step before local data and sounds
            // are loaded.
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }

            //LoadData
            Common.LoadData(_culInfo);

            //音読み込みパスの設定を行う。
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                // For a network deployment the sound files are found beside the entry assembly,
                // and otherwise under the startup folder.
                string soundPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\Sounds\";
                PSound.FilePathAlert = soundPath + @"A36_1.wav";
                PSound.FilePathDeal = soundPath + @"A36_2.wav";
            }
            else
            {
                PSound.FilePathAlert = Application.StartupPath + @"\Sounds\A36_1.wav";
                PSound.FilePathDeal = Application.StartupPath + @"\Sounds\A36_2.wav";
            }

            // The default workspace is used when AppConfig asks for default loading or when no
            // workspace string was saved.
            if (AppConfig.Instance.DefaultLoading || string.IsNullOrEmpty(PenguinApplicationSetting.Instance().AppSetting.WorkSpaceSetting))
            {
                //設定作り直す必要があるので、外側のdefaultを表示する
                LoadDefaultScreen();
            }
            else
            {
                //ワークスペース
                try
                {
                    //画面情報を設定する
                    Workspace.Load(PenguinApplicationSetting.Instance().AppSetting.WorkSpaceSetting);

                    // FirstLoad is false for a restored workspace; LoadDefaultScreen sets it to
                    // true.
                    Workspace.FirstLoad = false;
                }
                catch
                {
                    //serializeに失敗したら設定ファイルの読み込みに失敗しているので、デフォルト画面を表示する
                    //UserSettingを消去する
                    string configFilePath = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                    // Any failure while loading the saved workspace deletes the per-user config
                    // file, clears the setting and backup folders and resets the in-memory
                    // settings, then shows a warning and falls back to the default screen.
                    if (configFilePath != null && File.Exists(configFilePath))
                    {
                        File.Delete(configFilePath);
                    }
                    //Settingを消去する

                    string dirPath = ApplicationSettingManager.GetSettingDirectoryPath();

                    if (Directory.Exists(dirPath))
                    {
                        CommonUtility.ClearDirectory(dirPath);
                    }

                    //backupSettingを消去する
                    string backdirPath = ApplicationSettingManager.GetBackupSettingDirectoryPath();

                    if (Directory.Exists(backdirPath))
                    {
                        CommonUtility.ClearDirectory(backdirPath);
                    }

                    PenguinApplicationSetting.Instance().ResetData();

                    //LoadData
                    ResourceManager cm = new ResourceManager(typeof(CMMSG));

                    // The warning text and title are looked up in ja-JP, whatever the form's
                    // culture is.
                    DialogResult dialogResult = MessageBox.Show(
                                                   cm.GetString(
                                                       "CMMSG_ST_013",
                                                       CultureInfo.CreateSpecificCulture("ja-JP")),
                                                   cm.GetString("CMMSG_TTL_001", CultureInfo.CreateSpecificCulture("ja-JP")),
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Warning);
                    LoadDefaultScreen();
                }
            }
            worker.ReportProgress(90, 8);

            // Sound settings are taken from the new setting if present. Otherwise the built-in
            // default string is used when default loading is on or no legacy setting exists, and
            // the legacy setting is used in the remaining case.
            if (PenguinApplicationSetting.Instance().AppSetting.NewSoundSetting != null)
            {
                PSound.ReadSoundSetting(PenguinApplicationSetting.Instance().AppSetting.NewSoundSetting);
            }

            //古いサウンド設定対策
            else if (AppConfig.Instance.DefaultLoading || String.IsNullOrEmpty(PenguinApplicationSetting.Instance().AppSetting.SoundSetting))
            {
                PSound.Read(PSound.GetSettingString());
            }
            else
            {
                //それ以外のサウンド設定読み込み
                PSound.Read(PenguinApplicationSetting.Instance().AppSetting.SoundSetting);
            }

            // The position summary is the last checked step; only its success leads to the final
            // report.
            tmpObj = RawPosition.Instance().UpdatePositionSumary();
            if (tmpObj.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                return tmpObj;
            }

            // Step 9 is the only report that sets numberOfService to 9, which RunWorkerCompleted
            // reads as full success.
            worker.ReportProgress(100, 9);

            return tmpObj;
        }

        /// <summary>
        /// Chooses a workspace template by AppInfo.ScreenType and replaces its placeholder tokens
        /// with text from rm in the form's culture before loading it. The two standard types
        /// replace only the window-name token. The agency type replaces the market chart, product
        /// list and market tokens instead.
        /// </summary>
        private void LoadDefaultScreen()
        {
            //表示先のウインドウの情報
            string workspace = string.Empty;
            string windowName = string.Empty;
            if (AppInfo.ScreenType == SCREEN_TYPE_GE1001)
            {
                windowName = rm.GetString(HRSFX001001_Resource.WindowFxName, _culInfo);
                workspace = HRSFX001001_Resource.workspaceGE1001;
                workspace = workspace.Replace(HRSFX001001_Resource.WindowFxName, windowName);
            }
            else if (AppInfo.ScreenType == SCREEN_TYPE_TRADE)
            {
                windowName = rm.GetString(HRSFX001001_Resource.WindowFxName, _culInfo);
                workspace = HRSFX001001_Resource.workspaceTrade;
                workspace = workspace.Replace(HRSFX001001_Resource.WindowFxName, windowName);
            }
            else if (AppInfo.ScreenType == SCREEN_TYPE_TRADE_AGENCY)
            {
                windowName = rm.GetString(HRSFX001001_Resource.WindowFxName, _culInfo);
                workspace = HRSFX001001_Resource.workspaceTradeAgency;
                workspace = workspace.Replace(HRSFX001001_Resource.HTMLMarketChart, rm.GetString(HRSFX001001_Resource.HTMLMarketChart, _culInfo));
                workspace = workspace.Replace(HRSFX001001_Resource.HTMLProductList, rm.GetString(HRSFX001001_Resource.HTMLProductList, _culInfo));
                workspace = workspace.Replace(HRSFX001001_Resource.HTMLMarket, rm.GetString(HRSFX001001_Resource.HTMLMarket, _culInfo));
            }
            Workspace.Load(workspace);
            Workspace.FirstLoad = true;
        }

        /// <summary>
        /// ログイン処理
        /// </summary>
        /// <returns></returns>
        public PIXAPIResponse LoginProcess()
        {
            // Sends the stored login to the LoginUser endpoint. Only sCode, sMessage and sStatus
            // are copied into a fresh response, so the raw JSON stays behind.
            PIXAPIResponse _convertData = new PIXAPIResponse();
            // This local named Login hides the Login type, which is why Copy is called through its
            // full name below.
            var Login = new Penguin.Data.Login();
            if (m_IsGetFromTempFile)
            {
                Login = this.tmpLogin;
            }
            else
            {
                Login = HRSFX001000.Login;
            }
            string uriString = WebAPI.HTTP_REQUEST + WebAPI.LoginUser;
            var networkHelper = new NetworkHelper();
            string jsonForLog = Login.ToJson(true);
            HttpResponseResult tmpObj = networkHelper.WebMethod(jsonForLog, uriString);
            // A two-factor success still carries user data, including the MFA session id that
            // LoginMFAProcess sends next, so both codes are parsed and copied into the shared
            // login.
            if (tmpObj.sCode == HTTPRESULT.SUCCESS_CODE || tmpObj.sCode == HTTPRESULT.SUCCESS_2FA_CODE)
            {
                //Loginにデシリアライズする。
                Connect connect = new Connect();
                Login.ParseJson(tmpObj.sRespJson);
                PDBase.Instance().SessionId = Login.UserInfoDto.SessionId;
                Penguin.Data.Login.Copy(Login);
            }
            else if (tmpObj.sCode == HTTPRESULT.CHECK_MESSAGE_CODE)
            {
                // A check-message code is recorded as WebException, so OpenLoginForm shows both
                // status and message; any other failure is recorded as LoginError.
                kind = (int)KindOfError.WebException;
            }
            else
            {
                kind = (int)KindOfError.LoginError;
            }

            _convertData.sCode = tmpObj.sCode;
            _convertData.sMessage = tmpObj.sMessage;
            _convertData.sStatus = tmpObj.sStatus;
            return _convertData;
        }

        /// <summary>
        /// 2FA認証処理
        /// </summary>
        /// <param name="authenCode">認証コード</param>
        /// <returns></returns>
        public PIXAPIResponse LoginMFAProcess(string authenCode)
        {
            // Must follow LoginProcess, because MfaSessionId and CompanyId come from the login
            // object that call parsed.
            var Login = new Penguin.Data.Login();
            if (m_IsGetFromTempFile)
            {
                Login = this.tmpLogin;
            }
            else
            {
                Login = HRSFX001000.Login;
            }

            PIXAPIResponse _convertData = new PIXAPIResponse();

            LoginByMFA logForSend = new LoginByMFA();
            logForSend.MFASessionId = Login.UserInfoDto.MfaSessionId;
            logForSend.AuthenticationCodeType = AuthenticationCodeKindEnum.GoogleAuthenticatorName;
            logForSend.AuthenticationCode = authenCode;
            logForSend.CompanyId = Login.CompanyId;

            // HTTPアクセス開始
            string uriString = WebAPI.HTTP_REQUEST + WebAPI.Log2FA;
            NetworkHelper networkHelper = new NetworkHelper();

            // Log
            string jsonForLog = logForSend.ToJson(true);
            HttpResponseResult tmpObj = networkHelper.WebMethod(jsonForLog, uriString);

            // In this call SUCCESS_2FA_CODE is handled as success and parsed into the shared
            // login, while SUCCESS_2FA_INPUT_CODE is recorded as WebException.
            if (tmpObj.sCode == HTTPRESULT.SUCCESS_2FA_CODE)
            {
                //Loginにデシリアライズする。
                Connect connect = new Connect();
                Login.ParseJson(tmpObj.sRespJson);

                PDBase.Instance().SessionId = Login.UserInfoDto.SessionId;
                Penguin.Data.Login.Copy(Login);
            }
            else if (tmpObj.sCode == HTTPRESULT.SUCCESS_2FA_INPUT_CODE)
            {
                kind = (int)KindOfError.WebException;
            }
            else
            {
                kind = (int)KindOfError.LoginError;
            }

            _convertData.sCode = tmpObj.sCode;
            _convertData.sMessage = tmpObj.sMessage;
            _convertData.sStatus = tmpObj.sStatus;

            return _convertData;
        }

        /// <summary>
        /// コントロールに言語を設定するやつ(初期設定)
        /// </summary>
        protected override void setupControlsEN()
        {
            // This local ResourceManager shadows the field. Only the window title is localized
            // here; the icon and background come from project resources.
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX001000));
            pictureBox1.Image = Penguin.Properties.Resources.screen1_icon;
            this.BackgroundImage = Penguin.Properties.Resources.screen1_bg;
            this.Text = rm.GetString(HRSFX001001_Resource.Screen1, _culInfo);
        }

        /// <summary>
        /// 公開するフォーム
        /// </summary>
        public void OpenForm()
        {

            // Sets Program.runningForm for the next screen and shows no form itself. When the
            // deadline flag equals the THREE resource, the user goes to PIN entry if
            // LoadPinSetting returns true and to trading otherwise. int.Parse throws if either
            // password field is not an integer.
            if (Login.LoginInstance().AgreementDto.DeadlineFlag == HRSFX001001_Resource.THREE)
            {
                if (CommonUtility.LoadPinSetting(int.Parse(Login.LoginInstance().PasswordInfoDto.requireWithdrawalPasswordSetting),
                    int.Parse(Login.LoginInstance().PasswordInfoDto.withdrawalPasswordRegistStatus)))
                {
                    if (queryStringNameValue == null)
                    {
                        Program.runningForm = Program.MainForm.PIN;
                    }
                    else
                    {
                        Program.runningForm = Program.MainForm.PIN_Agency;
                    }
                    return;
                }
                if (queryStringNameValue == null)
                {
                    Program.runningForm = Program.MainForm.Trade;
                }
                else
                {
                    Program.runningForm = Program.MainForm.TradeAgency;
                }
                return;

            }
            // Any other flag leads to the agreement screen, and the TWO value also sets
            // HRSFX001002.RegisterLater.
            if (Login.LoginInstance().AgreementDto.DeadlineFlag == HRSFX001001_Resource.TWO)
            {
                HRSFX001002.RegisterLater = true;
            }
            else
            {
                HRSFX001002.RegisterLater = false;
            }
            if (queryStringNameValue == null)
            {
                Program.runningForm = Program.MainForm.Agreement;
            }
            else
            {
                Program.runningForm = Program.MainForm.AgreementAgency;
            }
        }
        /// <summary>
        /// エラー内容を保存してログイン画面に戻る
        /// </summary>
        /// <param name="resultStatus"></param>
        public void OpenLoginForm(PIXAPIResponse resultStatus)
        {
            // Builds the error text for the login form, saves it, then restarts the application.
            ResourceManager rm = new ResourceManager(typeof(CMMSG));

            /*テキスト作成*/
            if (kind == (int)KindOfError.LoginError)
            {
                // Login errors show only the server message; other failures format status and
                // message through the _0_String template.
                HRSFX001000.Message = resultStatus.sMessage;
            }
            else
            {
                HRSFX001000.Message = string.Format(rm.GetString(HRSFX001001_Resource._0_String, _culInfo), resultStatus.sStatus, resultStatus.sMessage);
            }
            // The error file is written only for the non-agency path.
            if (HRSFX001000.Message != null && queryStringNameValue == null)
            {
                CreateSettingFile(HRSFX001000.Message);
            }

            // RestoreWhenStarted is cleared and saved to file before Application.Restart, which
            // ends this process and starts a new one.
            AppConfig.Instance.RestoreWhenStarted = false;
            AppConfig.Instance.SaveToFile();

            this.Close();
            Application.Restart();
        }

        /// <summary>
        /// ファイルを作成する
        /// </summary>
        private void CreateSettingFile(string message)
        {
            // Replaces every match of the REGEX_CHECKHTML5 pattern with the SPACE resource, then
            // writes three lines to PATH, replacing any earlier file: the cleaned message, the
            // user id and the password passed through AesHelper.Encrypt. The user id and password
            // always come from HRSFX001000.Login.
            string newMessage = Regex.Replace(message, HRSFX001001_Resource.REGEX_CHECKHTML5, HRSFX001001_Resource.SPACE);

            using (TextWriter tw = new StreamWriter(PATH))
            {
                tw.WriteLine(newMessage);
                tw.WriteLine(HRSFX001000.Login.LoginInfoDto.UserId);
                tw.Write(AesHelper.Encrypt(HRSFX001000.Login.LoginInfoDto.Password));
                tw.Close();
            }
        }

        /// <summary>
        /// Fills the shared MarketStatusService with company, channel and locale from the login,
        /// posts it, and on success parses the reply into that same singleton; only the status
        /// fields are returned.
        /// </summary>
        public PIXAPIResponse MarketStatus()
        {
            PIXAPIResponse convertData = new PIXAPIResponse();

            string uriString = WebAPI.HTTP_REQUEST + WebAPI.HRSFXGetMarketStatus;
            string sendData = "";

            NetworkHelper networkHelper = new NetworkHelper();
            MarketStatusService marketStatusService = MarketStatusService.Instance();
            marketStatusService.CompanyId = Login.LoginInstance().CompanyId;
            marketStatusService.Channel = Login.LoginInstance().Channel;
            marketStatusService.Locale = Login.LoginInstance().Locale;
            sendData = marketStatusService.ToJson(true);

            HttpResponseResult resultStatus = networkHelper.WebMethod(sendData, uriString);

            if (resultStatus.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                marketStatusService.ParseJson(resultStatus.sRespJson);
            }
            convertData.sCode = resultStatus.sCode;
            convertData.sMessage = resultStatus.sMessage;
            convertData.sStatus = resultStatus.sStatus;

            return convertData;
        }

        /// <summary>
        /// チャートログ情報更新
        /// </summary>
        private PIXAPIResponse UpdateChartLog()
        {
            // Requests the latest OHLC candle for each symbol and merges it with the placeholder
            // entry seeded in LoadData.
            PIXAPIResponse convertData = new PIXAPIResponse();

            string uriString = WebAPI.HTTP_REQUEST + WebAPI.UpdateChartLog;

            ChartLog send = new ChartLog();
            List<chartDataDtos> chartDataDtos = new List<chartDataDtos>();
            // One request entry per master symbol, each with the medium receive type, the OHLC
            // chart type and CHARTTYPE_OHLC as maxCount.
            for (int i = 0; i < CurencyPairs.Instance().Master.Count; i++)
            {
                var tempChartDataDtos = new chartDataDtos();
                tempChartDataDtos.symbolCode = CurencyPairs.Instance().Master[i].SymbolCode;
                tempChartDataDtos.makingType = ((int)ReceiveType.Medium).ToString() ?? "";
                tempChartDataDtos.chartType = ((int)ChartLogType.OHLC).ToString() ?? "";
                tempChartDataDtos.maxCount = HRSFX001001_Resource.CHARTTYPE_OHLC;
                chartDataDtos.Add(tempChartDataDtos);
            }
            send.ChartDataDtos = chartDataDtos;

            send.SessionId = PDBase.Instance().SessionId;

            string sendData = send.ToJson(true);
            var networkHelper = new NetworkHelper();
            HttpResponseResult resultStatus = networkHelper.WebMethod(sendData, uriString);

            if (resultStatus.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                send.ParseJson(resultStatus.sRespJson);
                // For each returned symbol, the first local entry with the same code is merged and
                // replaced. Symbols with no local entry, or with an empty log list, are ignored.
                foreach (chartDtos cDt in send.ChartDtos)
                {
                    for (int i = 0; i < OHLC.Instance().ChartLogs.Count; i++)
                    {
                        if (cDt.symbolCode == OHLC.Instance().ChartLogs[i].symbolCode && cDt.chartLogDtos.Count > 0)
                        {
                            chartLogDtos tempChartLogDtos = cDt.chartLogDtos[0];

                            // These are parsed with the thread culture set in DoWork, and a
                            // non-numeric value throws.
                            double tempAskHigh = double.Parse(cDt.chartLogDtos[0].askHighPrice);
                            double tempAskLow = double.Parse(cDt.chartLogDtos[0].askLowPrice);
                            double tempBidHigh = double.Parse(cDt.chartLogDtos[0].bidHighPrice);
                            double tempBidLow = double.Parse(cDt.chartLogDtos[0].bidLowPrice);

                            // The merge keeps the wider range: the higher of the two highs and the
                            // lower of the two lows. For example, a server ask high of 1.20
                            // against a local 1.25 keeps 1.25, and a server ask low of 1.10
                            // against a local 1.05 keeps 1.05.
                            if (tempAskHigh < double.Parse(OHLC.Instance().ChartLogs[i].chartLogDtos[0].askHighPrice))
                            {
                                tempChartLogDtos.askHighPrice = OHLC.Instance().ChartLogs[i].chartLogDtos[0].askHighPrice;
                            }
                            if (tempAskLow > double.Parse(OHLC.Instance().ChartLogs[i].chartLogDtos[0].askLowPrice))
                            {
                                tempChartLogDtos.askLowPrice = OHLC.Instance().ChartLogs[i].chartLogDtos[0].askLowPrice;
                            }
                            if (tempBidHigh < double.Parse(OHLC.Instance().ChartLogs[i].chartLogDtos[0].bidHighPrice))
                            {
                                tempChartLogDtos.bidHighPrice = OHLC.Instance().ChartLogs[i].chartLogDtos[0].bidHighPrice;
                            }
                            if (tempBidLow > double.Parse(OHLC.Instance().ChartLogs[i].chartLogDtos[0].bidLowPrice))
                            {
                                tempChartLogDtos.bidLowPrice = OHLC.Instance().ChartLogs[i].chartLogDtos[0].bidLowPrice;
                            }
                            // OHLCチャート用の時間更新
                            // 時間項目がBlankでないときのみ
                            if (!String.IsNullOrEmpty(OHLC.Instance().ChartLogs[i].chartLogDtos[0].logTime))
                            {
                                // A non-empty local time replaces the server's time.
                                tempChartLogDtos.logTime = OHLC.Instance().ChartLogs[i].chartLogDtos[0].logTime;
                            }
                            cDt.chartLogDtos[0] = tempChartLogDtos;
                            // The whole server entry, with its merged first log, replaces the
                            // local entry.
                            OHLC.Instance().ChartLogs[i] = cDt;
                            break;
                        }
                    }
                }
            }

            convertData.sCode = resultStatus.sCode;
            convertData.sMessage = resultStatus.sMessage;
            convertData.sStatus = resultStatus.sStatus;

            return convertData;
        }

        /// <summary>
        /// 業務日リスト
        /// </summary>
        private PIXAPIResponse getBusinessDayList()
        {
            // Asks for business days with an empty start date and the MetaMax day count, and on
            // success stores the list on the shared Login.
            PIXAPIResponse convertData = new PIXAPIResponse();

            string uriString = WebAPI.HTTP_REQUEST + WebAPI.UpdateBusinessDay;
            string sendData = "";
            var networkHelper = new NetworkHelper();
            BusinessDayService businessDayService = new BusinessDayService();
            businessDayService.BusinessDayDto = new BusinessDay
            {
                StartDate = "",
                DayCount = HRSFX001001_Resource.MetaMax
            };
            businessDayService.SessionId = PDBase.Instance().SessionId;
            sendData = businessDayService.ToJson(true);

            HttpResponseResult resultStatus = networkHelper.WebMethod(sendData, uriString);

            if (resultStatus.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                businessDayService.ParseJson(resultStatus.sRespJson);
                Login.LoginInstance().BusinessDays = businessDayService.BusinessDays;
            }

            convertData.sCode = resultStatus.sCode;
            convertData.sMessage = resultStatus.sMessage;
            convertData.sStatus = resultStatus.sStatus;

            return convertData;
        }

        /// <summary>
        /// 口座情報
        /// </summary>
        private PIXAPIResponse getAccountInfo()
        {
            // Delegates to Raw; LoadData uses the response to decide whether loading continues.
            return Raw.Instance().UpdateAccount();
        }

        /// <summary>
        /// 期間サマリ情報を取得
        /// </summary>
        private void getPeriodSummary()
        {
            // LoadData does not check the outcome of this call.
            Raw.Instance().GetPeriodSummary();
        }

        /// <summary>
        /// Pushサーバーへ接続するためのメソッド
        /// </summary>
        /// <returns></returns>
        private PIXAPIResponse PushServer()
        {
            // Makes three calls in order, and a failure in any of them returns its status at once.
            // The first connects to get a push session and auth seed, the second logs the
            // signed-in user into push, and the third sends a filtering request for every master
            // symbol.
            PIXAPIResponse convertData = new PIXAPIResponse();

            string url = WebAPI.HTTP_API_REQUEST + WebAPI.PushConnect;
            string urlPush = WebAPI.HTTP_API_REQUEST + WebAPI.PushLogin;
            string urlPushEx = WebAPI.HTTP_API_REQUEST + WebAPI.PushFilteringRequest;

            var networkHelper = new NetworkHelper();
            Connect connect = new Connect();
            // Connect uses its own channel and company id resources instead of the values from the
            // login.
            connect.Channel = HRSFX001001_Resource.PUSHCONNECT_CHANNEL;
            connect.CompanyId = HRSFX001001_Resource.PUSHCONNECT_COMPANY_ID;
            connect.AppliVer = HRSFX001001_Resource.AppliVer;
            connect.ApiKey = WebAPI.ApiKey;

            string sendData = connect.ToJson(true);

            HttpResponseResult resultStatus = networkHelper.WebMethod(sendData, url);

            if (resultStatus.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                convertData.sCode = resultStatus.sCode;
                convertData.sMessage = resultStatus.sMessage;
                convertData.sStatus = resultStatus.sStatus;

                return convertData;
            }
            connect.ParseJson(resultStatus.sRespJson);

            PushLogin pushLogin = new PushLogin();
            pushLogin.SessionId = connect.SessionId;
            // Uses the shared login's id, so sign-in must already be complete.
            pushLogin.UserId = Login.LoginInstance().UserInfoDto.LoginId;

            sendData = pushLogin.ToJson(true);

            // The auth key is the MD5 of the company id, API key, auth seed and session id joined
            // by hyphens, all taken from the connect reply. It is kept on the PushLogin singleton
            // and set on the same helper, so it still applies to the filtering call.
            string authSeedMD5 = AesHelper.GetMd5Hash(connect.CompanyId + "-" + connect.ApiKey + "-" + connect.AuthSeed + "-" + connect.SessionId);

            PushLogin.PushLoginInstance().PushMD5Hash = authSeedMD5;
            PushLogin.PushLoginInstance().PushSessionID = connect.SessionId;

            networkHelper.Auth_Key = authSeedMD5;
            resultStatus = networkHelper.WebMethod(sendData, urlPush);

            if (resultStatus.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                convertData.sCode = resultStatus.sCode;
                convertData.sMessage = resultStatus.sMessage;
                convertData.sStatus = resultStatus.sStatus;

                return convertData;
            }

            Filtering pushExFiltering = new Filtering();
            List<string> symbol = new List<string>();
            for (int i = 0; i < CurencyPairs.Instance().Master.Count; i++)
            {
                symbol.Add(CurencyPairs.Instance().Master[i].SymbolCode);
            }
            pushExFiltering.SymbolCodes = symbol;
            pushExFiltering.SequenceNumber = HRSFX001001_Resource.SEQUENCE;
            pushExFiltering.SessionId = connect.SessionId;
            sendData = pushExFiltering.ToJson(true);

            resultStatus = networkHelper.WebMethod(sendData, urlPushEx);

            if (resultStatus.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                convertData.sCode = resultStatus.sCode;
                convertData.sMessage = resultStatus.sMessage;
                convertData.sStatus = resultStatus.sStatus;

                return convertData;
            }

            convertData.sCode = HTTPRESULT.SUCCESS_CODE;

            // The push thread and heartbeat start only after all three calls have succeeded.
            pushThread.Start();
            HeartRateThread.Instance().StartHeartBeat();

            return convertData;
        }



        #endregion
        /// <summary>
        /// 通貨ペア情報を取得する
        /// </summary>
        /// <returns></returns>
        private PIXAPIResponse LoadCurrencyPair()
        {
            // Fetches order rules for the current session. On success it loads the market
            // conditions into CurencyPairs as master data, together with the alert ratio, the
            // loss-cut ratio and the margin calculation system.
            PIXAPIResponse convertData = new PIXAPIResponse();

            string uriString = WebAPI.HTTP_REQUEST + WebAPI.CurrencyPairService;
            var networkHelper = new NetworkHelper();
            OrderRuleService orderRuleSvc = new OrderRuleService();
            orderRuleSvc.SessionId = PDBase.Instance().SessionId;
            string jsonString = orderRuleSvc.ToJson(true);
            HttpResponseResult resultStatus = networkHelper.WebMethod(jsonString, uriString);

            if (resultStatus.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                orderRuleSvc.ParseJson(resultStatus.sRespJson);
                CurencyPairs.Instance().GetMasterData(orderRuleSvc.MarketConditionDtos);
                CurencyPairs.Instance().AlertRate = orderRuleSvc.AlertRatio;
                CurencyPairs.Instance().LossCutRate = orderRuleSvc.LossCutRatio;
                CurencyPairs.Instance().MarginCalculatingSystem = orderRuleSvc.MarginCalculationSystem;
            }

            convertData.sCode = resultStatus.sCode;
            convertData.sMessage = resultStatus.sMessage;
            convertData.sStatus = resultStatus.sStatus;

            return convertData;
        }

        #region Designer
        /// <summary>
        /// Releases the designer components when disposing, then hands off to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a transparent panel on the right holds the caption, the percentage
        /// label, the progress bar and label3, which the constructors hide. The bar's designer
        /// value of 90 is reset to 0 in the constructors, and Load is wired to HRSFX001001_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new CustomPanel();
            this.label3 = new Label();
            this.label2 = new Label();
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(230, 18);
            this.panel1.Name = HRSFX001001_Resource.Panel1Name;
            this.panel1.Size = new Size(480, 193);
            this.panel1.TabIndex = 0;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(57, 87);
            this.label3.Name = HRSFX001001_Resource.Label3Name;
            this.label3.Size = new Size(0, 12);
            this.label3.TabIndex = 3;
            //
            // label2
            //
            this.label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(59, 112);
            this.label2.Name = HRSFX001001_Resource.Label2Name;
            this.label2.Size = new Size(0, 12);
            this.label2.TabIndex = 2;
            //
            // progressBar1
            //
            this.progressBar1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar1.Location = new Point(61, 88);
            this.progressBar1.Name = HRSFX001001_Resource.ProgressBar1Name;
            this.progressBar1.Size = new Size(338, 15);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 1;
            this.progressBar1.Value = 90;
            //
            // label1
            //
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(59, 69);
            this.label1.Name = HRSFX001001_Resource.Label1Name;
            this.label1.Size = new Size(0, 12);
            this.label1.TabIndex = 0;
            //
            // pictureBox1
            //
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Margin = new Padding(0);
            this.pictureBox1.Name = HRSFX001001_Resource.PictureBox1Name;
            this.pictureBox1.Size = new Size(222, 236);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            //
            // HRSFX001001
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(728, 236);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.DeattachedLocation = new Point(15, 15);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = HRSFX001001_Resource.FormName;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = HRSFX001001_Resource.FormText;
            this.Load += new EventHandler(this.HRSFX001001_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Static and shared by all instances; -1000 marks that no position was saved, as tested in
        /// HRSFX001001_Load.
        /// </summary>
        public static int m_X = -1000;
        public static int m_Y = -1000;
    }
}
