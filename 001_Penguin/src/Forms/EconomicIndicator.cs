using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Core.Data;
using Penguin.Core.HTTP;
using Penguin.Data;

namespace Penguin.Forms
{
    /// <summary>
    /// Economic-indicator calendar of one workspace: the indicators announced on the chosen day
    /// (EconomicCalendarService), narrowed to the currencies and importances chosen in its filter
    /// dialog (EconomicIndicator_Setting). The list is fetched again every minute until the window
    /// or the program stops its timer.
    /// </summary>
    public class EconomicIndicator : MDIForm
    {
        private const string ECONOMICCALENDARSERVICE = "EconomicCalendarService";
        private const int REFRESH_INTERVAL = 60000;

        /// <summary>Nation modes of the filter: every currency, the traded pairs', the chosen ones.</summary>
        private const int NATION_ALL = 0;
        private const int NATION_MY_CURRENCY = 1;

        /// <summary>Importance 0 stands for every importance.</summary>
        private const int IMPORTANCE_ALL = 0;

        private IContainer components = null;
        private MDIControlPanel mdiControlPanel1;
        private Label lbDate;
        private PDateTimePicker dtDate;
        private PCButton btnSearch;
        private GridviewCustom gridEconomic;
        private ContextMenuStrip settingContextMenuStrip;
        private ToolStripMenuItem toolStrip_Setting;
        private Timer timerRefresh;

        private ResourceManager _rm = new ResourceManager("Penguin.Languages.EconomicIndicator", typeof(EconomicIndicator).Assembly);
        private bool m_IsFormClosing = false;

        private List<int> importances = new List<int> { IMPORTANCE_ALL };
        private int nationMode = NATION_ALL;
        private List<string> lstCurrencyCode = new List<string>();
        private int economicSource = (int)EconomicIndicator_Setting.EconomicSource.ThompsonReuter;

        public EconomicIndicator()
        {
            InitializeComponent();
            setupControlsEN();
            mdiControlPanel1.ApplyLanguage(_culInfo);
            mdiControlPanel1.ApplyTheme(_theme);
            mdiControlPanel1.Attached = true;
            mdiControlPanel1.Text = _rm.GetString("EconomicIndicator_Title", _culInfo);
            mdiControlPanel1.MenuStrip = settingContextMenuStrip;
            mdiControlPanel1.MenuButtonVisibile = true;
            dtDate.ApplyLanguage(_culInfo);
            dtDate.ApplyTheme(_theme);
            string serverDate = Login.LoginInstance().ServerDatetime;
            dtDate.SelectedDayValue = string.IsNullOrEmpty(serverDate) ? DateTime.Today : DateTexts.ParseDateTime(serverDate).Date;
            dtDate.setEnableWeekend(true);
        }

        protected override void setupControlsEN()
        {
            Text = _rm.GetString("EconomicIndicator_Title", _culInfo);
            lbDate.Text = _rm.GetString("EconomicIndicator_Date", _culInfo);
            btnSearch.Text = _rm.GetString("EconomicIndicator_Search", _culInfo);
            toolStrip_Setting.Text = _rm.GetString("EconomicIndicator_Setting", _culInfo);
            string[] headers = { "EconomicIndicator_Time", "EconomicIndicator_Currency", "EconomicIndicator_Name", "EconomicIndicator_Importance",
                "EconomicIndicator_Estimate", "EconomicIndicator_Result", "EconomicIndicator_Last" };
            foreach (string header in headers)
            {
                int index = gridEconomic.dataGridview.Columns.Add(header, _rm.GetString(header, _culInfo));
                gridEconomic.dataGridview.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            gridEconomic.dataGridview.Columns[2].Width = 180;
            gridEconomic.dataGridview.ReadOnly = true;
            gridEconomic.dataGridview.MultiSelect = false;
            gridEconomic.dataGridview.EnableHeadersVisualStyles = false;
            gridEconomic.ApplyTheme(_theme);
            lbDate.ForeColor = ThemeStore.GetInstance().TextColor;
            BackColor = ThemeStore.GetInstance().WindowBackColor;
        }

        /// <summary>
        /// The first list is fetched when the window is shown; the timer then keeps it current.
        /// </summary>
        private void EconomicIndicator_Load(object sender, EventArgs e)
        {
            startEconomicCalendarWorker();
            timerRefresh.Start();
        }

        public void ShowTopMost()
        {
            mdiControlPanel1.IsTopMost = true;
        }

        /// <summary>
        /// Stops the automatic refresh (the program calls this when the session ends).
        /// </summary>
        public void StopTimer()
        {
            timerRefresh.Stop();
        }

        /// <summary>
        /// The traded pairs changed: with the "my currencies" filter the currencies are taken from
        /// them again and the list is fetched again.
        /// </summary>
        public void ChangeMyCurrencySetting()
        {
            if (nationMode == NATION_MY_CURRENCY)
            {
                lstCurrencyCode = GetMyCurrencies();
                startEconomicCalendarWorker();
            }
        }

        /// <summary>
        /// Both currencies of every visible pair, each once ("EUR/USD" and "USD/JPY" give EUR, USD
        /// and JPY).
        /// </summary>
        private static List<string> GetMyCurrencies()
        {
            List<string> codes = new List<string>();
            foreach (CURRENCYPAIR currencyPair in CurencyPairs.Instance().Current)
            {
                if (currencyPair.Visible)
                {
                    foreach (string code in currencyPair.MarketCondition.currencyPairText.Split('/'))
                    {
                        if (!codes.Contains(code))
                        {
                            codes.Add(code);
                        }
                    }
                }
            }
            return codes;
        }

        public override void FontSize(int size)
        {
            base.FontSize(size);
            Font[] fonts = { ThemeStore.GetInstance().FontXSmall, ThemeStore.GetInstance().FontSmall, ThemeStore.GetInstance().FontMedium, ThemeStore.GetInstance().FontLarge, ThemeStore.GetInstance().FontXLarge };
            if (size >= 0 && size < fonts.Length)
            {
                gridEconomic.dataGridview.Font = fonts[size];
                gridEconomic.dataGridview.ColumnHeadersDefaultCellStyle.Font = fonts[size];
                gridEconomic.dataGridview.RowsDefaultCellStyle.Font = fonts[size];
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            startEconomicCalendarWorker();
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (btnSearch.Enabled)
            {
                startEconomicCalendarWorker();
            }
        }

        /// <summary>
        /// Opens the filter dialog; OK applies its choices and fetches the list again.
        /// </summary>
        private void toolStrip_Setting_Click(object sender, EventArgs e)
        {
            using (EconomicIndicator_Setting dialog = new EconomicIndicator_Setting(importances, nationMode, lstCurrencyCode, economicSource))
            {
                dialog.StartPosition = FormStartPosition.Manual;
                dialog.Location = CommonUtility.GetCenterLocation(this, dialog.Bounds);
                if (dialog.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
                {
                    importances = new List<int>(dialog.Importance);
                    nationMode = dialog.NationMode;
                    lstCurrencyCode = new List<string>(dialog.LstCpCode);
                    economicSource = dialog.EcoSource;
                    startEconomicCalendarWorker();
                }
            }
        }

        /// <summary>
        /// One request at a time: the search button stays disabled until the reply is shown.
        /// </summary>
        private void startEconomicCalendarWorker()
        {
            btnSearch.Enabled = false;
            EconomicCalendarService service = new EconomicCalendarService();
            service.SessionId = PDBase.Instance().SessionId;
            service.EconomicCalendarType = economicSource.ToString();
            service.EconomicCalendarConditionDto = new EconomicCalendarConditionDto
            {
                announceDate = DateTexts.FormatDay(dtDate.SelectedDayValue),
                giCurrencyCode = "",
                importance = "",
                resultAnnounce = ""
            };
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += RunEconomicCalendarWS;
            worker.RunWorkerCompleted += CompletedEconomicCalendarWS;
            worker.RunWorkerAsync(service);
        }

        private void RunEconomicCalendarWS(object sender, DoWorkEventArgs e)
        {
            EconomicCalendarService service = (EconomicCalendarService)e.Argument;
            PIXAPIResponse response = new PIXAPI().WebMethod(service.ToJson(true), ProgramConstants.TradingServerUrl + ECONOMICCALENDARSERVICE);
            if (response.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                service.ParseJson(response.sRespJson);
            }
            e.Result = new object[] { response, service };
        }

        /// <summary>
        /// A reply lists the day's indicators that pass the filter; an error shows its message and
        /// keeps the rows shown before.
        /// </summary>
        private void CompletedEconomicCalendarWS(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_IsFormClosing || IsDisposed)
            {
                return;
            }
            btnSearch.Enabled = true;
            object[] result = (object[])e.Result;
            PIXAPIResponse response = (PIXAPIResponse)result[0];
            EconomicCalendarService service = (EconomicCalendarService)result[1];
            if (response.sCode != HTTPRESULT.SUCCESS_CODE)
            {
                if (response.sCode == HTTPRESULT.CHECK_MESSAGE_CODE)
                {
                    CommonUtility.ShowResponseError(_culInfo, response, this);
                }
                else if (response.sCode != string.Empty)
                {
                    CommonUtility.ShowMessage(Text, null, response.sMessage, this);
                }
                return;
            }
            gridEconomic.dataGridview.Rows.Clear();
            foreach (EconomicCalendarDto dto in service.EconomicCalendarDtos)
            {
                if (IsShown(dto))
                {
                    gridEconomic.dataGridview.Rows.Add(dto.announceTime, dto.giCurrencyCode, dto.indicatorName, dto.importanceName,
                        dto.estimateValue, dto.resultValue, dto.lastValue);
                }
            }
        }

        /// <summary>
        /// An indicator passes when its currency is chosen (or every currency is) and its
        /// importance is chosen (or every importance is).
        /// </summary>
        private bool IsShown(EconomicCalendarDto dto)
        {
            if (nationMode != NATION_ALL && !lstCurrencyCode.Contains(dto.giCurrencyCode))
            {
                return false;
            }
            int importance;
            return importances.Contains(IMPORTANCE_ALL) || (int.TryParse(dto.importance, out importance) && importances.Contains(importance));
        }

        #region Workspace setting

        private EconomicIndicatorSetting GetSettingByWSIndex()
        {
            foreach (EconomicIndicatorSetting info in PenguinApplicationSetting.Instance().EconomicIndicatorSettings)
            {
                if (info.WorkSpaceIndex == AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace))
                {
                    return info;
                }
            }
            return null;
        }

        public override void LoadSetting()
        {
            EconomicIndicatorSetting setting = GetSettingByWSIndex();
            if (setting != null)
            {
                LoadXMLSetting(setting);
            }
        }

        /// <summary>
        /// Applies a saved filter; the applied entry is taken out of the shared list.
        /// </summary>
        public void LoadXMLSetting(EconomicIndicatorSetting setting)
        {
            importances = setting.Importance.Count > 0 ? new List<int>(setting.Importance) : new List<int> { IMPORTANCE_ALL };
            nationMode = setting.NationMode;
            lstCurrencyCode = nationMode == NATION_MY_CURRENCY ? GetMyCurrencies() : new List<string>(setting.LstCurrencyCode);
            economicSource = setting.EconomicSource;
            PenguinApplicationSetting.Instance().EconomicIndicatorSettings.Remove(setting);
        }

        /// <summary>
        /// The filter of this window as saved for its workspace (added to the shared list when it
        /// is not there yet).
        /// </summary>
        public EconomicIndicatorSetting GetXMLSetting()
        {
            EconomicIndicatorSetting setting = GetSettingByWSIndex();
            if (setting == null)
            {
                setting = new EconomicIndicatorSetting();
                setting.WorkSpaceIndex = AppCode.Data.Workspace.Workspaces.IndexOf(this.Workspace);
                PenguinApplicationSetting.Instance().EconomicIndicatorSettings.Add(setting);
            }
            setting.Importance = new List<int>(importances);
            setting.NationMode = nationMode;
            setting.LstCurrencyCode = new List<string>(lstCurrencyCode);
            setting.EconomicSource = economicSource;
            return setting;
        }

        public void SaveXMLSetting()
        {
            GetXMLSetting();
        }

        #endregion

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            m_IsFormClosing = true;
            timerRefresh.Stop();
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.mdiControlPanel1 = new MDIControlPanel();
            this.lbDate = new Label();
            this.dtDate = new PDateTimePicker();
            this.btnSearch = new PCButton();
            this.gridEconomic = new GridviewCustom(false, false);
            this.settingContextMenuStrip = new ContextMenuStrip(this.components);
            this.toolStrip_Setting = new ToolStripMenuItem();
            this.timerRefresh = new Timer(this.components);
            this.SuspendLayout();
            // 
            // mdiControlPanel1
            // 
            this.mdiControlPanel1.FrmSize = new Size(0, 0);
            this.mdiControlPanel1.Location = new Point(1, 1);
            this.mdiControlPanel1.Name = "mdiControlPanel1";
            this.mdiControlPanel1.PreventUpdate = false;
            this.mdiControlPanel1.Size = new Size(520, 20);
            this.mdiControlPanel1.TabIndex = 0;
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.Location = new Point(4, 37);
            this.lbDate.Name = "lbDate";
            this.lbDate.TabIndex = 1;
            // 
            // dtDate
            // 
            this.dtDate.Enable = true;
            this.dtDate.EnableHolidays = false;
            this.dtDate.HolidaysColor = Color.Red;
            this.dtDate.Location = new Point(50, 33);
            this.dtDate.MaxDate = new DateTime(9988, 9, 12, 0, 0, 0, 0);
            this.dtDate.MaximumSize = new Size(1000, 22);
            this.dtDate.MinDate = new DateTime(1998, 1, 1, 0, 0, 0, 0);
            this.dtDate.MinimumSize = new Size(0, 22);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new Size(89, 22);
            this.dtDate.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.Location = new Point(145, 32);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.ReadOnly = false;
            this.btnSearch.Size = new Size(75, 21);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // gridEconomic
            // 
            this.gridEconomic.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridEconomic.Location = new Point(7, 58);
            this.gridEconomic.Name = "gridEconomic";
            this.gridEconomic.PreventUpdate = false;
            this.gridEconomic.Size = new Size(508, 290);
            this.gridEconomic.TabIndex = 4;
            // 
            // settingContextMenuStrip
            // 
            this.settingContextMenuStrip.Items.AddRange(new ToolStripItem[] { this.toolStrip_Setting });
            this.settingContextMenuStrip.Name = "settingContextMenuStrip";
            // 
            // toolStrip_Setting
            // 
            this.toolStrip_Setting.Name = "toolStrip_Setting";
            this.toolStrip_Setting.Click += new EventHandler(this.toolStrip_Setting_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = REFRESH_INTERVAL;
            this.timerRefresh.Tick += new EventHandler(this.timerRefresh_Tick);
            // 
            // EconomicIndicator
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(522, 354);
            this.Controls.Add(this.gridEconomic);
            this.Controls.Add(this.mdiControlPanel1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dtDate);
            this.Controls.Add(this.lbDate);
            this.DeattachedLocation = new Point(15, 15);
            this.Name = "EconomicIndicator";
            this.Load += new EventHandler(this.EconomicIndicator_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
