/*
 * Builds a quick order panel form that combines a currency-pair selector, a streaming rate view,
 * order grids, settle and reverse-order buttons, and pip settings. The VisibledPanel property is
 * the main layout path: it takes a set of panel flags, shows or hides each sub-panel, and from the
 * panels' minimum and actual widths works out the form's minimum, maximum and current sizes plus
 * per-panel width ratios. The constructor takes each numeric control's inner text box, subscribes
 * to position-update and theme events, and routes every settings-control change to the header-text
 * refresh. It also wires the cross-order radio buttons, which can ask for confirmation before
 * switching to "No". The display-style context menu switches the streaming control between
 * background and icon drawing, and drag-over accepts grid rows and one custom control type.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Penguin.AppCode;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Data;
using Environment = System.Environment;
using Path = System.IO.Path;

#endregion

namespace Penguin.Forms
{
	/// <summary>
	/// クイック発注パネルFormクラス
	/// </summary>
	public partial class HRSFX067001 : OrderForm , Penguin.AppCode.Interface.IQuickOrder
	{
        #region Initialize Quick order
        private Label lbSellLot;

        private Label lbBuyLot;

        private Label lbSellPip;

        private Label lbBuyPip;

        private Label lbSellAverage;

        private Label lbBuyAverage;

        private Label lbSellProfitOrLoss;

        private Label lbBuyProfitOrLoss;

        private Label lblTotalProfitOrLoss;

        private Label lbSummaryWithoutLockHeader;

        /// <summary>
        /// Rate captured for an order; read and written elsewhere in the class.
        /// </summary>
        private decimal dRateAtOrder;

        private bool m_IsMenuShowed;

        /// <summary>
        /// These six text boxes are not created separately: the constructor points each one at
        /// Controls[1] of its numeric up-down, so they are only valid after construction.
        /// </summary>
        private TextBox txtLotNumber;

        private TextBox txtAllowSlip;

        private TextBox txtAcceptSpread;

        private Penguin.AppCode.Data.Setting.QuickOrderSaveSetting setting;

        private TextBox txtTempLimitWidth;

        private TextBox txtTempStopWidth;

        private TextBox txtTempTrailWidth;

        private Penguin.AppCode.Data.Order.OrderRequestData inputData;

        private FlowLayoutPanel flMainContainer;

        #endregion Initialize Quick order
        #region The import Method
        /// <summary>
        /// Win32 SendMessage, which posts a message with two pointer-sized arguments straight to a
        /// window handle and returns its result.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        #endregion

        #region Property
        /// <summary>
        /// Returns the Tag of whichever cross-order radio button is checked, parsed as an int. If
        /// "No" is not checked, the "Yes" tag is returned even when neither is checked. The Tag
        /// must format to an integer string, or int.Parse throws a FormatException.
        /// </summary>
        public int CrossOrder
        {
            get
            {
                return int.Parse((this.radioButtonCrossOrderNo.Checked ? this.radioButtonCrossOrderNo.Tag : this.radioButtonCrossOrderYes.Tag).ToString());
            }
        }

        /// <summary>
        /// 全てのパネルの表示状態を取得、設定する
        /// </summary>
        public SetVisiblebPanel VisibledPanel
        {
            get
            {
                // Builds a flag set with one bit per visible sub-panel; a hidden panel contributes
                // (SetVisiblebPanel)0, so an all-hidden form returns 0.
                return (this.flCurrencyPair.Visible ? HRSFX067001.SetVisiblebPanel.Panel1 : (SetVisiblebPanel) 0) | (this.flStreaming.Visible ? HRSFX067001.SetVisiblebPanel.Panel2 : (SetVisiblebPanel) 0) | (this.tlGridFirst.Visible ? HRSFX067001.SetVisiblebPanel.Panel3 : (SetVisiblebPanel) 0) | (this.tlGridSecond.Visible ? HRSFX067001.SetVisiblebPanel.Panel4 : (SetVisiblebPanel) 0) | (this.flCloseOrderButton.Visible ? HRSFX067001.SetVisiblebPanel.Panel5 : (SetVisiblebPanel) 0) | (this.flPipArea.Visible ? HRSFX067001.SetVisiblebPanel.Panel6 : (SetVisiblebPanel) 0) | (this.flDoten.Visible ? HRSFX067001.SetVisiblebPanel.PanelDoten : (SetVisiblebPanel) 0);
            }
            set
            {
                // num collects the actual widths of the chosen panels, num2 their minimum widths,
                // and num3 is a 1-pixel gap added per panel.
                int num = 0;
                int num2 = 0;
                int num3 = 1;
                // Example: if only Panel1 (minimum width 200) and Panel2 (minimum width 300) are
                // requested, num2 = 201 + 301 = 502. The pip area adds an extra 4 pixels beyond
                // the gap.
                num2 += ((value & HRSFX067001.SetVisiblebPanel.Panel1) == HRSFX067001.SetVisiblebPanel.Panel1 ? (this.flCurrencyPair.MinimumSize.Width + num3) : 0);
                num2 += ((value & HRSFX067001.SetVisiblebPanel.Panel2) == HRSFX067001.SetVisiblebPanel.Panel2 ? (this.flStreaming.MinimumSize.Width + num3) : 0);
                num2 += ((value & HRSFX067001.SetVisiblebPanel.Panel3) == HRSFX067001.SetVisiblebPanel.Panel3 ? (this.tlGridFirst.MinimumSize.Width + num3) : 0);
                num2 += ((value & HRSFX067001.SetVisiblebPanel.Panel4) == HRSFX067001.SetVisiblebPanel.Panel4 ? (this.tlGridSecond.MinimumSize.Width + num3) : 0);
                num2 += ((value & HRSFX067001.SetVisiblebPanel.Panel5) == HRSFX067001.SetVisiblebPanel.Panel5 ? (this.flCloseOrderButton.MinimumSize.Width + num3) : 0);
                num2 += ((value & HRSFX067001.SetVisiblebPanel.PanelDoten) == HRSFX067001.SetVisiblebPanel.PanelDoten ? (this.flDoten.MinimumSize.Width + num3) : 0);
                num2 += ((value & HRSFX067001.SetVisiblebPanel.Panel6) == HRSFX067001.SetVisiblebPanel.Panel6 ? (this.flPipArea.MinimumSize.Width + num3 + 4) : 0);
                // Held true while sizes and visibility are changed below, and cleared just before
                // OnSizeChanged is raised at the end, so that final event sees it false.
                this.isNotChangeSize = true;
                // Minimum height depends on the optional rows: 150 as a base, 153 with the
                // accept-spread row, 155 with the possible-lot row, and 150 + iPossibleLotHeight +
                // 3 when both are shown.
                if (this.isShowPossibleLot && this.isShowAcceptSpread)
                {
                    // The minimum width is the content width plus chromeWidth; with num2 = 502 it
                    // becomes 518.
                    base.MinimumSize = new System.Drawing.Size(num2 + this.chromeWidth, 150 + this.iPossibleLotHeight + 3);
                }
                else if (this.isShowPossibleLot)
                {
                    base.MinimumSize = new System.Drawing.Size(num2 + this.chromeWidth, 155);
                }
                else if (this.isShowAcceptSpread)
                {
                    base.MinimumSize = new System.Drawing.Size(num2 + this.chromeWidth, 153);
                }
                else
                {
                    base.MinimumSize = new System.Drawing.Size(num2 + this.chromeWidth, 150);
                }
                // Visibility is applied after MinimumSize so the form is already allowed its new
                // minimum before panels appear or disappear.
                this.flCurrencyPair.Visible = ((value & HRSFX067001.SetVisiblebPanel.Panel1) == HRSFX067001.SetVisiblebPanel.Panel1);
                this.flStreaming.Visible = ((value & HRSFX067001.SetVisiblebPanel.Panel2) == HRSFX067001.SetVisiblebPanel.Panel2);
                this.tlGridFirst.Visible = ((value & HRSFX067001.SetVisiblebPanel.Panel3) == HRSFX067001.SetVisiblebPanel.Panel3);
                this.tlGridSecond.Visible = ((value & HRSFX067001.SetVisiblebPanel.Panel4) == HRSFX067001.SetVisiblebPanel.Panel4);
                this.flCloseOrderButton.Visible = ((value & HRSFX067001.SetVisiblebPanel.Panel5) == HRSFX067001.SetVisiblebPanel.Panel5);
                this.flPipArea.Visible = ((value & HRSFX067001.SetVisiblebPanel.Panel6) == HRSFX067001.SetVisiblebPanel.Panel6);
                this.flDoten.Visible = ((value & HRSFX067001.SetVisiblebPanel.PanelDoten) == HRSFX067001.SetVisiblebPanel.PanelDoten);
                // ResetFormRatio is told whether the currency-pair panel is shown.
                if ((value & HRSFX067001.SetVisiblebPanel.Panel1) == HRSFX067001.SetVisiblebPanel.Panel1)
                {
                    this.ResetFormRatio(true);
                }
                else
                {
                    this.ResetFormRatio(false);
                }

                // Keeps the reverse-order panel at position 4 in the main flow order whenever it
                // is visible, whatever order the controls were in before.
                if (flDoten.Visible && flMainContainer.Controls.GetChildIndex(flDoten) != 4)
                    flMainContainer.Controls.SetChildIndex(flDoten, 4);

                // Unlike num2, this sums the panels' current widths, read after ResetFormRatio has
                // run. It is used for the new form width.
                num += ((value & HRSFX067001.SetVisiblebPanel.Panel1) == HRSFX067001.SetVisiblebPanel.Panel1 ? (this.flCurrencyPair.Width + num3) : 0);
                num += ((value & HRSFX067001.SetVisiblebPanel.Panel2) == HRSFX067001.SetVisiblebPanel.Panel2 ? (this.flStreaming.Width + num3) : 0);
                num += ((value & HRSFX067001.SetVisiblebPanel.Panel3) == HRSFX067001.SetVisiblebPanel.Panel3 ? (this.tlGridFirst.Width + num3) : 0);
                num += ((value & HRSFX067001.SetVisiblebPanel.Panel4) == HRSFX067001.SetVisiblebPanel.Panel4 ? (this.tlGridSecond.Width + num3) : 0);
                num += ((value & HRSFX067001.SetVisiblebPanel.Panel5) == HRSFX067001.SetVisiblebPanel.Panel5 ? (this.flCloseOrderButton.Width + num3) : 0);
                num += ((value & HRSFX067001.SetVisiblebPanel.PanelDoten) == HRSFX067001.SetVisiblebPanel.PanelDoten ? (this.flDoten.Width + num3) : 0);
                num += ((value & HRSFX067001.SetVisiblebPanel.Panel6) == HRSFX067001.SetVisiblebPanel.Panel6 ? (this.flPipArea.Width + num3 + 4) : 0);
                // Each ratio is a panel's share of the total minimum width, computed even for
                // hidden panels. With no panel flag set, num2 is 0 and the float division gives
                // infinity or NaN rather than throwing.
                this.ratio_currency = (float)this.flCurrencyPair.MinimumSize.Width / (float)num2;
                this.ratio_streaming = (float)this.flStreaming.MinimumSize.Width / (float)num2;
                this.ratio_gridFirst = (float)this.tlGridFirst.MinimumSize.Width / (float)num2;
                this.ratio_gridSecond = (float)this.tlGridSecond.MinimumSize.Width / (float)num2;
                this.ratio_doten = (float)this.flDoten.MinimumSize.Width / (float)num2;
                this.ratio_allCloseButton = (float)this.flCloseOrderButton.MinimumSize.Width / (float)num2;
                this.ratio_pipArea = (float)this.flPipArea.MinimumSize.Width / (float)num2;
                // The maximum is widened to the full working area first; a Form clamps Size to
                // MaximumSize, so the new Size below could otherwise be cut by the previous limit.
                base.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                base.Size = new System.Drawing.Size(num + 6, base.ClientSize.Height);
                // Because MinimumSize.Width was set to num2 + chromeWidth, constantWidth equals
                // num2. constantHeight is the minimum height without chromeHeight, for example 150
                // - 39 = 111.
                this.constantWidth = (float)this.MinimumSize.Width - (float)this.chromeWidth;
                this.constantHeight = (float)this.MinimumSize.Height - (float)this.chromeHeight;
                // Width-to-height ratio used to cap the maximum size; with a minimum of 518 x 150
                // it is (518 + 16) / 150 = 3.56.
                this.ratio_form = ((float)this.MinimumSize.Width + (float)this.chromeWidth) / (float)this.MinimumSize.Height;
                // A landscape form keeps the full screen width and limits height to width / ratio;
                // otherwise it keeps the full height and limits width to height * ratio.
                if (base.Width > base.Height + this.chromeHeight)
                {
                    base.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, (int)((float)Screen.PrimaryScreen.WorkingArea.Width / this.ratio_form));
                }
                else
                {
                    base.MaximumSize = new System.Drawing.Size((int)((float)Screen.PrimaryScreen.WorkingArea.Height * this.ratio_form), Screen.PrimaryScreen.WorkingArea.Height);
                }
                this.isNotChangeSize = false;
                this.OnSizeChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Whether the order confirmation screen is shown; setting it also refreshes the header
        /// text.
        /// </summary>
        public bool IsConfirmCurrencyDisplayed
        {
            get
            {
                return this.isConfirmCurrencyDisplayed;
            }
            set
            {
                this.isConfirmCurrencyDisplayed = value;
                UpdateQuickOrderHeaderText(this, null);
            }
        }

        public bool IsDotenConfirmScreen
        {
            get
            {
                return this.isDotenConfirmScreen;
            }
            set
            {
                this.isDotenConfirmScreen = value;
            }
        }

        /// <summary>
        /// True when either the limit or the stop/trail settlement checkbox is ticked; uses
        /// non-short-circuit |, so both are always read.
        /// </summary>
        public bool IsCheckedSettlementPip
        {
            get
            {
                return this.cbSettlementLimit.Checked | this.cbSettlementToplostTrail.Checked;
            }
        }

        /// <summary>
        /// Returns the text currently in the inner text box of the numeric control, not a parsed
        /// number, so it can be empty or unvalidated.
        /// </summary>
        public string LimitPip
        {
            get
            {
                return this.numSettlementLimit.Controls[1].Text;
            }
        }

        public string StopLossPip
        {
            get
            {
                return this.numSettlementToplost.Controls[1].Text;
            }
        }

        public string CurrencyPair
        {
            get
            {
                return this.m_CurrencyPair;
            }
            set
            {
                this.m_CurrencyPair = value;
            }
        }

        public string TrailPip
        {
            get
            {
                return this.numSettlementTrail.Controls[1].Text;
            }
        }


        private Penguin.Controls.Components.PCNumericUpDown cbLotNumber;

        private Penguin.Controls.HRSFX067000.CustomComboBox.CustomComboBox cbCurrencyPair;

        private TableLayoutPanel tlLotNumberTitle;

        private Label lotUnitLabel;


        private Label lbLotNumber;

        private TableLayoutPanel tbCrossOrder;

        private RadioButton radioButtonCrossOrderNo;

        private RadioButton radioButtonCrossOrderYes;

        private Label lbCrossOrder;

        private Penguin.Controls.CustomControl.LinkCombobox cbCPLinkWithImage;

        private TableLayoutPanel tlAllowedSlip;

        private Penguin.Controls.Components.PCNumericUpDown cbAllowedSlip;

        private Label lbPermissible;

        private TableLayoutPanel pnlAcceptSpread;

        private Penguin.Controls.Components.PCNumericUpDown nudAcceptSpread;

        private Label lblAcceptSpread;

        private Penguin.Controls.HRSFX067000.CustomButton_Doten btnSellDoten;

        private Penguin.Controls.HRSFX067000.CustomButton_Doten btnBuyDoten;

        private Panel btnNoneusedDoten;

        private ResizablePCButton btnAllSettleOrder;

        private ResizablePCButton btnSellSettleOrder;

        private ResizablePCButton btnBuySettleOrder;

        private FlowLayoutPanel flPipArea;

        private TableLayoutPanel tlPipLimit;

        private Penguin.Controls.Components.PCNumericUpDown numSettlementLimit;

        private CheckBox cbSettlementLimit;

        private TableLayoutPanel tlPipStopTrail;

        private Penguin.Controls.Components.PCNumericUpDown numSettlementToplost;

        private Penguin.Controls.Components.PCNumericUpDown numSettlementTrail;

        private CheckBox cbSettlementToplostTrail;

        private TableLayoutPanel tlRadStopTrail;

        private RadioButton radioButtonSettlementTrail;

        private RadioButton radioButtonSettlementTopLost;

        private System.Windows.Forms.RadioButton radBidAskStop;

        private FlowLayoutPanel flStreaming;

        #region Variables

        private Penguin.Controls.HRSFX067000.StreamingResizable ctr_Streaming;

        private string m_FormaParser = Penguin.Command.QuickOrder;

        private string m_CurrencyPair = "";

        private string m_SymbolCode = "";

        private int m_DecimalDegit = 3;

        private bool isConfirmCurrencyDisplayed = true;

        private bool isDotenConfirmScreen = true;

        private string strPreCurrencyPair = string.Empty;

        private string strCurNotExistSetting = string.Empty;

        /// <summary>
        /// iIndexZero is static, so all instances of this form share one value.
        /// </summary>
        private List<string> data;public static int iIndexZero;

        private bool isLoadSetting;

        private int iSellBuyLot;

        private string m_Side;

        private string m_PriceForDotenOrder;

        private string m_SeqNumberForDotenOrder;

        private string m_CalcTimeForDotenOrder;

        private int startIndex;

        /// <summary>
        /// The three strTemp* and three strExp* fields hold limit, stop and trail widths as
        /// strings; they are set outside the code shown here.
        /// </summary>
        private bool _isRunDeleteOrder;

        private string strTempLimitWidth;

        private string strTempStopWidth;

        private string strTempTrailWidth;

        private string strExpLimitWidth;

        private string strExpStopWidth;

        private string strExpTrailWidth;

        private ResourceManager rmOrder = new ResourceManager(typeof(Penguin.Languages.Order));

        private ResourceManager rmForm67000 = new ResourceManager(typeof(Penguin.Languages.HRSFX067000));

        private ResourceManager rmOrderToolTip = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));

        private List<Penguin.Data.PositionSearch>  lstPositionStore;

        private bool m_isShowComplete;

        private Color minusValueTextColor;

        private Color zeroValueTextColor;

        private Color plusValueTextColor;

        private Color commonTextColor;

        private bool m_isNotFireLinkEvent;

        private string ID;

        private System.Windows.Forms.Control _currentToolTipControl;

        private bool isShowAcceptSpread;

        private bool isShowBidAskStop = false;

        private System.Windows.Forms.Timer changeBackgroundTimer;

        private Color changeBackgroundColor;

        private ToolTip ttMain;

        private string SellBuyType = string.Empty;

        /// <summary>
        /// Default aspect ratio; the VisibledPanel setter replaces it with a value derived from the
        /// minimum size.
        /// </summary>
        private float ratio_form = 7.3125f;

        private float ratio_CP_currency = 0.26667f;

        private float ratio_CP_CrossOrder = 0.22222f;

        private float ratio_CP_AllowSlip = 0.24444f;

        private float ratio_CP_AcceptSpread = 0.24444f;

        private float ratio_CloseButtonHeight = 0.26667f;

        private float ratio_currency;

        private float ratio_streaming;

        private float ratio_gridFirst;

        private float ratio_gridSecond;

        private float ratio_doten;

        private float ratio_allCloseButton;

        private float ratio_pipArea;

        private Point oldPosition;

        private bool isFontBold;

        private bool isNotChangeSize;

        /// <summary>
        /// chromeWidth and chromeHeight are pixels added on top of content size when minimum and
        /// maximum form sizes are calculated.
        /// </summary>
        private int chromeWidth = 16;

        private int chromeHeight = 39;

        private string selectedSymbolCode_OpenFromChart = "";

        private int summaryType;

        private bool isShowPossibleLot;

        private TableLayoutPanel tlPossibleLot;

        private Label lblPossibleLotTitle;

        private Label lblPossibleLotExplain;

        private ResizablePCButton btnPossibleLot;

        /// <summary>
        /// The last cross-order choice accepted, stored as a radio-button Tag. It starts at -1, so
        /// no warning is possible until a positive tag has been recorded by choosing "Yes".
        /// </summary>
        private int m_PreCrossOrder = -1;private int iPossibleLotHeight;

        private int _displayRateMethod;

        private ContextMenuStrip contextMenuStripDisplayStyleButton;

        private bool m_IsAutoClose;

        private float constantWidth;

        private float constantHeight;

        /// <summary>
        /// Win32 message ids and WM_SIZING edge codes, kept as plain ints for window message
        /// handling.
        /// </summary>
        private const int WM_SIZING = 532;

        private const int WMSZ_LEFT = 1;

        private const int WMSZ_RIGHT = 2;

        private const int WMSZ_TOP = 3;

        private const int WMSZ_BOTTOM = 6;

        private const int WM_NCLBUTTONDBLCLK = 163;

        public const int WM_SETREDRAW = 11;

        /// <summary>
        /// Win32 extended window style for double-buffered compositing of child windows.
        /// </summary>
        public const int WS_EX_COMPOSITED = 33554432;

        private System.ComponentModel.IContainer components;

        private FlowLayoutPanel flCurrencyPair;

        private TableLayoutPanel tlGridFirst;

        private TableLayoutPanel tlGridSecond;

        private FlowLayoutPanel flCloseOrderButton;

        private TableLayoutPanel tbCurrency;private FlowLayoutPanel flDoten;

        #endregion Variables
        #endregion

        /// <summary>
        /// Applies an order item passed in from outside. Null is ignored. The currency-pair code is
        /// stored for later selection, and an empty or null lot value falls back to the default lot
        /// text.
        /// </summary>
        public void ApplyOrderItem(Penguin.AppCode.Data.OrderItem item)
        {
            if (item == null)
            {
                return;
            }
            this.selectedSymbolCode_OpenFromChart = item.currencyPairCode;
            this.txtLotNumber.Text = string.IsNullOrEmpty(item.lotValue) ? Penguin.Command.DefaultLotValue : item.lotValue;
        }

        /// <summary>
        /// Order matters here: colors are prepared before InitializeComponent creates the controls,
        /// and the inner text boxes are taken only after setupControlsEN. Handlers that use those
        /// text boxes, such as TextChanged on txtAcceptSpread, are attached only after the casts.
        /// </summary>
        public HRSFX067001()
        {
            // Reading this.Handle forces the window handle to be created so it can be passed to
            // LockWindowUpdate.
            Penguin.Controls.ControlBase.LockWindowUpdate(this.Handle);
            InitColorSetting();
            this.InitializeComponent();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.CacheText | ControlStyles.OptimizedDoubleBuffer, true);
            this.changeBackgroundColor = Color.FromArgb(142, 142, 142);
            this.ttMain = new ToolTip();
            this.lstPositionStore = new List<Penguin.Data.PositionSearch>();
            this.setupControlsEN();
            // Each numeric up-down's Controls[1] must be a TextBox, or the cast throws
            // InvalidCastException.
            this.txtLotNumber = (TextBox)this.cbLotNumber.Controls[1];
            this.txtAllowSlip = (TextBox)this.cbAllowedSlip.Controls[1];
            this.txtAcceptSpread = (TextBox)this.nudAcceptSpread.Controls[1];
            this.txtTempLimitWidth = (TextBox)this.numSettlementLimit.Controls[1];
            this.txtTempStopWidth = (TextBox)this.numSettlementToplost.Controls[1];
            this.txtTempTrailWidth = (TextBox)this.numSettlementTrail.Controls[1];
            // Position list refresh and change notifications come from PositionUpdateManager; the
            // two handlers update this form's rates and positions.
            Penguin.AppCode.PositionUpdateManager.PositionListRefreshed += this.PushPositionThread_UpdatePositionRate;
            Penguin.AppCode.PositionUpdateManager.PositionListChanged += this.PushPositionThread_UpdatePosition;
            Penguin.AppCode.Data.Setting.ColorSetting.AddEventDesignSettingSaved(new ColorSettingChangedHandler(this.SettingsSavingEventHandler));
            this.btnBuySettleOrder.Click += this.btnBuySettleOrder_Click;
            this.btnSellSettleOrder.Click += this.btnSellSettleOrder_Click;

            mdidlg.IsDisplayStyleButtonVisibile = true;
            mdidlg.IsDisplayStyleButtonVisibile = true;
            mdidlg.ApplyLanguage(_culInfo);
            mdidlg.ApplyTheme(_theme);
            mdidlg.LabelTitle = rmForm67000.GetString(Penguin.Command.QuickOrderTitle, _culInfo);
            mdidlg.Refresh();

            // The display-style menu has to exist before the header text is first built and before
            // later code reaches its items by index.
            InitDisplayMethodRateContextMenu();
            UpdateQuickOrderHeaderText(this, null);
            // Every change to the order settings (settlement choices, lot, slip, spread, pip
            // widths) ends in UpdateQuickOrderHeaderText, so the header always reflects the
            // current inputs.
            this.radioButtonSettlementTopLost.CheckedChanged += this.UpdateQuickOrderHeaderText;
            this.radBidAskStop.CheckedChanged += this.UpdateQuickOrderHeaderText;
            this.radioButtonSettlementTrail.CheckedChanged += UpdateQuickOrderHeaderText;
            this.cbSettlementLimit.CheckedChanged += this.UpdateQuickOrderHeaderText;
            this.cbSettlementToplostTrail.CheckedChanged += UpdateQuickOrderHeaderText;
            this.cbLotNumber.ValueChanged += this.UpdateQuickOrderHeaderText;
            this.cbAllowedSlip.ValueChanged += this.UpdateQuickOrderHeaderText;
            this.nudAcceptSpread.ValueChanged += this.UpdateQuickOrderHeaderText;
            this.txtAcceptSpread.TextChanged += this.txtAcceptSpread_TextChanged;
            this.numSettlementLimit.ValueChanged += this.UpdateQuickOrderHeaderText;
            this.numSettlementToplost.ValueChanged += this.UpdateQuickOrderHeaderText;
            this.numSettlementTrail.ValueChanged += this.UpdateQuickOrderHeaderText;
            this.radioButtonCrossOrderNo.CheckedChanged += this.RadioButtonCrossOrderNo_CheckedChanged;
            this.radioButtonCrossOrderYes.CheckedChanged += this.RadioButtonCrossOrderYes_CheckedChanged;
            this.btnBuyDoten.Click += this.btnBuyDoten_Click;
            this.btnSellDoten.Click += this.btnSellDoten_Click; 
            //In v.4.5.x, .NET Framework Toolstrips stops working properly when window is redocked to top of another form. The toolstrip becomes mute to its Location property. This simple hack re-enable the Location property of the toolstrips and restore the intended visual presentation.
            this.Controls.Remove(mdidlg);
            this.Controls.Add(mdidlg);
            mdidlg.attachAlertSetting();
            mdidlg.getAlertSettingToolstrip().Click += this.HRSFX067000_Click;
            mdidlg.attachCommentSetting();
            mdidlg.addSummaryWithoutLockSetting();
            mdidlg.Dock = DockStyle.Top;
            // A 16-byte GUID in Base64 is 24 characters. Three configured characters are removed,
            // and the result is prefixed with the form name and an underscore, giving an ID such
            // as "HRSFX067001_" followed by at most 24 characters.
            Guid guid = Guid.NewGuid();
            string idText = Convert.ToBase64String(guid.ToByteArray());
            idText = idText.Replace(Penguin.Command.IdExcludedChar1, "");
            idText = idText.Replace(Penguin.Command.IdExcludedChar2, "");
            idText = idText.Replace(Penguin.Command.IdExcludedChar3, "");
            ID = this.Name + "_" + idText;
            this.AllowDrop = true;
            // Settle buttons take their gradient colors from the current theme store.
            this.btnBuySettleOrder.GradientTop = ThemeStore.GetInstance().BuySettleButtonGradientTop;
            this.btnBuySettleOrder.GradientBottom = ThemeStore.GetInstance().BuySettleButtonGradientBottom;
            this.btnAllSettleOrder.GradientTop = ThemeStore.GetInstance().AllSettleButtonGradientTop;
            this.btnAllSettleOrder.GradientBottom = ThemeStore.GetInstance().AllSettleButtonGradientBottom;
            this.btnSellSettleOrder.GradientTop = ThemeStore.GetInstance().SellSettleButtonGradientTop;
            this.btnSellSettleOrder.GradientBottom = ThemeStore.GetInstance().SellSettleButtonGradientBottom;
        }

        #region Event Handler & Event

        /// <summary>
        /// Switching to "No" warns only if a positive choice was recorded before and it differs
        /// from the "No" tag. With the warning turned off, "No" is accepted at once; otherwise
        /// OnCloseCrossOrderWarningDialog decides. The header is refreshed in either case. The Tag
        /// is unboxed as int here, so it must hold a boxed int.
        /// </summary>
        private void RadioButtonCrossOrderNo_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCrossOrderNo.Checked && m_PreCrossOrder > 0 && m_PreCrossOrder != (int)radioButtonCrossOrderNo.Tag)
            {
                if (!PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting)
                {
                    var rmOrderSetting = new ResourceManager(typeof(Penguin.Languages.OrderSetting));
                    var rmOrderMessages = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                    var rmOrder = new ResourceManager(typeof(Penguin.Languages.Order));
                    CommonUtility.ShowConfirmMessage(rmOrderSetting.GetString(Penguin.CommandChart.QuickOrderWarningTitle, _culInfo), rmOrder.GetString(Penguin.Command.QuickOrderForecastBeBefited, _culInfo), rmOrder.GetString(Penguin.Command.lbCrossDeaing, _culInfo), rmOrderMessages.GetString(Penguin.Command.oIsNotShowAgain, _culInfo), string.Format(rmOrderSetting.GetString(Penguin.Command.oHoldPositionWarningMessage, _culInfo), Environment.NewLine), this, new Penguin.Dialogs.HRSFX031006.OnCloseDelegateDelegate(OnCloseCrossOrderWarningDialog), true);
                }
                else
                {
                    m_PreCrossOrder = (int)radioButtonCrossOrderNo.Tag;
                }
            }
            UpdateQuickOrderHeaderText(sender, e);
        }

        /// <summary>
        /// Choosing "Yes" is recorded without confirmation.
        /// </summary>
        private void RadioButtonCrossOrderYes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCrossOrderYes.Checked)
            {
                m_PreCrossOrder = (int)radioButtonCrossOrderYes.Tag;
            }
            UpdateQuickOrderHeaderText(sender, e);
        }

        /// <summary>
        /// Callback for the cross-order warning. On OK it optionally saves "do not show again" and
        /// records "No" as the accepted choice. On cancel it re-checks "Yes", which raises
        /// RadioButtonCrossOrderYes_CheckedChanged and records the "Yes" tag again.
        /// </summary>
        private void OnCloseCrossOrderWarningDialog(bool isOK, bool isNotShowAgain)
        {
            if (isOK)
            {
                if (isNotShowAgain)
                {
                    PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting = isNotShowAgain;
                }
                m_PreCrossOrder = (int)radioButtonCrossOrderNo.Tag;
            }
            else
            {
                radioButtonCrossOrderYes.Checked = true;
            }
        }

        /// <summary>
        /// Adds two entries to the display-style menu. Entry 0 opens the layout settings dialog.
        /// Entry 1 is a submenu with background mode at index 0, checked by default, and icon mode
        /// at index 1. The two mode handlers reach the submenu by these indices, so the Add order
        /// must stay.
        /// </summary>
        private void InitDisplayMethodRateContextMenu()
        {
            var iconMode = new ToolStripMenuItem();
            iconMode.Text = rmForm67000.GetString(Penguin.Command.IconMode, _culInfo);
            iconMode.Click += this.ItemQuickOrderHorizontalSettingDisplay_Click;

            mdidlg.DisplayStyleContextMenu.Items.Add(iconMode);

            var textMode = new ToolStripMenuItem();
            textMode.Text = rmForm67000.GetString(Penguin.Command.CreditLine, _culInfo);

            var backGroundMode = new ToolStripMenuItem();
            backGroundMode.Name = "item_BackgroundMode";
            backGroundMode.Text = rmForm67000.GetString(Penguin.CommandChart.BackGround, _culInfo);
            backGroundMode.Click += new EventHandler(this.BackgroundMode_Click);
            backGroundMode.Checked = true;

            var iiconMode = new ToolStripMenuItem();
            iiconMode.Name = "item_iconMode";
            iiconMode.Text = rmForm67000.GetString(Penguin.CommandChart.IconForChart, _culInfo);
            iiconMode.Click += new EventHandler(this.IconMode_Click);

            textMode.DropDownItems.Add(backGroundMode);
            textMode.DropDownItems.Add(iiconMode);

            mdidlg.DisplayStyleContextMenu.Items.Add(textMode);
        }

        /// <summary>
        /// Opens the layout settings dialog pre-filled with the current values and applies them
        /// only on OK. VisibledPanel is reassigned only if it changed, because its setter
        /// recalculates all sizes and resizes the form.
        /// </summary>
        private void ItemQuickOrderHorizontalSettingDisplay_Click(object sender, EventArgs e)
        {
            Dialogs.HRSFX067003 form = new Penguin.Dialogs.HRSFX067003();
            //設定値を初期化して表示する
            form.IsOrderConfirmScreen = this.IsConfirmCurrencyDisplayed;
            form.VisibledPanelConfig = this.VisibledPanel;
            form.IsCheckedSettlementPip = this.IsCheckedSettlementPip;
            form.IsDotenConfirmScreen = this.IsDotenConfirmScreen;
            form.StartPosition = FormStartPosition.CenterParent;
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (VisibledPanel != form.VisibledPanelConfig)
                {
                    this.VisibledPanel = form.VisibledPanelConfig;
                }
                this.IsConfirmCurrencyDisplayed = form.IsOrderConfirmScreen;
                this.IsDotenConfirmScreen = form.IsDotenConfirmScreen;
            }
            // The modal dialog is disposed explicitly, because ShowDialog does not dispose the
            // form on close.
            form.Dispose();
        }


        /// <summary>
        /// Icon mode is draw mode 1. This handler checks itself and unchecks the background item at
        /// submenu index 0, so only one mode stays checked.
        /// </summary>
        private void IconMode_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).Checked = true;
            _displayRateMethod = 1;
            this.ctr_Streaming.SetDrawMode(_displayRateMethod, QuickOrderRateIconMethod.Top);
            ((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[1]).DropDownItems[0]).Checked = false;
        }

        /// <summary>
        /// Background mode is draw mode 0 and unchecks the icon item at submenu index 1.
        /// </summary>
        private void BackgroundMode_Click(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).Checked = true;
            _displayRateMethod = 0;
            this.ctr_Streaming.SetDrawMode(_displayRateMethod, QuickOrderRateIconMethod.Top);
            ((ToolStripMenuItem)((ToolStripMenuItem)mdidlg.DisplayStyleContextMenu.Items[1]).DropDownItems[1]).Checked = false;
        }

        /// <summary>
        /// Accepts a drag as a move only when it carries a DataGridViewRow or a Screen18Control.
        /// Any other payload is refused with None. A null Data object returns early, leaving
        /// whatever effect the base handler set.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);

            if (drgevent.Data == null)
            {
                return;
            }

            if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                drgevent.Effect = DragDropEffects.Move;
                return;
            }

            if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
            {
                drgevent.Effect = DragDropEffects.Move;
                return;
            }

            drgevent.Effect = DragDropEffects.None;
        }
        #endregion Event Handler & Event
    }
}
