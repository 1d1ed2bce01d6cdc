/*
 * Presents an existing order, passed in as ChangeOrderParas, so its lot, specified time, repeat
 * end date and settlement widths can be edited and the edited legs sent back to the server. The
 * Load handler wires the input handlers and runs Init, which sorts the legs and fills the screen
 * from the first one. It then runs InitForPip, which sets width defaults from the currency pair
 * master before SetDataForPip overwrites them with the order's own legs. Pressing the order button
 * goes through the safety timer, validation, a fresh clone into m_OrderDataAfterEdit and
 * SaveChangeData, which writes each difference into that clone; SendOrder, optionally after a
 * confirm dialog, then calls the change API on a BackgroundWorker, and the completion handler
 * closes the form or shows it again with an error. The static ShowInstance keeps one form open at
 * a time, while push rates and margin updates refresh the stored bid, ask and possible lot as long
 * as the form is open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using Penguin.AppCode;
using Penguin.Dialogs;
using Penguin.Languages;
using Order = Penguin.AppCode.Data.Order;
using Collection = Penguin.AppCode.Data.Collection;
using OrderData = Penguin.AppCode.Data.OrderData;
using PRadioButton = Penguin.Controls.CustomRadiobutton;
using PCheckBox = Penguin.Controls.CustomCheckbox;

namespace Penguin.Forms
{
    /// <summary>
    /// Formクラス [HRSFX069000_Change.cs]
    /// [クラス概要] 相対取引変更画面
    /// </summary>
    public partial class HRSFX069000_Change : OrderForm
    {
        /// <summary>
        /// Created in Init, not in the constructor, so handlers that touch it find it null until
        /// Init has run; sellBuy_CheckedChanged checks for that, while the theme and currency
        /// handlers rely on running later.
        /// </summary>
        public CtrlCurrencyPairBox CtrlCurrencyPairBox;
        /// <summary>
        /// The one form ShowInstance keeps open, shared by every instance of the class and replaced
        /// only when it is null or its FormState is Close.
        /// </summary>
        private static HRSFX069000_Change formInstance = null;
        /// <summary>
        /// Price format for the applied pair, rebuilt on each currency change by right-padding
        /// PRICE_FORMAT_DEFAULT with '0' to the pair's decimal digits plus two characters; with 3
        /// digits the result is 5 characters long.
        /// </summary>
        private string strFormatDecimalPlaces;
        /// <summary>
        /// Last symbol code the currency handler applied; InitDataForCbbCurrencyPair uses it to
        /// keep that pair in the list even when it is no longer visible.
        /// </summary>
        private string strPreCurrencyPair = string.Empty;
        /// <summary>
        /// Bid, ask, sequence and calculation time for the applied pair, first from the initial
        /// price list in GetCurrencyPairData and later from push rates in LoadData; all four are
        /// empty strings when the pair has no price entry.
        /// </summary>
        private string strBidRate;
        private string strAskRate;
        private string strSeqNumber;
        private string strCalcTime;
        /// <summary>
        /// Code of a pair that sits in the currency list only because it was applied before while
        /// hidden; once another pair is applied the list is rebuilt without it.
        /// </summary>
        private string strCurNotExistSetting = string.Empty;
        /// <summary>
        /// Symbol code the currency handler last applied; LoadData drops push rates for any other
        /// code, and CalculatePosibleLot sizes the possible lot for this one.
        /// </summary>
        private string strSymbolCode;
        /// <summary>
        /// Read through the OrderMethod property, which chbDisplayConfirm_CheckedChanged compares
        /// with OrderMethod.Per before copying the checkbox into IsShowConfirm.
        /// </summary>
        private int iOrderMethod = -1;
        private bool IsFirstOrderMethod = true;
        /// <summary>
        /// Set back to true whenever the currency list is rebound, so the first selection event
        /// after a bind can be told apart from later ones.
        /// </summary>
        private bool IsFirstCurrency = true;
        /// <summary>
        /// The order as loaded, one entry per leg; Init sorts the legs so index 0 is the entry leg,
        /// and its values are the baseline SaveChangeData compares the screen against.
        /// </summary>
        private ChangeOrderParas m_ChangeOrderParas = null;
        /// <summary>
        /// Working copy that the order button rebuilds from m_ChangeOrderParas on each press;
        /// SaveChangeData writes the edits into it and SendOrder sends its legs.
        /// </summary>
        private ChangeOrderParas m_OrderDataAfterEdit = null;
        private string m_strTempPrice1 = string.Empty;
        private string m_strTempPrice2 = string.Empty;
        private bool isBid = true;
        private bool _isGetNewRateValue = true;
        /// <summary>
        /// Disabled control in the bottom panel whose tooltip is currently shown by hand; null when
        /// none is shown.
        /// </summary>
        private Control _currentToolTipControl = null;
        private decimal dRateAtOrder = 0;
        public static int iIndexZero = 0;
        /// <summary>
        /// Inner text box of nudLotNumber, taken from its Controls[1] in the Load handler just
        /// before Init attaches the lot text and key handlers to it.
        /// </summary>
        private TextBox txtTempLotNumber;
        /// <summary>
        /// Market condition of the master pair, set by GetCurrencyPairData and handed to the
        /// currency box; its DecimalEffectDigit drives the price format.
        /// </summary>
        private MarketConditions m_CurrencyPair;
        private bool IsShowConfirm = false;
        /// <summary>
        /// Tooltip switch stored by Tooltip(bool) and read by every MouseEnter handler.
        /// </summary>
        private bool IsEnableToolTip = false;
        private string _tempOrderID = string.Empty;
        /// <summary>
        /// Latest push rate stored by Raw_UpdateRate for LoadData to read.
        /// </summary>
        private PushRate newRate;
        private IContainer components = null;
        /// <summary>
        /// Exposed as LoadCompleted; set at the end of InitForPip and again at the end of the Load
        /// handler.
        /// </summary>
        private bool m_IsLoadComplete = false;
        /// <summary>
        /// Gate on the order button: btnOrder_Click goes on only when IsSafety returns true.
        /// </summary>
        private OrderSafetyTimer _orderSafetyTimer = new OrderSafetyTimer();
        /// <summary>
        /// Caret position recorded by the width boxes' KeyDown handlers and restored when a width
        /// text change is rejected.
        /// </summary>
        private int startIndex = 0;
        /// <summary>
        /// Inner text boxes of the limit, stop and trail up-downs, taken from Controls[1] in the
        /// constructor; the width regex handlers and SaveChangeData read their raw text rather than
        /// the numeric Value.
        /// </summary>
        private TextBox txtTempLimitWidth;
        private TextBox txtTempStopWidth;
        private TextBox txtTempTrailWidth;
        private int m_defaultValueOfPipLarge = 100;
        private string currencyPairTrailMargin = "";
        private string currencyPairTrailPip = "";
        /// <summary>
        /// Last width text each box accepted; a rejected change puts this text back.
        /// </summary>
        private string strTempLimitWidth;
        private string strTempStopWidth;
        private string strTempTrailWidth;
        /// <summary>
        /// Regex patterns for the width boxes, built by InitForPip and UpdatePipByCurrencyPair from
        /// the Global.CHECK_NUMBER_TWO_DECIMAL template.
        /// </summary>
        private string strExpLimitWidth;
        private string strExpStopWidth;
        private string strExpTrailWidth;
        private bool isShowPossibleLot;
        /// <summary>
        /// Toggle state for the extra-lot arrow button: btnLotValue_Click shows ctmnsLotList only
        /// while m_IsAutoClose is false, and ctmnsLotList_Closed clears it after a shown menu
        /// closes.
        /// </summary>
        private bool m_IsMenuShowed = false;
        private bool m_IsAutoClose = false;

        private Label lblCrossOrder;
        private MultipleColorTextCombobox cbbCurrencyPair;
        private PCheckBox chbDisplayConfirm;
        private PFlowLayoutPanel flPanelTop;
        private Panel panelCurrencyPairBox;
        private PCButton btnOrder;
        private PCButton btnCancel;
        private ToolTip toolTipHRSFX06000;
        private Panel panelBottom;
        private Panel crossOrderPanel;
        private Label lblLotNumber;
        private PCCircleButton btnLotValue;
        private PCNumericUpDown nudLotNumber;
        private Panel sellBuyPanel;
        private PCButton lot4Button;
        private PCButton lot3Button;
        private PCButton lot2Button;
        private PCButton lot1Button;
        private Label lotUnitLabel;
        private ContextMenuStrip ctmnsLotList;
        private ContextMenuStrip contextMenuStripAlertSetting;
        private Panel lotNumberPanel;
        private PFlowLayoutPanel panelTop;
        private PRadioButton crossOrderNoneRadButton;
        private PRadioButton crossOrderYesRadButton;
        private PRadioButton rdbBuy;
        private PRadioButton rdbSell;
        private ToolStripMenuItem cellToolStripMenuItemCreateAlert;
        private Panel pnlIFDoneOCO;
        private CustomGroupBox limitGroupBox;
        private PCheckBox limitCheckBox;
        private PCNumericUpDown limitNumbericUpDown;
        private PCButton limitClearButton;
        private PCButton limitAddButton;
        private PCButton limitSubButton;
        private CustomGroupBox stop_trailGroupBox;
        private FlowLayoutPanel flStopTrail;
        private PCheckBox stop_trailCheckBox;
        private FlowLayoutPanel flowLayoutPanel1;
        private PRadioButton stopLossRadButton;
        private PRadioButton trailRadButton;
        private PRadioButton bidAskStopRadButton;
        private CustomPanel customPanel1;
        private PCButton trailSubButton;
        private PCNumericUpDown trailNumbericUpDown;
        private PCButton trailAddButton;
        private PCButton stop_trailClearButton;
        private PCNumericUpDown stoplossNumbericUpDown;
        private CustomPanel paneldtpExpiration;
        private CustomPanel customPanel2;
        private CustomPanel customPanel3;
        private PDateTimePicker dpRepeatStartTime;
        private Label lblExecutionTitle;
        private Label lblTimeTitle;
        private Label lblRepeatStartTime;
        private CustomPanel customPanel4;
        private Label lblRepeatEndTime;
        private Label lblExecution;
        private TextBox txtHour;
        private TextBox txtMin;
        private Label lblHour;
        private Label lblMin;
        private LinkLabel lblinkNote;
        private PDateTimePicker dpRepeatEndTime;
        private Panel pnPossibleLot;
        private Panel pnCurrencySetting;
        private Label lblPossibleLotTitle;
        private Label lblPossibleLotExplain;
        private PCButton btnPossibleLot;

        /// <summary>注文ウィンドウの合成フラグを変更。</summary>
        protected override CreateParams CreateParams
        {
            // Windows Forms reads this whenever the window handle is created; the getter ORs two
            // extended style bits onto the base parameters each time, the first of them marked for
            // drag and drop.
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; //ドラッグ＆ドロップ用

                cp.ExStyle |= 0x00080000;

                return cp;
            }
        }

        /// <summary>
        /// CurrencyPairTrailMarginプロパティ
        /// </summary>
        public string CurrencyPairTrailMargin
        {
            get { return currencyPairTrailMargin; }
        }
        /// <summary>
        /// CurrencyPairTrailPipプロパティ
        /// </summary>
        public string CurrencyPairTrailPip
        {
            get { return currencyPairTrailPip; }
        }

        /// <summary>
        /// 売買区分
        /// </summary>
        public int SellBuyType
        {
            get
            {
                // Only a checked sell button gives SELL; when neither side button is checked, as
                // in the constructor before Init, the value is BUY.
                return rdbSell.Checked == true ? (int)EnumUtil.SELLBUYKBN.SELL : (int)EnumUtil.SELLBUYKBN.BUY;
            }
            set
            {
                // Any value other than SELL checks the buy button, so an unknown side shows as a
                // buy.
                if (value.Equals((int)EnumUtil.SELLBUYKBN.SELL))
                    rdbSell.Checked = true;
                else
                    rdbBuy.Checked = true;
            }
        }
        /// <summary>
        /// 注文数量
        /// </summary>
        public decimal LotNumberValue
        {
            get { return nudLotNumber.Value; }
        }
        /// <summary>
        /// 注文安全タイマー
        /// </summary>
        public OrderSafetyTimer OrderSafety
        {
            get { return _orderSafetyTimer; }
        }
        /// <summary>
        /// 入力完了フラグ
        /// </summary>
        public bool LoadCompleted
        {
            get { return m_IsLoadComplete; }
        }
        /// <summary>
        /// ChangeOrderParas
        /// </summary>
        public ChangeOrderParas ChangeOrderParas
        {
            get { return m_ChangeOrderParas; }
            set { m_ChangeOrderParas = value; }
        }
        /// <summary>
        /// OrderMethod
        /// </summary>
        public int OrderMethod
        {
            get { return iOrderMethod; }
        }
        /// <summary>
        /// 通貨ペアコード
        /// </summary>
        public string SymbolCode
        {
            // Throws when nothing is selected, since SelectedValue is then null and has no
            // ToString to call.
            get { return (cbbCurrencyPair.SelectedValue).ToString(); }
        }
        //クロスオーダー利用有無
        public int CrossOrder
        {
            // The radio Tags hold the int CROSS_ORDER_* values set in setupControlsEN; they are
            // turned back into an int through their string form.
            get { return int.Parse(crossOrderNoneRadButton.Checked ? crossOrderNoneRadButton.Tag.ToString() : crossOrderYesRadButton.Tag.ToString()); }
        }
        /// <summary>
        /// Currencypairを保存する変数
        /// </summary>
        public MarketConditions CurrencyPair
        {
            get { return m_CurrencyPair; }
            set { m_CurrencyPair = value; }
        }

        /// <summary>
        /// 数値フォーマット
        /// </summary>
        public string FormatDecimalPlaces
        {
            get { return strFormatDecimalPlaces; }
            set { strFormatDecimalPlaces = value; }
        }
        /// <summary>
        /// フォーム
        /// </summary>
        public static MasterDialog FormInstance
        {
            get { return formInstance; }
        }

        #region -- Function--

        /// <summary>コンストラクター</summary>
        public HRSFX069000_Change(ChangeOrderParas orderParas)
        {
            // Order matters here: the controls exist only after InitializeComponent, the inner
            // text boxes at Controls[1] of each up-down are taken next for the width handlers, and
            // setupControlsEN reads SellBuyType before any side is set. The order data is only
            // stored; Init reads it later from the Load handler.
            this.Hide();
            mdidlg.IsShowTriggerButton = false;
            InitializeComponent();
            btnCancel.EnableFocus = true;
            btnOrder.EnableFocus = true;
            txtTempLimitWidth = (TextBox)limitNumbericUpDown.Controls[1];
            txtTempStopWidth = (TextBox)stoplossNumbericUpDown.Controls[1];
            txtTempTrailWidth = (TextBox)trailNumbericUpDown.Controls[1];
            setupControlsEN();
            SetThemes();
            // The theme handler joined here is removed again in OnClosed, or in ShowInstance when
            // this form is discarded.
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
            this.m_ChangeOrderParas = orderParas;
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
            InitInputSetting();
        }

        /// <summary>
        /// 入力支援
        /// </summary>
        public void InitInputSetting()
        {
            //指値幅
            Button[] btnInput = { limitClearButton, limitAddButton, limitSubButton };
            // The helper receives the clear, add and subtract buttons in that order; the same
            // array is then refilled with the stop/trail buttons and set up again, and
            // btnValue_Click later parses the texts these buttons carry.
            CommonUtility.SetupTrailButtonArray(btnInput, _culInfo);

            //損切幅、トレール幅
            btnInput[0] = stop_trailClearButton;
            btnInput[1] = trailAddButton;
            btnInput[2] = trailSubButton;
            CommonUtility.SetupTrailButtonArray(btnInput, _culInfo);
        }

        /// <summary>
        /// 「クリア,＋N,-N」ボタンのClickイベント
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void btnValue_Click(object sender, EventArgs e)
        {
            // Limit buttons are recognised by name, so they change only the limit box and return
            // before the stop/trail logic below.
            if (((PCButton)sender).Name == this.limitClearButton.Name
                || ((PCButton)sender).Name == this.limitAddButton.Name
                || ((PCButton)sender).Name == this.limitSubButton.Name)
            {
                int iCount = 0;
                // A button whose text parses as an integer adds that amount, a negative one
                // subtracting, and the sum is capped at Maximum: a value of 999999990 plus 20
                // becomes 999999999. A text that does not parse, as on the clear button, sets the
                // box to zero.
                if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref iCount))
                {
                    if (limitNumbericUpDown.Maximum < (limitNumbericUpDown.Value + (decimal)iCount))
                    {
                        limitNumbericUpDown.Value = limitNumbericUpDown.Maximum;
                    }
                    else
                    {
                        limitNumbericUpDown.Value += (decimal)iCount;
                    }
                }
                else
                {
                    limitNumbericUpDown.Value = decimal.Zero;
                }
                return;
            }

            int iCount2 = 0;
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref iCount2))
            {
                // With trail selected the count is in the trail's smallest unit, 10 to the power
                // of minus DecimalPlaceFormat, so with 3 decimal places a count of 5 adds 0.005.
                if (this.trailRadButton.Checked)
                {
                    decimal b = (decimal)Math.Pow(10, -1 * this.trailNumbericUpDown.DecimalPlaceFormat);
                    if (this.trailNumbericUpDown.Maximum < (this.trailNumbericUpDown.Value + iCount2 * b))
                    {
                        this.trailNumbericUpDown.Value = this.trailNumbericUpDown.Maximum;
                    }
                    else
                    {
                        this.trailNumbericUpDown.Value += iCount2 * b;
                    }
                }
                else
                {
                    // The stop box steps in whole units and is capped at Maximum the same way as
                    // the limit box.
                    if (stoplossNumbericUpDown.Maximum < (stoplossNumbericUpDown.Value + (decimal)iCount2))
                    {
                        stoplossNumbericUpDown.Value = stoplossNumbericUpDown.Maximum;
                    }
                    else
                    {
                        stoplossNumbericUpDown.Value += iCount2;
                    }
                }
            }
            else
            {
                // The clear button zeroes whichever box belongs to the selected mode: the stop box
                // for stop or bid/ask stop, the trail box for trail.
                if (this.stopLossRadButton.Checked || this.bidAskStopRadButton.Checked)
                {
                    this.stoplossNumbericUpDown.Value = decimal.Zero;
                }
                else if (this.trailRadButton.Checked)
                {
                    this.trailNumbericUpDown.Value = decimal.Zero;
                }
            }
        }
        #endregion

        /// <summary>
        /// 注文変更唯一フォーム
        /// </summary>
        /// <param name="form"></param>
        public static void ShowInstance(HRSFX069000_Change form)
        {
            // blFirst marks that the passed form becomes the shown instance; blNew marks that it
            // is for another order than the one already open.
            bool blFirst = false;
            bool blNew = true;
            if (formInstance == null)
            {
                formInstance = form;
                blFirst = true;
            }
            else
            {
                // Two forms count as the same order when both have legs and their first legs share
                // an OrderID; otherwise blNew stays true.
                if (form.m_ChangeOrderParas.ListOrderParas.Count > 0 && formInstance.m_ChangeOrderParas.ListOrderParas.Count > 0 &&
                    form.m_ChangeOrderParas.ListOrderParas[0].OrderID == formInstance.m_ChangeOrderParas.ListOrderParas[0].OrderID)
                {
                    blNew = false;
                }

                // A closed instance is replaced outright, so the new form is shown whatever order
                // it holds.
                if (formInstance.FormState == Penguin.Forms.FormState.Close)
                {
                    formInstance = form;
                    blFirst = true;
                }
            }
            // Three outcomes: a new instance is moved to a valid screen location and shown;
            // another order while one is open shows a message from OrderMessages and keeps the
            // open form; the same order brings the open form to the front.
            if (blFirst)
            {
                HRSFX002000.MakeValidFormLocation(formInstance);
                formInstance.Show();
            }
            else if (blNew)
            {
                ResourceManager resCommon = new ResourceManager(typeof(OrderMessages));
                Common.ShowMessage(resCommon.GetString("E00037", formInstance.Culture), "C00030", resCommon.GetString("C00033", formInstance.Culture), form);
            }
            else
            {
                formInstance.Activate();
            }
            // Every passed form that did not become the instance leaves the theme event its
            // constructor joined and is disposed.
            if (!blFirst)
            {
                ColorSetting.RemoveEventDesignSettingSaved(form.SettingsSavingEventHandler);
                form.Dispose();
            }
        }

        /// <summary>ドラッグ＆ドロップで通貨ペア設定</summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            // Only a chart control or a currency grid row is accepted, with a Move effect; any
            // other data gets None.
            base.OnDragOver(drgevent);
            if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
            {
                drgevent.Effect = DragDropEffects.Move;
            }
            else if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                drgevent.Effect = DragDropEffects.Move;
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
        }

        /// <summary>ドラッグ＆ドロップで通貨ペア設定</summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            drgevent.Effect = DragDropEffects.None;

            if (drgevent.Data.GetDataPresent(typeof(Screen18Control)))
            {
                //チャート画面から
                Screen18Control c = (Screen18Control)drgevent.Data.GetData(typeof(Screen18Control));
                if (c != null)
                {
                    try
                    {
                        // The chart's rate id is turned into the pair's display text, and
                        // FindString picks the first list entry that begins with it; no match or
                        // any exception leaves the selection as it was.
                        string symbolText = Collection.CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(c.GetRateData().id);

                        int si = cbbCurrencyPair.FindString(symbolText);
                        if (si >= 0)
                        {
                            cbbCurrencyPair.SelectedIndex = si;
                        }
                    }
                    catch { }
                }
            }
            else if (drgevent.Data.GetDataPresent(typeof(DataGridViewRow)))
            {
                //通貨ペアリストから
                DataGridViewRow row = (DataGridViewRow)drgevent.Data.GetData(typeof(DataGridViewRow));
                if (row != null)
                {
                    try
                    {
                        // The grid row's pair column text is mapped to a code and back to the
                        // master display text, so it matches the entries in the combo.
                        string symbolCode = Collection.CurencyPairs.Instance().GetSysmbolCodeFromTextWithMasterIndexSortedList(row.Cells[GetGridCommonResource("DataGridPairColumn")].Value.ToString());
                        string symbolText = Collection.CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(symbolCode);

                        // Before selecting, the drag resources of the first open HRSFX021000 form
                        // are released.
                        for (int iCount = 0; iCount < Workspace.Current.OpenForm.Count; iCount++)
                        {
                            if (Workspace.Current.OpenForm[iCount] is HRSFX021000)
                            {
                                ((HRSFX021000)Workspace.Current.OpenForm[iCount]).ReleaseDragResouce(drgevent);
                                break;
                            }
                        }

                        // Setting SelectedIndex raises cbbCurrencyPair_SelectedIndexChanged even
                        // though the combo is disabled, so a drop applies the new pair's data and
                        // width defaults.
                        int si = cbbCurrencyPair.FindString(symbolText);
                        if (si >= 0)
                        {
                            cbbCurrencyPair.SelectedIndex = si;
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 設定切替イベント
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_event"></param>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            // Repaints the currency box with the saved theme colours; it needs the box that Init
            // creates.
            this.CtrlCurrencyPairBox.initDefaultColors();
            this.CtrlCurrencyPairBox.SetCurrencyStyle();
            this.CtrlCurrencyPairBox.Invalidate();
        }

        /// <summary>
        /// レート更新イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Raw_UpdateRate(object sender, Collection.TranferEvent e)
        {
            // Stores the pushed rate and lets LoadData decide whether it belongs to the applied
            // pair.
            newRate = e.Current;
            LoadData();
        }

        /// <summary>
        /// 閉じるイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // Stops the rate, theme and margin callbacks before the form is gone, so they do not
            // reach a closed form.
            Collection.Raw.UpdateRate -= new Collection.Raw.UpdateRateEventHandler(Raw_UpdateRate);
            ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
            AccountInfoWorker.AccountMarginUpdated -= PushMarginThread_UpdateMargin;
            base.Dispose();
            base.OnClosed(e);
        }

        /// <summary>
        /// OfferRate
        /// </summary>
        /// <returns></returns>
        public string GetAskRate()
        {
            return strAskRate;
        }

        /// <summary>
        /// BidRate
        /// </summary>
        /// <returns></returns>
        public string GetBidRate()
        {
            return strBidRate;
        }

        /// <summary>
        /// 売値気配
        /// </summary>
        /// <param name="sellbuytype"></param>
        /// <returns></returns>
        public string GetBidAskRate(int sellbuytype, int orderType)
        {
            // For a bid/ask stop the sides are swapped: BUY reads the bid and SELL the ask. For
            // every other condition SELL reads the bid and BUY the ask. Any other side value gives
            // an empty string.
            if (orderType == (int)EnumUtil.ExeCondition.BidAskStop)
            {
                if (sellbuytype == (int)EnumUtil.SELLBUYKBN.BUY)
                    return strBidRate;
                else if (sellbuytype == (int)EnumUtil.SELLBUYKBN.SELL)
                    return strAskRate;
            }
            else
            {
                if (sellbuytype == (int)EnumUtil.SELLBUYKBN.SELL)
                    return strBidRate;
                else if (sellbuytype == (int)EnumUtil.SELLBUYKBN.BUY)
                    return strAskRate;
            }


            return "";
        }

        /// <summary>
        /// トリガー価格用のBid/Ask価格取得
        /// </summary>
        /// <param name="sellbuytype"></param>
        /// <returns></returns>
        public string GetBidAskRateForTriggerValue(int sellbuytype)
        {
            // Same mapping as the non-bid/ask-stop case of GetBidAskRate: SELL gives the bid, BUY
            // the ask, anything else an empty string.
            if (sellbuytype == (int)EnumUtil.SELLBUYKBN.SELL)
                return strBidRate;
            else if (sellbuytype == (int)EnumUtil.SELLBUYKBN.BUY)
                return strAskRate;

            return "";
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Init()
        {
            try
            {
                // With no usable first leg Init returns without touching the controls, leaving the
                // designer defaults in place.
                if (ChangeOrderParas == null ||
                    ChangeOrderParas.ListOrderParas == null ||
                    ChangeOrderParas.ListOrderParas.Count == 0 ||
                    ChangeOrderParas.ListOrderParas[0] == null)
                {
                    return;
                }
                // 新しい順に並んでいるので、注文区分順に並び替え
                if (ChangeOrderParas.ListOrderParas.Count > 1)
                {
                    // Sorting by orderMethod ascending makes index 0 the leg with the smallest
                    // orderMethod, which the rest of Init, SaveChangeData and SetDataForPip treat
                    // as the entry leg. List.Sort is not stable, so legs with equal orderMethod
                    // may swap places.
                    ChangeOrderParas.ListOrderParas.Sort(delegate(OrderParas p1, OrderParas p2) { return p1.orderMethod.CompareTo(p2.orderMethod); });
                }

                //売買区分
                SellBuyType = ChangeOrderParas.ListOrderParas[0].sellBuyType;
                //クロスオーダー利用有無
                if (Common.dicCrossOrder.ContainsKey(ChangeOrderParas.ListOrderParas[0].crossOrder))
                {
                    // Only cross-order values known to Common.dicCrossOrder reach this test; an
                    // unknown value keeps the designer default, where the yes button is checked.
                    // Setting the side just above raises sellBuy_CheckedChanged, which skips its
                    // work because the currency box is still null.
                    if (ChangeOrderParas.ListOrderParas[0].crossOrder == int.Parse(crossOrderNoneRadButton.Tag.ToString()))
                        crossOrderNoneRadButton.Checked = true;
                    else
                        crossOrderYesRadButton.Checked = true;
                }
                //通貨ペアコード
                GetCurrencyPairData(m_ChangeOrderParas.ListOrderParas[0].currencyPairCode);

                // GetCurrencyPairData, just above, loaded the master data and initial rates the
                // box is built from; it also set the lot box to the pair's standard lot, which the
                // order's own lot replaces further down.
                CtrlCurrencyPairBox = new CtrlCurrencyPairBox(this.m_ChangeOrderParas.ListOrderParas[0].sellBuyType);
                CtrlCurrencyPairBox.SetMarketCondition(m_CurrencyPair);
                CtrlCurrencyPairBox.NowBidRate = strBidRate;
                CtrlCurrencyPairBox.NowAskRate = strAskRate;
                CtrlCurrencyPairBox.UpdateCurrencyPairData(strBidRate, strAskRate);
                CtrlCurrencyPairBox.showUpDownIcon();
                this.panelCurrencyPairBox.Controls.Add(this.CtrlCurrencyPairBox);

                // Binding the list raises cbbCurrencyPair_SelectedIndexChanged, which updates
                // CtrlCurrencyPairBox and the width defaults, so this call has to follow the box's
                // creation.
                InitDataForCbbCurrencyPair();

                SetToolTipForControls();
                Tooltip(Workspace.TooltipVisible);

                //取引数量
                nudLotNumber.Maximum = 999999999;
                // Whole lots from 0 up to 999,999,999.
                nudLotNumber.Minimum = 0;
                nudLotNumber.Increment = 1;
                nudLotNumber.DecimalPlaces = 0;

                // These MouseEnter handlers switch the tooltip on or off according to
                // IsEnableToolTip.
                btnOrder.MouseEnter += new EventHandler(btnOrder_MouseEnter);
                btnCancel.MouseEnter += new EventHandler(btnCancel_MouseEnter);
                chbDisplayConfirm.MouseEnter += new EventHandler(chbDisplayConfirm_MouseEnter);

                //ロット
                txtTempLotNumber.TextChanged += new EventHandler(txtTempLotNumber_TextChanged);
                // txtTempLotNumber was taken from nudLotNumber in the Load handler before Init, so
                // these handlers act on the lot box's own text box.
                txtTempLotNumber.KeyPress += new KeyPressEventHandler(txtTempLotNumber_KeyPress);

                mdidlg.OrderSettingItemOpenIndex = 0;

                // Both pickers allow the server date up to 100 days later; without a server date
                // they keep the designer range.
                string serverDateTime = Login.LoginInstance().ServerDatetime;
                if (!string.IsNullOrEmpty(serverDateTime))
                {
                    dpRepeatStartTime.MinDate = DateTexts.ParseDateTime(serverDateTime).Date;
                    dpRepeatStartTime.MaxDate = dpRepeatStartTime.MinDate.AddDays(100);
                }
                dpRepeatStartTime.setEnableWeekend(true);

                if (!string.IsNullOrEmpty(serverDateTime))
                {
                    dpRepeatEndTime.MinDate = DateTexts.ParseDateTime(serverDateTime).Date;
                    dpRepeatEndTime.MaxDate = dpRepeatEndTime.MinDate.AddDays(100);
                }
                dpRepeatEndTime.setEnableWeekend(true);

                // 注文数量
                if (m_ChangeOrderParas.ListOrderParas[0].lotNumber != null)
                    nudLotNumber.Value = decimal.Parse(this.ChangeOrderParas.ListOrderParas[0].lotNumber);
                // 指定時刻
                if (!string.IsNullOrEmpty(m_ChangeOrderParas.ListOrderParas[0].specifyingTime))
                {
                    // Setting the hour and minute texts runs their TextChanged handlers, attached
                    // in the Load handler, which clamp them to 23 and 59.
                    DateTime specifyingTime = DateTexts.ParseExact(m_ChangeOrderParas.ListOrderParas[0].specifyingTime, Common.DateTimeFormat);
                    dpRepeatStartTime.SelectedDayValue = specifyingTime.Date;
                    txtHour.Text = specifyingTime.Hour.ToString();
                    txtMin.Text = specifyingTime.Minute.ToString();
                }
                // リピート終了日
                if (!string.IsNullOrEmpty(m_ChangeOrderParas.ListOrderParas[0].repeatEndDate))
                {
                    DateTime repeatEndDate = DateTexts.ParseExact(m_ChangeOrderParas.ListOrderParas[0].repeatEndDate, Common.DateTimeFormat);
                    dpRepeatEndTime.SelectedDayValue = repeatEndDate.Date;
                }
            }
            catch (Exception exp)
            {
                // Any failure in Init, such as a lot that is not a decimal string, is logged with
                // its stack trace, reported with the "/Init" code through ShowErrorCodeMessage,
                // and closes the form.
                CommonUtility.WriteLog(exp.StackTrace, ThemeStore.GetInstance().LogFilePath);
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "/Init", this);
                Close();
            }
        }

        private void txtTempLotNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters and symbols are dropped before they reach the text; digits and control keys
            // such as Backspace pass.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Lot数のリストを初期化する。
        /// </summary>
        public void InitLotList()
        {
            // The first four lot settings go onto the four buttons and later ones into
            // ctmnsLotList, and the arrow button appears only when there are more than four. With
            // six settings, lot1 to lot4 show the first four values and the menu holds two items,
            // sized to twice the first item's height plus 5.
            LotNumberSetting _LotNumberSetting = LotNumberSetting.Instance();
            this.ctmnsLotList.Items.Clear();
            PCButton[] buttonArray = new PCButton[4] { this.lot1Button, this.lot2Button, this.lot3Button, this.lot4Button };
            for (int i = 0; i < buttonArray.Length; i++)
            {
                buttonArray[i].Visible = false;
            }
            btnLotValue.Visible = false;

            for (int i = 0; i < _LotNumberSetting.LstLotSetting.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        this.lot1Button.Visible = true;
                        this.lot1Button.Text = _LotNumberSetting.LstLotSetting[i].ToString();
                        break;
                    case 1:
                        this.lot2Button.Visible = true;
                        this.lot2Button.Text = _LotNumberSetting.LstLotSetting[i].ToString();
                        break;
                    case 2:
                        this.lot3Button.Visible = true;
                        this.lot3Button.Text = _LotNumberSetting.LstLotSetting[i].ToString();
                        break;
                    case 3:
                        this.lot4Button.Visible = true;
                        this.lot4Button.Text = _LotNumberSetting.LstLotSetting[i].ToString();
                        break;
                    default:
                        ToolStripMenuItem tsmn;
                        tsmn = new ToolStripMenuItem();
                        tsmn.Text = _LotNumberSetting.LstLotSetting[i].ToString();
                        this.ctmnsLotList.Items.Add(tsmn);
                        break;
                }
            }
            if (_LotNumberSetting.LstLotSetting.Count > buttonArray.Length)
            {
                this.btnLotValue.Visible = true;
                this.ctmnsLotList.Height = this.ctmnsLotList.Items[0].Height * this.ctmnsLotList.Items.Count + 5;
            }
        }

        /// <summary>
        /// 入力データをチェックする
        /// </summary>
        /// <returns>bool</returns>
        public bool ValidateInputtedInfor()
        {
            try
            {
                // Checks run in order and stop at the first failure, which shows its message under
                // the E00050 title and returns false: zero lot, lot above the maximum, missing
                // date or time, start date not before end date, and an empty width in a checked
                // limit or stop/trail box.
                ResourceManager resCommon = new ResourceManager(typeof(OrderMessages));
                string strTitle = resCommon.GetString("E00050", _culInfo);
                string strMessage = "";

                //ロット数の整合性
                if (nudLotNumber.Value == 0)
                {
                    strMessage = resCommon.GetString("E00052", _culInfo);
                    Common.ShowMessage(strTitle, "C00096", strMessage, this);
                    return false;
                }

                // The maximum comes from the currency box for the applied pair.
                int maxLot = CtrlCurrencyPairBox.GetOrderMaxLot();

                if (nudLotNumber.Value > maxLot)
                {
                    strMessage = string.Format(resCommon.GetString("E00032", _culInfo), maxLot, Environment.NewLine);
                    Common.ShowMessage(strTitle, "C00096", strMessage, this);
                    return false;
                }
                //日時の入力チェック
                else if (dpRepeatStartTime.SelectedDayText == null || dpRepeatEndTime.SelectedDayText == null || string.IsNullOrEmpty(txtHour.Text) || string.IsNullOrEmpty(txtMin.Text))
                {
                    strMessage = resCommon.GetString("E00022", _culInfo);
                    Common.ShowMessage(strTitle, "C00096", strMessage, this);
                    return false;
                }
                else if (dpRepeatStartTime.SelectedDayValue >= dpRepeatEndTime.SelectedDayValue)
                {
                    // Equal days also fail, because the test is start greater than or equal to
                    // end.
                    strMessage = resCommon.GetString("E00012", _culInfo);
                    Common.ShowMessage(strTitle, "C00096", strMessage, this);
                    return false;
                }
                else if (this.limitCheckBox.Checked && ((TextBox)limitNumbericUpDown.Controls[1]).Text.Equals(string.Empty))
                {
                    // The inner text box is checked so a width the user erased is caught, since
                    // the numeric Value itself can never be empty.
                    strMessage = resCommon.GetString("E00206", _culInfo);
                    Common.ShowMessage(strTitle, "C00096", strMessage, this);
                    return false;
                }
                else if (this.stop_trailCheckBox.Checked)
                {
                    // Only the box of the selected mode is checked: the stop box for stop or
                    // bid/ask stop, the trail box for trail.
                    if (this.stopLossRadButton.Checked || this.bidAskStopRadButton.Checked)
                    {
                        if (((TextBox)stoplossNumbericUpDown.Controls[1]).Text.Equals(string.Empty))
                        {
                            strMessage = resCommon.GetString("E00203", _culInfo);
                            Common.ShowMessage(strTitle, "C00096", strMessage, this);
                            return false;
                        }
                    }
                    else if (this.trailRadButton.Checked)
                    {
                        if (((TextBox)trailNumbericUpDown.Controls[1]).Text.Equals(string.Empty))
                        {
                            strMessage = resCommon.GetString("E00210", _culInfo);
                            Common.ShowMessage(strTitle, "C00096", strMessage, this);
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during validation returns false without showing a message.
                return false;
            }

            return true;
        }

        /// <summary>
        /// ツールチップ表示設定
        /// </summary>
        private void SetToolTipForControls()
        {
            ResourceManager res = new ResourceManager(typeof(OrderToolTip));
            toolTipHRSFX06000.SetToolTip(this.cbbCurrencyPair, res.GetString("TT00081", this._culInfo));
            cellToolStripMenuItemCreateAlert.Text = res.GetString("CH00001", this._culInfo);
            cellToolStripMenuItemCreateAlert.ToolTipText = res.GetString("TT00279", this._culInfo);
            toolTipHRSFX06000.SetToolTip(this.rdbSell, res.GetString("TT00275", this._culInfo));
            toolTipHRSFX06000.SetToolTip(this.rdbBuy, res.GetString("TT00274", this._culInfo));
            toolTipHRSFX06000.SetToolTip(this.chbDisplayConfirm, res.GetString("TT00276", this._culInfo));
            // The order button's tooltip follows the confirm checkbox as it stands now;
            // chbDisplayConfirm_CheckedChanged updates the button later through
            // Common.setTextBtnOrder.
            if (this.chbDisplayConfirm.Checked)
                toolTipHRSFX06000.SetToolTip(this.btnOrder, res.GetString("TT00278", this._culInfo));
            else
                toolTipHRSFX06000.SetToolTip(this.btnOrder, res.GetString("TT00277", this._culInfo));
            toolTipHRSFX06000.SetToolTip(this.btnPossibleLot, res.GetString("TT00283", this._culInfo));
            toolTipHRSFX06000.SetToolTip(this.btnCancel, res.GetString("TT00082", this._culInfo));
        }

        /// <summary>
        /// 通貨(画面左上側のプルダウン)
        /// </summary>
        public void InitDataForCbbCurrencyPair()
        {
            try
            {
                // Builds a two-column table of code and display text, with column names from the
                // FX resources, as the combo's data source.
                DataTable table = new DataTable();
                table.Columns.Add(GetFXResource("symbolCode"));
                table.Columns.Add(GetFXResource("symbolText"));
                DataRow row = null;
                // Reset so the selection event raised by the rebinding below counts as the first
                // one.
                IsFirstCurrency = true;
                // A previously applied pair that is no longer visible is kept as the first row and
                // remembered in strCurNotExistSetting; if it is visible that setting is cleared.
                // On the first call from Init strPreCurrencyPair is still empty, so no extra row
                // is added.
                if (!string.IsNullOrEmpty(this.strPreCurrencyPair))
                {
                    string symbolCode = this.strPreCurrencyPair;
                    if (Collection.CurencyPairs.Instance().Current.FindIndex(delegate(Collection.CURRENCYPAIR curTemp) { return curTemp.SymbolCode == symbolCode && curTemp.Visible; }) < 0)
                    {
                        strCurNotExistSetting = this.strPreCurrencyPair;
                        row = table.NewRow();
                        row[GetFXResource("symbolCode")] = this.strPreCurrencyPair;
                        row[GetFXResource("symbolText")] = Common.GetSymbolText(this.strPreCurrencyPair);
                        table.Rows.Add(row);
                    }
                    else
                    {
                        strCurNotExistSetting = string.Empty;
                    }
                }
                // All visible pairs follow, in the collection's order.
                for (int i = 0; i < Collection.CurencyPairs.Instance().Current.FindAll(delegate(Collection.CURRENCYPAIR cur) { return cur.Visible; }).Count; i++)
                {
                    row = table.NewRow();
                    row[GetFXResource("symbolCode")] = Collection.CurencyPairs.Instance().Current.FindAll(delegate(Collection.CURRENCYPAIR cur) { return cur.Visible; })[i].SymbolCode;
                    row[GetFXResource("symbolText")] = Collection.CurencyPairs.Instance().Current.FindAll(delegate(Collection.CURRENCYPAIR cur) { return cur.Visible; })[i].SymbolText;
                    table.Rows.Add(row);
                }
                // Display and value members are set before DataSource so the binding uses them
                // from the start.
                this.cbbCurrencyPair.DisplayMember = GetFXResource("symbolText");
                this.cbbCurrencyPair.ValueMember = GetFXResource("symbolCode");
                this.cbbCurrencyPair.DataSource = table;
                // Selects the order's own pair by code; an empty code leaves whatever selection
                // the binding made.
                if (!string.IsNullOrEmpty(m_ChangeOrderParas.ListOrderParas[0].currencyPairCode))
                {
                    this.cbbCurrencyPair.SelectedValue = m_ChangeOrderParas.ListOrderParas[0].currencyPairCode;
                }
            }
            catch (Exception)
            {
                // Errors while building the list are swallowed and leave the combo as it was.
                return;
            }
        }

        /// <summary>
        /// 選択通貨ペアによって情報を更新する
        /// </summary>
        /// <param name="symbolCode"></param>
        private void GetCurrencyPairData(string symbolCode)
        {
            try
            {
                // The master pair supplies the market condition, the lot unit and the standard
                // lot; when no master pair exists these keep their previous values.
                Collection.CURRENCYPAIR cp = Collection.CurencyPairs.GetMasterCurrencyPair(symbolCode);
                //一覧から通貨ペア情報を取得する
                if (cp != null)
                {
                    m_CurrencyPair = cp.MarketCondition;

                    try
                    {
                        // The lot amount is shown as an int when it parses as one, and as the raw
                        // string otherwise.
                        lotUnitLabel.Text = String.Format(GetMtsResource("HRMTS048000LotUnitLabel"), int.Parse(m_CurrencyPair.LotAmount));
                    }
                    catch
                    {
                        lotUnitLabel.Text = String.Format(GetMtsResource("HRMTS048000LotUnitLabel"), m_CurrencyPair.LotAmount);
                    }

                    //標準ロット数が設定されていればそれを表示する
                    decimal nStandardLot = 0;
                    // TryParse leaves 0 when the standard lot is missing or not a number, so the
                    // lot box falls back to 0.
                    decimal.TryParse(cp.StardardLotNumber, out nStandardLot);
                    nudLotNumber.Value = nStandardLot;
                    // An empty standard lot also blanks the text box, so it shows nothing instead
                    // of 0.
                    if (cp.StardardLotNumber == string.Empty)
                    {
                        txtTempLotNumber.Text = cp.StardardLotNumber;
                    }
                }

                // Rates come from the initial price list; a pair not found there gets empty
                // strings for all four values.
                Collection.Raw raw = Collection.Raw.Instance();
                int iIndex = raw.InitPriceListAndSetting.PriceAndQuotationDtos.FindIndex(delegate(PriceAndQuotation price) { return price.SymbolCode == symbolCode; });
                if (iIndex >= 0)
                {
                    PriceAndQuotation masterRate = raw.InitPriceListAndSetting.PriceAndQuotationDtos[iIndex];
                    strBidRate = masterRate.BidRate;
                    strAskRate = masterRate.AskRate;
                    strSeqNumber = masterRate.Seq;
                    strCalcTime = masterRate.CalcTime;
                }
                else
                {
                    strBidRate = string.Empty;
                    strAskRate = string.Empty;
                    strSeqNumber = string.Empty;
                    strCalcTime = string.Empty;
                }
            }
            catch (Exception exp)
            {
                // Errors go back to the caller; Init catches them, the currency handler does not.
                throw exp;
            }
        }

        /// <summary>
        /// 注文方法
        /// </summary>
        /// <returns></returns>
        private int GetOrderMethod()
        {
            // Neither width box checked gives Oso, both give Oco, and exactly one gives IfDone.
            if (!limitCheckBox.Checked && !stop_trailCheckBox.Checked)
            {
                return (int)EnumUtil.OrderMethod.Oso;
            }
            else if (limitCheckBox.Checked && stop_trailCheckBox.Checked)
            {
                return (int)EnumUtil.OrderMethod.Oco;
            }
            else if (limitCheckBox.Checked || stop_trailCheckBox.Checked)
            {
                return (int)EnumUtil.OrderMethod.IfDone;
            }
            return (int)EnumUtil.OrderMethod.Oso;
        }

        /// <summary>
        /// 確認用に送る注文を作成する
        /// </summary>
        /// <returns></returns>
        private OpenOrderParas GetOrderDataForConfirm()
        {
            // Packs the current screen into an OpenOrderParas: the pair code as an int, or -1 when
            // nothing is selected, the cross-order flag from the radio tags, and the leg list from
            // GetOrderData for Oso or GetCompositeOrderData otherwise.
            OpenOrderParas result = new OpenOrderParas();
            int iOrderMethod = GetOrderMethod();
            int iSymbol = -1;
            int iCrossOrder = -1;
            if (cbbCurrencyPair.SelectedValue != null)
                iSymbol = int.Parse(cbbCurrencyPair.SelectedValue.ToString());
            //クロスオーダー利用有無
            iCrossOrder = crossOrderNoneRadButton.Checked ? int.Parse(crossOrderNoneRadButton.Tag.ToString()) : int.Parse(crossOrderYesRadButton.Tag.ToString());

            result.OrderMethod = iOrderMethod;
            result.CurrencyPairCode = iSymbol;
            result.CrossOrder = iCrossOrder;

            List<OrderData> listOrderData = new List<OrderData>();
            if (iOrderMethod == (int)EnumUtil.OrderMethod.Oso)
            {
                listOrderData.Add(GetOrderData(iOrderMethod));
            }
            else
            {
                listOrderData = GetCompositeOrderData(iOrderMethod);
            }
            result.LstOrderData = listOrderData;

            return result;
        }

        /// <summary>
        /// 単数注文種別
        /// </summary>
        /// <param name="orderMethod"></param>
        /// <returns>OrderData</returns>
        public OrderData GetOrderData(int orderMethod)
        {
            try
            {
                // Builds the entry leg as a market order on the picked day at the hour and minute
                // texts with zero seconds, so hour 9 and minute 30 give 09:30:00. An empty or
                // non-numeric hour or minute makes int.Parse throw, and the method returns null.
                OrderData od = new OrderData();
                od.OrderSubID = GetOrderSubID(orderMethod);
                od.ExeCondition = (int)EnumUtil.ExeCondition.Market;
                od.SellBuyType = SellBuyType;
                od.LotNumber = nudLotNumber.Value.ToString();
                od.SpecTime = new DateTime(dpRepeatStartTime.SelectedDayValue.Year,
                                      dpRepeatStartTime.SelectedDayValue.Month,
                                      dpRepeatStartTime.SelectedDayValue.Day,
                                      int.Parse(txtHour.Text), int.Parse(txtMin.Text), 0);
                // A repeat order also gets an end time on the end picker's day at the same hour
                // and minute, and an interval of 1.
                if (orderMethod == (int)EnumUtil.OrderMethod.Rpt)
                {
                    od.RepeatEndTime = new DateTime(dpRepeatEndTime.SelectedDayValue.Year,
                                                       dpRepeatEndTime.SelectedDayValue.Month,
                                                       dpRepeatEndTime.SelectedDayValue.Day,
                                                       int.Parse(txtHour.Text), int.Parse(txtMin.Text), 0);
                    od.repeatInteval = 1;
                }
                return od;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 複合注文の場合、オーダーリストを作成
        /// </summary>
        /// <param name="orderMethod"></param>
        /// <returns></returns>
        public List<OrderData> GetCompositeOrderData(int orderMethod)
        {
            // Index 0 holds the entry leg from GetOrderData; each settlement leg added below takes
            // the opposite side, BUY becoming SELL and SELL becoming BUY, while any other side
            // value leaves the leg's default.
            List<OrderData> lstOrderData = new List<OrderData>();
            lstOrderData.Add(GetOrderData(orderMethod));

            // Limit only: the entry becomes Normal and one Est limit leg follows, with a day
            // expiration and the limit box value as its pip spread.
            if (limitCheckBox.Checked && !stop_trailCheckBox.Checked)
            {
                lstOrderData[0].OrderSubID = (int)EnumUtil.OrderTypeSmall.Normal;

                OrderData orderDataEst = new OrderData();
                orderDataEst.OrderSubID = (int)EnumUtil.OrderTypeSmall.Est;
                orderDataEst.ExeCondition = (int)EnumUtil.ExeCondition.Limit;
                orderDataEst.ExpirationType = (int)EnumUtil.ExpirationType.Daylight;
                orderDataEst.PipSpread = limitNumbericUpDown.Value.ToString();
                if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.BUY)
                {
                    orderDataEst.SellBuyType = (int)EnumUtil.SELLBUYKBN.SELL;
                }
                else if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.SELL)
                {
                    orderDataEst.SellBuyType = (int)EnumUtil.SELLBUYKBN.BUY;
                }
                lstOrderData.Add(orderDataEst);
            }
            else if (!limitCheckBox.Checked && stop_trailCheckBox.Checked)
            {
                //１件目
                if ((stopLossRadButton.Checked || bidAskStopRadButton.Checked))
                {
                    // Stop/trail only with stop or bid/ask stop: the entry becomes Normal and one
                    // Est leg follows, carrying the stop box value and the condition of the chosen
                    // radio.
                    lstOrderData[0].OrderSubID = (int)EnumUtil.OrderTypeSmall.Normal;

                    OrderData orderDataEst = new OrderData();
                    orderDataEst.OrderSubID = (int)EnumUtil.OrderTypeSmall.Est;
                    if (this.stopLossRadButton.Checked)
                        orderDataEst.ExeCondition = (int)EnumUtil.ExeCondition.Stop;
                    else if (this.bidAskStopRadButton.Checked)
                        orderDataEst.ExeCondition = (int)EnumUtil.ExeCondition.BidAskStop;
                    orderDataEst.ExpirationType = (int)EnumUtil.ExpirationType.Daylight;
                    orderDataEst.PipSpread = stoplossNumbericUpDown.Value.ToString();

                    if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.BUY)
                    {
                        orderDataEst.SellBuyType = (int)EnumUtil.SELLBUYKBN.SELL;
                    }
                    else if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.SELL)
                    {
                        orderDataEst.SellBuyType = (int)EnumUtil.SELLBUYKBN.BUY;
                    }
                    lstOrderData.Add(orderDataEst);
                }
                else if (this.trailRadButton.Checked)
                {
                    // Trail only: the Est leg carries the trail text box's raw text instead of a
                    // numeric value.
                    lstOrderData[0].OrderSubID = (int)EnumUtil.OrderTypeSmall.Normal;
                    OrderData orderDataEst = new OrderData();
                    orderDataEst.OrderSubID = (int)EnumUtil.OrderTypeSmall.Est;
                    orderDataEst.ExeCondition = (int)EnumUtil.ExeCondition.Trail;
                    orderDataEst.ExpirationType = (int)EnumUtil.ExpirationType.Daylight;
                    orderDataEst.Trail = this.txtTempTrailWidth.Text;

                    if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.BUY)
                    {
                        orderDataEst.SellBuyType = (int)EnumUtil.SELLBUYKBN.SELL;
                    }
                    else if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.SELL)
                    {
                        orderDataEst.SellBuyType = (int)EnumUtil.SELLBUYKBN.BUY;
                    }
                    lstOrderData.Add(orderDataEst);
                }
            }
            else if (limitCheckBox.Checked && stop_trailCheckBox.Checked)
            {
                //２、３件目
                if ((stopLossRadButton.Checked || bidAskStopRadButton.Checked))
                {
                    // Both checked: the entry becomes IFDoneOCO and is followed by a limit leg and
                    // then a stop or trail leg, three legs in the order SetDataForPip and
                    // SaveChangeData read them.
                    lstOrderData[0].OrderSubID = (int)EnumUtil.OrderTypeSmall.IFDoneOCO;

                    //指値
                    OrderData orderDataEstLimit = new OrderData();
                    orderDataEstLimit.OrderSubID = (int)EnumUtil.OrderTypeSmall.IFDoneOCOEstLimit;
                    orderDataEstLimit.ExeCondition = (int)EnumUtil.ExeCondition.Limit;
                    orderDataEstLimit.ExpirationType = (int)EnumUtil.ExpirationType.Daylight;
                    orderDataEstLimit.PipSpread = limitNumbericUpDown.Value.ToString();

                    if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.BUY)
                    {
                        orderDataEstLimit.SellBuyType = (int)EnumUtil.SELLBUYKBN.SELL;
                    }
                    else if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.SELL)
                    {
                        orderDataEstLimit.SellBuyType = (int)EnumUtil.SELLBUYKBN.BUY;
                    }

                    //逆指値
                    OrderData orderDataEstStop = new OrderData();
                    orderDataEstStop.OrderSubID = (int)EnumUtil.OrderTypeSmall.IFDoneOCOEstStop;

                    if (this.stopLossRadButton.Checked)
                        orderDataEstStop.ExeCondition = (int)EnumUtil.ExeCondition.Stop;
                    else if (this.bidAskStopRadButton.Checked)
                        orderDataEstStop.ExeCondition = (int)EnumUtil.ExeCondition.BidAskStop;

                    orderDataEstStop.PipSpread = stoplossNumbericUpDown.Value.ToString();

                    if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.BUY)
                    {
                        orderDataEstStop.SellBuyType = (int)EnumUtil.SELLBUYKBN.SELL;
                    }
                    else if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.SELL)
                    {
                        orderDataEstStop.SellBuyType = (int)EnumUtil.SELLBUYKBN.BUY;
                    }

                    lstOrderData.Add(orderDataEstLimit);
                    lstOrderData.Add(orderDataEstStop);
                }
                else if (this.trailRadButton.Checked)
                {
                    lstOrderData[0].OrderSubID = (int)EnumUtil.OrderTypeSmall.IFDoneOCO;

                    //指値
                    OrderData orderDataEstLimit = new OrderData();
                    orderDataEstLimit.OrderSubID = (int)EnumUtil.OrderTypeSmall.IFDoneOCOEstLimit;
                    orderDataEstLimit.ExeCondition = (int)EnumUtil.ExeCondition.Limit;
                    orderDataEstLimit.ExpirationType = (int)EnumUtil.ExpirationType.Daylight;
                    orderDataEstLimit.PipSpread = limitNumbericUpDown.Value.ToString();

                    if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.BUY)
                    {
                        orderDataEstLimit.SellBuyType = (int)EnumUtil.SELLBUYKBN.SELL;
                    }
                    else if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.SELL)
                    {
                        orderDataEstLimit.SellBuyType = (int)EnumUtil.SELLBUYKBN.BUY;
                    }

                    //トレール
                    OrderData orderDataEstTrail = new OrderData();
                    orderDataEstTrail.OrderSubID = (int)EnumUtil.OrderTypeSmall.IFDoneOCOEstStop;
                    orderDataEstTrail.ExeCondition = (int)EnumUtil.ExeCondition.Trail;
                    orderDataEstTrail.Trail = txtTempTrailWidth.Text;

                    if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.BUY)
                    {
                        orderDataEstTrail.SellBuyType = (int)EnumUtil.SELLBUYKBN.SELL;
                    }
                    else if (lstOrderData[0].SellBuyType == (int)EnumUtil.SELLBUYKBN.SELL)
                    {
                        orderDataEstTrail.SellBuyType = (int)EnumUtil.SELLBUYKBN.BUY;
                    }

                    lstOrderData.Add(orderDataEstLimit);
                    lstOrderData.Add(orderDataEstTrail);
                }
            }


            return lstOrderData;
        }

        #region [SendOrder]

        /// <summary>
        ///受け取った入力用データを変更データと比較し、変更有無を返す
        /// </summary>
        /// <param name="orderParas"></param>
        /// <returns></returns>
        public bool SaveChangeData(ChangeOrderParas orderParas)
        {
            // Compares the screen with the original order and writes every difference into the
            // edited copy, returning true when anything differs. ProccessOrder passes
            // m_OrderDataAfterEdit itself, so writes through orderParas and through
            // m_OrderDataAfterEdit reach the same object.
            bool result = false;

            // An empty specified time on the original order is replaced with a default from the
            // MTS resources so it can be parsed for comparison; this changes m_ChangeOrderParas
            // itself.
            if (m_ChangeOrderParas.ListOrderParas[0].specifyingTime == "")
            {
                //指定時刻のデフォルト値
                m_ChangeOrderParas.ListOrderParas[0].specifyingTime = GetMtsResource("HRMTS048000SpecifyingTime");
            }
            DateTime specifyingTime = DateTexts.ParseExact(m_ChangeOrderParas.ListOrderParas[0].specifyingTime, Common.DateTimeFormat);
            DateTime repeatEndDate = DateTexts.ParseExact(m_ChangeOrderParas.ListOrderParas[0].repeatEndDate, Common.DateTimeFormat);

            //比較
            if (orderParas.ListOrderParas[0].lotNumber != this.nudLotNumber.Value.ToString())
            {
                // The lot is compared as text against the box's decimal string; a change is copied
                // into every non-null leg, so a lot of 10 edited to 20 sets "20" on the entry and
                // on each settlement leg.
                result = true;
                for (int iIndex = 0; iIndex < orderParas.ListOrderParas.Count; iIndex++)
                {
                    if (orderParas.ListOrderParas[iIndex] != null)
                    {
                        orderParas.ListOrderParas[iIndex].lotNumber = this.nudLotNumber.Value.ToString();
                    }
                }
            }
            // Date, hour and minute are compared separately; a change rewrites the first leg's
            // time in Common.DateTimeFormat with seconds set to zero.
            if (specifyingTime.Date != this.dpRepeatStartTime.SelectedDayValue.Date
                || specifyingTime.Hour != int.Parse(txtHour.Text)
                || specifyingTime.Minute != int.Parse(txtMin.Text))
            {
                result = true;
                orderParas.ListOrderParas[0].specifyingTime = new DateTime(
                    this.dpRepeatStartTime.SelectedDayValue.Year,
                    this.dpRepeatStartTime.SelectedDayValue.Month,
                    this.dpRepeatStartTime.SelectedDayValue.Day,
                    int.Parse(txtHour.Text), int.Parse(txtMin.Text), 0).ToString(Common.DateTimeFormat, DateTexts.Culture);
            }
            // The repeat end is compared by day only and stored at midnight of the picked day.
            if (repeatEndDate.Date != this.dpRepeatEndTime.SelectedDayValue.Date)
            {
                result = true;
                orderParas.ListOrderParas[0].repeatEndDate = new DateTime(
                    this.dpRepeatEndTime.SelectedDayValue.Year,
                    this.dpRepeatEndTime.SelectedDayValue.Month,
                    this.dpRepeatEndTime.SelectedDayValue.Day, 0, 0, 0).ToString(Common.DateTimeFormat, DateTexts.Culture);
            }

            // With two legs, leg 1 is compared against the limit box when the limit checkbox is
            // ticked, and otherwise against the stop or trail box chosen by leg 1's own condition.
            // Widths are compared as raw text, so "010" against "10" counts as a change.
            if (m_OrderDataAfterEdit.ListOrderParas.Count == 2)
            {
                if (this.limitCheckBox.Checked)
                {
                    //指値の注文幅を比較
                    if (m_OrderDataAfterEdit.ListOrderParas[1].pipSpread != txtTempLimitWidth.Text)
                    {
                        result = true;
                        m_OrderDataAfterEdit.ListOrderParas[1].pipSpread = txtTempLimitWidth.Text;
                    }
                }
                else if (this.stop_trailCheckBox.Checked)
                {
                    //逆指値の注文幅を比較
                    if (m_OrderDataAfterEdit.ListOrderParas[1].executionCondition == (int)EnumUtil.ExeCondition.Stop ||
                        m_OrderDataAfterEdit.ListOrderParas[1].executionCondition == (int)EnumUtil.ExeCondition.BidAskStop)
                    {
                        if (m_OrderDataAfterEdit.ListOrderParas[1].pipSpread != txtTempStopWidth.Text)
                        {
                            result = true;
                            m_OrderDataAfterEdit.ListOrderParas[1].pipSpread = txtTempStopWidth.Text;
                        }
                    }
                    else if (m_OrderDataAfterEdit.ListOrderParas[1].executionCondition == (int)EnumUtil.ExeCondition.Trail)
                    {
                        if (m_OrderDataAfterEdit.ListOrderParas[1].trail != txtTempTrailWidth.Text)
                        {
                            result = true;
                            m_OrderDataAfterEdit.ListOrderParas[1].trail = txtTempTrailWidth.Text;
                        }
                    }
                }
            }
            else if (m_OrderDataAfterEdit.ListOrderParas.Count == 3)
            {
                //［1件目：新規情報］
                //［2件目：指値情報］
                //［3件目：逆指値の情報］

                //指値の注文幅を比較
                if (this.limitCheckBox.Checked)
                {
                    // With three legs each settlement leg is compared only when its checkbox is
                    // ticked; a trail leg compares its trail text, a stop leg its pip spread.
                    if (m_OrderDataAfterEdit.ListOrderParas[1].pipSpread != txtTempLimitWidth.Text)
                    {
                        result = true;
                        m_OrderDataAfterEdit.ListOrderParas[1].pipSpread = txtTempLimitWidth.Text;
                    }
                }

                //逆指値の注文幅を比較
                if (this.stop_trailCheckBox.Checked)
                {
                    if (m_OrderDataAfterEdit.ListOrderParas[2].executionCondition == (int)EnumUtil.ExeCondition.Stop ||
                        m_OrderDataAfterEdit.ListOrderParas[2].executionCondition == (int)EnumUtil.ExeCondition.BidAskStop)
                    {
                        if (m_OrderDataAfterEdit.ListOrderParas[2].pipSpread != txtTempStopWidth.Text)
                        {
                            result = true;
                            m_OrderDataAfterEdit.ListOrderParas[2].pipSpread = txtTempStopWidth.Text;
                        }
                    }
                    else if (m_OrderDataAfterEdit.ListOrderParas[2].executionCondition == (int)EnumUtil.ExeCondition.Trail)
                    {
                        if (m_OrderDataAfterEdit.ListOrderParas[2].trail != txtTempTrailWidth.Text)
                        {
                            result = true;
                            m_OrderDataAfterEdit.ListOrderParas[2].trail = txtTempTrailWidth.Text;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 注文処理
        /// </summary>
        private void ProccessOrder()
        {
            ResourceManager resCommon = new ResourceManager(typeof(OrderMessages));

            // On failed validation nothing more happens; ValidateInputtedInfor has already shown
            // its message.
            if (this.ValidateInputtedInfor() == true)
            {
                // A fresh clone on every press keeps edits from an earlier, cancelled attempt out
                // of this one.
                m_OrderDataAfterEdit = m_ChangeOrderParas.Clone();
                // When the caller already marked the order as changed, the flag stays true and
                // SaveChangeData only applies the edits; otherwise its result decides whether
                // anything changed.
                bool bChange = m_ChangeOrderParas.isChange;
                if (!bChange)
                {
                    //変更がなければ変更後を保存する
                    bChange = SaveChangeData(m_OrderDataAfterEdit);
                }
                else
                {
                    SaveChangeData(m_OrderDataAfterEdit);
                }
                if (chbDisplayConfirm.Checked)
                {
                    // The confirm dialog only gets the combined method, on its own copy, when the
                    // edited data holds three legs and the first is IFDone. Three legs means entry,
                    // limit and stop/trail, so it is shown as IFDoneOCO. Two-leg IFDone orders are
                    // left as they are, and SendOrder sends the legs as edited.
                    ChangeOrderParas confirmData = m_OrderDataAfterEdit.Clone();
                    if (confirmData.ListOrderParas[0].orderMethod == (int)EnumUtil.OrderTypeBig.IFDone && confirmData.ListOrderParas.Count == 3)
                    {
                        confirmData.ListOrderParas[0].orderMethod = (int)EnumUtil.OrderTypeBig.IFDoneOCO;
                    }

                    // The dialog receives the change flag as well, so it opens even when nothing
                    // changed; OK sends the edited legs, and the dialog is disposed either way.
                    Penguin.Dialogs.HRSFX061001 dlg = new Penguin.Dialogs.HRSFX061001(bChange, confirmData);
                    dlg.StartPosition = FormStartPosition.Manual; //親の中心にダイアログを表示
                    dlg.Location = CommonUtility.GetCenterLocation(this, dlg.Bounds);
                    HRSFX002000.MakeValidFormLocation(dlg);
                    if (dlg.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
                    {
                        SendOrder();
                    }
                    dlg.Dispose();
                }
                else
                {
                    // Without the confirm dialog an unchanged order only shows a message, and
                    // nothing is sent.
                    if (!bChange)
                    {
                        Common.ShowMessage(resCommon.GetString("E00056", _culInfo), "E00055", resCommon.GetString("E00056", _culInfo), this);
                    }
                    else
                    {
                        SendOrder();
                    }

                }
            }
        }

        /// <summary>
        /// 変更注文を送信する
        /// </summary>
        public void SendOrder()
        {
            // The form is hidden, not closed, while the request runs, so the completion handler
            // can show it again on failure; focus moves to the owner.
            this.Hide();
            if (this.Owner != null)
            {
                this.Owner.Activate();
            }

            List<OrderSearch> oReq = new List<OrderSearch>();

            // One request entry per edited leg, in the leg order Init sorted.
            for (int i = 0; i < m_OrderDataAfterEdit.ListOrderParas.Count; i++)
            {
                oReq.Add(GetInuputOrderData(m_OrderDataAfterEdit.ListOrderParas[i]));
            }

            RequestParam<OrderSearch> param = new RequestParam<OrderSearch>();
            param.OrderList = oReq;
            param.Params = new List<string>();
            // The first parameter is the literal 1, parsed back to an int in bgwChangeOrder_DoWork
            // and passed as the first argument of the change API.
            param.Params.Add(1.ToString());

            var worker = new BackgroundWorker();

            //バックグラウンドで発注処理を行い、結果を通知する
            worker.DoWork += new DoWorkEventHandler(bgwChangeOrder_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwChangeOrder_RunWorkerCompleted);

            // The API call runs on a thread-pool thread, and BackgroundWorker raises
            // RunWorkerCompleted back on the UI thread that started it, where the form can be
            // shown or closed.
            worker.RunWorkerAsync(param);
        }

        /// <summary>
        /// 変更注文発注処理（バックグラウンド処理）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwChangeOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            RequestParam<OrderSearch> param = e.Argument as RequestParam<OrderSearch>;
            string errCode = string.Empty;
            string errMsg = string.Empty;
            // The server's error code and message come back through out parameters and travel on
            // the same RequestParam as e.Result.
            JsonData.PCAPIReChangeStraddle(int.Parse(param.Params[0]), param.OrderList, out errCode, out errMsg);
            param.ErrCode = errCode;
            param.ErrMsg = errMsg;

            e.Result = param;
        }

        /// <summary>
        /// 変更注文発注処理通知（バックグラウンド処理）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwChangeOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Success (SCS0323) shows the acceptance message and closes the form; a session
            // timeout (SEK3000) shows an error dialog and brings the hidden form back; any other
            // non-empty code shows the server message under the E00243 title and shows the form
            // again.
            RequestParam<OrderSearch> param = e.Result as RequestParam<OrderSearch>;

            //注文成功
            if (param.ErrCode.Equals(Global.SCS0323))
            {
                ShowSuccessMessage();
                Close();
            }
            //セッションタイムアウト
            else if (param.ErrCode.Equals(Global.SEK3000))
            {
                CommonUtility.ShowErrorDialog(_culInfo, param.ErrMsg, this);
                this.Show();
            }
            else if (!string.IsNullOrEmpty(param.ErrCode))
            {
                ResourceManager resCommon = new ResourceManager(typeof(OrderMessages));
                Common.ShowMessage(resCommon.GetString("E00243", _culInfo), null, param.ErrMsg, this);
                this.Show();
            }
        }


        #endregion

        #region [other Event Process]
        /// <summary>
        /// レート情報を更新する
        /// </summary>
        protected void LoadData()
        {
            try
            {
                // Nothing is updated while no pair is selected or when the push is for another
                // pair than strSymbolCode; any exception, such as a null push, is swallowed.
                if (cbbCurrencyPair.SelectedValue == null)
                {
                    return;
                }

                string symbolCode = strSymbolCode;
                string symbolText = Common.GetSymbolText(symbolCode);

                //レートを受け取った通貨コードと画面入力中の通貨コードを比較、
                //合っていれば、情報を更新。
                if (newRate.MarketCondition.SymbolCode != symbolCode)
                {
                    return;
                }
                // The four rate fields are what GetBidAskRate, GetAskRate, GetBidRate and
                // GetBidAskRateForTriggerValue return from now on.
                strBidRate = newRate.PriceQuotation.BidRate;
                strAskRate = newRate.PriceQuotation.AskRate;
                strSeqNumber = newRate.PriceQuotation.Seq;
                strCalcTime = newRate.PriceQuotation.CalcTime;
            }
            catch (Exception)
            {
                return;
            }
        }
        #endregion

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">managedリソースを破棄する場合はtrue、そうでない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip and both context menus that InitializeComponent creates
            // with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void Tooltip(bool enable)
        {
            // Besides the base behaviour, switches the form's own tooltip, stores the flag for the
            // MouseEnter handlers, and sets or clears the alert menu item's tooltip text.
            base.Tooltip(enable);
            this.toolTipHRSFX06000.Active = enable;
            this.IsEnableToolTip = enable;
            ResourceManager resCommon = new ResourceManager(typeof(OrderToolTip));
            if (enable)
            {
                cellToolStripMenuItemCreateAlert.ToolTipText = resCommon.GetString("TT00279", _culInfo);
            }
            else
            {
                cellToolStripMenuItemCreateAlert.ToolTipText = "";
            }
        }

        /// <summary>
        /// Finished setting up controls.
        /// </summary>
        protected override void setupControlsEN()
        {
            ResourceManager order = new ResourceManager(typeof(Penguin.Languages.Order));
            ResourceManager ordH6000 = new ResourceManager(typeof(Penguin.Languages.HRSFX067000));
            ResourceManager orderData = new ResourceManager(typeof(Penguin.Languages.OrderData));

            // Texts come from the Order, HRSFX067000 and OrderData language resources in the
            // form's culture.
            this.Text = order.GetString("HRFX060000Text", _culInfo);
            this.rdbSell.Text = order.GetString("HRFX060000RdbSell", _culInfo);
            // The side and cross-order radio Tags hold the enum ints that sellBuy_CheckedChanged,
            // SellBuyType and CrossOrder read back.
            this.rdbSell.Tag = (int)EnumUtil.SELLBUYKBN.SELL;
            this.rdbBuy.Text = order.GetString("HRFX060000RdbBuy", _culInfo);
            this.rdbBuy.Tag = (int)EnumUtil.SELLBUYKBN.BUY;

            //クロスオーダー利用有無
            lblCrossOrder.Text = order.GetString("CO00001", _culInfo);

            this.crossOrderNoneRadButton.Text = Common.dicCrossOrder[(int)EnumUtil.CROSS_ORDER_NONE];
            this.crossOrderNoneRadButton.Tag = (int)EnumUtil.CROSS_ORDER_NONE;
            this.crossOrderYesRadButton.Text = Common.dicCrossOrder[(int)EnumUtil.CROSS_ORDER_USE];
            this.crossOrderYesRadButton.Tag = (int)EnumUtil.CROSS_ORDER_USE;

            this.lblExecutionTitle.Text = order.GetString("HRFX060000ExecutionTitle", _culInfo);
            this.lblTimeTitle.Text = order.GetString("HRFX060000TimeTitle", _culInfo);
            this.lblHour.Text = order.GetString("HRFX060000Hour", _culInfo);
            this.lblMin.Text = order.GetString("HRFX060000Min", _culInfo);

            this.lblRepeatStartTime.Text = order.GetString("HRFX060000RepeatStartTime", _culInfo);
            this.lblRepeatEndTime.Text = order.GetString("HRFX060000RepeatEndTime", _culInfo);
            this.lblinkNote.Text = order.GetString("HRFX060000LinkNote", _culInfo);

            this.lblLotNumber.Text = order.GetString("HRFX060000LotNumber", _culInfo);
            this.chbDisplayConfirm.Text = order.GetString("Confrim", _culInfo);
            this.btnOrder.Text = order.GetString("Relink", _culInfo);
            this.btnCancel.Text = ordH6000.GetString("Cancel", _culInfo);//注文しない
            this.lblExecution.Text = orderData.GetString("DateOnlyExecution", _culInfo);

            chbDisplayConfirm.Font = ThemeManager.GetInstance().plainFont;
            btnOrder.Font = ThemeManager.GetInstance().plainFont;
            btnCancel.Font = ThemeManager.GetInstance().plainFont;
            cbbCurrencyPair.Font = ThemeManager.GetInstance().plainFont;

            foreach (var c in new Control[] { lblCrossOrder, crossOrderNoneRadButton, crossOrderYesRadButton, rdbSell, this.lblPossibleLotTitle, this.lblPossibleLotExplain, this.btnPossibleLot, rdbBuy, this.lblLotNumber, this.nudLotNumber })
            {
                c.Font = ThemeManager.GetInstance().plainFont;
            }
            this.lotUnitLabel.Font = ThemeManager.GetInstance().plainFont;
            limitClearButton.Text = stop_trailClearButton.Text = order.GetString("Clear", _culInfo);//クリア

            limitCheckBox.Text = order.GetString("HRFX060000LimitRadButton", _culInfo);
            stopLossRadButton.Text = ordH6000.GetString("TR00045", _culInfo);//逆指値
            trailRadButton.Text = ordH6000.GetString("TR00210", _culInfo);//トレール
            stop_trailCheckBox.Text = order.GetString("StopTrail", _culInfo);//逆指値・トレール

            // Called from the constructor, when neither side button is checked yet, so SellBuyType
            // returns BUY here and the BidAskStop text is the one chosen.
            if (this.SellBuyType == (int)EnumUtil.SELLBUYKBN.SELL)
            {
                bidAskStopRadButton.Text = order.GetString("HRFX067000.bidAskStopRadButton.TextOnLeft", _culInfo); //BID側逆指値
            }
            else
            {
                bidAskStopRadButton.Text = order.GetString("BidAskStop", _culInfo);//ASK側逆指値
            }

            this.lblPossibleLotTitle.Text = order.GetString("PossibleLot", _culInfo);
            this.lblPossibleLotExplain.Text = order.GetString("PossibleLotExplain", _culInfo);
        }

        /// <summary>
        /// Set the style of controls.
        /// </summary>
        private void SetThemes()
        {
            // Background, text colours and fonts all come from ThemeManager, so a theme change
            // needs these assignments to run again.
            BackColor = ThemeManager.GetInstance().BackgroundColor;
            rdbBuy.ForeColor = rdbSell.ForeColor = ThemeManager.GetInstance().TextColor;
            foreach (var c in new Control[] { lblCrossOrder, lblExecution, lblExecutionTitle, lblHour, lblMin, lblTimeTitle, limitCheckBox, stopLossRadButton, trailRadButton, lblRepeatEndTime, lblPossibleLotExplain, lblPossibleLotTitle, lblRepeatStartTime, stop_trailCheckBox, bidAskStopRadButton })
            {
                c.ForeColor = crossOrderYesRadButton.ForeColor = crossOrderNoneRadButton.ForeColor = ThemeManager.GetInstance().TextColor;
            }
            lblLotNumber.ForeColor = lotUnitLabel.ForeColor = ThemeManager.GetInstance().TextColor;

            // The same triangle image serves for the lot arrow button's enabled and disabled
            // states.
            btnLotValue.Image = Properties.Resources.lot_tri;
            btnLotValue.ImageDisabled = Properties.Resources.lot_tri;
            chbDisplayConfirm.ForeColor = ThemeManager.GetInstance().TextColor;
            lblinkNote.LinkColor = ThemeManager.GetInstance().TextColor;
            lblinkNote.VisitedLinkColor = ThemeManager.GetInstance().TextColor;

            bidAskStopRadButton.Font = ThemeManager.GetInstance().plainFont;
            bidAskStopRadButton.ForeColor = ThemeManager.GetInstance().TextColor;
            trailNumbericUpDown.Font = ThemeManager.GetInstance().plainFont;

            this.stop_trailCheckBox.Font = this.lblinkNote.Font = ThemeManager.GetInstance().plainFont;

            //取引枠外観色
            limitGroupBox.BorderColor = stop_trailGroupBox.BorderColor = FormHelper.DemoBorderColor;

        }

        /// <summary>
        /// 注文成功を表示
        /// </summary>
        public void ShowOrder(OrderOutcome report)
        {
            // The outcome is shown only when the deal-acceptance setting is 1.
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
            {
                //注文受付の出力
                CommonUtility.ShowOrderResult(report, _culInfo, this);
            }
        }

        /// <summary>
        /// Show ordered message.
        /// </summary>
        private void ShowSuccessMessage()
        {
            //「受付完了のメッセージを表示する」がONの時のみ表示する
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
            {
                // Shows a fixed acceptance text rather than details from the server.
                ResourceManager resCommon = new ResourceManager(typeof(OrderMessages));
                Common.ShowMessage(resCommon.GetString("I00270", _culInfo), null, resCommon.GetString("I00269", _culInfo), this);
            }
        }


        /// <summary>
        /// 発注用データの作成
        /// </summary>
        /// <param name="orderData"></param>
        /// <returns></returns>
        private OrderSearch GetInuputOrderData(OrderParas orderData)
        {
            // Maps one edited leg to the request type: id, order method as the sub id, the
            // open/close kind from CommonUtility.GetOrderKind with the cross-order flag, and the
            // lot.
            OrderSearch OrderData;

            OrderData = new OrderSearch();
            //注文ID
            OrderData.OrderId = orderData.OrderID;
            //注文区分
            OrderData.OrderSubId = orderData.orderMethod.ToString();
            //ＯＰＥＮ指定
            OrderData.OpenClose = CommonUtility.GetOrderKind(this.CrossOrder, orderData.orderMethod).ToString();

            //数量
            OrderData.OrderQty = orderData.lotNumber;

            // Widths are sent only when the leg has them: the pip spread as PipSpread and the
            // trail width as AdjPrice.
            if (orderData.pipSpread != "")
                OrderData.PipSpread = orderData.pipSpread;
            if (orderData.trail != "")
                OrderData.AdjPrice = orderData.trail;

            // 執行条件が「成行」以外のとき
            if (orderData.executionCondition == (int)EnumUtil.ExeCondition.Limit ||
                orderData.executionCondition == (int)EnumUtil.ExeCondition.Stop ||
                orderData.executionCondition == (int)EnumUtil.ExeCondition.BidAskStop ||
                orderData.executionCondition == (int)EnumUtil.ExeCondition.StopLimit ||
                orderData.executionCondition == (int)EnumUtil.ExeCondition.OneOrdersPrice ||
                orderData.executionCondition == (int)EnumUtil.ExeCondition.NOT ||
                orderData.executionCondition == (int)EnumUtil.ExeCondition.Trail)
            {
                // Every condition listed above carries the leg's expiration type, except on repeat
                // new and repeat settlement legs.
                if (int.Parse(OrderData.OrderSubId) != (int)EnumUtil.OrderTypeSmall.RepeatNew && int.Parse(OrderData.OrderSubId) != (int)EnumUtil.OrderTypeSmall.RepeatEst)
                    OrderData.OrderExpireType = orderData.expirationType.ToString();

            }
            // The specified time is parsed in the invariant culture with
            // FORMAT_SPECIFIED_TIME_FROM_FORM and split into an API date and a send-format time. A
            // parse failure is logged and reported under "/SendOrder", and the leg is still
            // returned without those two fields.
            if (orderData.specifyingTime != "")
            {
                DateTime? dt = null;
                try
                {
                    dt = DateTime.ParseExact(orderData.specifyingTime, Global.FORMAT_SPECIFIED_TIME_FROM_FORM, CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault);
                }
                catch (Exception exp)
                {
                    CommonUtility.WriteLog(exp.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    dt = null;
                    CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "/SendOrder", this);
                }
                if (dt.HasValue)
                {
                    OrderData.OrderExpireDate = FormatForApi(dt.Value);
                    OrderData.OrderExpireTime = dt.Value.ToString(Global.FORMAT_DATE_FOR_SEND_ORDER);
                }
            }
            // The repeat end date is parsed the same way with its own format and sent as a date
            // only.
            if (orderData.repeatEndDate != "")
            {
                DateTime? dt = null;
                try
                {
                    dt = DateTime.ParseExact(orderData.repeatEndDate, Global.FORMAT_REPEAT_END_FROM_FORM, CultureInfo.InvariantCulture
                                        , DateTimeStyles.NoCurrentDateDefault);
                }
                catch (Exception exp)
                {
                    CommonUtility.WriteLog(exp.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    dt = null;
                    CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "/SendOrder", this);
                }
                if (dt.HasValue)
                {
                    OrderData.RepeatEndDate = FormatForApi(dt.Value);
                }
            }
            return OrderData;
        }

        /// <summary>
        /// 複合注文の場合、オーダーリストを作成
        /// </summary>
        /// <returns>オーダーリスト</returns>
        private List<OrderData> GetListOrderData()
        {
            // Same leg list as GetOrderDataForConfirm builds, without the header fields.
            int orderMethod = GetOrderMethod();
            List<OrderData> lstOrderData = new List<OrderData>();
            if (orderMethod == (int)EnumUtil.OrderMethod.Oso)
            {
                lstOrderData.Add(GetOrderData(orderMethod));
            }
            else
            {
                lstOrderData = GetCompositeOrderData(orderMethod);
            }
            return lstOrderData;
        }

        #region vaidate control

        /// <summary>
        /// 売買ボタンがチェックされた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sellBuy_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other side button raises this event as well; it is ignored, so only
            // the newly checked side updates the currency box.
            RadioButton rb = (RadioButton)sender;

            if (rb == null || rb.Checked == false)
            {
                return;
            }

            int iSellBuyType = int.Parse(rb.Tag.ToString());

            //売りか買いのレート板へ
            if (CtrlCurrencyPairBox != null)
            {
                // During Init the box does not exist yet and this step is skipped; Init then
                // builds the box with the order's side.
                CtrlCurrencyPairBox.SetBidAskImage(iSellBuyType);
            }
        }

        /// <summary>
        /// 注文数量のテキストが変わった時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTempLotNumber_TextChanged(object sender, EventArgs e)
        {
            // A non-number or any text with a decimal point is erased, so the lot stays a whole
            // number.
            if (Common.IsNumber(((TextBox)sender).Text) == false || ((TextBox)sender).Text.Contains("."))
            {
                ((TextBox)sender).Text = "";
                return;
            }

            // An empty lot text sets the value to 0.
            if (string.IsNullOrEmpty(txtTempLotNumber.Text))
            {
                nudLotNumber.Value = 0;
                txtTempLotNumber.Text = string.Empty;
            }
        }


        /// <summary>
        /// 通貨ペアが変更された時のイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbCurrencyPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            //値がセットされていない場合、同じ値の場合
            if (cbbCurrencyPair.SelectedValue == null || (strSymbolCode != null && strSymbolCode.Equals(cbbCurrencyPair.SelectedValue.ToString())))
            {
                // Nothing is done while nothing is selected or when the selected code is the one
                // already applied, so rebinding onto the same pair does not reset the widths.
                return;
            }

            strSymbolCode = cbbCurrencyPair.SelectedValue.ToString();

            //フォームオープン後の最初の選択通貨判定用
            if (IsFirstCurrency && strSymbolCode != strPreCurrencyPair && !string.IsNullOrEmpty(strPreCurrencyPair) && cbbCurrencyPair.SelectedIndex == 0)
            {
                // The first event after a bind is skipped when another pair was applied before and
                // the binding landed on row 0; IsFirstCurrency is cleared either way, so later
                // events apply normally.
                IsFirstCurrency = false;
                return;
            }
            IsFirstCurrency = false;

            strPreCurrencyPair = strSymbolCode;

            //通貨ペアコードによって、情報を取得
            GetCurrencyPairData(strSymbolCode);

            CtrlCurrencyPairBox.SetMarketCondition(m_CurrencyPair);
            CtrlCurrencyPairBox.NowBidRate = strBidRate;
            CtrlCurrencyPairBox.NowAskRate = strAskRate;
            CtrlCurrencyPairBox.UpdateCurrencyPairData(strBidRate, strAskRate);

            int iCurDecimalEffectiveDigit = 3;
            // int.TryParse writes 0 on failure, so an unreadable digit count gives 0 and a format
            // length of 2; with 3 digits the format is padded to 5 characters.
            int.TryParse(m_CurrencyPair.DecimalEffectDigit, out iCurDecimalEffectiveDigit);

            strFormatDecimalPlaces = PRICE_FORMAT_DEFAULT;
            strFormatDecimalPlaces = strFormatDecimalPlaces.PadRight(iCurDecimalEffectiveDigit + 2, '0');

            // Moving off a hidden pair rebuilds the list; strPreCurrencyPair now holds the new,
            // visible pair, so the extra row is dropped.
            if (strSymbolCode != strCurNotExistSetting && !string.IsNullOrEmpty(strCurNotExistSetting))
            {
                InitDataForCbbCurrencyPair();
            }

            // Width defaults are reset from the new pair's master data, replacing any widths
            // loaded from the order.
            UpdatePipByCurrencyPair();
        }

        /// <summary>
        /// 通貨ペア切り替え時のPIP更新
        /// </summary>
        public void UpdatePipByCurrencyPair()
        {
            // Reads the master pair for the currency box's symbol and resets all three width boxes
            // from it.
            Collection.CURRENCYPAIR cp = Collection.CurencyPairs.GetMasterCurrencyPair(CtrlCurrencyPairBox.GetMarketCondtion().SymbolCode);
            int iMargin = 7;

            // The "7" in the pattern template is replaced by 7 minus the pair's decimal digits, 4
            // for 3 digits, and the DECIMAL_EFFECT placeholder by the digit count itself.
            iMargin = iMargin - int.Parse(cp.DecimalEffectiveDigit);

            strExpTrailWidth = Global.CHECK_NUMBER_TWO_DECIMAL.Replace("7", iMargin.ToString());
            strExpTrailWidth = strExpTrailWidth.Replace(Global.DECIMAL_EFFECT, cp.DecimalEffectiveDigit);
            decimal decLimit = 0;
            decimal decStop = 0;
            decimal decTrail = 0;
            // Master widths that do not parse become 0.
            decimal.TryParse(cp.LimitPip, out decLimit);
            decimal.TryParse(cp.StopPip, out decStop);
            decimal.TryParse(cp.TrailPip, out decTrail);

            limitNumbericUpDown.Value = decLimit;
            stoplossNumbericUpDown.Value = decStop;

            // The trail box works in the pair's price unit: with 3 digits the step is 1000, so the
            // maximum is 9999.999, the increment 0.001, and 3 decimals are shown.
            decimal trailStep = (decimal)Math.Pow(10, int.Parse(cp.DecimalEffectiveDigit));
            trailNumbericUpDown.Maximum = 9999999 / trailStep;
            trailNumbericUpDown.Minimum = 0;
            trailNumbericUpDown.Increment = 1 / trailStep;
            trailNumbericUpDown.DecimalPlaces = int.Parse(cp.DecimalEffectiveDigit);
            trailNumbericUpDown.DecimalPlaceFormat = int.Parse(cp.DecimalEffectiveDigit);

            // An empty master trail width leaves the trail box at 0 with blank text; otherwise the
            // master value is shown.
            if (string.IsNullOrEmpty(cp.TrailPip))
            {
                trailNumbericUpDown.Value = 0;
                ((TextBox)trailNumbericUpDown.Controls[1]).Text = string.Empty;
            }
            else
            {
                trailNumbericUpDown.Value = decTrail;
                ((TextBox)trailNumbericUpDown.Controls[1]).Text = decTrail.ToString();
            }

            // A zero trail width falls back to the pair's TrailMargin. The regex handler is
            // detached while that text is set, so it is not checked against the pattern, and
            // attached again afterwards.
            if (trailNumbericUpDown.Value == 0)
            {
                if (cp != null)
                {
                    txtTempTrailWidth.TextChanged -= txtTempTrailWidth_TextChanged;

                    decimal decTrailMargin = decimal.Zero;
                    decimal.TryParse(cp.TrailMargin, out decTrailMargin);

                    trailNumbericUpDown.Value = decTrailMargin;
                    txtTempTrailWidth.Text = cp.TrailMargin;

                    txtTempTrailWidth.TextChanged += txtTempTrailWidth_TextChanged;
                    return;
                }
                txtTempTrailWidth.Text = string.Empty;
            }
        }
        #endregion

        #region  format and restriction text

        /// <summary>
        /// 表示時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Margin updates are followed from the moment the form is shown; OnClosed stops them.
            this.Invalidate();
            AccountInfoWorker.AccountMarginUpdated += new AccountInfoWorker.AccountMarginEventHandler(PushMarginThread_UpdateMargin);
        }

        /// <summary>
        /// マージンを更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PushMarginThread_UpdateMargin(object sender, AccountInfoWorker.AccountMarginEventArgs e)
        {
            // Recomputes the possible lot whenever the account margin changes.
            UpdatePossibleLotButton();
        }
        #region [MouseEnter event ]

        /// <summary>
        /// 取消ボタンのMouseEnterイベント
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            // All the MouseEnter handlers do the same thing: switch the tooltip on or off
            // according to IsEnableToolTip.
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, IsEnableToolTip);
        }

        /// <summary>
        /// 注文ボタンのMouseEnterイベント
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, IsEnableToolTip);
        }

        /// <summary>
        /// 本日中有効チェックボックスのMouseEnterイベント
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">EventArgs</param>
        private void chbRemainOrder_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, IsEnableToolTip);
        }

        /// <summary>
        /// 注文内容確認画面を表示してから注文するチェックボックスのMouseEnterイベント
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">EventArgs</param>
        private void chbDisplayConfirm_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, IsEnableToolTip);
        }

        /// <summary>
        /// 通貨ペアプルダウンのMouseEnterイベント
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">EventArgs</param>
        private void cbbCurrencyPair_MouseEnter(object sender, EventArgs e)
        {
            Common.ActiveToolTipOnControls(toolTipHRSFX06000, IsEnableToolTip);
        }

        #endregion
        #region [Control Event]

        /// <summary>
        /// ロット数プルダウンメニューのClosedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctmnsLotList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // After a shown menu closes the auto-close flag is cleared, so the next arrow click
            // shows the menu again.
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        /// <summary>
        /// ロット数プルダウンボタンのClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLotValue_Click(object sender, EventArgs e)
        {
            // The menu opens 15 pixels right of the click point, read from the MouseEventArgs.
            if (!m_IsAutoClose)
            {
                //ロット数メニューを表示
                this.ctmnsLotList.Show(this.btnLotValue, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// ロット数プルダウンメニューのClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctmnsLotList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // A menu item's text is the lot value; after it is applied the menu is closed and
            // hidden.
            nudLotNumber.Value = decimal.Parse(e.ClickedItem.Text);
            this.ctmnsLotList.Close();
            this.ctmnsLotList.Visible = false;
        }

        /// <summary>
        /// 取消ボタンのClickイベント
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 注文ボタンのClickイベント
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Presses are dropped while the safety timer reports that ordering is not yet allowed.
            if (_orderSafetyTimer.IsSafety())
            {
                ProccessOrder();
            }
        }

        /// <summary>
        /// 注文内容確認画面を表示してから注文するチェックボックスのCheckedChangedイベント
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">EventArgs</param>
        private void chbDisplayConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // IsShowConfirm follows the checkbox except when OrderMethod equals Per; the order
            // button's text and tooltip follow the checkbox in every case.
            if (OrderMethod != (int)EnumUtil.OrderMethod.Per)
            {
                IsShowConfirm = chbDisplayConfirm.Checked;
            }

            Common.setTextBtnOrder(btnOrder, toolTipHRSFX06000, this.chbDisplayConfirm.Checked, _culInfo);
        }

        /// <summary>
        /// マウス移動イベント
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">MouseEventArgs</param>
        private void panelBottom_MouseMove(object sender, MouseEventArgs e)
        {
            // Disabled controls do not show their own tooltips, so this handler finds the child
            // under the pointer and shows its tooltip by hand for 5 seconds, 20 pixels below the
            // cursor hot spot.
            if (panelBottom.GetChildAtPoint(e.Location) != null)
            {
                Control control = null;
                // Only children whose type is exactly CheckBox or PCButton qualify; subclasses of
                // those types do not.
                if (panelBottom.GetChildAtPoint(e.Location).GetType() == typeof(CheckBox) ||
                    panelBottom.GetChildAtPoint(e.Location).GetType() == typeof(PCButton))
                {
                    control = panelBottom.GetChildAtPoint(e.Location);
                }
                if (control != null)
                {
                    // Moving from one disabled control to another hides the previous tooltip
                    // before showing the new one; the second test covers the case where no tooltip
                    // is showing yet.
                    if (control.Enabled == false && _currentToolTipControl != control && _currentToolTipControl != null)
                    {
                        this.toolTipHRSFX06000.Hide(_currentToolTipControl);
                        string tooltipText = this.toolTipHRSFX06000.GetToolTip(control);
                        int iX = System.Windows.Forms.Cursor.Current.HotSpot.X;
                        int iY = System.Windows.Forms.Cursor.Current.HotSpot.Y;
                        this.toolTipHRSFX06000.Show(tooltipText, control, iX, iY + 20, 5000);
                        _currentToolTipControl = control;
                    }
                    if (control.Enabled == false && _currentToolTipControl == null)
                    {
                        string tooltipText = this.toolTipHRSFX06000.GetToolTip(control);
                        int iX = System.Windows.Forms.Cursor.Current.HotSpot.X;
                        int iY = System.Windows.Forms.Cursor.Current.HotSpot.Y;

                        this.toolTipHRSFX06000.Show(tooltipText, control, iX, iY + 20, 5000);
                        _currentToolTipControl = control;
                    }
                }
                else
                {
                    // Over an enabled or non-qualifying child any hand-shown tooltip is hidden and
                    // tracking cleared, and the same happens over empty panel space below.
                    if (_currentToolTipControl != null)
                    {
                        this.toolTipHRSFX06000.Hide(_currentToolTipControl);
                    }
                    _currentToolTipControl = null;
                }
            }
            else
            {
                if (_currentToolTipControl != null)
                {
                    this.toolTipHRSFX06000.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
            }
        }

        /// <summary>
        /// マウス退場イベント
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">EventArgs</param>
        private void panelBottom_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the panel hides any tooltip shown by hand.
            if (_currentToolTipControl != null)
            {
                this.toolTipHRSFX06000.Hide(_currentToolTipControl);
            }
            _currentToolTipControl = null;
        }

        /// <summary>
        /// ロット数ボタンのClickイベント
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void lotButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The lot buttons carry their value as text; a text that fails to parse or a value
                // outside the lot box's range throws and is ignored.
                nudLotNumber.Value = decimal.Parse(((PCButton)sender).Text);
            }
            catch { }
        }
        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            // Border drawing is shared through FormHelper.
            FormHelper.DrawControlBorder(sender, e);
        }

        // 線の色と太さを指定できるようにするため、共通機能に切り出し
        private void CustomPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel line along the panel's top edge.
            FormHelper.DrawTopLine(sender as Panel, e, 1);
        }

        #endregion

        #region [TextChanged event]

        /// <summary>
        /// 時テキストボックスのTextChangedイベント
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">EventArgs</param>
        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            // Text that Common.IsNumber rejects is erased; MaxLength 2 keeps the hour to two
            // digits.
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            // Hours above 23 are clamped, so 25 becomes 23.
            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 23)
            {
                ((TextBox)sender).Text = "23";
            }
        }

        /// <summary>
        /// 時テキストボックスのKeyPressイベント
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">EventArgs</param>
        private void txtHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach the hour box.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 分テキストボックスのTextChangedイベント
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">EventArgs</param>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the hour box with 59 as the ceiling, so 75 becomes 59.
            if (!Common.IsNumber(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "";
                return;
            }
            if (!string.IsNullOrEmpty(((TextBox)sender).Text) && int.Parse(((TextBox)sender).Text) > 59)
            {
                ((TextBox)sender).Text = "59";
            }
        }

        /// <summary>
        /// 分テキストボックスのKeyPressイベント
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">EventArgs</param>
        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #endregion
        #endregion
        #region [DateTimePicker]

        /// <summary>
        /// dpRepeatStartTimeのKeyPressイベント
        /// </summary>
        /// <param name="sender">PDateTimePicker</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void DpRepeatStartTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // All typed keys are swallowed, so the start date can only be picked.
            e.Handled = true;
        }

        /// <summary>
        /// dpRepeatEndTimeのKeyPressイベント（入力不可）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DpRepeatEndTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same for the end date: it can only be picked.
            e.Handled = true;
        }

        #endregion
        #region [CheckedChange]
        /// <summary>
        /// 逆指値・トレールの選択切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stopLoss_TrailRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for each radio whose state changes, checked or unchecked, and sets visibility
            // from the sender's name regardless of its new state. Stop and bid/ask stop share the
            // stop box, trail uses the trail box, and after each run exactly one of the two is
            // visible.
            RadioButton radButton = (RadioButton)sender;
            if (radButton != null)
            {
                if (radButton.Name.Equals(stopLossRadButton.Name) || radButton.Name.Equals(bidAskStopRadButton.Name))
                {
                    stoplossNumbericUpDown.Visible = true;
                }
                else if (radButton.Name.Equals(trailRadButton.Name))
                {
                    stoplossNumbericUpDown.Visible = false;
                }

                trailNumbericUpDown.Visible = !stoplossNumbericUpDown.Visible;
            }
        }
        #endregion

        #region PIP関連

        /// <summary>
        /// Command for initializing for PIP.
        /// </summary>
        public void InitForPip()
        {
            // Limit and stop patterns put 9 in place of the template's 7; the trail pattern
            // depends on the pair's digits and is built only when the pair is in the master list.
            int iMargin = 9;
            int iTrailMargin = 7;

            strExpLimitWidth = Global.CHECK_NUMBER_TWO_DECIMAL.Replace("7", iMargin.ToString());
            strExpStopWidth = Global.CHECK_NUMBER_TWO_DECIMAL.Replace("7", iMargin.ToString());
            // The width regex handlers and the KeyDown handlers that record the caret for them are
            // attached here.
            txtTempLimitWidth.TextChanged += new EventHandler(txtTempLimitWidth_TextChanged);
            txtTempStopWidth.TextChanged += new EventHandler(txtTempStopWidth_TextChanged);
            txtTempTrailWidth.TextChanged += new EventHandler(txtTempTrailWidth_TextChanged);
            //keydown action
            limitNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseLimitMargin_KeyDown);
            stoplossNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseStopLossMargin_KeyDown);
            trailNumbericUpDown.KeyDown += new KeyEventHandler(nudCloseTrailMargin_KeyDown);

            //Focus
            limitClearButton.EnableFocus = limitAddButton.EnableFocus = limitSubButton.EnableFocus = stop_trailClearButton.EnableFocus = trailAddButton.EnableFocus = trailSubButton.EnableFocus = true;

            limitGroupBox.BorderColor = stop_trailGroupBox.BorderColor = FormHelper.DemoBorderColor;

            decimal decLimit = 0;
            decimal decStop = 0;
            decimal decTrail = 0;

            // The pair is looked up by the combo's selected value, which throws when nothing is
            // selected, so Init must already have bound the list.
            Collection.CURRENCYPAIR cp = null;
            string symbolCode = cbbCurrencyPair.SelectedValue.ToString();
            int iIndex = Collection.CurencyPairs.Instance().Master.FindIndex(delegate(Collection.CURRENCYPAIR curTemp) { return curTemp.SymbolCode == symbolCode; });
            if (iIndex >= 0)
            {
                cp = Collection.CurencyPairs.Instance().Master[iIndex];

                iTrailMargin = iTrailMargin - int.Parse(cp.DecimalEffectiveDigit);
                strExpTrailWidth = Global.CHECK_NUMBER_TWO_DECIMAL.Replace("7", iTrailMargin.ToString());
                strExpTrailWidth = strExpTrailWidth.Replace(Global.DECIMAL_EFFECT, cp.DecimalEffectiveDigit);
            }

            // Both branches set the same defaults from the master pair: limit and stop widths, the
            // trail range and step, and the trail value or a blank trail text.
            if (m_ChangeOrderParas == null)
            {
                if (cp != null)
                {
                    decimal nStandardLot = 0;
                    decimal.TryParse(cp.StardardLotNumber, out nStandardLot);
                    decimal.TryParse(cp.LimitPip, out decLimit);
                    decimal.TryParse(cp.StopPip, out decStop);
                    decimal.TryParse(cp.TrailPip, out decTrail);

                    limitNumbericUpDown.Value = decLimit;
                    stoplossNumbericUpDown.Value = decStop;

                    decimal trailStep = (decimal)Math.Pow(10, int.Parse(cp.DecimalEffectiveDigit));
                    trailNumbericUpDown.Maximum = 9999999 / trailStep;
                    trailNumbericUpDown.Minimum = 0;
                    trailNumbericUpDown.Increment = 1 / trailStep;
                    trailNumbericUpDown.DecimalPlaces = int.Parse(cp.DecimalEffectiveDigit);

                    if (string.IsNullOrEmpty(cp.TrailPip))
                    {
                        ((TextBox)trailNumbericUpDown.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        trailNumbericUpDown.Value = decTrail;
                    }
                }
            }
            else
            {
                if (cp != null)
                {
                    decimal.TryParse(cp.LimitPip, out decLimit);
                    decimal.TryParse(cp.StopPip, out decStop);
                    decimal.TryParse(cp.TrailPip, out decTrail);

                    limitNumbericUpDown.Value = decLimit;
                    stoplossNumbericUpDown.Value = decStop;

                    decimal trailStep = (decimal)Math.Pow(10, int.Parse(cp.DecimalEffectiveDigit));
                    trailNumbericUpDown.Maximum = 9999999 / trailStep;
                    trailNumbericUpDown.Minimum = 0;
                    trailNumbericUpDown.Increment = 1 / trailStep;
                    trailNumbericUpDown.DecimalPlaces = int.Parse(cp.DecimalEffectiveDigit);

                    if (string.IsNullOrEmpty(cp.TrailPip))
                    {
                        ((TextBox)trailNumbericUpDown.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        trailNumbericUpDown.Value = decTrail;
                    }
                }

            }
            ((TextBox)limitNumbericUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)trailNumbericUpDown.Controls[1]).MaxLength = 9;
            ((TextBox)stoplossNumbericUpDown.Controls[1]).MaxLength = 9;

            // The three width text boxes were just limited to 9 characters; SetDataForPip then
            // overwrites the defaults with the order's own widths and checkboxes.
            SetDataForPip();
            m_IsLoadComplete = true;
        }

        /// <summary>
        /// 数値データをセットする
        /// </summary>
        private void SetDataForPip()
        {
            string limit = "";
            string loss = "";

            // One leg means no settlement legs, so both width checkboxes are cleared.
            if (m_ChangeOrderParas.ListOrderParas.Count == 1)
            {
                limitCheckBox.Checked = false;
                stop_trailCheckBox.Checked = false;
            }
            else if (m_ChangeOrderParas.ListOrderParas.Count == 2)
            {
                // With two legs the width goes to the box of the leg's condition: a limit leg's to
                // limit, a stop leg's to loss, and a trail leg's, kept in trail, to loss as well.

                //指値か、逆指値か、トレールかを判断する
                if (m_ChangeOrderParas.ListOrderParas[1].executionCondition == (int)EnumUtil.ExeCondition.Limit)
                {
                    limit = m_ChangeOrderParas.ListOrderParas[1].pipSpread;
                    limitCheckBox.Checked = true;
                    stop_trailCheckBox.Checked = false;

                }
                else if (m_ChangeOrderParas.ListOrderParas[1].executionCondition == (int)EnumUtil.ExeCondition.Stop ||
                    m_ChangeOrderParas.ListOrderParas[1].executionCondition == (int)EnumUtil.ExeCondition.BidAskStop)
                {
                    loss = m_ChangeOrderParas.ListOrderParas[1].pipSpread;
                    limitCheckBox.Checked = false;
                    if (m_ChangeOrderParas.ListOrderParas[1].executionCondition == (int)EnumUtil.ExeCondition.Stop)
                    {
                        stopLossRadButton.Checked = true;
                    }
                    else
                    {
                        bidAskStopRadButton.Checked = true;
                    }
                    trailRadButton.Checked = false;
                    stop_trailCheckBox.Checked = true;
                }
                else
                {
                    loss = m_ChangeOrderParas.ListOrderParas[1].trail;
                    limitCheckBox.Checked = false;
                    stopLossRadButton.Checked = false;
                    trailRadButton.Checked = true;
                    stop_trailCheckBox.Checked = true;

                }
            }
            else if (m_ChangeOrderParas.ListOrderParas.Count == 3)
            {
                // Three legs: the limit width from leg 1 and the stop width from leg 2, replaced
                // by leg 2's trail when leg 2 is a trail. More than three legs leaves the
                // checkboxes and widths untouched.
                limit = m_ChangeOrderParas.ListOrderParas[1].pipSpread;
                loss = m_ChangeOrderParas.ListOrderParas[2].pipSpread;

                limitCheckBox.Checked = true;
                stop_trailCheckBox.Checked = true;
                //逆指値か、トレールかを判断する
                if (m_ChangeOrderParas.ListOrderParas[2].executionCondition == (int)EnumUtil.ExeCondition.Trail)
                {
                    loss = m_ChangeOrderParas.ListOrderParas[2].trail;

                }
            }

            if (!string.IsNullOrEmpty(limit))
            {
                // Limit and stop widths are parsed as int, trail widths as decimal, since the
                // trail box shows decimals.
                limitNumbericUpDown.Value = int.Parse(limit);
            }
            if (!string.IsNullOrEmpty(loss))
            {
                // The stop/trail leg is the last one: index 2 with three legs, index 1 with two.
                int lossIndex = m_ChangeOrderParas.ListOrderParas.Count - 1;
                // The radio and box follow the last leg's condition: stop and bid/ask stop fill
                // the stop box, trail fills the trail box.
                if (m_ChangeOrderParas.ListOrderParas[lossIndex].executionCondition == (int)EnumUtil.ExeCondition.Stop)
                {
                    stopLossRadButton.Checked = true;
                    stoplossNumbericUpDown.Value = int.Parse(loss);
                }
                else if (m_ChangeOrderParas.ListOrderParas[lossIndex].executionCondition == (int)EnumUtil.ExeCondition.BidAskStop)
                {
                    bidAskStopRadButton.Checked = true;
                    stoplossNumbericUpDown.Value = int.Parse(loss);
                }
                else if (m_ChangeOrderParas.ListOrderParas[lossIndex].executionCondition == (int)EnumUtil.ExeCondition.Trail)
                {
                    trailRadButton.Checked = true;
                    trailNumbericUpDown.Value = decimal.Parse(loss);
                }
            }
        }

        /// <summary>
        /// トレールテキストボックスのTextChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTempTrailWidth_TextChanged(object sender, EventArgs e)
        {
            // Only changes made while the trail box has focus are checked; text set while it is
            // unfocused passes without becoming the accepted text.
            if (txtTempTrailWidth.Text != strTempTrailWidth && trailNumbericUpDown.Focused)
            {
                string text = ((TextBox)sender).Text;
                Regex regexa = new Regex(strExpTrailWidth);
                // A match becomes the new accepted text, and an empty match also sets the value to
                // 0. A mismatch restores the last accepted text and puts the caret back where
                // KeyDown recorded it.
                if (regexa.IsMatch(text))
                {
                    strTempTrailWidth = txtTempTrailWidth.Text;
                    if (txtTempTrailWidth.Text == string.Empty)
                    {
                        trailNumbericUpDown.Value = 0;
                        txtTempTrailWidth.Text = string.Empty;
                    }
                }
                else
                {
                    txtTempTrailWidth.Text = strTempTrailWidth;
                    txtTempTrailWidth.SelectionStart = startIndex;
                }
            }
        }

        /// <summary>
        /// トレールのKeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudCloseTrailMargin_KeyDown(object sender, KeyEventArgs e)
        {
            // Records the caret before the key is applied, for the TextChanged handler to restore
            // on a rejected edit.
            startIndex = txtTempTrailWidth.SelectionStart;
        }

        /// <summary>
        /// 逆指値のKeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudCloseStopLossMargin_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempStopWidth.SelectionStart;
        }

        /// <summary>
        /// 指値のKeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudCloseLimitMargin_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempLimitWidth.SelectionStart;
        }

        /// <summary>
        /// 決済幅トレール用NUDのKeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempTrailWidth.SelectionStart;
        }

        /// <summary>
        /// 逆指値幅の入力制限
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">EventArgs</param>
        private void txtTempStopWidth_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the trail box, without the focus condition.
            if (txtTempStopWidth.Text != strTempStopWidth)
            {
                string text = ((TextBox)sender).Text;
                Regex regexa = new Regex(strExpStopWidth);
                if (regexa.IsMatch(text))
                {
                    strTempStopWidth = txtTempStopWidth.Text;
                    if (txtTempStopWidth.Text == string.Empty)
                    {
                        stoplossNumbericUpDown.Value = 0;
                        txtTempStopWidth.Text = string.Empty;
                    }
                }
                else
                {
                    txtTempStopWidth.Text = strTempStopWidth;
                    txtTempStopWidth.SelectionStart = startIndex;
                }
            }
        }

        /// <summary>
        /// 指値幅の入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTempLimitWidth_TextChanged(object sender, EventArgs e)
        {
            // Same rule for the limit box, also without the focus condition.
            if (txtTempLimitWidth.Text != strTempLimitWidth)
            {
                string text = ((TextBox)sender).Text;
                Regex regexa = new Regex(strExpLimitWidth);
                if (regexa.IsMatch(text))
                {
                    strTempLimitWidth = txtTempLimitWidth.Text;
                    if (txtTempLimitWidth.Text == string.Empty)
                    {
                        limitNumbericUpDown.Value = decimal.Zero;
                        txtTempLimitWidth.Text = string.Empty;
                    }
                }
                else
                {
                    txtTempLimitWidth.Text = strTempLimitWidth;
                    txtTempLimitWidth.SelectionStart = startIndex;
                }
            }
        }

        #endregion

        private void HRSFX069000_Load(object sender, EventArgs e)
        {
            // Handlers are attached before Init, so the values Init sets already pass through
            // them.
            rdbSell.CheckedChanged += sellBuy_CheckedChanged;
            rdbBuy.CheckedChanged += sellBuy_CheckedChanged;

            //注文ロット数のドロップダウンが閉じられたときのイベント
            ctmnsLotList.Closed += ctmnsLotList_Closed;

            //時、分の入力イベント
            txtHour.TextChanged += txtHour_TextChanged;
            txtHour.KeyPress += txtHour_KeyPress;
            txtMin.TextChanged += txtMinute_TextChanged;
            txtMin.KeyPress += txtMinute_KeyPress;
            //日付のキーボード操作イベント
            dpRepeatEndTime.KeyPress += DpRepeatEndTime_KeyPress;
            dpRepeatStartTime.KeyPress += DpRepeatStartTime_KeyPress;

            //注意書きリンクラベル
            lblinkNote.Click += LblinkNote_Click;

            //ロット
            txtTempLotNumber = (TextBox)this.nudLotNumber.Controls[1];
            txtTempLotNumber.ImeMode = ImeMode.Disable;
            // Init attaches the lot handlers to txtTempLotNumber, taken just above, and binds the
            // currency list whose selected value InitForPip needs; InitLotList then fills the lot
            // buttons.
            this.Init();
            InitForPip();
            InitLotList();

            mdidlg.BtnTriggerState = false;

            // The confirm checkbox starts from the operation setting; setting it runs
            // chbDisplayConfirm_CheckedChanged only when the value actually changes.
            chbDisplayConfirm.Checked = OperationSetting.Instance().ShowConfirmOrderScreen == 1 ? true : false;
            bidAskStopRadButton.Visible = OperationSetting.Instance().BidAskStop == 1 ? true : false;

            // The limit group's height follows whether the bid/ask stop radio is shown: 107 with
            // it, 94 without.
            if (bidAskStopRadButton.Visible)
            {
                limitGroupBox.Height = 107;
            }
            else
            {
                limitGroupBox.Height = 94;
            }
            //可能なロット数表示機能
            LoadPossibleLoadSetting(OperationSetting.Instance().ShowPossibleLot == 1);
            m_IsLoadComplete = true;
        }

        private void LoadPossibleLoadSetting(bool isShowPosLot)
        {
            ResourceManager resCommon = new ResourceManager(typeof(Penguin.Languages.Order));

            // The explanation label carries the possible-lot ratio from the operation settings.
            lblPossibleLotExplain.Text = string.Format(resCommon.GetString("E00107", _culInfo), OperationSetting.Instance().PossibleLotRatio);
            // When enabled the button shows the computed lot and becomes clickable; otherwise it
            // shows "-" and its panel is hidden.
            if (isShowPosLot)
            {
                UpdatePossibleLotButton();
                this.pnPossibleLot.Visible = true;
                btnPossibleLot.Click += new EventHandler(BtnPossibleLot_Click);
            }
            else
            {
                this.btnPossibleLot.Text = "-";
                this.pnPossibleLot.Visible = false;
            }
        }

        private void UpdatePossibleLotButton()
        {
            btnPossibleLot.Text = CalculatePosibleLot();
            btnPossibleLot.Invalidate();
        }

        private string CalculatePosibleLot()
        {
            // Computes the orderable volume for strSymbolCode and formats it for display.
            return CommonUtility.FormatPrice(CommonUtility.GetPossibleOrderVolume(strSymbolCode).ToString());
        }

        private void BtnPossibleLot_Click(object sender, EventArgs e)
        {
            int iPosLeLot = 0;
            // Commas are stripped before parsing, so "1,200" gives 1200. Text that does not parse,
            // such as "-", leaves 0, which passes the check and sets the lot to 0.
            int.TryParse(btnPossibleLot.Text.Replace(",", ""), out iPosLeLot);
            if (iPosLeLot >= 0)
            {
                nudLotNumber.Value = iPosLeLot;
            }
        }

        /// <summary>
        /// 可能ロット数を更新
        /// </summary>
        public void UpdatePossibleLot()
        {
            ResourceManager resCommon = new ResourceManager(typeof(Penguin.Languages.Order));

            // Refreshes the explanation with the E00198 text and the current ratio, then
            // recomputes the button.
            lblPossibleLotExplain.Text = string.Format(resCommon.GetString("E00198", _culInfo), OperationSetting.Instance().PossibleLotRatio);
            UpdatePossibleLotButton();
        }

        /// <summary>
        /// リンクが開かれた
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblinkNote_Click(object sender, EventArgs e)
        {
            // Shows the note as a message, with a line break filled into the first placeholder of
            // the E00201 text.
            ResourceManager resCommon = new ResourceManager(typeof(Penguin.Languages.Order));
            string strCaption = resCommon.GetString("E00199", _culInfo);
            string strTitle = resCommon.GetString("E00200", _culInfo);
            string strMessage = string.Format(resCommon.GetString("E00201", _culInfo), Environment.NewLine);

            Common.ShowMessage(strCaption, strTitle, strMessage, this);
        }

        /// <summary>
        /// Builds the layout. The currency combo, side radios, cross-order radios, both width
        /// checkboxes and the three stop/trail radios are created disabled, so the order's pair,
        /// side and leg structure show but cannot be changed; the inputs left enabled include the
        /// lot, hour, minute, both dates and the widths.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HRSFX069000));
            this.contextMenuStripAlertSetting = new ContextMenuStrip(this.components);
            this.cellToolStripMenuItemCreateAlert = new ToolStripMenuItem();
            this.lblCrossOrder = new Label();
            this.cbbCurrencyPair = new MultipleColorTextCombobox();
            this.btnOrder = new PCButton();
            this.chbDisplayConfirm = new PCheckBox();
            this.panelCurrencyPairBox = new Panel();
            this.pnPossibleLot = new Panel();
            this.lblPossibleLotTitle = new Label();
            this.lblPossibleLotExplain = new Label();
            this.btnPossibleLot = new PCButton();
            this.pnCurrencySetting = new Panel();
            this.flPanelTop = new PFlowLayoutPanel();
            this.panelTop = new PFlowLayoutPanel();
            this.sellBuyPanel = new Panel();
            this.rdbBuy = new PRadioButton();
            this.rdbSell = new PRadioButton();
            this.crossOrderPanel = new Panel();
            this.crossOrderNoneRadButton = new PRadioButton();
            this.crossOrderYesRadButton = new PRadioButton();
            this.lotNumberPanel = new Panel();
            this.lotUnitLabel = new Label();
            this.lblLotNumber = new Label();
            this.lot4Button = new PCButton();
            this.nudLotNumber = new PCNumericUpDown();
            this.lot3Button = new PCButton();
            this.btnLotValue = new PCCircleButton();
            this.lot2Button = new PCButton();
            this.lot1Button = new PCButton();
            this.paneldtpExpiration = new CustomPanel();
            this.lblExecution = new Label();
            this.lblExecutionTitle = new Label();
            this.customPanel2 = new CustomPanel();
            this.txtHour = new TextBox();
            this.txtMin = new TextBox();
            this.lblHour = new Label();
            this.lblMin = new Label();
            this.lblTimeTitle = new Label();
            this.customPanel3 = new CustomPanel();
            this.lblRepeatStartTime = new Label();
            this.dpRepeatStartTime = new PDateTimePicker();
            this.customPanel4 = new CustomPanel();
            this.lblRepeatEndTime = new Label();
            this.pnlIFDoneOCO = new Panel();
            this.limitGroupBox = new CustomGroupBox();
            this.limitCheckBox = new PCheckBox();
            this.limitNumbericUpDown = new PCNumericUpDown();
            this.limitClearButton = new PCButton();
            this.limitAddButton = new PCButton();
            this.limitSubButton = new PCButton();
            this.stop_trailGroupBox = new CustomGroupBox();
            this.flStopTrail = new FlowLayoutPanel();
            this.stop_trailCheckBox = new PCheckBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.stopLossRadButton = new PRadioButton();
            this.trailRadButton = new PRadioButton();
            this.bidAskStopRadButton = new PRadioButton();
            this.customPanel1 = new CustomPanel();
            this.trailSubButton = new PCButton();
            this.trailNumbericUpDown = new PCNumericUpDown();
            this.trailAddButton = new PCButton();
            this.stop_trailClearButton = new PCButton();
            this.stoplossNumbericUpDown = new PCNumericUpDown();
            this.panelBottom = new Panel();
            this.btnCancel = new PCButton();
            this.toolTipHRSFX06000 = new ToolTip(this.components);
            this.ctmnsLotList = new ContextMenuStrip(this.components);
            this.dpRepeatEndTime = new PDateTimePicker();
            this.lblinkNote = new LinkLabel();
            this.contextMenuStripAlertSetting.SuspendLayout();
            this.flPanelTop.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.sellBuyPanel.SuspendLayout();
            this.crossOrderPanel.SuspendLayout();
            this.lotNumberPanel.SuspendLayout();
            this.pnPossibleLot.SuspendLayout();
            this.customPanel2.SuspendLayout();
            this.customPanel3.SuspendLayout();
            this.customPanel4.SuspendLayout();
            this.pnlIFDoneOCO.SuspendLayout();
            this.limitGroupBox.SuspendLayout();
            this.stop_trailGroupBox.SuspendLayout();
            this.flStopTrail.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // mdidlg
            // 
            this.mdidlg.BackgroundImage = ((Image)(resources.GetObject("mdidlg.BackgroundImage")));
            this.mdidlg.Size = new Size(323, 20);
            // 
            // contextMenuStripAlertSetting
            // 
            this.contextMenuStripAlertSetting.ImageScalingSize = new Size(20, 20);
            this.contextMenuStripAlertSetting.Items.AddRange(new ToolStripItem[] { this.cellToolStripMenuItemCreateAlert });
            this.contextMenuStripAlertSetting.Name = "contextMenuStripAlertSetting";
            this.contextMenuStripAlertSetting.Size = new Size(221, 28);
            // 
            // cellToolStripMenuItemCreateAlert
            // 
            this.cellToolStripMenuItemCreateAlert.Name = "cellToolStripMenuItemCreateAlert";
            this.cellToolStripMenuItemCreateAlert.Size = new Size(220, 24);
            // 
            // lblCrossOrder
            // 
            this.lblCrossOrder.AutoSize = true;
            this.lblCrossOrder.Location = new Point(3, 3);
            this.lblCrossOrder.Name = "lblCrossOrder";
            this.lblCrossOrder.Size = new Size(81, 17);
            this.lblCrossOrder.TabIndex = 5;
            // 
            // cbbCurrencyPair
            // 
            this.cbbCurrencyPair.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbCurrencyPair.FormattingEnabled = true;
            this.cbbCurrencyPair.Location = new Point(3, 3);
            this.cbbCurrencyPair.Name = "cbbCurrencyPair";
            this.cbbCurrencyPair.Size = new Size(106, 24);
            this.cbbCurrencyPair.TabIndex = 1;
            this.cbbCurrencyPair.Enabled = false;
            this.cbbCurrencyPair.SelectedIndexChanged += new EventHandler(this.cbbCurrencyPair_SelectedIndexChanged);
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = Color.Transparent;
            this.btnOrder.Location = new Point(43, 25);
            this.btnOrder.Margin = new Padding(20, 3, 3, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.ReadOnly = false;
            this.btnOrder.Size = new Size(100, 23);
            this.btnOrder.TabIndex = 5;
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            // 
            // chbDisplayConfirm
            // 
            this.chbDisplayConfirm.AutoSize = true;
            this.chbDisplayConfirm.DisableForeColor = Color.Empty;
            this.chbDisplayConfirm.Location = new Point(5, 6);
            this.chbDisplayConfirm.Name = "chbDisplayConfirm";
            this.chbDisplayConfirm.Size = new Size(111, 16);
            this.chbDisplayConfirm.TabIndex = 4;
            this.chbDisplayConfirm.UseVisualStyleBackColor = true;
            this.chbDisplayConfirm.CheckedChanged += new EventHandler(this.chbDisplayConfirm_CheckedChanged);
            // 
            // lblinkNote
            // 
            this.lblinkNote.AutoSize = true;
            this.lblinkNote.Location = new Point(220, 6);
            this.lblinkNote.Name = "lblinkNote";
            this.lblinkNote.Size = new Size(111, 16);
            this.lblinkNote.TabIndex = 4;
            this.lblinkNote.Text = "lblinkNote";
            // 
            // panelCurrencyPairBox
            // 
            this.panelCurrencyPairBox.Anchor = AnchorStyles.Top;
            this.panelCurrencyPairBox.Location = new Point(15, 26);
            this.panelCurrencyPairBox.Margin = new Padding(0);
            this.panelCurrencyPairBox.Name = "panelCurrencyPairBox";
            this.panelCurrencyPairBox.Size = new Size(292, 86);
            this.panelCurrencyPairBox.TabIndex = 99;
            // 
            // flPanelTop
            // 
            this.flPanelTop.AutoSize = true;
            this.flPanelTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelTop.BorderStyle = BorderStyle.Fixed3D;
            this.flPanelTop.Controls.Add(this.panelTop);
            this.flPanelTop.Controls.Add(this.paneldtpExpiration);
            this.flPanelTop.Controls.Add(this.customPanel2);
            this.flPanelTop.Controls.Add(this.customPanel3);
            this.flPanelTop.Controls.Add(this.customPanel4);
            this.flPanelTop.Controls.Add(this.pnlIFDoneOCO);
            this.flPanelTop.Controls.Add(this.panelBottom);
            this.flPanelTop.FlowDirection = FlowDirection.TopDown;
            this.flPanelTop.Location = new Point(3, 114);
            this.flPanelTop.Margin = new Padding(3, 0, 3, 3);
            this.flPanelTop.Name = "flPanelTop";
            this.flPanelTop.Padding = new Padding(2);
            this.flPanelTop.Size = new Size(316, 395);
            this.flPanelTop.TabIndex = 1;
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelTop.Controls.Add(this.pnCurrencySetting);
            this.panelTop.Controls.Add(this.pnPossibleLot);
            this.panelTop.Controls.Add(this.lotNumberPanel);
            this.panelTop.FlowDirection = FlowDirection.TopDown;
            this.panelTop.Location = new Point(2, 2);
            this.panelTop.Margin = new Padding(0);
            this.panelTop.Padding = new Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(309, 87);
            this.panelTop.TabIndex = 0;
            // 
            // pnCurrencySetting
            // 
            this.pnCurrencySetting.Controls.Add(this.sellBuyPanel);
            this.pnCurrencySetting.Controls.Add(this.cbbCurrencyPair);
            this.pnCurrencySetting.Controls.Add(this.crossOrderPanel);
            this.pnCurrencySetting.Location = new Point(2, 2);
            this.pnCurrencySetting.Margin = new Padding(0);
            this.pnCurrencySetting.Name = "pnCurrencySetting";
            this.pnCurrencySetting.Size = new Size(305, 25);
            this.pnCurrencySetting.TabIndex = 1;
            // 
            // sellBuyPanel
            // 
            this.sellBuyPanel.Controls.Add(this.rdbBuy);
            this.sellBuyPanel.Controls.Add(this.rdbSell);
            this.sellBuyPanel.Location = new Point(110, 4);
            this.sellBuyPanel.Name = "sellBuyPanel";
            this.sellBuyPanel.Size = new Size(76, 20);
            this.sellBuyPanel.TabIndex = 108;
            this.sellBuyPanel.Paint += new PaintEventHandler(this.ControlBorder_Paint);
            // 
            // rdbBuy
            // 
            this.rdbBuy.AutoSize = true;
            this.rdbBuy.DisableForeColor = Color.Empty;
            this.rdbBuy.Location = new Point(39, 1);
            this.rdbBuy.Name = "rdbBuy";
            this.rdbBuy.Size = new Size(43, 16);
            this.rdbBuy.TabIndex = 105;
            this.rdbBuy.TabStop = true;
            this.rdbBuy.Enabled = false;
            this.rdbBuy.UseVisualStyleBackColor = true;
            // 
            // rdbSell
            // 
            this.rdbSell.AutoSize = true;
            this.rdbSell.DisableForeColor = Color.Empty;
            this.rdbSell.Location = new Point(3, 1);
            this.rdbSell.Name = "rdbSell";
            this.rdbSell.Size = new Size(42, 16);
            this.rdbSell.TabIndex = 104;
            this.rdbSell.TabStop = true;
            this.rdbSell.Enabled = false;
            this.rdbSell.UseVisualStyleBackColor = true;
            // 
            // crossOrderPanel
            // 
            this.crossOrderPanel.Controls.Add(this.crossOrderNoneRadButton);
            this.crossOrderPanel.Controls.Add(this.crossOrderYesRadButton);
            this.crossOrderPanel.Controls.Add(this.lblCrossOrder);
            this.crossOrderPanel.Location = new Point(188, 4);
            this.crossOrderPanel.Name = "crossOrderPanel";
            this.crossOrderPanel.Size = new Size(115, 20);
            this.crossOrderPanel.TabIndex = 101;
            this.crossOrderPanel.Paint += new PaintEventHandler(this.ControlBorder_Paint);
            // 
            // crossOrderNoneRadButton
            // 
            this.crossOrderNoneRadButton.AutoSize = true;
            this.crossOrderNoneRadButton.DisableForeColor = Color.Empty;
            this.crossOrderNoneRadButton.Location = new Point(74, 1);
            this.crossOrderNoneRadButton.Name = "crossOrderNoneRadButton";
            this.crossOrderNoneRadButton.Size = new Size(37, 16);
            this.crossOrderNoneRadButton.TabIndex = 7;
            this.crossOrderNoneRadButton.Enabled = false;
            this.crossOrderNoneRadButton.UseVisualStyleBackColor = true;
            // 
            // crossOrderYesRadButton
            // 
            this.crossOrderYesRadButton.AutoSize = true;
            this.crossOrderYesRadButton.Checked = true;
            this.crossOrderYesRadButton.Enabled = false;
            this.crossOrderYesRadButton.DisableForeColor = Color.Empty;
            this.crossOrderYesRadButton.Location = new Point(33, 1);
            this.crossOrderYesRadButton.Name = "crossOrderYesRadButton";
            this.crossOrderYesRadButton.Size = new Size(43, 16);
            this.crossOrderYesRadButton.TabIndex = 6;
            this.crossOrderYesRadButton.TabStop = true;
            this.crossOrderYesRadButton.UseVisualStyleBackColor = true;
            // 
            // lotNumberPanel
            // 
            this.lotNumberPanel.Controls.Add(this.lotUnitLabel);
            this.lotNumberPanel.Controls.Add(this.lblLotNumber);
            this.lotNumberPanel.Controls.Add(this.lot4Button);
            this.lotNumberPanel.Controls.Add(this.nudLotNumber);
            this.lotNumberPanel.Controls.Add(this.lot3Button);
            this.lotNumberPanel.Controls.Add(this.btnLotValue);
            this.lotNumberPanel.Controls.Add(this.lot2Button);
            this.lotNumberPanel.Controls.Add(this.lot1Button);
            this.lotNumberPanel.Location = new Point(3, 28);
            this.lotNumberPanel.Margin = new Padding(3, 0, 3, 0);
            this.lotNumberPanel.Name = "lotNumberPanel";
            this.lotNumberPanel.Size = new Size(286, 29);
            this.lotNumberPanel.TabIndex = 0;
            // 
            // lotUnitLabel
            // 
            this.lotUnitLabel.AutoSize = true;
            this.lotUnitLabel.Location = new Point(4, 14);
            this.lotUnitLabel.Name = "lotUnitLabel";
            this.lotUnitLabel.Size = new Size(52, 17);
            this.lotUnitLabel.TabIndex = 113;
            // 
            // lblLotNumber
            // 
            this.lblLotNumber.AutoSize = true;
            this.lblLotNumber.Location = new Point(4, 1);
            this.lblLotNumber.Name = "lblLotNumber";
            this.lblLotNumber.Size = new Size(78, 17);
            this.lblLotNumber.TabIndex = 106;
            // 
            // lot4Button
            // 
            this.lot4Button.BackColor = Color.Transparent;
            this.lot4Button.Location = new Point(231, 3);
            this.lot4Button.Name = "lot4Button";
            this.lot4Button.ReadOnly = false;
            this.lot4Button.Size = new Size(36, 20);
            this.lot4Button.TabIndex = 112;
            this.lot4Button.UseVisualStyleBackColor = true;
            this.lot4Button.Click += new EventHandler(this.lotButton_Click);
            // 
            // nudLotNumber
            // 
            this.nudLotNumber.BorderStyle = BorderStyle.FixedSingle;
            this.nudLotNumber.DecimalPlaceFormat = 0;
            this.nudLotNumber.ImeMode = ImeMode.Disable;
            this.nudLotNumber.Location = new Point(66, 4);
            this.nudLotNumber.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudLotNumber.Name = "nudLotNumber";
            this.nudLotNumber.NeedToResetValueWhenTextEmpty = true;
            this.nudLotNumber.Size = new Size(56, 22);
            this.nudLotNumber.TabIndex = 102;
            this.nudLotNumber.TextAlign = HorizontalAlignment.Right;
            this.nudLotNumber.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lot3Button
            // 
            this.lot3Button.BackColor = Color.Transparent;
            this.lot3Button.Location = new Point(195, 3);
            this.lot3Button.Name = "lot3Button";
            this.lot3Button.ReadOnly = false;
            this.lot3Button.Size = new Size(36, 20);
            this.lot3Button.TabIndex = 111;
            this.lot3Button.UseVisualStyleBackColor = true;
            this.lot3Button.Click += new EventHandler(this.lotButton_Click);
            // 
            // btnLotValue
            // 
            this.btnLotValue.BackColor = Color.Transparent;
            this.btnLotValue.BackgroundImageLayout = ImageLayout.Center;
            this.btnLotValue.Location = new Point(269, 6);
            this.btnLotValue.Name = "btnLotValue";
            this.btnLotValue.ReadOnly = false;
            this.btnLotValue.Size = new Size(14, 15);
            this.btnLotValue.TabIndex = 103;
            this.btnLotValue.TabStop = false;
            this.btnLotValue.Text = null;
            this.btnLotValue.UseVisualStyleBackColor = false;
            this.btnLotValue.Click += new EventHandler(this.btnLotValue_Click);
            // 
            // lot2Button
            // 
            this.lot2Button.BackColor = Color.Transparent;
            this.lot2Button.FlatAppearance.BorderColor = Color.White;
            this.lot2Button.Location = new Point(159, 3);
            this.lot2Button.Name = "lot2Button";
            this.lot2Button.ReadOnly = false;
            this.lot2Button.Size = new Size(36, 20);
            this.lot2Button.TabIndex = 110;
            this.lot2Button.UseVisualStyleBackColor = true;
            this.lot2Button.Click += new EventHandler(this.lotButton_Click);
            // 
            // lot1Button
            // 
            this.lot1Button.BackColor = Color.Transparent;
            this.lot1Button.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.lot1Button.Location = new Point(123, 3);
            this.lot1Button.Name = "lot1Button";
            this.lot1Button.ReadOnly = false;
            this.lot1Button.Size = new Size(36, 20);
            this.lot1Button.TabIndex = 109;
            this.lot1Button.UseVisualStyleBackColor = true;
            this.lot1Button.Click += new EventHandler(this.lotButton_Click);
            // 
            // pnPossibleLot
            // 
            this.pnPossibleLot.Controls.Add(this.lblPossibleLotTitle);
            this.pnPossibleLot.Controls.Add(this.btnPossibleLot);
            this.pnPossibleLot.Controls.Add(this.lblPossibleLotExplain);
            this.pnPossibleLot.Location = new Point(3, 0);
            this.pnPossibleLot.Margin = new Padding(3, 0, 3, 0);
            this.pnPossibleLot.Name = "pnPossibleLot";
            this.pnPossibleLot.Size = new Size(286, 22);
            this.pnPossibleLot.TabIndex = 114;
            // 
            // lblPossibleLotTitle
            // 
            this.lblPossibleLotTitle.AutoSize = true;
            this.lblPossibleLotTitle.Location = new Point(4, 4);
            this.lblPossibleLotTitle.Name = "lblPossibleLotTitle";
            this.lblPossibleLotTitle.Size = new Size(69, 13);
            this.lblPossibleLotTitle.TabIndex = 106;
            // 
            // lblPossibleLotExplain
            // 
            this.lblPossibleLotExplain.AutoSize = true;
            this.lblPossibleLotExplain.Location = new Point(159, 4);
            this.lblPossibleLotExplain.Name = "lblPossibleLotExplain";
            this.lblPossibleLotExplain.Size = new Size(100, 13);
            this.lblPossibleLotExplain.TabIndex = 106;
            // 
            // btnPossibleLot
            // 
            this.btnPossibleLot.BackColor = Color.Transparent;
            this.btnPossibleLot.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.btnPossibleLot.Location = new Point(85, 0);
            this.btnPossibleLot.Name = "btnPossibleLot";
            this.btnPossibleLot.ReadOnly = false;
            this.btnPossibleLot.Size = new Size(70, 20);
            this.btnPossibleLot.TabIndex = 109;
            this.btnPossibleLot.UseVisualStyleBackColor = true;
            // 
            // paneldtpExpiration
            // 
            this.paneldtpExpiration.Controls.Add(this.lblExecution);
            this.paneldtpExpiration.Controls.Add(this.lblExecutionTitle);
            this.paneldtpExpiration.Location = new Point(2, 99);
            this.paneldtpExpiration.Margin = new Padding(0);
            this.paneldtpExpiration.Name = "paneldtpExpiration";
            this.paneldtpExpiration.Size = new Size(300, 24);
            this.paneldtpExpiration.TabIndex = 2;
            this.paneldtpExpiration.Paint += new PaintEventHandler(this.CustomPanel_Paint);
            // 
            // lblExecution
            // 
            this.lblExecution.AutoSize = true;
            this.lblExecution.Location = new Point(104, 3);
            this.lblExecution.Margin = new Padding(3, 6, 3, 3);
            this.lblExecution.Name = "lblExecution";
            this.lblExecution.Padding = new Padding(3);
            this.lblExecution.Size = new Size(52, 23);
            this.lblExecution.TabIndex = 4;
            // 
            // lblExecutionTitle
            // 
            this.lblExecutionTitle.AutoSize = true;
            this.lblExecutionTitle.Location = new Point(7, 3);
            this.lblExecutionTitle.Margin = new Padding(3, 6, 3, 3);
            this.lblExecutionTitle.Name = "lblExecutionTitle";
            this.lblExecutionTitle.Padding = new Padding(3);
            this.lblExecutionTitle.Size = new Size(52, 23);
            this.lblExecutionTitle.TabIndex = 3;
            // 
            // customPanel2
            // 
            this.customPanel2.Controls.Add(this.txtHour);
            this.customPanel2.Controls.Add(this.txtMin);
            this.customPanel2.Controls.Add(this.lblHour);
            this.customPanel2.Controls.Add(this.lblMin);
            this.customPanel2.Controls.Add(this.lblTimeTitle);
            this.customPanel2.Location = new Point(2, 123);
            this.customPanel2.Margin = new Padding(0);
            this.customPanel2.Name = "customPanel2";
            this.customPanel2.Size = new Size(300, 24);
            this.customPanel2.TabIndex = 3;
            // 
            // txtHour
            // 
            this.txtHour.Location = new Point(107, 1);
            this.txtHour.Margin = new Padding(0);
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new Size(27, 22);
            this.txtHour.TabIndex = 5;
            this.txtHour.TextAlign = HorizontalAlignment.Right;
            // 
            // txtMin
            // 
            this.txtMin.Location = new Point(155, 1);
            this.txtMin.Margin = new Padding(0);
            this.txtMin.MaxLength = 2;
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new Size(27, 22);
            this.txtMin.TabIndex = 7;
            this.txtMin.TextAlign = HorizontalAlignment.Right;
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Location = new Point(136, 4);
            this.lblHour.Margin = new Padding(0);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new Size(26, 17);
            this.lblHour.TabIndex = 6;
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new Point(182, 4);
            this.lblMin.Margin = new Padding(3);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new Size(22, 17);
            this.lblMin.TabIndex = 8;
            // 
            // lblTimeTitle
            // 
            this.lblTimeTitle.AutoSize = true;
            this.lblTimeTitle.Location = new Point(7, 0);
            this.lblTimeTitle.Margin = new Padding(3, 6, 3, 3);
            this.lblTimeTitle.Name = "lblTimeTitle";
            this.lblTimeTitle.Padding = new Padding(3);
            this.lblTimeTitle.Size = new Size(52, 23);
            this.lblTimeTitle.TabIndex = 4;
            // 
            // customPanel3
            // 
            this.customPanel3.Controls.Add(this.lblRepeatStartTime);
            this.customPanel3.Controls.Add(this.dpRepeatStartTime);
            this.customPanel3.Location = new Point(2, 147);
            this.customPanel3.Margin = new Padding(0);
            this.customPanel3.Name = "customPanel3";
            this.customPanel3.Size = new Size(300, 24);
            this.customPanel3.TabIndex = 4;
            // 
            // lblRepeatStartTime
            // 
            this.lblRepeatStartTime.AutoSize = true;
            this.lblRepeatStartTime.Location = new Point(7, 1);
            this.lblRepeatStartTime.Margin = new Padding(3, 6, 3, 3);
            this.lblRepeatStartTime.Name = "lblRepeatStartTime";
            this.lblRepeatStartTime.Padding = new Padding(3);
            this.lblRepeatStartTime.Size = new Size(52, 23);
            this.lblRepeatStartTime.TabIndex = 4;
            // 
            // dpRepeatStartTime
            // 
            this.dpRepeatStartTime.BackColor = Color.White;
            this.dpRepeatStartTime.Enable = true;
            this.dpRepeatStartTime.EnableHolidays = false;
            this.dpRepeatStartTime.Holidays = ((List<DateTime>)(resources.GetObject("dpRepeatStartTime.Holidays")));
            this.dpRepeatStartTime.HolidaysColor = Color.Red;
            this.dpRepeatStartTime.IsManualGetDate = false;
            this.dpRepeatStartTime.Location = new Point(107, 1);
            this.dpRepeatStartTime.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dpRepeatStartTime.MaximumSize = new Size(1000, 20);
            this.dpRepeatStartTime.MinDate = new DateTime(0L);
            this.dpRepeatStartTime.MinimumSize = new Size(0, 20);
            this.dpRepeatStartTime.Name = "dpRepeatStartTime";
            this.dpRepeatStartTime.RightToLeft = RightToLeft.No;
            this.dpRepeatStartTime.SelectedDayText = null;
            this.dpRepeatStartTime.SelectedDayValue = new DateTime(0L);
            this.dpRepeatStartTime.Size = new Size(100, 20);
            this.dpRepeatStartTime.TabIndex = 0;
            // 
            // customPanel4
            // 
            this.customPanel4.Controls.Add(this.dpRepeatEndTime);
            this.customPanel4.Controls.Add(this.lblRepeatEndTime);
            this.customPanel4.Location = new Point(2, 171);
            this.customPanel4.Margin = new Padding(0);
            this.customPanel4.Name = "customPanel4";
            this.customPanel4.Size = new Size(300, 24);
            this.customPanel4.TabIndex = 5;
            // 
            // lblRepeatEndTime
            // 
            this.lblRepeatEndTime.AutoSize = true;
            this.lblRepeatEndTime.Location = new Point(7, -1);
            this.lblRepeatEndTime.Margin = new Padding(3, 6, 3, 3);
            this.lblRepeatEndTime.Name = "lblRepeatEndTime";
            this.lblRepeatEndTime.Padding = new Padding(3);
            this.lblRepeatEndTime.Size = new Size(52, 23);
            this.lblRepeatEndTime.TabIndex = 3;
            // 
            // pnlIFDoneOCO
            // 
            this.pnlIFDoneOCO.AutoSize = true;
            this.pnlIFDoneOCO.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlIFDoneOCO.Controls.Add(this.limitGroupBox);
            this.pnlIFDoneOCO.Controls.Add(this.stop_trailGroupBox);
            this.pnlIFDoneOCO.Location = new Point(5, 198);
            this.pnlIFDoneOCO.Name = "pnlIFDoneOCO";
            this.pnlIFDoneOCO.Size = new Size(294, 136);
            this.pnlIFDoneOCO.TabIndex = 6;
            // 
            // limitGroupBox
            // 
            this.limitGroupBox.BorderColor = Color.Black;
            this.limitGroupBox.BorderSize = 1;
            this.limitGroupBox.Controls.Add(this.limitCheckBox);
            this.limitGroupBox.Controls.Add(this.limitNumbericUpDown);
            this.limitGroupBox.Controls.Add(this.limitClearButton);
            this.limitGroupBox.Controls.Add(this.limitAddButton);
            this.limitGroupBox.Controls.Add(this.limitSubButton);
            this.limitGroupBox.Location = new Point(1, 1);
            this.limitGroupBox.Name = "limitGroupBox";
            this.limitGroupBox.Size = new Size(143, 132);
            this.limitGroupBox.TabIndex = 0;
            this.limitGroupBox.TextColor = Color.Black;
            // 
            // limitCheckBox
            // 
            this.limitCheckBox.AutoSize = true;
            this.limitCheckBox.DisableForeColor = Color.Empty;
            this.limitCheckBox.Location = new Point(5, 6);
            this.limitCheckBox.Name = "limitCheckBox";
            this.limitCheckBox.Size = new Size(44, 16);
            this.limitCheckBox.TabIndex = 0;
            this.limitCheckBox.Enabled = false;
            this.limitCheckBox.UseVisualStyleBackColor = true;
            // 
            // limitNumbericUpDown
            // 
            this.limitNumbericUpDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.limitNumbericUpDown.DecimalPlaceFormat = 0;
            this.limitNumbericUpDown.ImeMode = ImeMode.Disable;
            this.limitNumbericUpDown.Location = new Point(5, 85);
            this.limitNumbericUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.limitNumbericUpDown.Name = "limitNumbericUpDown";
            this.limitNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.limitNumbericUpDown.Size = new Size(66, 22);
            this.limitNumbericUpDown.TabIndex = 1;
            this.limitNumbericUpDown.TextAlign = HorizontalAlignment.Right;
            this.limitNumbericUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // limitClearButton
            // 
            this.limitClearButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.limitClearButton.BackColor = Color.Transparent;
            this.limitClearButton.Location = new Point(73, 85);
            this.limitClearButton.Name = "limitClearButton";
            this.limitClearButton.ReadOnly = false;
            this.limitClearButton.Size = new Size(66, 21);
            this.limitClearButton.TabIndex = 2;
            this.limitClearButton.UseVisualStyleBackColor = true;
            this.limitClearButton.Click += new EventHandler(this.btnValue_Click);
            // 
            // limitAddButton
            // 
            this.limitAddButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.limitAddButton.BackColor = Color.Transparent;
            this.limitAddButton.Location = new Point(4, 107);
            this.limitAddButton.Name = "limitAddButton";
            this.limitAddButton.ReadOnly = false;
            this.limitAddButton.Size = new Size(66, 21);
            this.limitAddButton.TabIndex = 3;
            this.limitAddButton.UseVisualStyleBackColor = true;
            this.limitAddButton.Click += new EventHandler(this.btnValue_Click);
            // 
            // limitSubButton
            // 
            this.limitSubButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.limitSubButton.BackColor = Color.Transparent;
            this.limitSubButton.Location = new Point(73, 107);
            this.limitSubButton.Name = "limitSubButton";
            this.limitSubButton.ReadOnly = false;
            this.limitSubButton.Size = new Size(66, 21);
            this.limitSubButton.TabIndex = 4;
            this.limitSubButton.UseVisualStyleBackColor = true;
            this.limitSubButton.Click += new EventHandler(this.btnValue_Click);
            // 
            // stop_trailGroupBox
            // 
            this.stop_trailGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.stop_trailGroupBox.AutoSize = true;
            this.stop_trailGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.stop_trailGroupBox.BorderColor = Color.Black;
            this.stop_trailGroupBox.BorderSize = 1;
            this.stop_trailGroupBox.Controls.Add(this.flStopTrail);
            this.stop_trailGroupBox.Location = new Point(143, 1);
            this.stop_trailGroupBox.Name = "stop_trailGroupBox";
            this.stop_trailGroupBox.Size = new Size(150, 107);
            this.stop_trailGroupBox.TabIndex = 1;
            this.stop_trailGroupBox.TextColor = Color.Black;
            // 
            // flStopTrail
            // 
            this.flStopTrail.AutoSize = true;
            this.flStopTrail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flStopTrail.Controls.Add(this.stop_trailCheckBox);
            this.flStopTrail.Controls.Add(this.flowLayoutPanel1);
            this.flStopTrail.Controls.Add(this.customPanel1);
            this.flStopTrail.FlowDirection = FlowDirection.TopDown;
            this.flStopTrail.Location = new Point(3, 3);
            this.flStopTrail.Margin = new Padding(3, 1, 3, 1);
            this.flStopTrail.Name = "flStopTrail";
            this.flStopTrail.Size = new Size(144, 103);
            this.flStopTrail.TabIndex = 9;
            // 
            // stop_trailCheckBox
            // 
            this.stop_trailCheckBox.AutoSize = true;
            this.stop_trailCheckBox.DisableForeColor = Color.Empty;
            this.stop_trailCheckBox.Location = new Point(3, 0);
            this.stop_trailCheckBox.Margin = new Padding(3, 0, 3, 0);
            this.stop_trailCheckBox.Name = "stop_trailCheckBox";
            this.stop_trailCheckBox.Size = new Size(105, 16);
            this.stop_trailCheckBox.TabIndex = 0;
            this.stop_trailCheckBox.Enabled = false;
            this.stop_trailCheckBox.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.stopLossRadButton);
            this.flowLayoutPanel1.Controls.Add(this.trailRadButton);
            this.flowLayoutPanel1.Controls.Add(this.bidAskStopRadButton);
            this.flowLayoutPanel1.Location = new Point(3, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(133, 32);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // stopLossRadButton
            // 
            this.stopLossRadButton.AutoSize = true;
            this.stopLossRadButton.Checked = true;
            this.stopLossRadButton.Enabled = false;
            this.stopLossRadButton.DisableForeColor = Color.Empty;
            this.stopLossRadButton.Location = new Point(3, 3);
            this.stopLossRadButton.Name = "stopLossRadButton";
            this.stopLossRadButton.Size = new Size(75, 13);
            this.stopLossRadButton.TabIndex = 1;
            this.stopLossRadButton.TabStop = true;
            this.stopLossRadButton.UseVisualStyleBackColor = true;
            this.stopLossRadButton.CheckedChanged += new EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // trailRadButton
            // 
            this.trailRadButton.AutoSize = true;
            this.trailRadButton.DisableForeColor = Color.Empty;
            this.flowLayoutPanel1.SetFlowBreak(this.trailRadButton, true);
            this.trailRadButton.Location = new Point(84, 3);
            this.trailRadButton.Name = "trailRadButton";
            this.trailRadButton.Size = new Size(46, 13);
            this.trailRadButton.TabIndex = 2;
            this.trailRadButton.Enabled = false;
            this.trailRadButton.UseVisualStyleBackColor = true;
            this.trailRadButton.CheckedChanged += new EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // bidAskStopRadButton
            // 
            this.bidAskStopRadButton.AutoSize = true;
            this.bidAskStopRadButton.DisableForeColor = Color.Empty;
            this.bidAskStopRadButton.Location = new Point(3, 19);
            this.bidAskStopRadButton.Margin = new Padding(3, 0, 3, 0);
            this.bidAskStopRadButton.Name = "bidAskStopRadButton";
            this.bidAskStopRadButton.Size = new Size(89, 13);
            this.bidAskStopRadButton.TabIndex = 3;
            this.bidAskStopRadButton.UseVisualStyleBackColor = true;
            this.bidAskStopRadButton.Enabled = false;
            this.bidAskStopRadButton.CheckedChanged += new EventHandler(this.stopLoss_TrailRadioButton_CheckedChanged);
            // 
            // customPanel1
            // 
            this.customPanel1.AutoSize = true;
            this.customPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.customPanel1.Controls.Add(this.trailSubButton);
            this.customPanel1.Controls.Add(this.trailNumbericUpDown);
            this.customPanel1.Controls.Add(this.trailAddButton);
            this.customPanel1.Controls.Add(this.stop_trailClearButton);
            this.customPanel1.Controls.Add(this.stoplossNumbericUpDown);
            this.customPanel1.Location = new Point(3, 54);
            this.customPanel1.Margin = new Padding(3, 0, 3, 0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new Size(138, 49);
            this.customPanel1.TabIndex = 7;
            // 
            // trailSubButton
            // 
            this.trailSubButton.BackColor = Color.Transparent;
            this.trailSubButton.Location = new Point(69, 25);
            this.trailSubButton.Name = "trailSubButton";
            this.trailSubButton.ReadOnly = false;
            this.trailSubButton.Size = new Size(66, 21);
            this.trailSubButton.TabIndex = 6;
            this.trailSubButton.UseVisualStyleBackColor = true;
            this.trailSubButton.Click += new EventHandler(this.btnValue_Click);
            // 
            // trailNumbericUpDown
            // 
            this.trailNumbericUpDown.DecimalPlaceFormat = 0;
            this.trailNumbericUpDown.ImeMode = ImeMode.Disable;
            this.trailNumbericUpDown.Location = new Point(1, 4);
            this.trailNumbericUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.trailNumbericUpDown.Name = "trailNumbericUpDown";
            this.trailNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.trailNumbericUpDown.Size = new Size(66, 22);
            this.trailNumbericUpDown.TabIndex = 3;
            this.trailNumbericUpDown.TextAlign = HorizontalAlignment.Right;
            this.trailNumbericUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.trailNumbericUpDown.Visible = false;
            // 
            // trailAddButton
            // 
            this.trailAddButton.BackColor = Color.Transparent;
            this.trailAddButton.Location = new Point(1, 25);
            this.trailAddButton.Name = "trailAddButton";
            this.trailAddButton.ReadOnly = false;
            this.trailAddButton.Size = new Size(66, 21);
            this.trailAddButton.TabIndex = 5;
            this.trailAddButton.UseVisualStyleBackColor = true;
            this.trailAddButton.Click += new EventHandler(this.btnValue_Click);
            // 
            // stop_trailClearButton
            // 
            this.stop_trailClearButton.BackColor = Color.Transparent;
            this.stop_trailClearButton.Location = new Point(69, 2);
            this.stop_trailClearButton.Name = "stop_trailClearButton";
            this.stop_trailClearButton.ReadOnly = false;
            this.stop_trailClearButton.Size = new Size(66, 21);
            this.stop_trailClearButton.TabIndex = 4;
            this.stop_trailClearButton.UseVisualStyleBackColor = true;
            this.stop_trailClearButton.Click += new EventHandler(this.btnValue_Click);
            // 
            // stoplossNumbericUpDown
            // 
            this.stoplossNumbericUpDown.DecimalPlaceFormat = 0;
            this.stoplossNumbericUpDown.ImeMode = ImeMode.Disable;
            this.stoplossNumbericUpDown.Location = new Point(1, 4);
            this.stoplossNumbericUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.stoplossNumbericUpDown.Name = "stoplossNumbericUpDown";
            this.stoplossNumbericUpDown.NeedToResetValueWhenTextEmpty = true;
            this.stoplossNumbericUpDown.Size = new Size(66, 22);
            this.stoplossNumbericUpDown.TabIndex = 3;
            this.stoplossNumbericUpDown.TextAlign = HorizontalAlignment.Right;
            this.stoplossNumbericUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = AnchorStyles.Top;
            this.panelBottom.Controls.Add(this.btnOrder);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.chbDisplayConfirm);
            this.panelBottom.Controls.Add(this.lblinkNote);
            this.panelBottom.Location = new Point(2, 337);
            this.panelBottom.Margin = new Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(312, 56);
            this.panelBottom.TabIndex = 7;
            this.panelBottom.MouseLeave += new EventHandler(this.panelBottom_MouseLeave);
            this.panelBottom.MouseMove += new MouseEventHandler(this.panelBottom_MouseMove);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Location = new Point(169, 25);
            this.btnCancel.Margin = new Padding(3, 3, 20, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new Size(100, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // toolTipHRSFX06000
            // 
            this.toolTipHRSFX06000.ShowAlways = true;
            // 
            // ctmnsLotList
            // 
            this.ctmnsLotList.ImageScalingSize = new Size(20, 20);
            this.ctmnsLotList.Name = "ctmnsLotList";
            this.ctmnsLotList.Size = new Size(61, 4);
            this.ctmnsLotList.ItemClicked += new ToolStripItemClickedEventHandler(this.ctmnsLotList_ItemClicked);
            // 
            // dpRepeatEndTime
            // 
            this.dpRepeatEndTime.BackColor = Color.White;
            this.dpRepeatEndTime.Enable = true;
            this.dpRepeatEndTime.EnableHolidays = false;
            this.dpRepeatEndTime.Holidays = ((List<DateTime>)(resources.GetObject("dpRepeatEndTime.Holidays")));
            this.dpRepeatEndTime.HolidaysColor = Color.Red;
            this.dpRepeatEndTime.IsManualGetDate = false;
            this.dpRepeatEndTime.Location = new Point(107, 2);
            this.dpRepeatEndTime.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.dpRepeatEndTime.MaximumSize = new Size(1000, 20);
            this.dpRepeatEndTime.MinDate = new DateTime(0L);
            this.dpRepeatEndTime.MinimumSize = new Size(0, 20);
            this.dpRepeatEndTime.Name = "dpRepeatEndTime";
            this.dpRepeatEndTime.RightToLeft = RightToLeft.No;
            this.dpRepeatEndTime.SelectedDayText = null;
            this.dpRepeatEndTime.SelectedDayValue = new DateTime(0L);
            this.dpRepeatEndTime.Size = new Size(100, 20);
            this.dpRepeatEndTime.TabIndex = 0;
            // 
            // HRSFX069000
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(323, 492);
            this.Controls.Add(this.panelCurrencyPairBox);
            this.Controls.Add(this.flPanelTop);
            this.DetachedSizeForShowDialog = new Size(313, 301);
            this.DoubleBuffered = true;
            this.Name = "HRSFX069000";
            this.PLocation = new Point(15, 15);
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.HRSFX069000_Load);
            this.Controls.SetChildIndex(this.flPanelTop, 0);
            this.Controls.SetChildIndex(this.panelCurrencyPairBox, 0);
            this.Controls.SetChildIndex(this.mdidlg, 0);
            this.contextMenuStripAlertSetting.ResumeLayout(false);
            this.flPanelTop.ResumeLayout(false);
            this.flPanelTop.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.pnPossibleLot.ResumeLayout(false);
            this.pnPossibleLot.PerformLayout();
            this.sellBuyPanel.ResumeLayout(false);
            this.sellBuyPanel.PerformLayout();
            this.crossOrderPanel.ResumeLayout(false);
            this.crossOrderPanel.PerformLayout();
            this.lotNumberPanel.ResumeLayout(false);
            this.lotNumberPanel.PerformLayout();
            this.paneldtpExpiration.ResumeLayout(false);
            this.paneldtpExpiration.PerformLayout();
            this.customPanel2.ResumeLayout(false);
            this.customPanel2.PerformLayout();
            this.customPanel3.ResumeLayout(false);
            this.customPanel3.PerformLayout();
            this.customPanel4.ResumeLayout(false);
            this.customPanel4.PerformLayout();
            this.pnlIFDoneOCO.ResumeLayout(false);
            this.pnlIFDoneOCO.PerformLayout();
            this.limitGroupBox.ResumeLayout(false);
            this.limitGroupBox.PerformLayout();
            this.stop_trailGroupBox.ResumeLayout(false);
            this.stop_trailGroupBox.PerformLayout();
            this.flStopTrail.ResumeLayout(false);
            this.flStopTrail.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.customPanel1.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private delegate void ProgressData();
    }
}
