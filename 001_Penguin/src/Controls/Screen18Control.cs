using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls.Components;
using Penguin.Data;
using Penguin.Forms;

namespace Penguin.Controls
{
    /// <summary>
    /// One tile of the rate panel (HRSFX020000): the pair name, the sell (bid) and buy (ask) rate
    /// boxes, the high, low and change line, and the lot. A click on a rate box orders by the
    /// panel's order method: 0 normal and 1 streaming open the order window, 8 opens the quick
    /// order, and 2 to 7 send a one-click order at once (2 market, 3 IF limit, 4 IF stop, 5 IF
    /// trail, 6 OCO stop, 7 OCO trail), built like the rate list's one-click order. A tile that is
    /// dragged to another window hands over its pair through GetRateData().id.
    /// </summary>
    public class Screen18Control : UserControl
    {
        #region Const
        private const int ORDER_METHOD_NORMAL = 0;
        private const int ORDER_METHOD_STREAMING = 1;
        private const int ORDER_METHOD_QUICK = 8;
        private const int DISPLAY_MODE_LOT = 1;
        private const int DISPLAY_MODE_LABEL = 2;
        private const int DISPLAY_MODE_LABEL_LOT = 3;
        private const string SIDE_BUY = "1";
        private const string SIDE_SELL = "2";
        #endregion

        #region Fields
        private readonly CultureInfo _culInfo;
        private readonly int _theme;
        private RateItem _data = new RateItem();
        private int _index;
        private int _orderMethod;
        private bool _showTooltip = true;
        private bool _isUpdatingLot;

        private Color _generalBackColor;
        private Color _generalTextColor;
        private Color _headerBackColor;
        private Color _headerTextColor;

        private TableLayoutPanel tlMain;
        private Label lblCurrencyPair;
        private CtrlCurrency currencySell;
        private CtrlCurrency currencyBuy;
        private Label lblHighLow;
        private PCNumericUpDown nudLot;
        private ToolTip toolTip;
        private IContainer components;
        #endregion

        public Screen18Control(CultureInfo culInfo, int theme)
        {
            _culInfo = culInfo;
            _theme = theme;
            InitializeComponent();
            loadColor();
        }

        #region Properties
        public RateItem Data
        {
            get { return _data; }
            set
            {
                _data = value ?? new RateItem();
                lblCurrencyPair.Text = _data.currencyPair;
                updateBidAsk(_data.bidValue, _data.askValue);
                updateLotValue(_data.lotValue, false);
            }
        }

        /// <summary>
        /// The tile's position in the panel when it was created.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public RateItem GetRateData()
        {
            return _data;
        }
        #endregion

        #region Display
        /// <summary>
        /// Shows the rates in the two boxes; an empty rate shows the placeholder.
        /// </summary>
        public void updateBidAsk(string bid, string ask)
        {
            _data.bidValue = bid ?? string.Empty;
            _data.askValue = ask ?? string.Empty;
            ShowRate(currencySell, _data.bidValue);
            ShowRate(currencyBuy, _data.askValue);
        }

        public void UpdateHighLow(string high, string low, string changeRatio)
        {
            lblHighLow.Text = string.Format("H {0}  L {1}  {2}", high, low, changeRatio);
        }

        /// <summary>
        /// Sets the lot box; -1 empties it. When notify is true the new lot is also stored for
        /// the pair, as a lot typed by the user is.
        /// </summary>
        public void updateLotValue(decimal lot, bool notify)
        {
            _isUpdatingLot = true;
            _data.lotValue = lot;
            if (lot < 0)
            {
                nudLot.Text = string.Empty;
            }
            else
            {
                nudLot.Value = Math.Min(Math.Max(lot, nudLot.Minimum), nudLot.Maximum);
            }
            _isUpdatingLot = false;
            if (notify)
            {
                StoreLot();
            }
        }

        public void ShowHideNumericUpDown(bool show)
        {
            nudLot.Visible = show;
        }

        public void showHideTooltip(bool show)
        {
            _showTooltip = show;
            toolTip.Active = show;
        }

        /// <summary>
        /// 0 flashes the background of a moving rate, 1 changes only its text colour; the panel
        /// drives the colours, the tile keeps the method.
        /// </summary>
        public void showHideImage(int displayMethod)
        {
            _data.showImage = displayMethod;
        }

        public void setOrderMethod(int orderMethod)
        {
            _orderMethod = orderMethod;
            _data.orderMethod = orderMethod;
        }

        /// <summary>
        /// Display modes: 0 rates only, 1 with the lot, 2 with high, low and change, 3 with both.
        /// </summary>
        public void showHideLotBar(int displayMode, int oldDisplayMode)
        {
            _data.showLotBar = displayMode;
            bool showLabel = displayMode == DISPLAY_MODE_LABEL || displayMode == DISPLAY_MODE_LABEL_LOT;
            bool showLot = displayMode == DISPLAY_MODE_LOT || displayMode == DISPLAY_MODE_LABEL_LOT;
            tlMain.RowStyles[2].Height = showLabel ? 18 : 0;
            tlMain.RowStyles[3].Height = showLot ? 24 : 0;
            lblHighLow.Visible = showLabel;
            nudLot.Parent.Visible = showLot;
        }

        /// <summary>
        /// Fits the rate boxes' font to the tile's size.
        /// </summary>
        public void UpdateComponentSize()
        {
            float size = Math.Max(8f, Math.Min(Height / 7f, Width / 18f));
            lblCurrencyPair.Font = new Font(ThemeManager.GetInstance().FontNormal.FontFamily, Math.Max(8f, size * 0.8f), FontStyle.Bold);
            currencySell.Font = currencyBuy.Font = new Font(ThemeManager.GetInstance().FontNormal.FontFamily, size);
            tlMain.PerformLayout();
        }

        public void focusNumericInputControl()
        {
            if (nudLot.Visible)
            {
                nudLot.Focus();
            }
        }

        public void clearData()
        {
            _data = new RateItem();
            updateBidAsk(string.Empty, string.Empty);
            lblHighLow.Text = string.Empty;
        }
        #endregion

        #region Colours
        /// <summary>
        /// Takes the rate panel colours of the current design setting.
        /// </summary>
        public void loadColor()
        {
            ColorModel colors = ColorSetting.CurrentThemeSetting;
            _generalBackColor = colors.RPGeneralBackgroundColor;
            _generalTextColor = colors.RPGeneralTextColor;
            _headerBackColor = colors.RPHeaderBackgroundColor;
            _headerTextColor = colors.RPHeaderTextColor;

            BackColor = tlMain.BackColor = _generalBackColor;
            lblCurrencyPair.BackColor = _headerBackColor;
            lblCurrencyPair.ForeColor = _headerTextColor;
            lblHighLow.ForeColor = _generalTextColor;
            setDefaultBidBg();
            setDefaultAskBg();
        }

        public void UpdateBidColor(Color backColor, Color textColor)
        {
            currencySell.BackGroundColor = backColor;
            currencySell.TextColor = textColor;
        }

        public void UpdateAskColor(Color backColor, Color textColor)
        {
            currencyBuy.BackGroundColor = backColor;
            currencyBuy.TextColor = textColor;
        }

        public void UpdateBidTextColor(Color textColor)
        {
            currencySell.TextColor = textColor;
        }

        public void UpdateAskTextColor(Color textColor)
        {
            currencyBuy.TextColor = textColor;
        }

        public void setDefaultBidBg()
        {
            UpdateBidColor(_generalBackColor, _generalTextColor);
        }

        public void setDefaultAskBg()
        {
            UpdateAskColor(_generalBackColor, _generalTextColor);
        }
        #endregion

        #region Order
        private void currencySell_Click(object sender, EventArgs e)
        {
            OrderAtRate(SIDE_SELL, _data.bidValue);
        }

        private void currencyBuy_Click(object sender, EventArgs e)
        {
            OrderAtRate(SIDE_BUY, _data.askValue);
        }

        /// <summary>
        /// The order windows take the side clicked in their own coding (Common.SELL / Common.BUY).
        /// </summary>
        private void OrderAtRate(string side, string rate)
        {
            MDIForm owner = FindForm() as MDIForm;
            Penguin.Forms.HRSFX002000 main = Workspace.Parent as Penguin.Forms.HRSFX002000;
            if (main == null)
            {
                return;
            }

            OrderItem item = new OrderItem();
            item.currencyPairCode = _data.id;
            item.currencyPairText = _data.currencyPair;
            item.lotValue = _data.lotValue < 0 ? string.Empty : _data.lotValue.ToString();
            item.orderType = side == SIDE_SELL ? Common.SELL : Common.BUY;

            switch (_orderMethod)
            {
                case ORDER_METHOD_QUICK:
                    main.OpenQuickOrder(item, owner);
                    break;
                case ORDER_METHOD_NORMAL:
                case ORDER_METHOD_STREAMING:
                    item.orderMethod = _orderMethod == ORDER_METHOD_STREAMING ? 5 : -1;
                    main.OrderBuy(item, owner);
                    break;
                default:
                    SendOneClickOrder(side, owner);
                    break;
            }
        }

        /// <summary>
        /// Sends the one-click order of the current method for the tile's lot. An empty or zero
        /// lot is refused with CMERR05, and a trail method with no trail pip for the pair with
        /// CMERR06.
        /// </summary>
        private void SendOneClickOrder(string side, MasterForm owner)
        {
            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.HRSFX021000));
            if (_data.lotValue <= 0)
            {
                CommonUtility.ShowMessage(rm.GetString("CMERR05", _culInfo), "CMERR05", string.Format(rm.GetString("DGV_CMERR05", _culInfo), Environment.NewLine), owner);
                return;
            }

            List<InputOrder> orders = GetOneClickOrders(_data.id, side, _data.lotValue.ToString(), _orderMethod);
            if (orders == null)
            {
                CommonUtility.ShowMessage(rm.GetString("CMERR06", _culInfo), "CMERR06", string.Format(rm.GetString("DGV_CMERR06", _culInfo), Environment.NewLine), owner);
                return;
            }

            if (orders.Count == 1)
            {
                orders[0] = JsonData.CheckNewOrderTypeAndSetClientRate(orders[0]);
            }
            else
            {
                orders = JsonData.MakeInputOrderDtoForIFD(orders);
            }
            OrderInFlight<InputOrder> order = new OrderInFlight<InputOrder>();
            order.recentOrders = orders;
            order.resultNotifier = new OrderResultWatcher(owner, ShowOrder, ShowSuccessMessage);
            order.resultNotifier.MarkBusy();

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += bgwOrder_DoWork;
            worker.RunWorkerCompleted += bgwOrder_RunWorkerCompleted;
            worker.RunWorkerAsync(order);
        }

        /// <summary>
        /// The legs of a one-click order: the trade itself, then for methods 3 to 5 one opposite
        /// settling leg (limit, stop or trail) and for 6 and 7 two (limit and stop or trail), given
        /// as the pair's pip settings. Returns null when a trail leg is needed and the pair has no
        /// trail pip.
        /// </summary>
        public static List<InputOrder> GetOneClickOrders(string symbolCode, string side, string lot, int orderMethod)
        {
            CURRENCYPAIR cp = CurencyPairs.Instance().Master.Find(cur => cur.SymbolCode == symbolCode) ?? new CURRENCYPAIR();
            if ((orderMethod == 5 || orderMethod == 7) && string.IsNullOrEmpty(cp.TrailPip))
            {
                return null;
            }

            string otherSide = side == SIDE_BUY ? SIDE_SELL : SIDE_BUY;
            InputOrder trade = new InputOrder();
            trade.OrderSubId = "1";
            trade.SymbolCode = symbolCode;
            trade.OrderQty = lot;
            trade.OrderType = "1";
            trade.Side = side;
            int crossOrder = InitValueSetting.Instance().PipCrossOrder;
            if (crossOrder == 1)
            {
                trade.OpenClose = "1";
            }
            else if (crossOrder == 2)
            {
                trade.OpenClose = "3";
            }
            trade.Straddle = crossOrder.ToString();

            List<InputOrder> list = new List<InputOrder> { trade };
            switch (orderMethod)
            {
                case 3:
                case 4:
                case 5:
                    trade.OrderSubId = "4";
                    list[0] = trade;
                    list.Add(SettlingLeg("10", orderMethod == 3 ? "2" : orderMethod == 4 ? "3" : "9", otherSide, cp, true));
                    break;
                case 6:
                case 7:
                    trade.OrderSubId = "13";
                    list[0] = trade;
                    list.Add(SettlingLeg("14", "2", otherSide, cp, true));
                    list.Add(SettlingLeg("15", orderMethod == 6 ? "3" : "9", otherSide, cp, false));
                    break;
            }
            return list;
        }

        /// <summary>
        /// A settling leg: a limit takes LimitPip and a stop StopPip as its pip spread, a trail
        /// (order type 9) takes TrailPip as its adjustment.
        /// </summary>
        private static InputOrder SettlingLeg(string subId, string orderType, string side, CURRENCYPAIR cp, bool withExpire)
        {
            InputOrder leg = new InputOrder();
            leg.OrderSubId = subId;
            leg.OrderType = orderType;
            leg.OpenClose = "2";
            leg.Side = side;
            if (withExpire)
            {
                leg.OrderExpireType = "3";
            }
            if (orderType == "9")
            {
                leg.AdjPrice = cp.TrailPip;
            }
            else
            {
                leg.PipSpread = orderType == "2" ? cp.LimitPip : cp.StopPip;
            }
            return leg;
        }

        private void bgwOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            OrderInFlight<InputOrder> order = (OrderInFlight<InputOrder>)e.Argument;
            string code;
            string msg;
            decimal healthMsec;
            string orderId;
            if (order.recentOrders.Count == 1)
            {
                JsonData.SendOrder(order.recentOrders[0], out code, out msg, out healthMsec, out orderId);
            }
            else
            {
                JsonData.SendOrder(order.recentOrders, out code, out msg, out healthMsec, out orderId);
            }
            order._errorCode = code ?? string.Empty;
            order._errMsg = msg;
            order._paramErrors.Add(orderId);
            e.Result = order;
        }

        /// <summary>
        /// As the rate list does: an accepted order ("6") is watched until the ORD push reports
        /// it (ShowOrder / ShowSuccessMessage), a refused one ("ERR") shows the server's message
        /// in the error dialog, any other code its order message.
        /// </summary>
        private void bgwOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MasterForm owner = FindForm() as MasterForm;
            if (e.Error != null)
            {
                if (!IsDisposed && owner != null)
                {
                    CommonUtility.ShowErrorDialog(_culInfo, e.Error.Message, owner);
                }
                return;
            }
            OrderInFlight<InputOrder> order = (OrderInFlight<InputOrder>)e.Result;
            if (order._errorCode == ApplicationErrorCode.API_ERROR_CODE_SUCCESS)
            {
                order.resultNotifier.Watch(order._paramErrors, 3000);
                return;
            }
            order.resultNotifier.Stop();
            if (IsDisposed || owner == null)
            {
                return;
            }
            if (order._errorCode == ApplicationErrorCode.OPERATOR_CANCEL)
            {
                CommonUtility.ShowErrorDialog(_culInfo, order._errMsg, owner);
            }
            else if (!string.IsNullOrEmpty(order._errorCode))
            {
                ResourceManager orderMessages = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                ResourceManager texts = new ResourceManager(typeof(Penguin.Languages.CMTXT));
                CommonUtility.ShowMessage(orderMessages.GetString(order._errorCode, _culInfo), texts.GetString(order._errorCode, _culInfo), order._errMsg, owner);
            }
        }

        /// <summary>
        /// The execution of a one-click order, shown when the acceptance message is on.
        /// </summary>
        private void ShowOrder(OrderOutcome report)
        {
            MasterForm owner = FindForm() as MasterForm;
            if (owner != null && OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
            {
                CommonUtility.ShowOrderResult(report, _culInfo, owner);
            }
        }

        /// <summary>
        /// The order was accepted but not executed within the wait.
        /// </summary>
        private void ShowSuccessMessage()
        {
            MasterForm owner = FindForm() as MasterForm;
            if (owner != null && !IsDisposed && OperationSetting.Instance().ShowDealAcceptanceMsg == 1)
            {
                ResourceManager orderMessages = new ResourceManager(typeof(Penguin.Languages.OrderMessages));
                CommonUtility.ShowMessage(orderMessages.GetString("msg_02_095", _culInfo), null, orderMessages.GetString("msg_02_003", _culInfo), owner);
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Splits a rate as the streaming boxes do: "118.367" shows as "118.", "36" large and
        /// "7"; a rate shorter than 5 characters shows the placeholder.
        /// </summary>
        private static void ShowRate(CtrlCurrency box, string rate)
        {
            if (string.IsNullOrEmpty(rate) || rate.Length < 5)
            {
                box.LblValueCurrency1 = CPublicConstants.SPACE_VALUE;
                box.LblValueCurrency2 = string.Empty;
                box.LblValueCurrency3 = string.Empty;
                return;
            }
            box.LblValueCurrency1 = rate.Substring(0, rate.Length - 3);
            box.LblValueCurrency2 = rate.Substring(rate.Length - 3, 2);
            box.LblValueCurrency3 = rate.Substring(rate.Length - 1, 1);
        }

        /// <summary>
        /// A lot typed in the tile becomes the pair's standard lot, which every open rate window
        /// then shows; this tile is skipped once, as it already shows it.
        /// </summary>
        private void nudLot_ValueChanged(object sender, EventArgs e)
        {
            if (_isUpdatingLot)
            {
                return;
            }
            _data.lotValue = nudLot.Value;
            StoreLot();
        }

        private void StoreLot()
        {
            HRSFX020000 panel = FindForm() as HRSFX020000;
            CURRENCYPAIR cp = CurencyPairs.Instance().Master.Find(cur => cur.SymbolCode == _data.id);
            if (cp == null)
            {
                return;
            }
            if (panel != null)
            {
                panel.CanUpdateLotValue = false;
            }
            cp.StardardLotNumber = _data.lotValue < 0 ? string.Empty : _data.lotValue.ToString();
            CurencyPairs.Instance().UpdateLotForCurrentData(cp);
        }

        /// <summary>
        /// A press on the pair name is a press on the tile, so the panel can drag it.
        /// </summary>
        private void lblCurrencyPair_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, lblCurrencyPair.Left + e.X, lblCurrencyPair.Top + e.Y, e.Delta));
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
            components = new Container();
            tlMain = new TableLayoutPanel();
            lblCurrencyPair = new Label();
            currencySell = new CtrlCurrency();
            currencyBuy = new CtrlCurrency();
            lblHighLow = new Label();
            nudLot = new PCNumericUpDown();
            Panel pnLot = new Panel();
            toolTip = new ToolTip(components);
            tlMain.SuspendLayout();
            SuspendLayout();
            // 
            // lblCurrencyPair
            // 
            lblCurrencyPair.Dock = DockStyle.Fill;
            lblCurrencyPair.Margin = new Padding(0);
            lblCurrencyPair.TextAlign = ContentAlignment.MiddleLeft;
            lblCurrencyPair.MouseDown += lblCurrencyPair_MouseDown;
            // 
            // currencySell, currencyBuy
            // 
            currencySell.Dock = DockStyle.Fill;
            currencySell.Margin = new Padding(1);
            currencySell.LblCurrencyName = "SELL";
            currencySell.Click += currencySell_Click;
            currencyBuy.Dock = DockStyle.Fill;
            currencyBuy.Margin = new Padding(1);
            currencyBuy.LblCurrencyName = "BUY";
            currencyBuy.Click += currencyBuy_Click;
            // 
            // lblHighLow
            // 
            lblHighLow.Dock = DockStyle.Fill;
            lblHighLow.Margin = new Padding(0);
            lblHighLow.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nudLot
            // 
            nudLot.Dock = DockStyle.Right;
            nudLot.Width = 90;
            nudLot.Maximum = 100000;
            nudLot.Minimum = 0;
            nudLot.TextAlign = HorizontalAlignment.Right;
            nudLot.ValueChanged += nudLot_ValueChanged;
            pnLot.Dock = DockStyle.Fill;
            pnLot.Margin = new Padding(0);
            pnLot.Controls.Add(nudLot);
            // 
            // tlMain
            // 
            tlMain.ColumnCount = 2;
            tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tlMain.RowCount = 4;
            tlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
            tlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 0f));
            tlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            tlMain.Controls.Add(lblCurrencyPair, 0, 0);
            tlMain.SetColumnSpan(lblCurrencyPair, 2);
            tlMain.Controls.Add(currencySell, 0, 1);
            tlMain.Controls.Add(currencyBuy, 1, 1);
            tlMain.Controls.Add(lblHighLow, 0, 2);
            tlMain.SetColumnSpan(lblHighLow, 2);
            tlMain.Controls.Add(pnLot, 0, 3);
            tlMain.SetColumnSpan(pnLot, 2);
            tlMain.Dock = DockStyle.Fill;
            tlMain.Margin = new Padding(0);
            // 
            // Screen18Control
            // 
            Controls.Add(tlMain);
            Margin = new Padding(3);
            Size = new Size(197, 91);
            tlMain.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
