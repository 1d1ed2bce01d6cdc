/*
 * Shows a close-order confirmation window for a list of positions in a grid where the user edits
 * each close quantity, then sends the exits in one background request. Row i of the grid and entry
 * i of m_listCloseOrder describe the same position: the constructor sorts the list,
 * ReadListCloseOrder adds rows in that order, and RefreshData removes matching entries from both.
 * Two static PositionUpdateManager events push removals and updated quantities and profit/loss
 * into the rows, and ReloadGridData and RefreshData recompute the expected profit and the sign
 * colors. The form subscribes to those events and the theme-saved event in its constructor, and
 * they are released in OnClosed, or in ShowInstance for a form that is not shown. The order button
 * validates the grid, optionally shows a confirmation dialog, then hides this form while the
 * request runs and either closes it or shows it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Penguin.Controls;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Languages;
using hrsComFx13000 = Penguin.AppCode;
using CustomCheckbox = Penguin.Controls.CustomCheckbox;

namespace Penguin.Forms
{
	/// <summary>
	/// HRSFX066000:決済注文確認
	/// </summary>
    public partial class HRSFX066000 : OrderForm
    {
        #region 定数

        /// <summary>
        /// 決済注文一覧の行数
        /// </summary>
        private const int DISPLAY_ROW_NUMBER = 6;

        /// <summary>
        /// 同時注文キャンセル：OFF
        /// </summary>
        private const string CLOSE_CANCELOTHERORDER = "0";

        /// <summary>
        /// 決済注文一覧の列幅
        /// </summary>
        public enum ColumnWidth
        {
            /// <summary>新規建玉番号</summary>
            cw_PositionID = 110,

            /// <summary>通貨ペア</summary>
            cw_CurrencyPair = 100,

            /// <summary>売買</summary>
            cw_SellBuy = 35,

            /// <summary>保有建玉残高</summary>
            cw_RemainLot = 60,

            /// <summary>注文数</summary>
            cw_CloseLot = 75,

            /// <summary>価格</summary>
            cw_DealingPrice = 65,

            /// <summary>時価評価損益</summary>
            cw_AppraisalProfit = 90,

            /// <summary>予想損益</summary>
            cw_ExpectedProfitLoss = 90,

            /// <summary>取引単位</summary>
            cw_TradeUnit = 5, // hidden; the grid's least width (Mono refuses less, .NET raises it to this)

            /// <summary>決済日時</summary>
            cw_DealingDateTime = 102,
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Theme colors for negative, zero, positive, currency-pair and ordinary cell text.
        /// InitColorSetting fills them before any row exists, and refills them when the theme is
        /// saved, so they must be set before ReloadGridData or RefreshData paint the cells.
        /// </summary>
        private Color minusValueTextColor;

        private Color zeroValueTextColor;

        private Color plusValueTextColor;

        private Color currencyPairsTextColor;

        private Color commonTextColor;

        /// <summary>決済注文対象建玉リストのインスタンス</summary>
        private List<CloseOrderParas> m_listCloseOrder = null;

        /// <summary>
        /// The disabled checkbox whose tooltip panelConfirm_MouseMove has shown by hand, or null
        /// when none is showing. It keeps the tooltip from being shown again on every mouse move
        /// over the same checkbox.
        /// </summary>
        private System.Windows.Forms.Control _currentToolTipControl = null;

        private delegate void ProgressData(bool _effect);

        /// <summary>
        /// The form that ShowInstance last accepted and showed; it is replaced only after its
        /// FormState reaches FS_CLOSED.
        /// </summary>
        private static HRSFX066000 formInstance = null;

        /// <summary>
        /// Copy of the flag last passed to Tooltip, handed to Common.ActiveToolTipOnControls each
        /// time the pointer enters a button or checkbox.
        /// </summary>
        private Boolean m_isEnableToolTip = false;

        /// <summary>確認ダイアログ表示対象か?</summary>
        private Boolean m_isDisplayConfirmDlg = false;

        private RawPosition raw = RawPosition.Instance();

        /// <summary>
        /// Current visibility of the expected-profit column. It starts as ON because the designer
        /// layout already includes that column, so the first call to ShowHideProfitLoss with OFF
        /// shrinks the form and a call with ON does nothing.
        /// </summary>
        private int showHideExpectedProfitLost = (int)EDILS_TYPE.EDILSTYPE_ON;

        #endregion
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public HRSFX066000()
            : this(new List<CloseOrderParas>())
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="listCloseOrder">決済注文対象建玉リストのインスタンス</param>
        public HRSFX066000(List<CloseOrderParas> listCloseOrder)
            : base()
        {
            //色設定の初期化
            InitColorSetting();

            // The caller's list object itself is kept, so the sort below, the closedLOT values
            // written back in btnOrder_Click and the removals in RefreshData all change the
            // caller's list too.
            m_listCloseOrder = listCloseOrder;

            //新規建玉番号で昇順にソートする
            listCloseOrder.Sort(CloseOrderParas.ComparePositionID);

            // Runs after InitColorSetting, because Init and InitDataGridViewColumns read the color
            // fields when they style the cells, and before Init, which needs the controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Tells the grid wrapper to show DISPLAY_ROW_NUMBER rows (6).
            gvPosition.SetDisplayRowsNumber(DISPLAY_ROW_NUMBER);

            // Builds the columns, adds one row for each list entry and applies texts and colors.
            // The static event subscriptions below come after this, so no push can reach an empty
            // grid.
            Init();

            // These are static events, so they hold a reference to this form until OnClosed (or
            // ShowInstance, for a form it does not show) unsubscribes. Without that, a closed form
            // would keep getting price pushes.
            PositionUpdateManager.PositionListRefreshed += PushPositionThread_UpdatePositionRate;
            // Removal pushes. The handler marshals them onto the UI thread with BeginInvoke, which
            // needs the window handle.
            PositionUpdateManager.PositionListChanged += PushPositionThread_UpdatePosition;
            // Registers for theme saves so that SettingsSavingEventHandler can recolor the grid;
            // OnClosed removes the registration.
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
        }

        /// <summary>
        /// Handles a periodic refresh by passing the pushed positions as updates only. Removed
        /// positions come through PushPositionThread_UpdatePosition instead.
        /// </summary>
        private void PushPositionThread_UpdatePositionRate(object sender, PositionUpdateManager.PositionListRefreshEventArgs e)
        {
            RefreshData(null, e.Positions);
        }

        private void ShowSuccessMessage()
        {
            // The acceptance message appears only when the operation setting equals EDILSTYPE_ON;
            // otherwise a successful order closes the form without any message.
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)EDILS_TYPE.EDILSTYPE_ON)
            {
                ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                // Owned by Workspace.Parent rather than this form, because
                // bgwPackageCloseOrder_RunWorkerCompleted closes this form right after this call.
                Penguin.AppCode.CommonUtility.ShowMessage(rm.GetString(ResourceOrderMsg.ORDER_SUCCESS, _culInfo),
                    null,
                    rm.GetString(ResourceOrderMsg.DNG_CAP_CONFIRM, _culInfo),
                    Workspace.Parent);
            }
        }

        /// <summary>
        /// Runs when the theme settings are saved: it reloads the five text colors and then
        /// repaints every row, so existing cells take the new theme.
        /// </summary>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            System.Console.WriteLine("event method is raise change from sender !");
            InitColorSetting();
            ReloadGridData();
        }

        /// <summary>
        /// Copies the five text colors from the current theme into the fields. It runs once before
        /// InitializeComponent and again on every theme save.
        /// </summary>
        private void InitColorSetting()
        {
            //Color form color setting
            minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }

        /// <summary>
        /// Handles a change in the position list by removing the pushed removals from the grid and
        /// from m_listCloseOrder. The delegate queued by BeginInvoke runs on the UI thread.
        /// </summary>
        private void PushPositionThread_UpdatePosition(object sender, PositionUpdateManager.PositionListEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(delegate
            {
                RefreshData(e.Removed, null);
                // When every position shown here has been removed, the order button is disabled.
                // btnOrder_Click also returns at once on an empty list.
                if (gvPosition.DataGridView.Rows.Count == 0)
                {
                    btnOrder.Enabled = false;
                }
            }));
        }

        #region method 匿名
        #endregion

        /// <summary>
        /// Only one instance is shown at a time. A new form is taken only when none is stored or
        /// the stored one is closed. Otherwise the form passed in is neither stored nor shown, and
        /// its event subscriptions are released.
        /// </summary>
        public static void ShowInstance(HRSFX066000 form)
        {
            // Set to true only when the passed form becomes the stored instance and must be shown.
            bool bFlag = false;
            if (formInstance == null)
            {
                formInstance = form;
                bFlag = true;
            }
            else
            {
                // A stored form that is still open blocks the new one. Example: a second request
                // made while the first window is open leaves the first one in front and drops the
                // second.
                if (formInstance.FormState == E_FORM_STATE.FS_CLOSED)
                {
                    formInstance = form;
                    bFlag = true;
                }
            }

            // A rejected form has already subscribed to the static events in its constructor.
            // Unless it is the stored instance itself, those handlers are removed here so that it
            // stops receiving pushes.
            if (!bFlag && form != null && form != formInstance)
            {
                ColorSetting.RemoveEventDesignSettingSaved(form.SettingsSavingEventHandler);
                PositionUpdateManager.PositionListRefreshed -= form.PushPositionThread_UpdatePositionRate;
                PositionUpdateManager.PositionListChanged -= form.PushPositionThread_UpdatePosition;
            }

            // Only a newly stored form is moved to a valid screen location and shown. Passing the
            // already stored, open form again does nothing.
            if (bFlag)
            {
                // HRSFX002000.MakeValidFormLocation adjusts the form's location before Show.
                HRSFX002000.MakeValidFormLocation(formInstance);
                formInstance.Show();
            }
        }

        /// <summary>
        /// Exposes the stored form as a MasterDialog; it stays set after that form closes, until
        /// ShowInstance replaces it.
        /// </summary>
        public static MasterDialog FormInstance
        {
            get { return formInstance; }
        }

        #region イベント

		#region 初期化処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Init()
        {
            OperationSetting oprSetting = OperationSetting.Instance();

            // 確認ダイアログ表示フラグ設定
            m_isDisplayConfirmDlg = true;
            // The confirmation flag is true only when ShowConfirmOrderScreen equals 1. Setting the
            // checkbox raises CheckedChanged, which updates the order button caption.
            m_isDisplayConfirmDlg = ((1 == oprSetting.ShowConfirmOrderScreen) ? true : false);
            chbDisplayConfirm.Checked = m_isDisplayConfirmDlg;

            // The remain-order checkbox always stays disabled; its tooltip is shown by
            // panelConfirm_MouseMove, since a disabled control gets no mouse events of its own.
            chbRemainOrder.Enabled = false;

            //一覧初期化
            InitDataGridViewColumns();

            //一覧展開
            ReadListCloseOrder();

            //多通貨
            setupControlsEN();

            //Tooltip ON/OFF
            Tooltip(Workspace.TooltipVisible);

            // These handlers pass m_isEnableToolTip to Common.ActiveToolTipOnControls each time
            // the pointer enters a control, so a later call to Tooltip takes effect on the next
            // hover.
            chbRemainOrder.MouseEnter += chbRemainOrder_MouseEnter;
            chbDisplayConfirm.MouseEnter += chbDisplayConfirm_MouseEnter;
            btnOrder.MouseEnter += btnOrder_MouseEnter;
            btnOrder.EnableFocus = true;
            btnCancel.MouseEnter += btnCancel_MouseEnter;
            btnCancel.EnableFocus = true;

            // The designer border is turned off and replaced by the one panelContainer_Paint draws
            // in the theme's border color.
            panelContainer.BorderStyle = BorderStyle.None;
            panelContainer.Paint += new PaintEventHandler(panelContainer_Paint);

            mdidlg.OrderSettingItemOpenIndex = 0;
        }
        #region DataGridView
		/// <summary>
		/// 注文一覧 - 初期化
		/// </summary>
		private void InitDataGridViewColumns()
		{
			// 決済注文一覧ヘッダー初期化
            gvPosition.BackColor = hrsComFx13000.UTIL.getValueColor().uti_lis_color;
            
            // Background colors come from the theme object returned by
            // hrsComFx13000.UTIL.getValueColor.
            gvPosition.DataGridView.BackgroundColor = hrsComFx13000.UTIL.getValueColor().uti_dbc_color;

            // With AllowUserToAddRows false, Rows.Count holds only data rows, so every loop over
            // it lines up with m_listCloseOrder. Because rows cannot be added, deleted, reordered
            // or resized, row indexes stay stable.
            gvPosition.DataGridView.AllowUserToAddRows = false;
            gvPosition.DataGridView.AllowUserToDeleteRows = false;
            gvPosition.DataGridView.AllowUserToOrderColumns = false;
            gvPosition.DataGridView.AllowUserToResizeColumns = false;
            gvPosition.DataGridView.AllowUserToResizeRows = false;
            gvPosition.DataGridView.RowHeadersVisible = false;
            gvPosition.DataGridView.IsResizeColumn = false;
            gvPosition.DataGridView.EnableHeadersVisualStyles = false;
			gvPosition.TabStop = false;
			gvPosition.DataGridView.RowsDefaultCellStyle.BackColor = hrsComFx13000.UTIL.getValueColor().uti_win_low_color;
			gvPosition.DataGridView.AlternatingRowsDefaultCellStyle.BackColor = hrsComFx13000.UTIL.getValueColor().uti_win_high_color;
			// RowsDefaultCellStyle sets the grid-wide text color; ReloadGridData sets it again on
			// each pass and then colors the profit cells one by one.
			gvPosition.DataGridView.RowsDefaultCellStyle.ForeColor = commonTextColor;

			// 数量の入力制限：数値入力制限
            string fxExpressionRegular = hrsComFx13000.strConst.CONST_EXPRESSIONREGULAR_VARIABLELENGTH.Replace(strConst.CONST_EXPRESSIONREGULAR_FIXVALUE_PATTERN, CloseOrderFormat.MAX_ORDER_LOT_DIGIT.ToString());
			
            DataGridViewCellStyle dgvCellStyle = new DataGridViewCellStyle();
			dgvCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dgvCellStyle.ForeColor = commonTextColor;

            // Column order here fixes the indexes that selectedColumn names and that RefreshData
            // uses as literals: 0 position ID, 3 remaining lot, 6 appraisal profit, 7 expected
            // profit. Column 2 holds the buy/sell image and column 4 is the editable numeric
            // close-lot column.
            gvPosition.DataGridView.Columns.AddRange(new DataGridViewColumn[] 
			{
				new DataGridViewTextBoxColumn(), 
				new DataGridViewTextBoxColumn(), 
				new DataGridViewImageColumn(), 
				new DataGridViewTextBoxColumn(), 
				new CusDataGridViewNumericUpDownColumn(), 
				new DataGridViewTextBoxColumn(), 
				new DataGridViewTextBoxColumn(), 
				new DataGridViewTextBoxColumn(), 
				new DataGridViewTextBoxColumn(), 
				new DataGridViewTextBoxColumn()
			});

			// 決済数量 - イベント追加
            ((CusDataGridViewNumericUpDownColumn)gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CloseLot]).TextChangeProcessMethod = new EventHandler(OnTextCloseLotChanged);

            // The currency-pair color is set here and again further down. ReadListCloseOrder and
            // ReloadGridData also set it on each cell, so theme changes reach existing rows.
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CurrencyPairs].DefaultCellStyle.ForeColor = this.currencyPairsTextColor;

            // 決済注文一覧列幅 
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_PositionID].Width = (int)ColumnWidth.cw_PositionID;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CurrencyPairs].Width = (int)ColumnWidth.cw_CurrencyPair;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_SellBuy].Width = (int)ColumnWidth.cw_SellBuy;

            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_RemainLots].Width = (int)ColumnWidth.cw_RemainLot;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CloseLot].Width = (int)ColumnWidth.cw_CloseLot;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_DealingPrice].Width = (int)ColumnWidth.cw_DealingPrice;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_AppraisalProfitLoss].Width = (int)ColumnWidth.cw_AppraisalProfit;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width = (int)ColumnWidth.cw_ExpectedProfitLoss;

            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_TradeUnit].Width = (int)ColumnWidth.cw_TradeUnit;     // 非表示のためDELSTと同じ
			gvPosition.DataGridView.Columns[(int)selectedColumn.COLUMN_ID_DEALINGDATETIME].Width = (int)ColumnWidth.cw_DealingDateTime;

            // 決済注文一覧ヘッダーテキスト
            ResourceManager rm = new ResourceManager(typeof(Order));

			// Header texts are looked up in the Order resources for the culture in _culInfo.
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_PositionID].HeaderText = rm.GetString(ResourceOrder.POSID, _culInfo);
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CurrencyPairs].HeaderText = rm.GetString(ResourceOrder.ISSUE_NAME, _culInfo);
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_SellBuy].HeaderText = rm.GetString(ResourceOrder.ORDR_SHORTENING_TYPE_LBL, _culInfo);
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_RemainLots].HeaderText = rm.GetString(ResourceOrder.RSLTCONTRACTLOTS, _culInfo);
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CloseLot].HeaderText = rm.GetString(ResourceOrder.CLOSELOT, _culInfo);
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_DealingPrice].HeaderText = rm.GetString(ResourceOrder.DEALINGPRICE, _culInfo);
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_AppraisalProfitLoss].HeaderText = rm.GetString(ResourceOrder.APPRAISEDPROFITLOSS, _culInfo);
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].HeaderText = rm.GetString(ResourceOrder.EXPECTED_PROFIT_LOSS, _culInfo);
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_TradeUnit].HeaderText = rm.GetString(ResourceOrder.COINTYPE, _culInfo);
			gvPosition.DataGridView.Columns[(int)selectedColumn.COLUMN_ID_DEALINGDATETIME].HeaderText = rm.GetString(ResourceOrder.DateTime, _culInfo);

			// Only the close-lot column is editable; every other cell is display only.
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_PositionID].ReadOnly = true;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CurrencyPairs].ReadOnly = true;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_SellBuy].ReadOnly = true;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_RemainLots].ReadOnly = true;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CloseLot].ReadOnly = false;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_DealingPrice].ReadOnly = true;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_AppraisalProfitLoss].ReadOnly = true;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].ReadOnly = true;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_TradeUnit].ReadOnly = true;
			gvPosition.DataGridView.Columns[(int)selectedColumn.COLUMN_ID_DEALINGDATETIME].ReadOnly = true;
			
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_PositionID].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CurrencyPairs].DefaultCellStyle.ForeColor = this.currencyPairsTextColor;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CurrencyPairs].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_SellBuy].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_RemainLots].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CloseLot].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_DealingPrice].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_AppraisalProfitLoss].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_TradeUnit].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			gvPosition.DataGridView.Columns[(int)selectedColumn.COLUMN_ID_DEALINGDATETIME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Sorting is disabled on every column, because a header-click sort would reorder the
            // rows away from the order of m_listCloseOrder that btnOrder_Click and ReloadGridData
            // depend on.
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_PositionID].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CurrencyPairs].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_SellBuy].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_RemainLots].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CloseLot].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_DealingPrice].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_AppraisalProfitLoss].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_TradeUnit].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)selectedColumn.COLUMN_ID_DEALINGDATETIME].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            // The trade-unit column stays in the grid but hidden, holding tradeUnit for each row.
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_TradeUnit].Visible = false;
			((CusDataGridViewNumericUpDownColumn)gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CloseLot]).Maximum = 999999999;
			((CusDataGridViewNumericUpDownColumn)gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CloseLot]).ExpressionRegular = fxExpressionRegular;

            //取引単位
            DataGridViewCellStyle columnsStyle = new DataGridViewCellStyle();
            // Header cell style: list colors, 3 pixels of padding above and below, centered text,
            // used with a fixed header height of 22.
            columnsStyle.BackColor = hrsComFx13000.UTIL.getValueColor().uti_lis_color;
            columnsStyle.ForeColor = hrsComFx13000.UTIL.getValueColor().uti_lisfon_color;
            columnsStyle.Padding = new Padding(0, 3, 0, 3);
            columnsStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Double buffering is turned on for the inner grid, since ReloadGridData and
            // RefreshData repaint many cells on each update.
            Penguin.Controls.ExtensionMethods.DoubleBuffered(gvPosition.DataGridView, true);
            gvPosition.DataGridView.ColumnHeadersDefaultCellStyle = columnsStyle;
            gvPosition.DataGridView.ColumnHeadersHeight = 22;
            gvPosition.DataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            // Full-row selection combined with DataGridView_SelectionChanged clearing every
            // selection, and with ReloadGridData giving each row the same selection color as its
            // background, means no row ever appears highlighted.
            gvPosition.DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gvPosition.DataGridView.TabStop = false;
            gvPosition.DataGridView.StandardTab = false;
            // The grid's Click and CellClick handlers both start an edit when the close-lot column
            // is hit, so one click on that column is enough to begin typing.
            gvPosition.DataGridView.SelectionChanged += new System.EventHandler(DataGridView_SelectionChanged);
            gvPosition.DataGridView.Click += new System.EventHandler(DataGridView_Click);
            gvPosition.DataGridView.CellClick += new DataGridViewCellEventHandler(DataGridView_CellClick);
        }

        /// <summary>
        /// Clears any selection and, for a click on a close-lot cell of a data row, starts editing
        /// it and repaints the rows.
        /// </summary>
        void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            dgv.ClearSelection();
            // RowIndex is -1 for a header click, so clicks on the header never start an edit.
            if (e.RowIndex >= 0 && e.ColumnIndex == (int)selectedColumn.column_id_CloseLot)
            {
                // false leaves the caret in the text instead of selecting it all, unlike the
                // BeginEdit(true) in DataGridView_Click.
                dgv.BeginEdit(false);
                ReloadGridData();
            }
        }

		// 決済数量値変更時の処理
		private void OnTextCloseLotChanged(object sender, EventArgs e)
		{
			//入力した値が取得する.
            string tempValueInput = ((TextBox)sender).Text;

            //データグリッドビューの選択行の注文数量を上限値指定を取得する.
            CusDataGridViewNumericUpDownCell gvPositionNumericUpDownCell = (CusDataGridViewNumericUpDownCell)gvPosition.DataGridView
                                                                                                            [(int)selectedColumn.column_id_CloseLot
                                                                                                             , gvPosition.DataGridView.CurrentRow.Index];
            //上限値指定を判断する.
            if (!String.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > gvPositionNumericUpDownCell.Maximum)
            {
                ((TextBox)sender).Text = gvPositionNumericUpDownCell.Maximum.ToString();
            }
        
		}


		#region 読込処理
        /// <summary>
        /// 決済注文対象建玉リスト読込
        /// </summary>
        private void ReadListCloseOrder()
        {
            // A null list leaves the grid empty; the constructor never passes null.
            if (m_listCloseOrder == null)
            {
                return;
            }

            // Rows are added in list order, so row i always matches m_listCloseOrder[i].
            for (int i = 0; i < m_listCloseOrder.Count; i++)
            {
                // 売買画像 - 初期化
                Bitmap bitmapSellBuy;
                // The buy/sell image is a new Bitmap copied from the theme's sell or buy image,
                // chosen by orderType; any value other than DEALTYPE_SELL gets the buy image.
                if (m_listCloseOrder[i].orderType == (int)DealTypeEnum.DEALTYPE_SELL)
                {
                    bitmapSellBuy = new Bitmap(ColorSetting.getSellImageDefault());
                }
                else
                {
                    bitmapSellBuy = new Bitmap(ColorSetting.getBuyImageDefault());
                }

                // 決済注文一覧行の展開
                DateTime dealingDateTime = DateTime.Now;
                // The stored dealing time text is parsed with DateTexts.ParseDateTime and shown in
                // CloseOrderFormat.TIME_FORMAT for DateTexts.Culture.
                dealingDateTime = Penguin.AppCode.DateTexts.ParseDateTime(m_listCloseOrder[i].dealingDateTime);

                // The values follow the column order from InitDataGridViewColumns. closedLOT fills
                // both the remaining-lot and the close-lot cells, so a row starts with its close
                // quantity equal to the shown remaining quantity.
                gvPosition.DataGridView.Rows.Add(
                            m_listCloseOrder[i].positionID,
                            m_listCloseOrder[i].currencyPairText,
                            bitmapSellBuy,
                            m_listCloseOrder[i].closedLOT,
                            m_listCloseOrder[i].closedLOT,
                            Penguin.AppCode.CommonUtility.FormatPrice(Penguin.AppCode.CommonUtility.FormatTextBySymbol(m_listCloseOrder[i].dealtPrice, m_listCloseOrder[i].currencyPairText)),
                            Penguin.AppCode.CommonUtility.FormatPrice(m_listCloseOrder[i].appraisalProfitLoss),
                            Penguin.AppCode.CommonUtility.FormatPrice(m_listCloseOrder[i].expectedProfitLoss),
                            m_listCloseOrder[i].tradeUnit,
                            dealingDateTime.ToString(CloseOrderFormat.TIME_FORMAT, Penguin.AppCode.DateTexts.Culture)
                    );


                // 新規建玉一覧の注文数量グリッドビューの上限値を指定する
                ((CusDataGridViewNumericUpDownCell)gvPosition.DataGridView[(int)selectedColumn.column_id_CloseLot, i]).SetMaximum(i, decimal.Parse(m_listCloseOrder[i].remainedLOT));

                // Currency pairs use their own theme color instead of the common text color.
                gvPosition.DataGridView.Rows[i].Cells[(int)selectedColumn.column_id_CurrencyPairs].Style.ForeColor = currencyPairsTextColor;
            }

            // Colors the profit cells and computes the first expected-profit values once every row
            // is present.
            ReloadGridData();
		}
		#endregion

        /// <summary>
        /// フォーム項目の妥当性チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ValidateOrderPositionList()
        {
            // Checks every row before an order is sent and stops at the first failure with a
            // message box, returning false; true means each row has 0 < close lot <= remaining
            // lot.
            ResourceManager rmOrderMsgRM = new ResourceManager(typeof(OrderMessages));
            // 妥当性チェック 出力用文字列
            string sCaption = rmOrderMsgRM.GetString(ResourceOrderMsg.CAP_CHK_RESULT, _culInfo);
            string sMessage = "";

            // An empty grid passes, but btnOrder_Click has already returned for an empty list.
            for (int i = 0; i < gvPosition.DataGridView.Rows.Count; i++)
            {
                // 入力チェック - 決済数量が保有数量より大きくないかをチェックする
                try
                {
                    // Both cells are read as whole numbers; a null or non-numeric value throws and
                    // lands in the catch below as a general error.
                    int remainedLOT = int.Parse(gvPosition.DataGridView[(int)selectedColumn.column_id_RemainLots, i].Value.ToString());
                    int orderLOT = int.Parse(gvPosition.DataGridView[(int)selectedColumn.column_id_CloseLot, i].Value.ToString());
                    // Closing more than the shown remaining quantity fails first. Example:
                    // remaining 100 with close 150 shows ERR_ORDER.
                    if (remainedLOT < orderLOT)
                    {
                        sMessage = rmOrderMsgRM.GetString(ResourceOrderMsg.ERR_ORDER, _culInfo);
                        Penguin.AppCode.CommonUtility.ShowMessage(sCaption, SQLStrings.ERR_BIZ, sMessage, this);
                        return false;
                    }

                    // 必須チェック - 決済数量をチェック
                    if (orderLOT == 0)
                    {
                        // A close quantity of 0 is rejected as a missing quantity (ERR_QTY); the
                        // checks run in this order, so a row with 0 and remaining 0 reaches this
                        // one.
                        sMessage = rmOrderMsgRM.GetString(ResourceOrderMsg.ERR_QTY, _culInfo);
                        Penguin.AppCode.CommonUtility.ShowMessage(sCaption, SQLStrings.ERR_BIZ, sMessage, this);
                        return false;
                    }
                }
                catch (Exception exc)
                {
                    // The stack trace goes to the theme store's log file, and the user sees the
                    // generic exception code for this form.
                    Penguin.AppCode.CommonUtility.WriteLog(exc.StackTrace, Penguin.AppCode.ThemeStore.GetInstance().LogFilePath);

                    Penguin.AppCode.CommonUtility.ShowErrorCodeMessage(_culInfo
                        , this.Name
                        , SQLStrings.ERR_EXCEPTION
                        , this);

                    return false;
                }
            }
            // Reached only when every row passed both checks.
            return true;
        }

        /// <summary>
        /// 決済数量リストを返却し
        /// </summary>
        /// <returns>決済数量リスト</returns>
        private List<ExitOrder> GetListExitOrder()
        {
            // 決済数量リストを初期化する
            List<ExitOrder> listExitOrder = new List<ExitOrder>();

            // One ExitOrder per grid row, in row order; hidden or zero rows are not skipped, which
            // is why ValidateOrderPositionList runs first.
            for (int i = 0; i < gvPosition.DataGridView.Rows.Count; i++)
            {
                // 決済グリッドビューから情報を取得する
                ExitOrder exitOrder = new ExitOrder();
                String positionId = gvPosition.DataGridView[(int)selectedColumn.column_id_PositionID, i].Value.ToString();
                exitOrder.PositionId = positionId;

                // Every exit uses the exit subtype and the combined sell/buy deal type; only the
                // quantity comes from the row, as the text shown in the close-lot cell.
                exitOrder.InputOrderDtoOfFirst = new InputOrder
                                                 {
                                                        OrderSubId = ((int)OrderSubTypeEnum.SUBTYPE_EXIT).ToString(),
                                                        OrderQty = gvPosition.DataGridView[(int)selectedColumn
                                                                                .column_id_CloseLot, i].Value.ToString(),
                                                        OrderType = ((int)DealTypeEnum.DEALTYPE_SELLBUY).ToString()
                                                 };

                // 決済数量リストに入れる
                listExitOrder.Add(exitOrder);
            }

            // SendOrder passes this list through JsonData.ReChangeExitOrderType before sending.
            return listExitOrder;
        }

        /// <summary>
        /// Returns the formatted TotalProfitLoss of the position with the given ID. The ID has to
        /// be in PositiontSearchDtos, because the result of Find is dereferenced directly.
        /// </summary>
        private String GetAppraisalProfitLoss(PositionInfomationByCondition positionInfo, String postionID)
        {
            // List.Find returns the first entry whose PositionId matches, or null when none does.
            String profitLosss = positionInfo.PositiontSearchDtos.Find(
                                            ps => ps.PositionId == postionID
                                            ).TotalProfitLoss;
            return Penguin.AppCode.CommonUtility.FormatPrice(profitLosss);
        }

        /// <summary>
        /// Prorates the position's unfixed yen profit to the close quantity, replacing that field
        /// in the DTO, and returns it formatted. Example: profit 1200, close lot 3, exit possible 4
        /// gives 3600 / 4 = 900.
        /// </summary>
        private String GetExpectedProfitLoss(PositionInfomationByCondition positionInfo, String postionID, String closeLot)
        {
            PositionSearch positioninfomation = positionInfo.PositiontSearchDtos.Find(
                                            ps => ps.PositionId == postionID
                                            );
            try
            {
                // A quantity of 0 or less is treated as 1, so the division cannot be by zero.
                int exitPossibleQty = int.Parse(positioninfomation.ExitPossibleQty);

                // The stored field is overwritten, so the DTO then holds the prorated amount
                // rather than the total.
                positioninfomation.UnfixedYenProfitLoss
                                    = ((decimal.Parse(closeLot) * decimal.Parse(positioninfomation.UnfixedYenProfitLoss))
                                    / (exitPossibleQty > 0 ? exitPossibleQty : 1)).ToString();
            }
            catch { }

            return Penguin.AppCode.CommonUtility.FormatPrice(positioninfomation.UnfixedYenProfitLoss);
        }

        /// <summary>
        /// Draws the container's border by hand, since its own border was turned off in Init.
        /// </summary>
        private void panelContainer_Paint(object sender, PaintEventArgs e)
        {
            Pen borderColor = new Pen(hrsComFx13000.UTIL.getValueColor().uti_bor_color);
            Rectangle rect = panelContainer.DisplayRectangle;
            // Both sides shrink by one pixel because DrawRectangle covers Width + 1 by Height + 1
            // pixels, and otherwise the right and bottom lines would fall outside the panel.
            rect.Height = rect.Height - 1;
            rect.Width = rect.Width - 1;
            e.Graphics.DrawRectangle(borderColor, rect);
        }

        /// <summary>
        /// These four MouseEnter handlers do the same thing: they pass the current tooltip flag to
        /// Common.ActiveToolTipOnControls for the form's tooltip.
        /// </summary>
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX066000, this.m_isEnableToolTip);
        }

        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX066000, this.m_isEnableToolTip);
        }

        private void chbDisplayConfirm_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX066000, this.m_isEnableToolTip);
        }

        private void chbRemainOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX066000, this.m_isEnableToolTip);
        }

        #region グリッドイベント
        /// <summary>
        /// グリッドイベント - Click
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e</param>
        private void DataGridView_Click(object sender, EventArgs e)
        {
            // CurrentCell can be null when the grid has no rows; only a current cell in the
            // close-lot column starts an edit.
            if (gvPosition.DataGridView.CurrentCell != null 
                && gvPosition.DataGridView.CurrentCell.ColumnIndex == (int)selectedColumn.column_id_CloseLot)
            {
                // true selects the whole current value so that typing replaces it; the rows are
                // then repainted.
                gvPosition.DataGridView.BeginEdit(true);
                ReloadGridData();
            }

        }

        /// <summary>
        /// グリッドイベント - SelectionChanged
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e</param>
        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Runs on each selection change and empties the selection, so rows never stay
            // selected.
            gvPosition.DataGridView.ClearSelection();
        }
        #endregion

		#endregion
		
		#endregion

        #region ユーザ操作

        #region メニューイベント

        #endregion

        #region ボタンイベント
        /// <summary>
        /// 注文ボタンの処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e</param>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Nothing to send when the list is empty, as happens after every position has been
            // removed by pushes.
            if (m_listCloseOrder.Count == 0)
            {
                return;
            }

            // 注文リスト - 検証
            if (ValidateOrderPositionList())
            {
                // 確認ダイアログ表示要否
                if (chbDisplayConfirm.Checked)
                {
                    // コントロール変換
                    for (int i = 0; i < m_listCloseOrder.Count; i++)
                    {
                        // The dialog reads quantities from m_listCloseOrder, so the edited values
                        // are copied back by index first; this relies on row i and entry i being
                        // the same position.
                        m_listCloseOrder[i].closedLOT = gvPosition.DataGridView[(int)selectedColumn.column_id_CloseLot, i].Value.ToString();
                    }

                    // 確認ポップアップ
                    HRSFX066001 dlg = new HRSFX066001(m_listCloseOrder);
                    // The dialog is placed by hand at the center of this form, then passed to
                    // MakeValidFormLocation.
                    dlg.ShowInTaskbar = false;
                    dlg.StartPosition = FormStartPosition.Manual;
                    dlg.Location = Penguin.AppCode.CommonUtility.GetCenterLocation(this, dlg.Bounds);

                    //v.5.28.2 DlgPositionShift対応
                    HRSFX002000.MakeValidFormLocation(dlg);

                    //ポップアップ上にポップアップを表示させる場合はAPP検証のエラーが発生するので
                    if (dlg.ShowDialog(Penguin.AppCode.CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
                    {
                        // 注文送信
                        SendOrder();
                    }
                    // Disposed after ShowDialog returns, whatever the result.
                    dlg.Dispose();
                }
                else
                {
                    // 注文送信
                    SendOrder();
                }
            }
        }

        /// <summary>
        /// キャンセルボタンの処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 決済注文対象の建玉一覧画面へ遷移
            Close();
        }
        #endregion

        #region チェックボタンイベント
        #endregion

        #region その他のイベント

        #endregion

        #endregion

        /// <summary>
        /// 数値データのリセット
        /// </summary>
        private void ReloadGridData()
        {
            // Repaints every row: alternating backgrounds, sign-based colors for the two profit
            // columns, a recomputed expected profit, and the buy/sell image. It runs after
            // loading, after a click that starts a close-lot edit, and after a theme save.
            gvPosition.DataGridView.RowsDefaultCellStyle.ForeColor = commonTextColor;
            // Even rows get the low theme color and odd rows the high one, with the selection
            // color set to match so a selected row looks the same.
            for (int i = 0; i < gvPosition.DataGridView.Rows.Count; i++)
            {
                // セル背景色設定 
                if (i % 2 == 0)
                {
                    gvPosition.DataGridView.Rows[i].DefaultCellStyle.BackColor = hrsComFx13000.UTIL.getValueColor().uti_win_low_color;
                    gvPosition.DataGridView.Rows[i].DefaultCellStyle.SelectionBackColor = hrsComFx13000.UTIL.getValueColor().uti_win_low_color;
                }
                else
                {
                    gvPosition.DataGridView.Rows[i].DefaultCellStyle.BackColor = hrsComFx13000.UTIL.getValueColor().uti_win_high_color;
                    gvPosition.DataGridView.Rows[i].DefaultCellStyle.SelectionBackColor = hrsComFx13000.UTIL.getValueColor().uti_win_high_color;
                }

                // 損益によって、数値変更
                for (int j = 0; j < gvPosition.DataGridView.ColumnCount; j++)
                {
                    // Appraisal profit is colored by its sign; text that does not parse leaves the
                    // value at 0 and takes the zero color.
                    if (j == (int)selectedColumn.column_id_AppraisalProfitLoss)
                    {
                        decimal hyoukapiLossValue;
                        // The value returned by TryParse is ignored, so a failed parse counts as
                        // zero.
                        decimal.TryParse(gvPosition.DataGridView[j, i].Value.ToString(), out hyoukapiLossValue);
                        if (hyoukapiLossValue > 0)
                        {
                            gvPosition.DataGridView[j, i].Style.ForeColor = plusValueTextColor;
                        }
                        else if (hyoukapiLossValue == 0)
                        {
                            gvPosition.DataGridView[j, i].Style.ForeColor = zeroValueTextColor;
                        }
                        else
                        {
                            gvPosition.DataGridView[j, i].Style.ForeColor = minusValueTextColor;
                        }
                    }
                    else if (j == (int)selectedColumn.column_id_ExpectedProfitLoss)
                    {
                        try
                        {
                            // EditedFormattedValue includes text still being typed, so the
                            // expected profit follows an edit in progress. A remaining lot of 0 or
                            // less is treated as 1.
                            int exitPossibleQty = int.Parse(gvPosition.DataGridView[(int)selectedColumn.column_id_RemainLots, i].EditedFormattedValue.ToString());
                            // Expected profit = appraisal × close lot / remaining lot. Example:
                            // appraisal 1000, close 1, remaining 3 gives 333.33, which is shown as
                            // 333.
                            decimal expectedYenPorfitLoss = decimal.Parse(gvPosition.DataGridView[(int)selectedColumn.column_id_AppraisalProfitLoss, i]
                                                            .EditedFormattedValue.ToString())
                                                            * decimal.Parse(gvPosition.DataGridView[(int)selectedColumn.column_id_CloseLot, i].EditedFormattedValue.ToString())
                                                            / (exitPossibleQty > 0 ? exitPossibleQty : 1);

                            // The color is chosen before truncation, so a small positive value
                            // such as 0.4 keeps the plus color even though it is shown as 0.
                            if (expectedYenPorfitLoss > 0)
                            {
                                gvPosition.DataGridView[j, i].Style.ForeColor = plusValueTextColor;
                                // Positive values move up by 0.00000001 and negative ones down by
                                // the same amount before the int cast truncates toward zero; a
                                // quotient that falls short of a whole number by less than that
                                // reaches it.
                                expectedYenPorfitLoss = expectedYenPorfitLoss + Convert.ToDecimal(0.00000001);
                            }
                            else if (expectedYenPorfitLoss == 0)
                            {
                                gvPosition.DataGridView[j, i].Style.ForeColor = zeroValueTextColor;
                            }
                            else
                            {
                                gvPosition.DataGridView[j, i].Style.ForeColor = minusValueTextColor;
                                expectedYenPorfitLoss = expectedYenPorfitLoss - Convert.ToDecimal(0.00000001);
                            }

                            //データグリッドビューについて計算した利益を代入する
                            gvPosition.DataGridView[(int)selectedColumn.column_id_ExpectedProfitLoss, i].Value =
                                        Penguin.AppCode.CommonUtility.FormatPrice(((int)expectedYenPorfitLoss).ToString());
                        }
                        catch { }
                    }
                    else if (j == (int)selectedColumn.column_id_CurrencyPairs)
                    {
                        gvPosition.DataGridView[j, i].Style.ForeColor = currencyPairsTextColor;
                    }
                    else if (j == (int)selectedColumn.column_id_SellBuy)
                    {
                        Image sellBuy;
                        // The image is picked again from the current theme on each pass, so a
                        // theme change reaches existing rows. A row with no matching list entry
                        // gets the buy image.
                        if ((i < m_listCloseOrder.Count) && m_listCloseOrder[i].orderType == (int)DealTypeEnum.DEALTYPE_SELL)
                        {
                            sellBuy = ColorSetting.getSellImageDefault();
                        }
                        else
                        {
                            sellBuy = ColorSetting.getBuyImageDefault();
                        }
                        (gvPosition.DataGridView[j, i] as DataGridViewImageCell).Value = sellBuy;
                    }
                    else
                    {
                        // Every other column, including the close lot, uses the common text color.
                        gvPosition.DataGridView[j, i].Style.ForeColor = commonTextColor;
                    }
                }
            }
        }

        #region 注文処理

        /// <summary>
        /// 注文処理
        /// </summary>
        private void SendOrder()
		{
			// キャンセルボタンが見えなかった対応
			this.Hide();

			//親画面をアクティブにする
            if (Owner != null)
            {
                // The owner form is brought forward while this one is hidden.
                Owner.Activate();
            }

            // 注文クラスのインスタンスを取得する
            PackageOrder<ExitOrder> exitOrder = new PackageOrder<ExitOrder>();
            // Quantities are read from the grid here, so the direct path without a dialog also
            // sends the edited values.
            List<ExitOrder> listExitOrder = GetListExitOrder();
            // The list is converted by JsonData.ReChangeExitOrderType into the package's
            // Parameters.
            exitOrder.Parameters = JsonData.ReChangeExitOrderType(listExitOrder);

			// 決済注文対象建玉決済依頼実行
			BackgroundWorker bgw1 = new BackgroundWorker();
			// The request runs on a worker thread. The worker is created on the UI thread, so its
			// completion handler runs back on the UI thread, where it can touch this form.
			bgw1.DoWork += bgwPackageCloseOrder_DoWork;
			bgw1.RunWorkerCompleted += bgwPackageCloseOrder_RunWorkerCompleted;
			// The package is the worker's argument; the same object comes back as e.Result with
			// the response filled in.
			bgw1.RunWorkerAsync(exitOrder);
        }

		/// <summary>
		/// 決済注文対象建玉発注
		/// </summary>
		private void bgwPackageCloseOrder_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread and touches no controls; it only sends the exits and
			// stores the response on the package.
			var exitOrder = e.Argument as PackageOrder<ExitOrder>;

			string responseStatus = string.Empty;
            string message = string.Empty;
            string errorCaptionStr = string.Empty;
                        
            List<string> responseList = new List<string>();

            // PositionExitOrderService; the other orders of the positions are not cancelled.
            JsonData.PCAPINormalOrder(exitOrder.Parameters, SQLStrings.CANCEL_OTHER_ORDER,
                                       out responseStatus, out message, out errorCaptionStr, out responseList);
            // Order IDs returned by the request are kept on the package next to the status.
            exitOrder.OrderIds = responseList;
            
            // 業務処理関連 - 詳細応答
            exitOrder.MessageDetail = responseStatus;

            // サービスエラー関連 - 詳細メッセージ
            exitOrder.StatusDetail = message;
            // Handed to bgwPackageCloseOrder_RunWorkerCompleted through
            // RunWorkerCompletedEventArgs.Result.
            e.Result = exitOrder;
		}

		/// <summary>
		/// 決済注文対象建玉終了
		/// </summary>
		private void bgwPackageCloseOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread once the request returns and picks one of four outcomes from
			// MessageDetail.
			var exitOrder = e.Result as PackageOrder<ExitOrder>;

			// 業務処理関連
			if (exitOrder.MessageDetail.Equals(SQLStrings.USERAPI_RET_CODE_SUCCESSED))
			{
				ShowSuccessMessage();
				Close();
			}
			else
			{
				// The multiple-session code shows StatusDetail in an error dialog, and the form
				// reappears so that the order can be retried.
				if (exitOrder.MessageDetail.Equals(SQLStrings.USERAPI_RET_CODE_ERR_SET_BIZ_MULTIPLE))
				{
					// 再ログインの警告メッセージを表示
					Penguin.AppCode.CommonUtility.ShowErrorDialog(_culInfo, exitOrder.StatusDetail, this);
					this.Show();
				}
				else
				{
					// An empty status shows a general error message and shows the form again.
					if (!String.IsNullOrEmpty(exitOrder.MessageDetail))
					{
					    // Any other non-empty code shows the service's StatusDetail text under the
					    // check-result caption, then shows the form again with its edits.
					    ResourceManager rm = new ResourceManager(typeof(OrderMessages));
					    Penguin.AppCode.CommonUtility.ShowMessage(
					        rm.GetString(ResourceOrderMsg.CAP_CHK_RESULT, _culInfo),
					        null,
					        exitOrder.StatusDetail,
					        this);  
					    this.Show();
					}
					else
					{
					    // No status at all: the generic exception code for this form, then the
					    // form is shown again.
					    Penguin.AppCode.CommonUtility.ShowErrorCodeMessage(_culInfo
					        , this.Name
					        , SQLStrings.ERR_EXCEPTION
					        , this);
					    this.Show();
					}
				}
			}
		}

		#endregion

        /// <summary>
        /// Applies theme colors, localized texts, tooltips and fonts to the controls. Init calls it
        /// after the rows exist, so it can set column fonts on a grid that is already built.
        /// </summary>
        override protected void setupControlsEN()
        {
            /**** color ****/
            //Form
            this.BackColor = hrsComFx13000.UTIL.getValueColor().uti_bas_color;
            panelMain.BackColor = hrsComFx13000.UTIL.getValueColor().uti_bas_color;
            panelContainer.BackColor = hrsComFx13000.UTIL.getValueColor().uti_bas_color;
            lblExeCondition.ForeColor = hrsComFx13000.UTIL.getValueColor().uti_lisfon_color;
            lblTitleExeCondition.ForeColor = hrsComFx13000.UTIL.getValueColor().uti_lisfon_color;

            // The confirm panel and button table get the base color so that they blend with
            // panelMain.
            panelConfirm.BackColor = hrsComFx13000.UTIL.getValueColor().uti_bas_color;
            chbDisplayConfirm.ForeColor = hrsComFx13000.UTIL.getValueColor().uti_lisfon_color;
            chbRemainOrder.ForeColor = hrsComFx13000.UTIL.getValueColor().uti_lisfon_color;

            tbpanelButton.BackColor = hrsComFx13000.UTIL.getValueColor().uti_bas_color;
            
            /**** font ****/
            ResourceManager rm = new ResourceManager(typeof(Order));

            // 画面タイトルの設定
            this.Text = rm.GetString(ResourceOrder.CLOSEORDER, _culInfo);

            // 概要情報の設定
            lblTitleClosingObjPosition.Label.Text = rm.GetString(ResourceOrder.CLOSINGOBJPOSITONTITLE, _culInfo);

            // Both title bars are UserControl2 instances whose inner Label carries the text and
            // font.
            lblTitleCloseOrder.Label.Text = rm.GetString(ResourceOrder.CLOSEORDER, _culInfo);
            lblTitleExeCondition.Text = rm.GetString(ResourceOrder.ORDERCONDITION, _culInfo);
            lblExeCondition.Text = rm.GetString(ResourceOrder.CLOSING_CONDITION, _culInfo);
            chbRemainOrder.Text = rm.GetString(ResourceOrder.REMAIN_ORDER_CONDITION, _culInfo);
            chbDisplayConfirm.Text = rm.GetString(ResourceOrder.CHECK_CONDITION, _culInfo);

            // 注文ボタン初期化
            Common.setTextBtnOrder(btnOrder, toolTipHRSFX066000, chbDisplayConfirm.Checked, _culInfo);
            btnCancel.Text = rm.GetString(ResourceOrder.CANCEL, _culInfo);

            // ツールチップ設定
            rm = new ResourceManager(typeof(OrderToolTip));

            // Tooltip texts come from the OrderToolTip resources; the order button's tooltip is
            // set by Common.setTextBtnOrder.
            toolTipHRSFX066000.SetToolTip(this.chbRemainOrder, rm.GetString(ResourceToolTip.CLOSING_CONDITION, _culInfo));
            toolTipHRSFX066000.SetToolTip(this.chbDisplayConfirm, rm.GetString(ResourceToolTip.CONFIRM_CONDITION, _culInfo));
            toolTipHRSFX066000.SetToolTip(this.btnCancel, rm.GetString(ResourceToolTip.CANCEL_INPUT, _culInfo));
           
            // Every label, checkbox and button uses the theme's caption font.
            lblTitleClosingObjPosition.Label.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            lblTitleCloseOrder.Label.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            lblTitleExeCondition.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            lblExeCondition.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            chbRemainOrder.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            chbDisplayConfirm.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            btnOrder.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            btnCancel.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;

            // The header row and most text columns use the same caption font.
            gvPosition.DataGridView.ColumnHeadersDefaultCellStyle.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_PositionID].DefaultCellStyle.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_CurrencyPairs].DefaultCellStyle.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_RemainLots].DefaultCellStyle.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_DealingPrice].DefaultCellStyle.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_AppraisalProfitLoss].DefaultCellStyle.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].DefaultCellStyle.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
            gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_TradeUnit].DefaultCellStyle.Font = hrsComFx13000.UTIL.getValueColor().uti_cap_white_size;
        }
        #endregion

        #region ツールチップ関連処理 -----------------------------------------
        /// <summary>
        /// A disabled checkbox raises no mouse events, so the panel's own MouseMove detects when
        /// the pointer is over one and shows its tooltip by hand.
        /// </summary>
        private void panelConfirm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // GetChildAtPoint is null when the pointer is over the panel's bare background, which
            // hides any tooltip shown by hand.
            if (panelConfirm.GetChildAtPoint(e.Location) != null)
            {
                CustomCheckbox chbTemp = null;

                // Exact type match, so only a child whose runtime type is CustomCheckbox counts;
                // both checkboxes are created as CustomCheckbox in InitializeComponent.
                if (panelConfirm.GetChildAtPoint(e.Location).GetType() == typeof(CustomCheckbox))
                {
                    chbTemp = (CustomCheckbox)panelConfirm.GetChildAtPoint(e.Location);
                }

                if (chbTemp != null)
                {
                    // 自動更新チェックボックスリスト - 無効 & ツールチップ　NULLなら
                    if (!chbTemp.Enabled && _currentToolTipControl == null)
                    {
                        // ツールチップ表示
                        String message = toolTipHRSFX066000.GetToolTip(chbTemp);

                        // HotSpot is the click point inside the cursor image, so the tooltip is
                        // drawn at that offset from the checkbox's top-left corner, 20 pixels
                        // lower.
                        int x = System.Windows.Forms.Cursor.Current.HotSpot.X;
                        int y = System.Windows.Forms.Cursor.Current.HotSpot.Y;

                        // Shown for 5000 ms against the checkbox, with the text set for it in
                        // setupControlsEN.
                        toolTipHRSFX066000.Show(
                                        message,
                                        chbTemp,
                                        x,
                                        y + 20,
                                        5000            // 表示時間5秒
                                    );

                        // ツールチップ - 表示済み
                        _currentToolTipControl = chbTemp;
                    }
                }
                else
                {
                    // Over a child that is not a CustomCheckbox, any tooltip shown by hand is
                    // hidden and the marker cleared.
                    if (_currentToolTipControl != null)
                    {
                        toolTipHRSFX066000.Hide(_currentToolTipControl);
                    }
                    _currentToolTipControl = null;
                }
            }
            else
            {
                // Over bare panel space, any tooltip shown by hand is hidden and the marker
                // cleared.
                if (_currentToolTipControl != null)
                {
                    // ツールチップ非表示 - フレーム上にあるマウスではなくて、または注文確認ダイアログが表示される場合
                    toolTipHRSFX066000.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
            }
        }

        /// <summary>
        /// Leaving the panel hides a tooltip shown by hand and clears the marker, so the next hover
        /// can show it again.
        /// </summary>
        private void panelConfirm_MouseLeave(object sender, EventArgs e)
        {
            if (_currentToolTipControl != null)
            {
                // ツールチップ非表示 - フレーム上にあるマウスではなくて、または注文確認ダイアログが表示される場合
                toolTipHRSFX066000.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }
        #endregion -------------------------------------------------------------

        #region Show Hide Expected Profit Loss
        /// <summary>
        /// Applies the saved expected-profit visibility once, after the base load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // ShowExpectedProfitLoss is compared with the EDILS_TYPE values in ShowHideProfitLoss.
            ShowHideProfitLoss(OperationSetting.Instance().ShowExpectedProfitLoss);
        }

        /// <summary>
        /// check visible expect profit loss 
        /// </summary>
        /// <param name="use">visible new or not.</param>
        public void ShowHideProfitLoss(int use)
        {
            // Nothing changes when the requested state is already current, so repeated calls
            // cannot shrink or grow the form twice.
            if (use != showHideExpectedProfitLost)
            {
                // OFF hides the column and shrinks the form, grid, both title bars and container
                // by its width. Example: with the 90-pixel column the grid goes from 739 to 649.
                if (use == (int)EDILS_TYPE.EDILSTYPE_OFF)
                {
                    this.gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Visible = false;
                    this.Width -= gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width;
                    this.gvPosition.Width -= gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width;
                    this.lblTitleCloseOrder.Width -= this.gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width;
                    this.lblTitleClosingObjPosition.Width -= this.gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width;
                    this.panelContainer.Width -= this.gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width;
                }
                else
                {
                    // Any other value shows the column and widens the same five elements by the
                    // same amount.
                    this.gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Visible = true;
                    this.Width += gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width;
                    this.gvPosition.Width += gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width;
                    this.lblTitleCloseOrder.Width += this.gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width;
                    this.lblTitleClosingObjPosition.Width += this.gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width;
                    this.panelContainer.Width += this.gvPosition.DataGridView.Columns[(int)selectedColumn.column_id_ExpectedProfitLoss].Width;
                }
                // The new state is stored so that the next call can check whether anything has to
                // change.
                showHideExpectedProfitLost = use;

                this.Refresh();
            }
        }
        #endregion

        #region Tooltip ON/OFF -----------------------------------------------
        /// <summary>
        /// ツールチップ - 使用有無
        /// </summary>
        /// <param name="enable">使用有無 - [true:使用]</param>
        public override void Tooltip(bool enable)
        {
            // The base form applies its own tooltip handling first; the flag stored next is then
            // read by the MouseEnter handlers.
            base.Tooltip(enable);

            this.m_isEnableToolTip = enable;
            if (enable)
            {
                toolTipHRSFX066000.Active = true;
            }
            else
            {
                toolTipHRSFX066000.Active = false;
            }
        }

        /// <summary>
        /// Applies pushed data to the grid. Removals delete the row and the list entry with the
        /// same position ID; updates replace the remaining lot and appraisal profit and recompute
        /// the expected profit. Rows and list entries are matched by the text in column 0, the
        /// position ID.
        /// </summary>
        private void RefreshData(PositionSearch[] lstDelete, PositionSearch[] lstUpdate)
        {
            // Each removed ID deletes at most its first matching row and its first matching list
            // entry, which keeps row i and entry i aligned as long as both held the same IDs in
            // the same order.
            if (lstDelete != null)
            {
                for (int i = 0; i < lstDelete.Length; i++)
                {
                    for (int j = 0; j < gvPosition.DataGridView.Rows.Count; j++)
                    {
                        if (lstDelete[i].PositionId.Equals(gvPosition.DataGridView[0, j].Value.ToString()))
                        {
                            gvPosition.DataGridView.Rows.RemoveAt(j);
                            break;
                        }
                    }

                    for (int j = 0; j < m_listCloseOrder.Count; j++)
                    {
                        if (lstDelete[i].PositionId.Equals(m_listCloseOrder[j].positionID))
                        {
                            m_listCloseOrder.RemoveAt(j);
                            break;
                        }
                    }
                }
            }

            // Updates are matched the same way; an ID that no longer has a row is ignored.
            if (lstUpdate != null)
            {
                for (int i = 0; i < lstUpdate.Length; i++)
                {
                    for (int j = 0; j < gvPosition.DataGridView.Rows.Count; j++)
                    {
                        // Column 3 takes ExitPossibleQty and column 6 the formatted
                        // TotalProfitLoss; the close-lot cell itself is left as the user set it.
                        if (lstUpdate[i].PositionId.Equals(gvPosition.DataGridView[0, j].Value.ToString()))
                        {
                            // 残り
                            gvPosition.DataGridView[3, j].Value = lstUpdate[i].ExitPossibleQty;
                            // 評価損益
                            gvPosition.DataGridView[6, j].Value = Penguin.AppCode.CommonUtility.FormatPrice(lstUpdate[i].TotalProfitLoss);

                            //期待損益
                            try
                            {
                                decimal tempDecimalExpectedYenPorfitLoss;
                                // When the close lot differs from the remaining lot just written,
                                // the total is prorated; when they are equal the whole total is
                                // used. Example: total 1200, close 1, remaining 3 gives 400.
                                if (gvPosition.DataGridView[(int)selectedColumn.column_id_CloseLot, j].EditedFormattedValue.ToString() != gvPosition.DataGridView[3, j].FormattedValue.ToString())
                                {
                                    // A quantity of 0 or less is treated as 1 in the division.
                                    int exitPossibleQty = int.Parse(lstUpdate[i].ExitPossibleQty);
                                    tempDecimalExpectedYenPorfitLoss = (decimal.Parse(lstUpdate[i].TotalProfitLoss)) * decimal.Parse(gvPosition.DataGridView[(int)selectedColumn.column_id_CloseLot, j].EditedFormattedValue.ToString())
                                                      / (exitPossibleQty > 0 ? exitPossibleQty : 1);
                                }
                                else
                                {
                                    tempDecimalExpectedYenPorfitLoss = decimal.Parse(lstUpdate[i].TotalProfitLoss);
                                }

                                // The same 0.00000001 nudge away from zero as in ReloadGridData
                                // comes before truncation to a whole amount; zero stays zero.
                                if (tempDecimalExpectedYenPorfitLoss > 0)
                                {
                                    tempDecimalExpectedYenPorfitLoss = tempDecimalExpectedYenPorfitLoss + Convert.ToDecimal(0.00000001);
                                }
                                else if (tempDecimalExpectedYenPorfitLoss < 0)
                                {
                                    tempDecimalExpectedYenPorfitLoss = tempDecimalExpectedYenPorfitLoss - Convert.ToDecimal(0.00000001);
                                }

                                // Any parse failure in this block is swallowed, leaving column 7
                                // as it was.
                                gvPosition.DataGridView[7, j].Value = Penguin.AppCode.CommonUtility.FormatPrice(((int)tempDecimalExpectedYenPorfitLoss).ToString());
                            }
                            catch { }
                        }
                        // The sign coloring of columns 6 and 7 runs for every row on each update
                        // entry, not only for the matched row.
                        if (!string.IsNullOrEmpty(gvPosition.DataGridView[6, j].Value.ToString()))
                        {
                            String temp = gvPosition.DataGridView[6, j].Value.ToString();
                            // FXHAR006000_CONVET_STRING_VALUE is stripped from the text before
                            // decimal.Parse reads the sign.
                            if (temp.Contains(CloseOrderFormat.FXHAR006000_CONVET_STRING_VALUE))
                            {
                                temp = temp.Replace(CloseOrderFormat.FXHAR006000_CONVET_STRING_VALUE, string.Empty);
                            }

                            // Positive, zero and negative values take the plus, zero and minus
                            // theme colors.
                            if (decimal.Parse(temp) > 0)
                            {
                                gvPosition.DataGridView[6, j].Style.ForeColor = plusValueTextColor;
                            }
                            else if (decimal.Parse(temp) == 0)
                            {
                                gvPosition.DataGridView[6, j].Style.ForeColor = zeroValueTextColor;
                            }
                            else
                            {
                                gvPosition.DataGridView[6, j].Style.ForeColor = minusValueTextColor;
                            }
                        }
                        // Column 7, the expected profit, is colored by the same rules as column 6.
                        if (!string.IsNullOrEmpty(gvPosition.DataGridView[7, j].Value.ToString()))
                        {
                            String temp = gvPosition.DataGridView[7, j].Value.ToString();
                            if (temp.Contains(CloseOrderFormat.FXHAR006000_CONVET_STRING_VALUE))
                            {
                                temp = temp.Replace(CloseOrderFormat.FXHAR006000_CONVET_STRING_VALUE, string.Empty);
                            }

                            if (decimal.Parse(temp) > 0)
                            {
                                gvPosition.DataGridView[7, j].Style.ForeColor = plusValueTextColor;
                            }
                            else if (decimal.Parse(temp) == 0)
                            {
                                gvPosition.DataGridView[7, j].Style.ForeColor = zeroValueTextColor;
                            }
                            else
                            {
                                gvPosition.DataGridView[7, j].Style.ForeColor = minusValueTextColor;
                            }
                        }
                    }
                }
            }
        }

        #endregion ------------------------------------------------------------

        #region --- 確認ダイアログの表示有無によって注文ボタンのキャプションの切り替える ---
        /// <summary>
        /// 変更イベント（確認ダイアログの表示有無）
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e</param>
        private void chbDisplayConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // 注文ボタン初期化
            Common.setTextBtnOrder(btnOrder, toolTipHRSFX066000, chbDisplayConfirm.Checked, _culInfo);
        }
        #endregion

        #region OnClosed
        /// <summary>
        /// フォームクローズ時に呼ばれます
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // Base closing runs first; then the theme event and both static position events are
            // released, so a closed form stops receiving pushes and can be collected.
            base.OnClosed(e);

            // The same three subscriptions made in the constructor are removed here, the same set
            // that ShowInstance removes from a rejected form.
            ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
            PositionUpdateManager.PositionListRefreshed -= PushPositionThread_UpdatePositionRate;
            PositionUpdateManager.PositionListChanged -= PushPositionThread_UpdatePosition;
        }
  
        #endregion
    }
}
