/*
 * Shows a paged list of news headlines in a grid, with the body of the selected item in a
 * read-only text box below it, and fetches both from HTTP JSON services through AsyncWorker. A
 * search reads the date picker, the delivery source and the page index; RunNewsSearchWS sends the
 * request off the UI thread; CompletedNewsSearchWS then fills a DataTable, rebuilds the page combo
 * and re-enables the controls. Selecting a row by click or arrow key looks the item up in an
 * in-memory list and calls the detail service only when it is not there. Two checkboxes that
 * exclude each other choose between a timer-driven reload with no date filter and a single chosen
 * day. Column widths scale with the workspace font size, and the layout and filters are written to
 * and read back from per-workspace settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Penguin.Core;
using Penguin.Data;
using Penguin.Controls;
using Penguin.Forms;
using Penguin.Core.HTTP;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.Controls.Components;
using Penguin.Languages;
using Penguin.AppCode.Data.Setting;
using HTTPConnector = Penguin.Core.HTTP.PIXAPI;

namespace Penguin.Forms {
    public partial class HRSFX026000 : MDIForm {

        #region PRIVATE_CONST
        /// <summary>
        /// Number of visible columns whose widths are tracked and scaled (date, vendor, subject).
        /// The hidden fourth newsId column is excluded.
        /// </summary>
        private const int NUMBER_COLUMN = 3;
        /// <summary>
        /// Compared with the response code in RunNewsSearchWS. The completion handlers compare
        /// against the same literal text directly.
        /// </summary>
        private const string OK = "OK";   //Status successful
        private const string ERR = "ERR"; //Status error
        #endregion
        #region PRIVATE_PARAMETER
        /// <summary>
        /// Both URLs are rebuilt from ResourcePath on every request, so the empty starting values
        /// are never sent.
        /// </summary>
        private string urlNewsSearchService = "";
        private string urlNewsDetailService = "";
        /// <summary>
        /// Written by RunNewsSearchWS on the worker and read by CompletedNewsSearchWS, so the
        /// completion must only run after the request has finished.
        /// </summary>
        private PIXAPIResponse respone;
        private PIXAPIResponse responeDetail;
        /// <summary>
        /// Holds the most recently created worker, which may be running either a search or a detail
        /// request. The timer tick checks IsBusy on it before starting another search.
        /// </summary>
        private AsyncWorker worker;
        /// <summary>
        /// vendorId and newsId are the inputs of RunNewsDetailWS. The click and key handlers must
        /// set them before starting the detail worker.
        /// </summary>
        private int vendorId = 0;
        private string newsId = "";
        /// <summary>
        /// Fallback day for the date picker, used when the login record carries no server date
        /// text.
        /// </summary>
        private DateTime m_ServerDate = new DateTime(2012, 9, 19);
        /// <summary>
        /// Result of the last search. Grid row i maps to HeadLineDtos[i], because the table is
        /// filled in that order and every column is set to NotSortable.
        /// </summary>
        private NewsSearchRequireVendorIdService newsList = null;
        private NewsDetailService newsDetail = null;
        /// <summary>
        /// Detail responses already received. Entries are appended in CompletedNewsDetailWS and
        /// looked up by vendor id and news id in getNewsDetail.
        /// </summary>
        private List<NewsDetailService> listNewsDetail;

        /// <summary>
        /// Splitter position to restore and save. Zero means nothing to restore in the Load
        /// handler; it is updated only by user moves while the form is visible.
        /// </summary>
        private int mSplitterDistance = 0;

        /// <summary>
        /// Positions of the bound columns in the grid. They must match the order in which
        /// setupControlsEN adds the columns.
        /// </summary>
        enum ColumnIndex { Date = 0, Vendor = 1, Subject = 2 }
        /***************************************** Language variable *************************************/
        private ResourceManager _rm = new ResourceManager(typeof(Penguin.Languages.HRSFX026000));
        /// <summary>
        /// Message resources, used for the error dialog title when a search fails.
        /// </summary>
        private ResourceManager _rm2 = new ResourceManager(typeof(CMMSG));
        /*************************************************************************************************/

        /***************************************** Paging variable ***************************************/
        private int start = 1;
        /// <summary>
        /// Page sent to the search service, counted from 1. Search, checkbox changes and btnSearch
        /// reset it to 1; cbOrder sets it to the chosen item index plus one.
        /// </summary>
        private int pageIndex = 1;
        /// <summary>
        /// Rows per page requested. The page combo labels also assume steps of 100.
        /// </summary>
        private int pageRowSize = 100;
        /// <summary>
        /// start and end take the row range reported by the last successful search. start == 1 is
        /// checked when an empty first page is shown.
        /// </summary>
        private int end = 100;
        /*************************************************************************************************/

        /****************************************** Respone Form *****************************************/
        
        private int m_FormHeight = 0;
        /// <summary>
        /// True once the user clicks cbOrder. While it is set, a completed search keeps the
        /// existing page items instead of rebuilding them, and only a page change from the dropdown
        /// starts a new search.
        /// </summary>
        private bool isFromComboBox = false;
        /// <summary>
        /// Scale applied to the unscaled column widths for the current font size. It starts at 1,
        /// which is the small font.
        /// </summary>
        private float fRatio = 1f;
        /*************************************************************************************************/

        /****************************************** List Of Colum ****************************************/
        private ArrayList aLst_ColumnWidthOrigin = new ArrayList();
        /// <summary>
        /// Column widths as strings, recorded right after the last scaling. FontSize compares the
        /// current widths with these to detect columns the user has resized since then.
        /// </summary>
        private ArrayList aLst_ColumnWidthChange = new ArrayList();
        /*************************************************************************************************/

        /******************************************** Color **********************************************/
        private Color m_Row1Color;
        /// <summary>
        /// Alternating row backgrounds and the selected-row background, taken from the theme in
        /// setupControlsEN.
        /// </summary>
        private Color m_Row2Color;
        private Color m_BackRowColor;
        private Color m_BackNewsDetail;
        /// <summary>
        /// Colors of the news body box. InitColorSetting fills them, falling back to theme defaults
        /// when the configured background is transparent.
        /// </summary>
        private Color m_TextNewsDetail;
        /*************************************************************************************************/

        /****************************************** Status *********************************************/
        private bool m_IsFormClosing;
        /// <summary>
        /// The mouse and key flags let dataGridview_RowStateChanged tell user selections apart from
        /// selections made by data binding.
        /// </summary>
        private bool m_IsMouseDown; // true = mouse is down false: else
        private bool m_IsKeyDown; // true = keyboard is down false: else
        /*************************************************************************************************/
        private string m_strSelectedId = string.Empty;
        #endregion

        /// <summary>
        /// Created in the Load handler with a 60-second interval. It is stopped by StopTimer, by
        /// unchecking auto reload and on close.
        /// </summary>
        private System.Windows.Forms.Timer _timerPullAutoUpdate = null;
        /// <summary>
        /// True while a search was started by the timer or by turning on auto reload.
        /// CompletedNewsSearchWS then keeps the current page selected instead of jumping to the
        /// first page.
        /// </summary>
        private bool m_isAutoUpdate = false;
        /// <summary>
        /// Table bound to the grid. Its column names match the DataPropertyName values set in init.
        /// </summary>
        private DataTable m_dtData;
        private Color commonTextColor;

        #region PUBLIC_METHOD
        /// <summary>
        /// The order of calls matters. Colors are read before the designer controls exist so that
        /// init can apply them, and setupControlsEN must add the grid columns before init
        /// configures them by index.
        /// </summary>
        public HRSFX026000() {

            // Fills commonTextColor and the news body colors, which init and the cell templates
            // read.
            InitColorSetting();

            InitializeComponent();

            //Setup default language and other things.
            setupControlsEN();

            //Init
            init();

            // The control panel gets the form's culture and theme, and its title comes from the
            // form's text resources.
            mdiControlPanel1.MenuButtonVisibile = false;
            mdiControlPanel1.ApplyLanguage(_culInfo);
            mdiControlPanel1.ApplyTheme(_theme);
            mdiControlPanel1.Attached = true;
            mdiControlPanel1.Refresh();

            mdiControlPanel1.Text = _rm.GetString(ResourceManagement.fetchResourceId(
                 ResourceManagement.MESSAGE_TYPE_ST,
                 ResourceManagement.FORM_ID_26000,
                 ResourceManagement.RESOURCE_TYPE_TEXT,
                 "0002"), _culInfo);

            // Draws the custom splitter lines on each paint of the container.
            splitContainer1.Paint += new PaintEventHandler(splitContainer1_Paint);

            cbDate.ApplyLanguage(_culInfo);
            cbDate.ApplyTheme(_theme);
            // The picker is switched to manual date handling only after the designer has set it to
            // false.
            cbDate.IsManualGetDate = true;

            // Captures the unscaled widths after init has set the date width to 130 and the
            // subject width to the remaining space. FontSize multiplies these by fRatio.
            aLst_ColumnWidthOrigin.Clear();
            for (int i = 0; i < NUMBER_COLUMN; i++) {
                aLst_ColumnWidthOrigin.Add(gridViewDetail.dataGridview.Columns[i].Width.ToString());
            }

            // Recolors the grid and the body box when color settings are saved. The handler is
            // removed again in OnClosed.
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
        }


        /// <summary>
        /// Keeps the split container filling the client area below the control panel. For example,
        /// a 590x506 display rectangle with a 20-pixel panel gives a location of (3, 25) and a size
        /// of 584x478.
        /// </summary>
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);

            if (splitContainer1 != null) {
                // The 6- and 8-pixel deductions leave margins around the container, matching the
                // 3-pixel left offset and the 5-pixel gap under the panel.
                int wid = DisplayRectangle.Width - 6;
                int hei = DisplayRectangle.Height - mdiControlPanel1.Height - 8; // 8 is empty size for splitContainer
                splitContainer1.Location = new Point(3, mdiControlPanel1.Height + 5);
                splitContainer1.Size = new Size(wid, hei);
            }
        }

        /// <summary>
        /// Paints a one-pixel line at the splitter position and a shadow line one pixel below it,
        /// from x = 2 to the container width minus 4. For example, a distance of 311 draws the line
        /// at y = 311 and the shadow at y = 312.
        /// </summary>
        private void splitContainer1_Paint(object sender, PaintEventArgs e) {

            if (splitContainer1 != null) {

                int x1 = splitContainer1.SplitterDistance;
                int y2 = x1 + 1;
                int y1 = 2;
                int y3 = splitContainer1.Width - 4;

                e.Graphics.DrawLine(new Pen(ThemeStore.GetInstance().SplitterShadowColor), y1, y2, y3, y2); // Shadow
                e.Graphics.DrawLine(new Pen(ThemeStore.GetInstance().SplitterLineColor), y1, x1, y3, x1); // Above line
            }
        }

        /// <summary>
        /// Re-reads the theme colors and reapplies them to every existing cell and to the body box,
        /// so rows already shown follow a saved color change.
        /// </summary>
        private void SettingsSavingEventHandler(
            object _sender, EventArgs _event) {
            Console.WriteLine("Testmm ");
            InitColorSetting();

            for (int i = 0; i < gridViewDetail.dataGridview.ColumnCount; i++) {
                for (int j = 0; j < gridViewDetail.dataGridview.RowCount; j++) {
                    gridViewDetail.dataGridview.Rows[j].Cells[i].Style.ForeColor = commonTextColor;
                    // Only the Second program variant uses the theme's selected-text color. Every
                    // other variant keeps selected text in the common text color.
                    if (ProgramVariant.Current == ProgramVariant.Numbers.Second) {
                        gridViewDetail.dataGridview.Rows[j].Cells[i].Style.SelectionForeColor = ThemeStore.GetInstance().SelectedTextColor;
                    } else {
                        gridViewDetail.dataGridview.Rows[j].Cells[i].Style.SelectionForeColor = commonTextColor;
                    }
                }
            }

            txtInfo.ForeColor = m_TextNewsDetail;
            txtInfo.BackColor = m_BackNewsDetail;
        }

        /// <summary>
        /// Called from the constructor and after settings are saved. A background named
        /// "Transparent" makes both body colors come from the default model for the parent
        /// workspace's theme, so the text color is never taken alone from the current setting.
        /// </summary>
        private void InitColorSetting() {
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            if (ColorSetting.CurrentThemeSetting.LSNewsBackgroundColor.Name == "Transparent") {
                ColorModel temp = DefaultColorModels.ForTheme(Workspace.Parent.Theme);
                m_BackNewsDetail = temp.LSNewsBackgroundColor;
                m_TextNewsDetail = temp.LSNewsTextColor;
            }
            else {
                m_BackNewsDetail = ColorSetting.CurrentThemeSetting.LSNewsBackgroundColor;
                m_TextNewsDetail = ColorSetting.CurrentThemeSetting.LSNewsTextColor;
            }
        }

        /// <summary>
        /// The flag tells the worker completion callbacks to return without touching controls while
        /// the form is closing.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            m_IsFormClosing = true;
            base.OnFormClosing(e);
        }
        /// <summary>
        /// Stops the auto-reload timer, unsubscribes from color changes and stores the form
        /// position and size in the application's default form template.
        /// </summary>
        protected override void OnClosed(EventArgs e) {
            base.OnClosed(e);

            if (_timerPullAutoUpdate != null) {
                _timerPullAutoUpdate.Stop();
            }
            ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);

            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.HasForm26000 = true;
            PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor26000.FormLocation = AttachedLocationMDI;

            // AttachedInfo._size is stored instead of the current Size when the form is detached.
            if (Attached) { // Luu theo MDIParent
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor26000.FormSize = Size;
            } else {
                PenguinApplicationSetting.Instance().DefaultSettingFormTemplate.InforAnchor26000.FormSize = AttachedInfo._size;
            }
        }
        #endregion

        #region PRIVATE_METHOD
        /// <summary>
        /// Public so other code can halt auto reload. It does nothing before the Load handler has
        /// created the timer.
        /// </summary>
        public void StopTimer() {
            if (_timerPullAutoUpdate != null) {
                _timerPullAutoUpdate.Stop();
            }
        }

        /// <summary>
        /// Sets the default source, blocks wheel and key changes on the page combo, runs the first
        /// search, starts the 60-second auto-reload timer and restores a saved splitter position.
        /// </summary>
        private void HRSFX026000_Load(object sender, EventArgs e) {
            mdiControlPanel1.IsCopySSButtonVisibile = false;
            mdiControlPanel1.IsSaveSSButtonVisibile = false;
            // Without a selected source, parseVendorInfo would find no match and the search would
            // fall back to vendor id 100.
            if (cbDeliverySource.SelectedIndex < 0) {
                cbDeliverySource.SelectedIndex = 0;
            }

            cbOrder.MouseWheel += new MouseEventHandler(cbOrder_MouseWheel);
            cbOrder.KeyDown += new KeyEventHandler(cbOrder_KeyDown);
            // False so the first completed search builds the page combo items.
            isFromComboBox = false;
            starNewsSearchWorker();

            _timerPullAutoUpdate = new System.Windows.Forms.Timer();
            _timerPullAutoUpdate.Interval = 60000;
            _timerPullAutoUpdate.Tick += new EventHandler(this._timerPullAutoUpdate_Tick);

            // Start() enables the timer anyway, so it ticks every 60 seconds from here on until
            // something stops it.
            _timerPullAutoUpdate.Enabled = false;
            _timerPullAutoUpdate.Start();

            // A saved distance of 0 means the user never moved the splitter, and the designer
            // position is kept.
            if (mSplitterDistance != 0) {

                // A container 58 pixels high or less gets a temporary minimum height of the whole
                // virtual screen, so that the saved distance can be applied; the minimum is reset
                // right after.
                if (splitContainer1.Height <= 58) {
                    splitContainer1.MinimumSize = new Size(150, SystemInformation.VirtualScreen.Height);
                }

                // The saved distance is applied only while it is smaller than the container
                // height.
                if (splitContainer1.Height > mSplitterDistance) {
                    splitContainer1.SplitterDistance = mSplitterDistance;
                }

                splitContainer1.MinimumSize = new Size(0, 0);
            }


            // Subscribing only after the restore means the programmatic SplitterDistance change
            // above does not reach the handler.
            splitContainer1.SplitterMoved += new SplitterEventHandler(splitContainer1_SplitterMoved);
        }

        /// <summary>
        /// Starts a search only when no worker exists or the current one is idle, so ticks never
        /// overlap a running request.
        /// </summary>
        private void _timerPullAutoUpdate_Tick(object sender, EventArgs e) {

            if (worker == null || !worker.IsBusy) {

                // These controls stay disabled until CompletedNewsSearchWS re-enables them.
                // m_isAutoUpdate keeps the current page selected when the result comes back.
                chkAutoReload.Enabled = false;
                chkSpecificDate.Enabled = false;
                isFromComboBox = false;
                m_isAutoUpdate = true;
                btnSearch.Enabled = false;
                cbOrder.Enabled = false;

                worker = new AsyncWorker(new AsyncWorker.DoWorkProcess(RunNewsSearchWS), new AsyncWorker.AsyncCompleted(CompletedNewsSearchWS));
                worker.RunWorker();
            }
        }

        /// <summary>
        /// The page combo ignores keyboard input, so pages change only through the dropdown and its
        /// click handler.
        /// </summary>
        private void cbOrder_KeyDown(object sender, KeyEventArgs e) {
            e.Handled = true;
        }

        /// <summary>
        /// The wheel is suppressed for the same reason. The cast relies on WinForms delivering
        /// HandledMouseEventArgs for MouseWheel.
        /// </summary>
        private void cbOrder_MouseWheel(object sender, MouseEventArgs e) {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Also switches the form's own tooltip component when tooltips are turned on or off
        /// globally.
        /// </summary>
        public override void Tooltip(bool enable) {
            base.Tooltip(enable);
            toolTip1.Active = enable;
        }
        /// <summary>
        /// Loads the localized texts, builds the data table, binds the grid columns by name, sets
        /// the picker range and fills the delivery source list.
        /// </summary>
        private void init() {

            this.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0003"), _culInfo);
            lbDate.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0007"), _culInfo);
            btnSearch.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0013"), _culInfo);
            lbSearching.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0010"), _culInfo);
            lbCurrentInformation.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0014"), _culInfo);
            lbDeliverySource.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0015"), _culInfo);
            // The Third program variant labels the source with a different resource text.
            if (ProgramVariant.Current == ProgramVariant.Numbers.Third) {
                lbDeliverySource.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0029"), _culInfo);
            }
            gbInfo.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0030"), _culInfo);
            // The DataTable column names here must match the DataPropertyName values below, or the
            // grid cells stay empty.
            m_dtData = InitTable();
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].HeaderText = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0017"), _culInfo);
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].DataPropertyName = "date";
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].Width = 130;
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].CellTemplate.Style.ForeColor = commonTextColor;
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Vendor].HeaderText = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0018"), _culInfo);
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Vendor].DataPropertyName = "vendor";
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Vendor].CellTemplate.Style.ForeColor = commonTextColor;
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].HeaderText = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0019"), _culInfo);
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].DataPropertyName = "subject";
            // The subject column takes whatever grid width is left after the date (130) and vendor
            // columns. For example, a 570-pixel grid with a 100-pixel vendor column gives 340.
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].Width = gridViewDetail.dataGridview.Width - gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].Width - gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Vendor].Width;
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].CellTemplate.Style.ForeColor = commonTextColor;
            if (ProgramVariant.Current == ProgramVariant.Numbers.Second) {
                gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].CellTemplate.Style.SelectionForeColor = gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Vendor].CellTemplate.Style.SelectionForeColor = gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].CellTemplate.Style.SelectionForeColor = ThemeStore.GetInstance().SelectedTextColor;
            }
            else {
                gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].CellTemplate.Style.SelectionForeColor = gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Vendor].CellTemplate.Style.SelectionForeColor = gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].CellTemplate.Style.SelectionForeColor = commonTextColor;
            }
            // Hidden column carrying the news id, so KeepSelectedRow can find the previously
            // selected row after a reload.
            gridViewDetail.dataGridview.Columns[3].DataPropertyName = "newsId";
            gridViewDetail.dataGridview.Columns[3].Visible = false;

            // Sorting is turned off so that row indexes stay aligned with newsList.HeadLineDtos in
            // the click and key handlers.
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Vendor].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].SortMode = DataGridViewColumnSortMode.NotSortable;

            // The server date from login, when present, becomes the picker's initial day;
            // otherwise the fallback date is kept.
            string serverDateStr = Login.LoginInstance().ServerDatetime;
            if (serverDateStr != null && !serverDateStr.Equals("")) {
                m_ServerDate = DateTexts.ParseDateTime(serverDateStr);
            }
            // The picker accepts days from 1998-01-01 up to the local current time.
            cbDate.MinDate = new DateTime(1998, 1, 1);
            cbDate.MaxDate = DateTime.Now;
            cbDate.Text = m_ServerDate.ToString("yyyy/MM/dd", DateTexts.Culture);
            cbDate.SelectedDayValue = m_ServerDate;
            cbDate.setEnableWeekend(true);
            txtInfo.ReadOnly = true;

            // The combo resource is split on ':' and the fourth segment, split on ',', supplies
            // the delivery source items. Their text must match the names parseVendorInfo looks up.
            string[] deliverySource = ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_COMBO).Split(':');
            int number = 3;
            foreach (string item in deliverySource[number].Split(',')) {
                cbDeliverySource.Items.Add(item);
            }
            listNewsDetail = new List<NewsDetailService>();

            // Body colors from InitColorSetting are applied once here and again after each
            // settings save.
            txtInfo.ForeColor = m_TextNewsDetail;
            txtInfo.BackColor = m_BackNewsDetail;

            btnSearch.EnableFocus = true;
        }

        /// <summary>
        /// Builds the table bound to the grid. All four columns hold strings, including the
        /// formatted date.
        /// </summary>
        private DataTable InitTable() {
            return new DataTable {
                Columns = {
                    {"date",typeof(string)},
                    {"vendor",typeof(string)},
                    {"subject",typeof(string)},
                    {"newsId",typeof(string) }
                }
            };
        }

        /// <summary>
        /// Adds the four grid columns, hooks the grid events that track user selection and load
        /// details, applies theme colors and lays out the filter row from left to right.
        /// </summary>
        protected override void setupControlsEN() {

            // Four columns are added in order, so positions 0 to 2 line up with ColumnIndex and
            // position 3 is the one named newsId that KeepSelectedRow reads.
            this.gridViewDetail.dataGridview.Columns.Add("date", "");
            this.gridViewDetail.dataGridview.Columns.Add("date", "");
            gridViewDetail.dataGridview.Columns.Add("date", "");
            this.gridViewDetail.dataGridview.Columns.Add("newsId", "");
            // MouseDown/Up and KeyDown/Up only set flags that dataGridview_RowStateChanged checks.
            this.gridViewDetail.dataGridview.MouseDown += new MouseEventHandler(dataGridview_MouseDown);
            this.gridViewDetail.dataGridview.MouseUp += new MouseEventHandler(dataGridview_MouseUp);
            this.gridViewDetail.dataGridview.CellClick += new DataGridViewCellEventHandler(gridViewDetail_CellClick);
            this.gridViewDetail.dataGridview.KeyDown += new KeyEventHandler(dataGridview_KeyDown);
            this.gridViewDetail.dataGridview.KeyUp += new KeyEventHandler(dataGridview_KeyUp);
            this.gridViewDetail.dataGridview.CellEnter += new DataGridViewCellEventHandler(dataGridview_CellEnter);
            this.gridViewDetail.dataGridview.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridview_CellMouseDown);
            this.gridViewDetail.dataGridview.RowStateChanged += dataGridview_RowStateChanged;

            this.gridViewDetail.dataGridview.EnableHeadersVisualStyles = false;
            this.gridViewDetail.ApplyTheme(_theme);
            this.gridViewDetail.dataGridview.ReadOnly = true;
            this.gridViewDetail.dataGridview.MultiSelect = false;
            this.gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.BackColor = splitContainer1.BackColor = ThemeStore.GetInstance().WindowBackColor;
            this.lbDateInfo.Font = ThemeStore.GetInstance().BaseFont;
            this.lbCurrentInformation.Font = ThemeStore.GetInstance().BaseFont;

            this.lbCurrentInformation.ForeColor = ThemeStore.GetInstance().TextColor;
            this.lbDate.ForeColor = ThemeStore.GetInstance().TextColor;
            this.lbDateInfo.ForeColor = ThemeStore.GetInstance().TextColor;
            this.lbDeliverySource.ForeColor = ThemeStore.GetInstance().TextColor;
            this.lbSearching.ForeColor = ThemeStore.GetInstance().TextColor;
            m_Row1Color = ThemeStore.GetInstance().RowBackColor;
            m_Row2Color = ThemeStore.GetInstance().AlternatingRowBackColor;
            gbInfo.TextColor = ThemeStore.GetInstance().TextColor;
            gbInfo.BorderColor = ThemeStore.GetInstance().BorderColor;
            m_BackRowColor = ThemeStore.GetInstance().SelectedBackColor;
            // Records the form height before any resizing by the container.
            m_FormHeight = this.Height;

            this.gridViewDetail.dataGridview.EnableHeadersVisualStyles = false;
            gridViewDetail.dataGridview.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;


            // AutoReload CheckBox
            chkAutoReload.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0033"), _culInfo);
            chkSpecificDate.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0034"), _culInfo);

            // The source label text set here is replaced again in init, which runs later.
            lbDeliverySource.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0012"), _culInfo);

            chkAutoReload.ForeColor = ThemeStore.GetInstance().TextColor;
            chkSpecificDate.ForeColor = ThemeStore.GetInstance().TextColor;

            // The search-type combo and date label are hidden. The two checkboxes take their
            // place, and the date picker stays disabled until specific date is chosen.
            cbbChooseSearchType.Visible = false;
            lbDate.Visible = false;
            chkAutoReload.Visible = true;
            chkSpecificDate.Visible = true;
            cbDate.Enable = false;
            cbDate.Enabled = false;

            // Each control is placed 10 pixels to the right of the previous one. For example, if
            // chkAutoReload spans 7 to 53, chkSpecificDate starts at 63.
            chkAutoReload.Left = cbbChooseSearchType.Left;
            chkSpecificDate.Left = chkAutoReload.Right + 10;
            cbDate.Left = chkSpecificDate.Right + 10;
            lbDeliverySource.Left = cbDate.Right + 10;
            cbDeliverySource.Left = lbDeliverySource.Right + 10;
            btnSearch.Left = cbDeliverySource.Right + 10;

            // Double buffering on both panels is switched on through a helper extension.
            ExtensionMethods.DoubleBuffered(splitContainer1.Panel1, true);
            ExtensionMethods.DoubleBuffered(splitContainer1.Panel2, true);

        }
        /// <summary>
        /// Mouse and key flags are cleared on release, so only selections made during a press count
        /// as user selections.
        /// </summary>
        private void dataGridview_MouseUp(object sender, MouseEventArgs e) {
            m_IsMouseDown = false;
        }

        private void dataGridview_MouseDown(object sender, MouseEventArgs e) {
            m_IsMouseDown = true;
        }

        /// <summary>
        /// A row that becomes selected without a key or mouse press and with no remembered news id
        /// is deselected again. This keeps data binding from leaving the first row highlighted
        /// after a search.
        /// </summary>
        private void dataGridview_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e) {
            if (!m_IsKeyDown && !m_IsMouseDown && m_strSelectedId.Equals(string.Empty)) {
                if (e.Row.Selected) {
                    e.Row.Selected = false;
                }
            }
        }


        /// <summary>
        /// Index 0 shows the date controls and positions them after the combo. Any other index
        /// hides the date and source controls and runs a search right away with page index 0 and
        /// 100 rows.
        /// </summary>
        private void cbbChooseSearchType_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbbChooseSearchType.SelectedIndex == 0) {
                lbDate.Visible = true;
                cbDate.Visible = true;

                lbDate.Left = cbbChooseSearchType.Right + 10;
                cbDate.Left = lbDate.Right + 10;
                btnSearch.Left = cbDate.Right + 10;

                btnSearch.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0044"), _culInfo);


            }
            else {

                lbDate.Visible = false;
                cbDate.Visible = false;
                lbDeliverySource.Visible = false;
                cbDeliverySource.Visible = false;

                btnSearch.Left = cbbChooseSearchType.Right + 10;
                btnSearch.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0039"), _culInfo);

                pageIndex = 0;
                pageRowSize = 100;
                starNewsSearchWorker();
            }
        }

        /// <summary>
        /// Arrow-key navigation loads the body of the newly current row, from the cache if present
        /// and otherwise through the detail worker.
        /// </summary>
        private void dataGridview_KeyUp(object sender, KeyEventArgs e) {
            m_IsKeyDown = false;
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
                // A grid without a current row (for example, an empty page) does nothing.
                if (gridViewDetail.dataGridview.CurrentRow == null) {
                    return;
                }
                int i = gridViewDetail.dataGridview.CurrentRow.Index;
                HeadLineDto headLineDto = newsList.HeadLineDtos[i];
                vendorId = headLineDto.vendorId;
                newsId = headLineDto.newsId;
                // Remembering the id lets KeepSelectedRow restore this selection after the next
                // reload.
                m_strSelectedId = newsId;
                NewsDetailService newsDTemp = getNewsDetail(headLineDto.vendorId.ToString(), headLineDto.newsId);

                if (newsDTemp == null) {
                    starNewsDetailtWorker();
                }
                else {
                    txtInfo.Text = newsDTemp.NewsContent;
                    // With cached content the text is set first and then scrolled to its start;
                    // the click handler does these two steps in the opposite order.
                    txtInfo.SelectionStart = 1;
                    txtInfo.ScrollToCaret();
                }
            }
        }

        private void dataGridview_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {

        }

        private void dataGridview_CellEnter(object sender, DataGridViewCellEventArgs e) {

        }

        private void dataGridview_KeyDown(object sender, KeyEventArgs e) {
            m_IsKeyDown = true;
        }

        /// <summary>
        /// Switches grid and body fonts for size codes 0 to 4 and scales the column widths by the
        /// matching ratio. A width the user changed since the last call becomes the new unscaled
        /// base, for example 180 at ratio 1.2 becomes round(180/1.2) = 150.
        /// </summary>
        public override void FontSize(int size) {
            Font newFont = null;
            // The list is empty on the first call, so no base width is updated then.
            if (aLst_ColumnWidthChange.Count > 0) {
                ArrayList aLst = new ArrayList();
                for (int i = 0; i < NUMBER_COLUMN; i++) {
                    aLst.Add(gridViewDetail.dataGridview.Columns[i].Width.ToString());
                }

                for (int i = 0; i < aLst_ColumnWidthChange.Count; i++) {
                    if (!aLst_ColumnWidthChange[i].ToString().Equals(aLst[i].ToString())) {
                        int value = (int)Math.Round((((double)int.Parse(aLst[i].ToString()) / fRatio)));
                        aLst_ColumnWidthOrigin[i] = value.ToString();
                    }
                }
            }


            // Ratios per size code are 0.86, 1, 1.2, 1.45 and 1.84. A code outside 0 to 4 leaves
            // newFont null and keeps the previous ratio.
            if (size == 0) {
                newFont = ThemeStore.GetInstance().FontXSmall;
                fRatio = 0.86f;
            }
            if (size == 1) {
                newFont = ThemeStore.GetInstance().FontSmall;
                fRatio = 1f;
            }
            if (size == 2) {
                newFont = ThemeStore.GetInstance().FontMedium;
                fRatio = 1.2f;
            }
            if (size == 3) {
                newFont = ThemeStore.GetInstance().FontLarge;
                fRatio = 1.45f;
            }
            if (size == 4) {
                newFont = ThemeStore.GetInstance().FontXLarge;
                fRatio = 1.84f;
            }
            gridViewDetail.dataGridview.Font = newFont;
            txtInfo.Font = newFont;
            // Rows and headers are set to the culture's font height plus 10 pixels; the header is
            // resized even when the grid has no rows.
            int heightOfCulture = CommonUtility.GetFontHeight();

            if (gridViewDetail.dataGridview.Rows.Count > 0) {
                gridViewDetail.dataGridview.ColumnHeadersHeight = heightOfCulture + 10;
                for (int i = 0; i < gridViewDetail.dataGridview.Rows.Count; i++) {
                    gridViewDetail.dataGridview.Rows[i].Height = heightOfCulture + 10;
                }
            }
            else {
                gridViewDetail.dataGridview.ColumnHeadersHeight = heightOfCulture + 10;
            }
            // Each width is the ceiling of base times ratio, for example 130 × 1.45 = 188.5, which
            // gives 189. An index out of range ends the loop quietly.
            try {
                for (int i = 0; i < NUMBER_COLUMN; i++) {
                    gridViewDetail.dataGridview.Columns[i].Width = (int)Math.Ceiling((double)(int.Parse(aLst_ColumnWidthOrigin[i].ToString()) * fRatio));
                }
            } catch (ArgumentOutOfRangeException) {
            }

            // Records the widths just applied, so the next call can tell which columns the user
            // resized since.
            aLst_ColumnWidthChange.Clear();
            for (int i = 0; i < NUMBER_COLUMN; i++) {
                aLst_ColumnWidthChange.Add(gridViewDetail.dataGridview.Columns[i].Width.ToString());
            }
        }

        /// <summary>
        /// Clicks on the header row arrive with RowIndex -1 and are ignored. Otherwise the row
        /// index picks the headline in the same order the table was filled.
        /// </summary>
        private void gridViewDetail_CellClick(object sender, DataGridViewCellEventArgs e) {
            int currentIndex = e.RowIndex;
            if (currentIndex < 0) {
                return;
            }
            if (newsList.HeadLineDtos != null) {
                HeadLineDto headLineDto = newsList.HeadLineDtos[currentIndex];
                vendorId = headLineDto.vendorId;
                newsId = headLineDto.newsId;
                m_strSelectedId = newsId;
                // Uses the cached detail when the same vendor and news id were fetched before;
                // otherwise a request is started.
                NewsDetailService newsDTemp = getNewsDetail(headLineDto.vendorId.ToString(), headLineDto.newsId);

                if (newsDTemp == null) {
                    starNewsDetailtWorker();
                }
                else {
                    txtInfo.SelectionStart = 1;
                    txtInfo.ScrollToCaret();
                    txtInfo.Text = newsDTemp.NewsContent;
                }
            }
        }

        /// <summary>
        /// A manual search starts again from page 1 with 100 rows and forgets the selected item, so
        /// the body box is cleared after the reload.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {

            isFromComboBox = false;
            start = 1;
            pageIndex = 1;
            pageRowSize = 100;
            end = 100;
            m_strSelectedId = string.Empty;
            starNewsSearchWorker();
        }

        /// <summary>
        /// Searches only when the change came from a user click on the combo and the chosen page
        /// differs from the current one. For example, picking the third item sets pageIndex to 3.
        /// </summary>
        private void cbOrder_SelectedIndexChanged(object sender, EventArgs e) {
            if (isFromComboBox && cbOrder.SelectedIndex + 1 != pageIndex) {
                m_strSelectedId = string.Empty;
                string[] cbx = cbOrder.Text.ToString().Replace(_rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0040"), _culInfo), "").Split(char.Parse(_rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0041"), _culInfo)));
                pageIndex = cbOrder.SelectedIndex + 1;
                // The combo stays disabled until the search completes.
                cbOrder.Enabled = false;
                starNewsSearchWorker();
            }
        }

        /// <summary>
        /// Marks that the next index change is a user page choice, so that the completion keeps the
        /// existing page items.
        /// </summary>
        private void cbOrder_Click(object sender, EventArgs e) {
            isFromComboBox = true;
        }

        /// <summary>
        /// Shows the search button's localized tooltip through the shared tooltip settings.
        /// </summary>
        private void btnSearch_MouseHover(object sender, EventArgs e) {
            showToolTip(sender, _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TOOLTIP, "0014"), _culInfo));
        }

        /// <summary>
        /// Disables the search controls and starts the search on a new AsyncWorker. With specific
        /// date checked and no page change from the combo, the body and status labels are also
        /// hidden and the searching label is shown.
        /// </summary>
        public void starNewsSearchWorker() {
            if (!isFromComboBox && chkSpecificDate.Checked) {
                txtInfo.Text = "";
                lbSearching.Visible = true;
                lbDateInfo.Visible = false;
                lbCurrentInformation.Visible = false;
                cbOrder.Visible = false;
            }
            btnSearch.Enabled = false;
            cbDate.Enabled = false;
            cbDeliverySource.Enabled = false;
            worker = new AsyncWorker(new AsyncWorker.DoWorkProcess(RunNewsSearchWS), new AsyncWorker.AsyncCompleted(CompletedNewsSearchWS));
            worker.RunWorker();
        }

        /// <summary>
        /// Runs on the worker thread. It builds the search condition from the controls, posts it as
        /// JSON and parses the reply into newsList only when the response code is OK.
        /// </summary>
        public void RunNewsSearchWS() {
            urlNewsSearchService = ResourcePath.LSLINKHOME + ResourcePath.LSLINKNEWSSEARCH;
            newsList = new NewsSearchRequireVendorIdService();
            HeadLineSearchConditionDto headLineSearchCondition = new HeadLineSearchConditionDto();
            // The day filter spans the whole selected day, from 00:00:00.000 to 23:59:59.992.
            headLineSearchCondition.deliveryDateFrom = DateTexts.FormatDay(cbDate.SelectedDayValue) + " 00:00:00.000";
            headLineSearchCondition.deliveryDateTo = DateTexts.FormatDay(cbDate.SelectedDayValue) + " 23:59:59.992";

            // The checkbox is read through Invoke when called off the UI thread. In auto-reload
            // mode both date bounds are sent empty, so the day filter is dropped.
            if (chkAutoReload.InvokeRequired) {
                chkAutoReload.Invoke(new MethodInvoker(() => {
                    if (chkAutoReload.Checked) {
                        headLineSearchCondition.deliveryDateFrom = "";
                        headLineSearchCondition.deliveryDateTo = "";
                    }
                }));
            }
            else {
                if (chkAutoReload.Checked) {
                    headLineSearchCondition.deliveryDateFrom = "";
                    headLineSearchCondition.deliveryDateTo = "";
                }
            }
            // Exactly one vendor id is sent: the id matched from the source text, or "100" when
            // parseVendorInfo returns -1.
            headLineSearchCondition.vendorIds = new List<string>();
            string mVendorInfo = "";

            if (cbDeliverySource.InvokeRequired) {
                cbDeliverySource.Invoke(new MethodInvoker(() => {
                    mVendorInfo = cbDeliverySource.Text;
                }));
            }
            else {
                mVendorInfo = cbDeliverySource.Text;
            }

            // This local vendorId is separate from the field that the detail request uses.
            int vendorId = parseVendorInfo(mVendorInfo); ;
            if (vendorId != -1) {
                headLineSearchCondition.vendorIds.Add(vendorId.ToString());
            }
            else {
                headLineSearchCondition.vendorIds.Add("100");
            }

            // Paging values are sent as strings. Page 2 with 100 rows asks for rows 101 to 200.
            headLineSearchCondition.tableResultConditionDto.pageIndex = pageIndex.ToString();
            headLineSearchCondition.tableResultConditionDto.pageRowSize = pageRowSize.ToString();

            newsList.HeadLineSearchConditionDto = headLineSearchCondition;
            newsList.SessionId = PDBase.Instance().SessionId;
            string jsonString = newsList.ToJson(true);
            HTTPConnector httpConnect = new HTTPConnector();
            respone = httpConnect.WebMethod(jsonString, urlNewsSearchService);
            if (respone.sCode == OK) {
                newsList.ParseJson(respone.sRespJson);
            }
        }

        /// <summary>
        /// Runs after the search request. It refills the grid, rebuilds or keeps the page combo,
        /// shows errors, re-enables the controls, restores the selection and reapplies font
        /// scaling. Any exception inside is swallowed.
        /// </summary>
        public void CompletedNewsSearchWS() {
            if (m_IsFormClosing) { return; }

            try {
                // Only an OK response with a parsed headline list changes the table; other codes
                // leave the previous rows cleared or untouched.
                if (respone.sCode == "OK") {

                    if (newsList != null && newsList.HeadLineDtos != null) {
                        m_dtData.Rows.Clear();
                        if (newsList.HeadLineDtos.Count == 0) {
                            // An empty result past page 1 resets to page 1 and runs the current
                            // worker again, for example when the data shrinks while a later page
                            // is shown.
                            if (pageIndex > 1) {
                                pageIndex = 1;
                                m_strSelectedId = string.Empty;
                                worker.RunWorker();
                            }
                            else {
                                isFromComboBox = false;
                                cbOrder.Visible = true;
                                // An empty first page shows a single disabled page item built from
                                // "0" and the suffix resource text.
                                if (start == 1) {
                                    cbOrder.Enabled = false;
                                    cbOrder.Items.Clear();
                                    cbOrder.Items.Add("0" + _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0041"), _culInfo));
                                    cbOrder.SelectedIndex = 0;
                                }
                                cbDeliverySource.Enabled = true;
                            }
                        }
                        else {
                            foreach (HeadLineDto headLineDto in newsList.HeadLineDtos) {
                                DataRow item_m_dt = m_dtData.NewRow();
                                // A missing announce date leaves the date cell empty instead of
                                // formatting it.
                                if (!string.IsNullOrEmpty(headLineDto.annouceDate)) {
                                    item_m_dt["date"] = DateTexts.FormatDateTime(headLineDto.annouceDate, "yyyy/MM/dd HH:mm");
                                }
                                else {
                                    item_m_dt["date"] = "";
                                }
                                item_m_dt["vendor"] = CommonUtility.GetCodeText(headLineDto.vendorId);
                                item_m_dt["subject"] = headLineDto.headLine;
                                item_m_dt["newsId"] = headLineDto.newsId;
                                m_dtData.Rows.Add(item_m_dt);
                            }

                            gridViewDetail.dataGridview.DataSource = m_dtData;
                            gridViewDetail.dataGridview.Enabled = true;
                            // Clearing the selection after binding works together with
                            // dataGridview_RowStateChanged, which keeps the grid unselected until
                            // the user acts.
                            gridViewDetail.dataGridview.ClearSelection();

                            cbOrder.Visible = true;
                            cbOrder.Enabled = true;
                            // The reported row range replaces start and end.
                            start = int.Parse(newsList.PagingResultDto.CurrentRowFrom);
                            end = int.Parse(newsList.PagingResultDto.CurrentRowTo);
                            int.Parse(newsList.PagingResultDto.PageRowSize);
                            int count = 1;
                            // Page items are rebuilt only when the search did not come from the
                            // page combo.
                            if (!isFromComboBox) {
                                cbOrder.Items.Clear();
                                // A single page is shown as 1 to the number of rows returned.
                                if (int.Parse(newsList.PagingResultDto.TotalPageCount) == 1) {
                                    cbOrder.Items.Add(count.ToString() + _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0046"), _culInfo) + newsList.HeadLineDtos.Count.ToString() + _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0041"), _culInfo));
                                }
                                else if (int.Parse(newsList.PagingResultDto.TotalPageCount) > 1) {
                                    // With several pages, each item spans 100 rows and the last
                                    // one ends at the total count. For example, three pages and
                                    // 250 rows give 1–100, 101–200 and 201–250.
                                    for (int i = 0; i < int.Parse(newsList.PagingResultDto.TotalPageCount); i++) {
                                        int startPage = i * 100 + 1;
                                        int endPage = i * 100 + 100;
                                        if (i == int.Parse(newsList.PagingResultDto.TotalPageCount) - 1) {
                                            endPage = int.Parse(newsList.PagingResultDto.TotalCount);
                                        }
                                        cbOrder.Items.Add(startPage.ToString() + _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0046"), _culInfo) + endPage.ToString() + _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0041"), _culInfo));
                                    }
                                }
                                // Timer and auto-reload searches keep the current page selected;
                                // other searches jump to the first page.
                                if (!m_isAutoUpdate) {
                                    cbOrder.SelectedIndex = 0;
                                }
                                else {
                                    cbOrder.SelectedIndex = pageIndex - 1;
                                }
                            }
                            cbOrder.Enabled = true;
                        }
                    }

                }
                else if (respone.sCode == "INERROR") {
                    ResourceManager rm2 = new ResourceManager(typeof(CMMSG));
                    CommonUtility.WriteLog("" + rm2.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0048"), _culInfo), ThemeStore.GetInstance().LogFilePath);
                }
                else if (!respone.sCode.Equals(string.Empty)) {
                    CommonUtility.ShowMessage(_rm2.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0047"), _culInfo), null, respone.sMessage, this);
                }

                // A page change from the combo clears the body text.
                if (isFromComboBox) {
                    txtInfo.Text = "";
                }

                // Restores every control disabled by starNewsSearchWorker, the timer tick and the
                // checkbox handler, and clears both mode flags.
                chkAutoReload.Enabled = true;
                chkSpecificDate.Enabled = true;
                isFromComboBox = false;
                cbDeliverySource.Enabled = true;
                m_isAutoUpdate = false;
                lbSearching.Visible = false;
                lbDateInfo.Visible = true;
                DateTime nowDate = DateTime.Now;
                // The status label shows the local time at which this search completed.
                lbDateInfo.Text = DateTexts.Now(); ;
                lbCurrentInformation.Visible = true;
                btnSearch.Enabled = true;
                cbDate.Enabled = true;

                // Every cell gets the common text color. Selected text uses the theme's selection
                // color in the Second variant and the common text color otherwise.
                for (int i = 0; i < gridViewDetail.dataGridview.ColumnCount; i++) {
                    for (int j = 0; j < gridViewDetail.dataGridview.RowCount; j++) {
                        gridViewDetail.dataGridview.Rows[j].Cells[i].Style.ForeColor = commonTextColor;
                        if (ProgramVariant.Current == ProgramVariant.Numbers.Second) {
                            gridViewDetail.dataGridview.Rows[j].Cells[i].Style.SelectionForeColor = ThemeStore.GetInstance().SelectedTextColor;
                        } else {
                            gridViewDetail.dataGridview.Rows[j].Cells[i].Style.SelectionForeColor = commonTextColor;
                        }
                    }
                }

                // Selection is restored before fonts and widths are reapplied to the new rows.
                KeepSelectedRow();
                FontSize(Workspace.FontSize);
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Reselects the row whose hidden newsId equals the remembered id. If no row matches, or no
        /// id is remembered, the body text is cleared.
        /// </summary>
        private void KeepSelectedRow() {
            if (!string.IsNullOrEmpty(m_strSelectedId)) {
                for (int i = 0; i < gridViewDetail.dataGridview.Rows.Count; i++) {
                    if (gridViewDetail.dataGridview.Rows[i].Cells["newsId"].Value.ToString().Equals(m_strSelectedId)) {
                        gridViewDetail.dataGridview.Rows[i].Selected = true;
                        break;
                    }
                    else if (i == gridViewDetail.dataGridview.Rows.Count - 1) {
                        txtInfo.Text = string.Empty;
                    }
                }
            }
            else {
                txtInfo.Text = string.Empty;
            }
        }

        /// <summary>
        /// Starts the detail request on a new worker, which replaces the worker field, for the
        /// vendorId and newsId fields set by the caller.
        /// </summary>
        public void starNewsDetailtWorker() {
            worker = new AsyncWorker(new AsyncWorker.DoWorkProcess(RunNewsDetailWS), new AsyncWorker.AsyncCompleted(CompletedNewsDetailWS));
            worker.RunWorker();
        }

        /// <summary>
        /// Runs on the worker thread and parses the detail into newsDetail only when the response
        /// code is OK.
        /// </summary>
        public void RunNewsDetailWS() {
            urlNewsDetailService = ResourcePath.LSLINKHOME + ResourcePath.LSLINKNEWSDETAIL;
            newsDetail = new NewsDetailService();
            newsDetail.VendorId = vendorId.ToString();
            newsDetail.NewsId = newsId;
            newsDetail.SessionId = PDBase.Instance().SessionId;
            string jsonString = newsDetail.ToJson(true);
            HTTPConnector httpConnector = new HTTPConnector();
            responeDetail = httpConnector.WebMethod(jsonString, urlNewsDetailService);

            if (responeDetail.sCode == "OK") {
                newsDetail.ParseJson(responeDetail.sRespJson);
            }
        }

        /// <summary>
        /// Adds a successful detail to the cache and shows its content. On any other code, a
        /// localized failure text is shown instead.
        /// </summary>
        public void CompletedNewsDetailWS() {

            if (m_IsFormClosing) { return; }

            txtInfo.SelectionStart = 1;
            txtInfo.ScrollToCaret();
            if (responeDetail.sCode == "OK") {
                listNewsDetail.Add(newsDetail);
                txtInfo.Text = newsDetail.NewsContent;
            }
            else {
                txtInfo.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0056"), _culInfo);
            }
        }

        /// <summary>
        /// Linear search of the cache. Both ids are compared as strings, so the vendor id must be
        /// passed in its ToString form.
        /// </summary>
        private NewsDetailService getNewsDetail(string vendorId, string newsId) {
            foreach (NewsDetailService value in listNewsDetail) {
                if (value.VendorId.Equals(vendorId) && value.NewsId.Equals(newsId)) {
                    return value;
                }
            }
            return null;
        }

        /// <summary>
        /// Each line of the tooltip resource holds an id and a name separated by a comma. The id of
        /// the first line whose name equals the text is returned, or -1 when none matches.
        /// </summary>
        private int parseVendorInfo(string vendorInfo) {

            string[] deliverySource = ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TOOLTIP).Split('\n');
            foreach (string value in deliverySource) {
                string[] value2 = value.Split(',');
                if (vendorInfo.Equals(value2[1])) {
                    return int.Parse(value2[0]);
                }
            }
            return -1;
        }

        /// <summary>
        /// Shows the tooltip with a 500 ms delay and keeps it up for 5 seconds. ShowAlways lets it
        /// appear even when the form is not active.
        /// </summary>
        private void showToolTip(object sender, string content) {
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip((Button)sender, content);
        }

        /// <summary>
        /// Even-index rows get the first row color and odd-index rows the alternate color; every
        /// row gets the same selection background.
        /// </summary>
        private void setColorGridView() {
            foreach (DataGridViewRow row_item in gridViewDetail.dataGridview.Rows) {
                if (row_item.Index % 2 == 0) { row_item.DefaultCellStyle.BackColor = m_Row1Color; }
                else { row_item.DefaultCellStyle.BackColor = m_Row2Color; }
                row_item.DefaultCellStyle.SelectionBackColor = m_BackRowColor;
            }
        }

        /// <summary>
        /// Forwards the top-most request to the control panel.
        /// </summary>
        public void ShowTopMost() {
            mdiControlPanel1.IsTopMost = true;
        }

        /// <summary>
        /// Applies the saved settings for this form's workspace, if any exist.
        /// </summary>
        public override void LoadSetting() {
            var settingData = GetSettingByWSIndex();
            if (settingData != null) {
                LoadXMLSetting(settingData);
            }
        }

        /// <summary>
        /// Returns the first saved entry whose workspace index equals the position of this form's
        /// workspace, or null when the list is missing or has no match.
        /// </summary>
        private NewsListSetting GetSettingByWSIndex() {
            NewsListSetting result = null;
            if (PenguinApplicationSetting.Instance().NewsListSettings != null) {
                foreach (NewsListSetting ws in PenguinApplicationSetting.Instance().NewsListSettings) {
                    if (ws.WorkSpaceIndex == Workspace.Workspaces.IndexOf(Workspace)) {
                        result = ws;
                        break;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Applies saved widths, splitter distance, date mode and source, then removes the entry
        /// from the global list, so it is consumed once and recreated by SaveXMLSetting or
        /// GetXMLSetting.
        /// </summary>
        public void LoadXMLSetting(NewsListSetting settingData) {

            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].Width = settingData.DateColumnWidth;
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Vendor].Width = settingData.DeliveryColumnWidth;
            gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].Width = settingData.SubjectColumnWidth;
            // Stored only here; the Load handler applies it once the container has its size.
            mSplitterDistance = settingData.SplitterDistance;

            // A saved date means specific-date mode. Checking the box fires
            // chkReload_CheckedChanged, which clears auto reload, stops the timer and starts a
            // search.
            if (settingData.SelectedDate != null) {
                chkSpecificDate.Checked = true;
                cbDate.SelectedDayValue = (DateTime)settingData.SelectedDate;
            }
            else {
                chkAutoReload.Checked = true;
            }

            if (ProgramVariant.Current == ProgramVariant.Numbers.Third) {
                // The handler is detached while the index is set so that no search starts. The
                // layout for type 0 is then applied by hand below.
                cbbChooseSearchType.SelectedIndexChanged -= cbbChooseSearchType_SelectedIndexChanged;
                cbbChooseSearchType.SelectedIndex = settingData.ActiveFxSearchType;
                cbbChooseSearchType.SelectedIndexChanged += cbbChooseSearchType_SelectedIndexChanged;
                if (settingData.ActiveFxSearchType == 0) {
                    lbDate.Visible = true;
                    cbDate.Visible = true;

                    lbDate.Left = cbbChooseSearchType.Right + 10;
                    cbDate.Left = lbDate.Right + 10;
                    btnSearch.Left = cbDate.Right + 10;
                    btnSearch.Text = _rm.GetString(ResourceManagement.fetchResourceId(ResourceManagement.MESSAGE_TYPE_ST, ResourceManagement.FORM_ID_26000, ResourceManagement.RESOURCE_TYPE_TEXT, "0045"), _culInfo);

                    pageIndex = 0;
                    pageRowSize = 100;
                    // The request step is called directly here, without a worker, so its result is
                    // not put into the grid by this method.
                    RunNewsSearchWS();
                }
            }
            else {
                cbDeliverySource.Enabled = true;
                // The source index comes from the first entry of VendorTypes, then from VendorType
                // when it is zero or more, and otherwise defaults to 0.
                if (settingData.VendorTypes != null && settingData.VendorTypes.Count > 0) {
                    cbDeliverySource.SelectedIndex = settingData.VendorTypes[0];
                }
                else {
                    if (settingData.VendorType >= 0) {
                        cbDeliverySource.SelectedIndex = settingData.VendorType;
                    }
                    else {
                        cbDeliverySource.SelectedIndex = 0;
                    }
                }
            }

            PenguinApplicationSetting.Instance().NewsListSettings.Remove(settingData);
        }

        /// <summary>
        /// Creates the entry for this workspace if needed and stores widths and splitter distance.
        /// The search type and single vendor type are reset to -1, and the current index is
        /// appended to VendorTypes.
        /// </summary>
        public void SaveXMLSetting() {
            var settingData = GetSettingByWSIndex();
            if (settingData == null) {
                settingData = new NewsListSetting();
                PenguinApplicationSetting.Instance().NewsListSettings.Add(settingData);
                settingData.WorkSpaceIndex = Workspace.Workspaces.IndexOf(Workspace);
            }
            settingData.DateColumnWidth = gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].Width;
            settingData.DeliveryColumnWidth = gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Vendor].Width;
            settingData.SubjectColumnWidth = gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].Width;

            // Uses the same temporary minimum-height step as the Load handler around the splitter
            // value.
            if (this.splitContainer1.Size.Height <= 58) {
                this.splitContainer1.MinimumSize = new Size(150, SystemInformation.VirtualScreen.Height);
            }

            // A value of -1 means the current container distance is saved; otherwise the last
            // user-moved distance is kept, including 0 for never moved.
            settingData.SplitterDistance = mSplitterDistance == -1 ? splitContainer1.SplitterDistance : mSplitterDistance;

            this.splitContainer1.MinimumSize = new Size(0, 0);

            //Default
            settingData.ActiveFxSearchType = -1;
            settingData.VendorType = -1;

            if (ProgramVariant.Current != ProgramVariant.Numbers.Third) {
                settingData.VendorTypes.Add(cbDeliverySource.SelectedIndex);
            } else {
                settingData.VendorTypes.Add(cbbChooseSearchType.SelectedIndex);
            }
        }

        /// <summary>
        /// Like SaveXMLSetting, but also records the search type and the selected day, then returns
        /// the entry.
        /// </summary>
        public NewsListSetting GetXMLSetting() {
            var settingData = GetSettingByWSIndex();
            if (settingData == null) {
                settingData = new NewsListSetting();
                PenguinApplicationSetting.Instance().NewsListSettings.Add(settingData);
                settingData.WorkSpaceIndex = Workspace.Workspaces.IndexOf(Workspace);
            }
            settingData.DateColumnWidth = gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Date].Width;
            settingData.DeliveryColumnWidth = gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Vendor].Width;
            settingData.SubjectColumnWidth = gridViewDetail.dataGridview.Columns[(int)ColumnIndex.Subject].Width;

            if (this.splitContainer1.Size.Height <= 58) {
                this.splitContainer1.MinimumSize = new Size(150, SystemInformation.VirtualScreen.Height);
            }

            settingData.SplitterDistance = mSplitterDistance == -1 ? splitContainer1.SplitterDistance : mSplitterDistance;

            this.splitContainer1.MinimumSize = new Size(0, 0);

            //Default
            settingData.ActiveFxSearchType = cbbChooseSearchType.SelectedIndex;
            // The day is saved only when auto reload is off; a null value makes LoadXMLSetting
            // choose auto reload.
            settingData.SelectedDate = !chkAutoReload.Checked ? (DateTime?)cbDate.SelectedDayValue : new DateTime?();

            if (ProgramVariant.Current != ProgramVariant.Numbers.Third) {
                settingData.VendorTypes.Add(cbDeliverySource.SelectedIndex);
            } else {
                settingData.VendorTypes.Add(cbbChooseSearchType.SelectedIndex);
            }
            return settingData;
        }

        /// <summary>
        /// Moving focus to the top panel takes it off the splitter. The distance is recorded only
        /// while the form is visible, so moves during layout before showing are not stored.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e) {
            splitContainer1.Panel1.Focus();
            if (Visible) {
                mSplitterDistance = splitContainer1.SplitterDistance;
            }
        }

        /// <summary>
        /// Keeps the two checkboxes opposite each other, resets paging and selection, and switches
        /// between timer-driven reload and a fixed day before starting a new search.
        /// </summary>
        private void chkReload_CheckedChanged(object sender, EventArgs e) {
            var cb = sender as CheckBox;
            if (cb == null) {
                return;
            }

            // Both handlers are detached while the other box is set, so the change below does not
            // re-enter this method; they are attached again at the end.
            chkAutoReload.CheckedChanged -= this.chkReload_CheckedChanged;
            chkSpecificDate.CheckedChanged -= this.chkReload_CheckedChanged;

            if (cb.Name == chkAutoReload.Name) {
                chkSpecificDate.Checked = !chkAutoReload.Checked;
            }
            else {
                chkAutoReload.Checked = !chkSpecificDate.Checked;
            }

            isFromComboBox = false;
            start = 1;
            pageIndex = 1;
            pageRowSize = 100;
            end = 100;
            m_strSelectedId = string.Empty;

            // In auto-reload mode the date picker and both checkboxes are disabled until the
            // search completes, and the timer is restarted for the following searches.
            if (chkAutoReload.Checked == true) {
                cbDate.Enable = false;
                cbDate.Enabled = false;
                chkAutoReload.Enabled = false;
                chkSpecificDate.Enabled = false;
                m_isAutoUpdate = true;

                btnSearch.Enabled = false;
                cbOrder.Enabled = false;
                starNewsSearchWorker();
                _timerPullAutoUpdate.Start();
            }
            else {
                // In specific-date mode the picker is enabled, the timer stops, and one search
                // runs for the selected day.
                cbDate.Enable = true;
                cbDate.Enabled = true;
                StopTimer();
                starNewsSearchWorker();
            }

            chkAutoReload.CheckedChanged += this.chkReload_CheckedChanged;
            chkSpecificDate.CheckedChanged += this.chkReload_CheckedChanged;
        }

        #endregion
    }
}
