/*
 * Shows a modal confirmation dialog that lists the positions about to be closed in a read-only
 * grid and lets the user either place the close order or go back. The constructor reads theme
 * colors, builds the form's controls, creates the eight grid columns and fills one row per
 * CloseOrderParas entry. The Load handler then applies the localized texts, fonts, tooltips and
 * custom border, and paints alternating row colors. Clicking Order, or pressing Enter outside the
 * Back button, sets Result to DEFINE.NUM_1 with DialogResult.OK. Back and Escape set Result to
 * DEFINE.NUM_0 with DialogResult.Cancel, so the caller reads Result after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Forms;
using Penguin.Languages;
using HRSFX002000 = Penguin.Forms.HRSFX002000;
using Penguin.Properties;
using LandscapeSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.Dialogs
{
    /// <summary>
    /// FX取引入力確認画面
    /// FX Trade Order Input Confirmation Screen
    /// </summary>
    public partial class HRSFX066001 : MasterDialog
    {
        #region Memebers
        /// <summary>
        /// Minus Quote Color
        /// </summary>
        private Color minusValueTextColor;

        /// <summary>
        /// Zero Quote Color
        /// </summary>
        private Color zeroValueTextColor;

        /// <summary>
        /// Plus Quote Color
        /// </summary>
        private Color plusValueTextColor;

        /// <summary>
        /// Currency Pairs Color
        /// </summary>
        private Color currencyPairsTextColor;

        /// <summary>
        /// Common Text Color
        /// </summary>
        private Color commonTextColor;

        /// <summary>
        /// List Close Order
        /// </summary>
        private List<CloseOrderParas> m_listCloseOrder;

        /// <summary>
        /// Result
        /// </summary>
        private int m_result;

        /// <summary>
        /// Is Enable ToolTip
        /// </summary>
        private bool m_isEnableToolTip;
        #endregion Memebers

        #region Enum

        /// <summary>
        /// Column Width Enum
        /// </summary>
        public enum ColumnWidth
        {
            // ポジションID / Position ID
            cw_PositionID = 128,

            // 通貨ペア / Currency Pairs
            cw_CurrencyPair = 100,

            // 売買 / Sell-buy
            cw_SellBuy = 44,

            // 決済可能数量 / Remained LOT
            cw_RemainLot = 55,

            // 決済数量 / Closed LOT
            cw_CloseLot = 65,

            // 約定価格 / Dealing Price
            cw_DealingPrice = 70,

            // 約定数量 / Trade Unit
            cw_TradeUnit = 70,

            // 約定日時 / Dealing DateTime
            cw_DealingDateTime = 103
        }

        /// <summary>
        /// Column indexes, in the AddRange order of InitCloseOrderList and the Rows.Add order of
        /// ReadListCloseOrder.
        /// </summary>
        public enum GridViewColumnIndex
        {
            /// <summary>
            /// Only the first member has an explicit value, so the rest count up from it:
            /// CurrencyPair is 1, SellBuy is 2 and so on, ending with DealingDateTime at 7. Every
            /// column lookup in this class casts these members to int, so reordering them without
            /// also reordering the AddRange array and the Rows.Add arguments would put widths,
            /// headers and values on the wrong columns.
            /// </summary>
            PositionID = 0,
            CurrencyPair,
            SellBuy,
            RemainLot,
            CloseLot,
            DealtPrice,
            TradeUnit,
            DealingDateTime
        }

        #endregion Enum
        /// <summary>
        /// Gets Result
        /// </summary>
        /// <value>Result</value>
        public int Result { get { return m_result; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public HRSFX066001()
        {
            // The colors are read before anything else because InitCloseOrderList runs later in
            // this constructor, and ReloadGridData runs on Load, and both take these fields as
            // they stand.
            InitColorSetting();
            m_listCloseOrder = new List<CloseOrderParas>();
            // InitializeComponent creates gvPosition and the other controls, so it must run before
            // InitCloseOrderList touches the grid, or that call would hit a null field.
            InitializeComponent();
            InitCloseOrderList();
            // Runs after InitCloseOrderList, so the grid already holds all of its columns and any
            // rows by this point.
            gvPosition.SetDisplayRowsNumber(6);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="list">List close order</param>
        public HRSFX066001(List<CloseOrderParas> list)
        {
            InitColorSetting();
            // The caller's list is kept by reference and read only once, by InitCloseOrderList
            // below, so changes made to the list after construction do not show up in the grid. A
            // null list is allowed and simply leaves the grid with no rows.
            m_listCloseOrder = list;
            InitializeComponent();
            InitCloseOrderList();
            gvPosition.SetDisplayRowsNumber(6);
        }

        #region Methods

        /// <summary>
        /// Color Setting
        /// </summary>
        private void InitColorSetting()
        {
            // The colors are copied from the current theme once, at construction, so a theme
            // change made while the dialog is open does not reach these fields.
            minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }

        /// <summary>
        /// Control Initialization
        /// </summary>
        private void Init()
        {
            // Init runs from the Load handler, after the constructor, so setupControlsEN can index
            // the grid columns that InitCloseOrderList has already created.
            setupControlsEN();
            Tooltip(Workspace.TooltipVisible);

            // Mouse Event
            btnOrder.MouseEnter += new System.EventHandler(btnOrder_MouseEnter);
            // Both buttons share the same behavior on mouse enter: each hands the tooltip and the
            // stored m_isEnableToolTip flag to Common.ActiveToolTipOnControls.
            btnBack.MouseEnter += new System.EventHandler(btnBack_MouseEnter);

            // Border
            panelContainer.BorderStyle = BorderStyle.None;
            // The designer gives panelContainer a FixedSingle border; it is turned off here and
            // replaced by the rectangle that panelContainer_Paint draws in the theme's line color.
            panelContainer.Paint += new PaintEventHandler(panelContainer_Paint);
        }

        /// <summary>
        /// Close Order Control Initialization
        /// </summary>
        private void InitCloseOrderList()
        {
            // The wrapper control and the inner DataGridView are colored separately: the wrapper
            // takes the accent color and the grid's empty area takes the theme's data back color.
            gvPosition.BackColor = LandscapeSetting.LSAccentColor;
            gvPosition.DataGridView.BackgroundColor = LandscapeSetting.LSThemeSetting.LSDataBackColor;
            gvPosition.DataGridView.AllowUserToAddRows = false;
            gvPosition.DataGridView.AllowUserToDeleteRows = false;
            gvPosition.DataGridView.AllowUserToOrderColumns = false;
            gvPosition.DataGridView.AllowUserToResizeColumns = false;
            gvPosition.DataGridView.AllowUserToResizeRows = false;
            gvPosition.DataGridView.RowHeadersVisible = false;
            gvPosition.DataGridView.EnableHeadersVisualStyles = false;
            gvPosition.DataGridView.IsResizeColumn = false;

            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.ForeColor = commonTextColor;
            // The array order here is what GridViewColumnIndex numbers. The third column is an
            // image column because ReadListCloseOrder puts a Bitmap into that position; every
            // other column holds text.
            gvPosition.DataGridView.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn(),
                new DataGridViewTextBoxColumn(),
                new DataGridViewImageColumn(),
                new DataGridViewTextBoxColumn(),
                new DataGridViewTextBoxColumn(),
                new DataGridViewTextBoxColumn(),
                new DataGridViewTextBoxColumn(),
                new DataGridViewTextBoxColumn()});
            // Rows are added only after AddRange, because Rows.Add with values fills cells by
            // position and needs all eight columns to exist first.
            ReadListCloseOrder();
            // The eight widths add up to 635 pixels (128 + 100 + 44 + 55 + 65 + 70 + 70 + 103),
            // which is less than the 648-pixel width the designer gives gvPosition.
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.PositionID].Width = (int)ColumnWidth.cw_PositionID;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CurrencyPair].Width = (int)ColumnWidth.cw_CurrencyPair;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.SellBuy].Width = (int)ColumnWidth.cw_SellBuy;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.RemainLot].Width = (int)ColumnWidth.cw_RemainLot;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CloseLot].Width = (int)ColumnWidth.cw_CloseLot;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealtPrice].Width = (int)ColumnWidth.cw_DealingPrice;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.TradeUnit].Width = (int)ColumnWidth.cw_TradeUnit;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealingDateTime].Width = (int)ColumnWidth.cw_DealingDateTime;
            // Header texts are looked up in the Languages.Order resources for the dialog's
            // _culInfo. ResourceManager.GetString returns null for a key it cannot find, which
            // leaves that header without text.
            ResourceManager res = new ResourceManager(typeof(Languages.Order));
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.PositionID].HeaderText = res.GetString("OdlItm_ID", _culInfo);                 // ポジションID
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CurrencyPair].HeaderText = res.GetString("OdlItm_CurPair", _culInfo);           // 通貨ペア表示
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.SellBuy].HeaderText = res.GetString("OdlItm_BuySell", _culInfo);               // 売買
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.RemainLot].HeaderText = res.GetString("OdlItm_Rem", _culInfo);                  // 決済可能数量
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CloseLot].HeaderText = res.GetString("OdlItm_ClsLot", _culInfo);               // 決済数量
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealtPrice].HeaderText = res.GetString("OdlItm_Price", _culInfo);              // 約定価格
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.TradeUnit].HeaderText = res.GetString("OdlItm_Unt", _culInfo);                  // 約定数量
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealingDateTime].HeaderText = res.GetString("OdlItm_Day", _culInfo);            // 約定日時

            // Read only
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.PositionID].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CurrencyPair].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.SellBuy].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.RemainLot].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CloseLot].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealtPrice].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.TradeUnit].ReadOnly = true;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealingDateTime].ReadOnly = true;

            // Sort Mode
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.PositionID].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CurrencyPair].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.SellBuy].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.RemainLot].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CloseLot].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealtPrice].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.TradeUnit].SortMode = DataGridViewColumnSortMode.NotSortable;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealingDateTime].SortMode = DataGridViewColumnSortMode.NotSortable;

            // Header Alignment
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.PositionID].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CurrencyPair].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.SellBuy].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.RemainLot].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CloseLot].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealtPrice].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.TradeUnit].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealingDateTime].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Data Alignment
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.PositionID].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CurrencyPair].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.SellBuy].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.RemainLot].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CloseLot].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealtPrice].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.TradeUnit].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealingDateTime].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // This style replaces the grid's whole column header style. setupControlsEN later sets
            // the header font on this same object through ColumnHeadersDefaultCellStyle.
            DataGridViewCellStyle styleHeader = new DataGridViewCellStyle();
            styleHeader.BackColor = LandscapeSetting.LSAccentColor;
            styleHeader.ForeColor = LandscapeSetting.LSHeaderLowTextColor;
            styleHeader.Padding = new Padding(0, 3, 0, 3);
            styleHeader.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gvPosition.DataGridView.ColumnHeadersDefaultCellStyle = styleHeader;
            // A height of 22 leaves room for the 3-pixel top and bottom padding set on the header
            // style above.
            gvPosition.DataGridView.ColumnHeadersHeight = 22;
            gvPosition.DataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            gvPosition.DataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Double buffering is switched on for the grid's drawing.
            DoDoubleBuffered(gvPosition.DataGridView, true);
            // Any selection the user makes is cleared at once by DataGridView_SelectionChanged.
            // Together with the matching SelectionBackColor set in ReloadGridData, this keeps the
            // grid looking like a plain list.
            gvPosition.DataGridView.SelectionChanged += new EventHandler(DataGridView_SelectionChanged);
        }

        /// <summary>
        /// Read List Close Order
        /// </summary>
        private void ReadListCloseOrder()
        {
            // The parameterless constructor supplies an empty list, so only a null passed to the
            // other constructor takes this early return, and the grid then stays empty.
            if (m_listCloseOrder == null)
            {
                return;
            }
            for (int i = 0; i < m_listCloseOrder.Count; i++)
            {
                Bitmap orderTypeImg;
                // Only SELL gets the sell image; every other order type is shown with the buy
                // image.
                if (m_listCloseOrder[i].orderType == ORDER_BUY_SELL_TYPE.SELL)
                {
                    // new Bitmap(Image) builds a separate bitmap from the image, so each row's
                    // SellBuy cell gets its own copy.
                    orderTypeImg = new Bitmap(ColorSetting.getSellImageDefault());
                }
                else
                {
                    orderTypeImg = new Bitmap(ColorSetting.getBuyImageDefault());
                }
                DateTime dealingDateTime = DateTime.Now;
                try
                {
                    DateTime.TryParseExact(m_listCloseOrder[i].dealingDateTime, DEFINE.DEFAULT_DATETIME_INPUT_FORMAT_TO_SERVER, CultureInfo.InvariantCulture, DateTimeStyles.None, out dealingDateTime);
                }
                catch (Exception exception)
                {
                    // An exception here is logged and reported to the user, and the break stops
                    // the loop. Rows already added stay in the grid, and the entries after the
                    // failing one are not shown.
                    CommonUtility.WriteLog(exception.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, Consts.MESSAGE_INVALID_TIME_CHANGE, this);
                    break;
                }
                // The arguments must follow GridViewColumnIndex order. The dealt price passes
                // through FormatTextBySymbol with the pair text and then through FormatPrice,
                // while the lot and unit fields go into their cells as they are.
                gvPosition.DataGridView.Rows.Add(
                    m_listCloseOrder[i].positionID,
                    m_listCloseOrder[i].currencyPairText,
                    orderTypeImg, //売買
                    m_listCloseOrder[i].remainedLOT,
                    m_listCloseOrder[i].closedLOT,
                    CommonUtility.FormatPrice(CommonUtility.FormatTextBySymbol(m_listCloseOrder[i].dealtPrice, m_listCloseOrder[i].currencyPairText)),
                    m_listCloseOrder[i].tradeUnit,
                    dealingDateTime.ToString(DEFINE.DEFAULT_DATETIME_INPUT_FORMAT_TO_SERVER, DateTexts.Culture));

            }
        }

        /// <summary>
        /// Called by Init from the Load handler. It sets the colors, localized texts, tooltip texts
        /// and fonts, all of which depend on the theme and on _culInfo.
        /// </summary>
        protected override void setupControlsEN()
        {
            // Back Color
            BackColor = LandscapeSetting.LSThemeSetting.LSDialogBackColor;

            // Text Color
            lblExeCondition.ForeColor = LandscapeSetting.LSHeaderLowTextColor;

            // Dialog
            panelMain.BackColor = LandscapeSetting.LSThemeSetting.LSDialogBackColor;
            // The form, panelMain, tbpanelButton and panelContainer all take the same dialog back
            // color, so none of the panels shows up against the form.
            tbpanelButton.BackColor = LandscapeSetting.LSThemeSetting.LSDialogBackColor;

            // Back Color
            panelContainer.BackColor = LandscapeSetting.LSThemeSetting.LSDialogBackColor;
            lblTitleExeCondition.ForeColor = LandscapeSetting.LSHeaderLowTextColor;

            // Window and label texts come from the Languages.Order resources. The tooltip texts
            // further down come from the separate OrderToolTip resources.
            ResourceManager res = new ResourceManager(typeof(Languages.Order));
            Text = res.GetString("Odl0670_T_Wnd", _culInfo); // （画面名称）
            lblTitleClosingObjPosition.Label.Text = res.GetString("Odl0670_TitlePst", _culInfo);    //決済対象ポジション一覧
            lblTitleCloseOrder.Label.Text = res.GetString("Odl0670_Title", _culInfo);               //決済注文
            lblTitleExeCondition.Text = res.GetString("Odl0670_TltCon", _culInfo);                  //執行条件
            lblExeCondition.Text = res.GetString("Odl0670_Con", _culInfo);                          //指値
            btnOrder.Text = res.GetString("Odl0670_B_Ord", _culInfo);                               //決済注文
            btnBack.Text = res.GetString("Odl0670_B_Bak", _culInfo);                                //戻る

            //Tooltip
            res = new ResourceManager(typeof(OrderToolTip));
            // The tooltip texts are set even when tooltips are turned off. Whether they actually
            // show is decided by the Active flag that Tooltip sets.
            toolTipHRSFX066001.SetToolTip(btnOrder, res.GetString("Odl_0670_B_Ord_Tltip", _culInfo));
            toolTipHRSFX066001.SetToolTip(btnBack, res.GetString("Odl_0670_B_Bak_Tltip", _culInfo));

            // Set Font
            lblTitleClosingObjPosition.Label.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            lblTitleCloseOrder.Label.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            lblTitleExeCondition.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            lblExeCondition.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            btnOrder.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            btnBack.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            gvPosition.DataGridView.ColumnHeadersDefaultCellStyle.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            // Every column gets the theme font except SellBuy, which is the image column.
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.PositionID].DefaultCellStyle.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CurrencyPair].DefaultCellStyle.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.RemainLot].DefaultCellStyle.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.CloseLot].DefaultCellStyle.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealtPrice].DefaultCellStyle.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.TradeUnit].DefaultCellStyle.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            gvPosition.DataGridView.Columns[(int)GridViewColumnIndex.DealingDateTime].DefaultCellStyle.Font = LandscapeSetting.LSThemeSetting.LSTextFont;
            btnBack.EnableFocus = true;
            btnOrder.EnableFocus = true;
        }

        /// <summary>
        /// Reload Grid View
        /// </summary>
        private void ReloadGridData()
        {
            // The common text color is the default for all rows. The loop below overrides it only
            // for the currency-pair cell of each row.
            gvPosition.DataGridView.RowsDefaultCellStyle.ForeColor = commonTextColor;
            for (int i = 0; i < gvPosition.DataGridView.Rows.Count; i++)
            {
                // Rows alternate colors by index: rows 0, 2 and 4 get LSListColor1, and rows 1 and
                // 3 get LSListColor2. The selection back color is set to the same value as the
                // back color, so a selected cell looks no different from the rest of its row.
                if (i % 2 == 0)
                {
                    gvPosition.DataGridView.Rows[i].DefaultCellStyle.BackColor = LandscapeSetting.LSListColor1;
                    gvPosition.DataGridView.Rows[i].DefaultCellStyle.SelectionBackColor = LandscapeSetting.LSListColor1;
                }
                else
                {
                    gvPosition.DataGridView.Rows[i].DefaultCellStyle.BackColor = LandscapeSetting.LSListColor2;
                    gvPosition.DataGridView.Rows[i].DefaultCellStyle.SelectionBackColor = LandscapeSetting.LSListColor2;
                }
                // The currency-pair text color is set on each cell, so it takes priority over the
                // row-level default set above this loop.
                gvPosition.DataGridView[(int)GridViewColumnIndex.CurrencyPair, i].Style.ForeColor = currencyPairsTextColor;
            }
        }

        /// <summary>
        /// Active ToolTip
        /// </summary>
        /// <param name="enable">ToolTip Enable</param>
        public override void Tooltip(bool enable)
        {
            // The flag is stored for the two MouseEnter handlers, which pass it on each time the
            // pointer enters a button.
            m_isEnableToolTip = enable;
            // Tooltip
            if (enable)
            {
                // Active is set to true or false exactly as enable is.
                toolTipHRSFX066001.Active = true;
            }
            else
            {
                toolTipHRSFX066001.Active = false;
            }
        }

        /// <summary>
        /// DataGridView Double Buffer
        /// </summary>
        /// <param name="dgv">DataGridView</param>
        /// <param name="setting">Setting</param>
        private void DoDoubleBuffered(DataGridView dgv, bool setting)
        {
            // Turn on Double Buffering Datagridview
            dgv.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, setting, null);
        }

        #endregion Methods

        #region Event Handler

        /// <summary>
        /// Order button click handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arg</param>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a dialog shown with ShowDialog closes it. Result carries
            // DEFINE.NUM_1 alongside DialogResult.OK for callers that read the int.
            m_result = DEFINE.NUM_1;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Back button click handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arg</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // This mirrors btnOrder_Click, setting DEFINE.NUM_0 together with DialogResult.Cancel.
            // The Escape key and the Enter key on the Back button in HRSFX066001_KeyDown give the
            // same pair.
            m_result = DEFINE.NUM_0;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Paint Panel Container
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arg</param>
        private void panelContainer_Paint(object sender, PaintEventArgs e)
        {
            // For a panel whose client area matches the designer's 659 by 246 size, the rectangle
            // is 657 by 244. Because DrawRectangle covers one pixel beyond the given width and
            // height, the right and bottom lines fall on x = 657 and y = 244, one pixel inside the
            // client edge.
            Rectangle rect = new Rectangle(new Point(0, 0), new Size(panelContainer.ClientRectangle.Width - 2, panelContainer.ClientRectangle.Height - 2));
            // The line color is read from the theme on every paint, unlike the colors cached by
            // InitColorSetting.
            e.Graphics.DrawRectangle(new Pen(LandscapeSetting.LSThemeSetting.LSLineColor), rect);
        }

        /// <summary>
        /// Button Mouse Over
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arg</param>
        private void btnBack_MouseEnter(object sender, EventArgs e)
        {
            // This does the same as btnOrder_MouseEnter.
            Common.ActiveToolTipOnControls(toolTipHRSFX066001, m_isEnableToolTip);
        }

        /// <summary>
        /// Button Mouse Over
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arg</param>
        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            // This does the same as btnBack_MouseEnter.
            Common.ActiveToolTipOnControls(toolTipHRSFX066001, m_isEnableToolTip);
        }

        /// <summary>
        /// The steps run in a fixed order: Init applies texts, fonts and handlers, then
        /// ReloadGridData paints the rows that the constructor already added.
        /// </summary>
        private void HRSFX066001_Load(object sender, EventArgs e)
        {
            Init();
            ReloadGridData();
            // The form is passed to HRSFX002000.MakeValidFormLocation only after its controls and
            // grid are fully set up.
            HRSFX002000.MakeValidFormLocation(this);
        }

        /// <summary>
        /// Event KeyDown
        /// </summary>
        private void HRSFX066001_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys reach the form even while a button or
            // the grid has focus. Pressing Enter while focus is on the Back button goes back;
            // otherwise it confirms the close order.
            if (e.KeyCode == Keys.Escape)
            {
                // Pressing Escape gives the same Result and DialogResult as clicking Back.
                m_result = DEFINE.NUM_0;
                DialogResult = DialogResult.Cancel;
            }
            // Keys.Enter and Keys.Return have the same value, so the second test adds nothing.
            // Setting DialogResult closes the modal dialog with the same result as clicking the
            // focused Back button, or otherwise the Order button.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // ContainsFocus is true when the Back button or a control inside it has the focus.
                if (btnBack.ContainsFocus)
                {
                    m_result = DEFINE.NUM_0;
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    m_result = DEFINE.NUM_1;
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Each change in selection is undone at once, so the grid never shows a selected cell, and
        /// no selection can be read from it.
        /// </summary>
        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // ClearSelection deselects every cell, row and column in the grid.
            gvPosition.DataGridView.ClearSelection();
        }
        #endregion Event Handler
    }
}
