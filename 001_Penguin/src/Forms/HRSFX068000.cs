/*
 * Runs a list-order window: a grid of fifteen fixed rows, each bound to a row of a DataTable, in
 * which the user picks a currency pair, a lot and two combo values, then sends the checked rows as
 * separate orders. Rate pushes from Raw.UpdateRate rewrite the bid, ask, spread and trade-unit
 * cells, and a timer fades a rise or fall color over six ticks. Three per-row lists (arrowBid,
 * arrowAsk, m_PreCrossOrder) run parallel to the table rows, so every add, delete, move and clear
 * updates them at the same index. The order button validates the lots, optionally asks for
 * confirmation, and hands the rows to a BackgroundWorker that sends them one by one, waits on a
 * watcher per accepted order, and closes the hidden form at the end. Column layout and filled rows
 * are saved to and restored from the application settings.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Order;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ThemeResource = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    /// <summary>
    /// The form builds on OrderForm, which supplies _culInfo, _theme, mdidlg,
    /// DetachedSizeForShowDialog and the setup, tooltip, font and setting methods overridden below.
    /// </summary>
    public class HRSFX068000 : OrderForm
    {
        /// <summary>
        /// Several of these strings are also written as literals in GetAllOrder, SaveSetting,
        /// UpdateData and UpdateLotValue, so renaming a grid or table column means changing both
        /// places.
        /// </summary>
        private const string COLUMN_TABLE_CHECKBOX = "colCheckBox";
        private const string COL_DELETE = "colDelete";
        private const string COL_CURRENCYPAIR = "ListOrder_colCurrencypair";
        private const string COL_BID = "ListOrder_colBID";
        private const string COL_ASK = "ListOrder_colAsk";
        private const string COL_SPREAD = "ListOrder_colSpread";
        private const string COL_LOT = "ListOrder_colLot";
        private const string COL_TRADE_UNIT = "ListOrder_colTradeUnit";
        private const string COL_STRADDLE = "ListOrder_colStraddle";
        private const string COL_SELL_BUY = "ListOrder_colSellBuy";
        /// <summary>
        /// The grid always holds this many rows: CreateTableRow adds them and DeleteRow appends an
        /// empty row for each one removed, so the count, and the length of the parallel lists,
        /// stays at fifteen.
        /// </summary>
        private const int ROW_NUMBER = 15;

        /// <summary>
        /// Holds, per row, the value of the combo column that the cross-order warning watches, as
        /// last accepted; -1 marks a row without a pair. It is indexed like _table.Rows, and
        /// cancelling the warning dialog puts these values back into the cells.
        /// </summary>
        private ArrayList m_PreCrossOrder;

        // For Arrow Change watch
        private List<int> arrowBid = new List<int>();
        /// <summary>
        /// Each entry is the fade step of one row's ask cell, from -6 to 6, set by LoadData on a
        /// price change and walked toward zero by AnimationAction_Tick; arrowBid does the same for
        /// the bid cell and both are kept the same length as _table.Rows.
        /// </summary>
        private List<int> arrowAsk = new List<int>();

        /// <summary>
        /// The values match the pixel widths that CreateGridView and CreateEditableColumn assign as
        /// literals, for example 58 for the bid and ask columns and 49 for the last two combo
        /// columns.
        /// </summary>
        public enum ColumnWidth
        {
            CurrencyPair = 115,
            Bid = 58,
            Ask = 58,
            Spread = 70,
            Lot = 76,
            Trade_Unit = 90,
            Straddle = 49,
            SellBuy = 49
        }

        #region Sending the rows
        /// <summary>
        /// One row's order on its way: the prepared order, its watcher, the send result and the
        /// order id the watcher waits for.
        /// </summary>
        private sealed class OrderData<T>
        {
            /// <summary>
            /// SendOrder puts exactly one prepared order here, and bgwOrder_DoWork sends only
            /// Orders[0].
            /// </summary>
            public List<T> Orders = new List<T>();
            /// <summary>
            /// Created on the UI thread inside bgwOrder_DoWork; rows that the loop never reaches
            /// because of a break keep null here.
            /// </summary>
            public OrderWatcher Watcher;
            /// <summary>
            /// Set from the send result and read again by the completion poll in bgwOrder_DoWork to
            /// decide whether this row must still be waited on.
            /// </summary>
            public string Result = string.Empty;
            public string Message = string.Empty;
            /// <summary>
            /// The single order id returned by the send, passed to the watcher's Wait when the
            /// first result branch is taken.
            /// </summary>
            public List<string> OrderIds = new List<string>();
        }

        /// <summary>
        /// The order-result watcher of one row (OrderResultWatcher): it reports the execution (ShowOrder) or the
        /// acceptance (ShowSuccess) and then counts as finished, as it does once stopped.
        /// </summary>
        private sealed class OrderWatcher
        {
            public delegate void ShowOrderHandler(OrderOutcome report);
            public delegate void ShowSuccessHandler();

            private readonly OrderResultWatcher watcher;

            /// <summary>
            /// Both callbacks are wrapped so IsFinished turns true before the form's handler runs;
            /// the completion poll then sees the row as done as soon as either report arrives.
            /// </summary>
            public OrderWatcher(Control owner, ShowOrderHandler showOrder, ShowSuccessHandler showSuccess)
            {
                watcher = new OrderResultWatcher(owner,
                    report => { IsFinished = true; showOrder(report); },
                    () => { IsFinished = true; showSuccess(); });
            }

            public bool IsFinished { get; private set; }

            /// <summary>
            /// Called right after construction and before the order is sent, so the watcher is
            /// already busy when the send result comes back.
            /// </summary>
            public void Start()
            {
                watcher.MarkBusy();
            }

            /// <summary>Waits at most timeout ms for the orders to be executed.</summary>
            public void Wait(List<string> orderIds, int timeout)
            {
                watcher.Watch(orderIds, timeout);
            }

            /// <summary>
            /// Setting IsFinished here lets the completion poll stop waiting for a row whose send
            /// was rejected or failed.
            /// </summary>
            public void Stop()
            {
                watcher.Stop();
                IsFinished = true;
            }
        }

        /// <summary>
        /// The order requests of the list (JsonData: NormalOrderService, result "6" accepted).
        /// </summary>
        internal static class OrderService
        {
            /// <summary>
            /// SendOrder stores the returned order, not the argument, so whatever JsonData adjusts
            /// is what gets sent.
            /// </summary>
            public static InputOrder PrepareOrder(InputOrder order)
            {
                return JsonData.CheckNewOrderTypeAndSetClientRate(order);
            }

            /// <summary>
            /// Called from the background worker thread, so nothing reached from here may touch
            /// controls directly.
            /// </summary>
            public static void SendOrder(InputOrder order, out string result, out string message, out string orderId)
            {
                JsonData.PCAPINormalOrder(order, out result, out message, out orderId);
            }
        }
        #endregion

        /// <summary>
        /// Both delegates are passed to Control.Invoke so the lambdas behind them run on the UI
        /// thread and their results come back to the worker.
        /// </summary>
        private delegate OrderWatcher CreateOrderWatcherDelegate();
        private delegate bool WaitAllOrderFinished();

        /// <summary>
        /// Resource set of this form; it supplies button and label texts, the empty-row text and
        /// the localized names of the combo enum values.
        /// </summary>
        private readonly System.Resources.ResourceManager _currentResource;
        /// <summary>
        /// Data-column names in chooser order; the first _numberColumn entries are the visible
        /// ones, and the delete and check columns are never in it.
        /// </summary>
        private StringCollection _columnsList = new StringCollection();
        /// <summary>
        /// Backing store of the grid, bound through DefaultView; the code assumes grid row i is
        /// table row i, for example when ComboBox_SelectedIndexChanged writes by the current cell's
        /// row index.
        /// </summary>
        private DataTable _table;

        private List<CURRENCYPAIR> _currencyPairList = new List<CURRENCYPAIR>();

        private string _serverReturnResult = string.Empty;
        private string _serverReturnMessage = string.Empty;
        /// <summary>
        /// btnOrder_Click acts only while this collection is empty.
        /// </summary>
        private StringCollection _orderIdsExcute = new StringCollection();

        /// <summary>
        /// The settings object last read by LoadSetting or LoadTemplate; RestoreColumn and
        /// RestoreRow read their data from it.
        /// </summary>
        private Penguin.AppCode.Data.Setting.ListOrderSetting _loadSetting;
        /// <summary>
        /// How many entries at the head of _columnsList are shown; GetDefaultColumn sets it to the
        /// full count and the column chooser or restored settings lower it.
        /// </summary>
        private int _numberColumn;
        private bool _enableTooltip;
        /// <summary>
        /// Header cell of the check column; it is checked while at least one row is checked and is
        /// unchecked when a click on it finds no row with a pair.
        /// </summary>
        private Penguin.Controls.DatagridViewCheckBoxHeaderCell _cbHeader;
        /// <summary>
        /// The confirmation table built by GetAllOrder when the order button is pressed; SendOrder
        /// turns each of its rows into one order.
        /// </summary>
        private DataTable _tableOrder;

        /// <summary>
        /// Set, together with resultCount, to the number of rows being sent when an order run
        /// starts.
        /// </summary>
        private int _messageCount;

        private Color _currencyPairsTextColor;

        private Color _commonTextColor;
        private Color _colorBgUp;
        private Color _colorBgDown;
        private Color _textColorUp;
        private Color _textColorDown;
        /// <summary>
        /// The latest rate push; Raw_UpdateRate stores it just before LoadData reads it.
        /// </summary>
        private PushRate newRate;
        /// <summary>
        /// Created and started in the Shown handler, stopped and disposed in FormClosed.
        /// </summary>
        private Timer _animationTimer;
        /// <summary>
        /// The same grid as grdOrderList.dataGridview, but assigned only after InitTable, so
        /// handlers that fire while the table is built use grdOrderList.dataGridview instead.
        /// </summary>
        private DataGridView _dgv;
        /// <summary>
        /// Previous bid and ask of the row being compared in LoadData, read from the cells before
        /// the new rates are written.
        /// </summary>
        private double _oldBid;
        private double _oldAsk;
        private int resultCount;

        /// <summary>
        /// A square of the system drag size centered on the mouse press; a drag starts only once
        /// the pointer leaves it.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        /// <summary>
        /// -1 means no row pressed, a value of 0 or more is the pressed row, and -2 is set after a
        /// drop; MouseDown refuses to overwrite -2, while MouseUp, RowsAdded and the dropdown
        /// handlers put it back to -1.
        /// </summary>
        private int rowIndexFromMouseDown;
        /// <summary>
        /// Read by dataGridview_CurrentCellDirtyStateChanged to ignore dirty-state changes that
        /// began with a press in one particular column; reset to -1 at the end of that handler.
        /// </summary>
        private int columnIndexFromMouseDown;
        private int rowCurrencyIndex;
        /// <summary>
        /// Target row of the last drop, taken from a hit test at the drop point.
        /// </summary>
        private int rowIndexOfItemUnderMouseToDrop;

        private IContainer components;
        private CustomGroupBox panel1;
        private CustomCheckbox chkConfirmMessage;
        private TableLayoutPanel tableLayoutPanel1;
        private PCButton btnOrder;
        private PCButton btnCancel;
        private Label lblAlert;
        private GridviewCustom grdOrderList;
        private PCButton btnChangeAll;
        private PCButton btnClearAll;
        private ToolTip toolTip1;

        /// <summary>
        /// The order of steps matters: the pair list is built before InitTable adds rows, InitTable
        /// creates the columns that GetDefaultColumn reads, and _dgv can only be taken once the
        /// grid is set up.
        /// </summary>
        public HRSFX068000() : base()
        {
            Owner = Penguin.AppCode.Data.Workspace.Parent;
            _currentResource = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX068000));
            Application.EnableVisualStyles();
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.Shown += HRSFX068000_Shown;
            this.FormClosing += HRSFX068000_FormClosing;
            _currencyPairList = CreateCurrencyPairList();
            setupControlsEN();
            InitTable();
            GetDefaultColumn();
            InitColorSetting();
            _dgv = grdOrderList.dataGridview;
            // The handler added here is removed again in HRSFX068000_FormClosing, so a closed form
            // no longer reacts to theme saves.
            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);

            Deactivate += HRSFX068000_Deactivate;
            FormClosed += HRSFX068000_FormClosed;
        }

        /// <summary>
        /// Stopping the timer and detaching from the rate event here keeps ticks and rate pushes
        /// from reaching a form that is closed.
        /// </summary>
        private void HRSFX068000_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_animationTimer != null)
            {
                _animationTimer.Stop();
                _animationTimer.Dispose();
            }
            Raw.UpdateRate -= Raw_UpdateRate;
        }

        /// <summary>
        /// Moving the current cell on deactivation ends any edit in progress and accepts the table
        /// changes, so a half-finished combo edit is not left open.
        /// </summary>
        private void HRSFX068000_Deactivate(object sender, EventArgs e)
        {
            ResetCurrentCell();
        }

        #region reframe intialize class
        /// <summary>
        /// After a theme save, the color fields are re-read first, because Apply and the animation
        /// use them.
        /// </summary>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            InitColorSetting();
            Apply();
        }

        /// <summary>
        /// Resets each row's text color and re-styles its currency-pair cell from the pair's own
        /// color, bold and italic flags.
        /// </summary>
        private void Apply()
        {
            foreach (DataGridViewRow row in grdOrderList.dataGridview.Rows)
            {
                row.DefaultCellStyle.ForeColor = _commonTextColor;
                UpdateCurrencyPairStyle(row);
            }
        }

        /// <summary>
        /// Runs every AnimationInterval ms and steps the bid and ask fade of each row; a row's
        /// background is the first or second theme row color by even or odd index.
        /// </summary>
        private void AnimationAction_Tick(object sender, EventArgs e)
        {
            // Nothing runs until all fifteen rows and their fade entries exist.
            if (arrowBid.Count == 0 || _dgv.Rows.Count < ROW_NUMBER)
            {
                return;
            }

            // Fades are not stepped while the form or grid is hidden, so they pause until it is
            // shown again.
            if (!_dgv.Visible || !this.Visible) { return; }

            Color backgroundColor;

            try
            {
                for (int i = 0; i < _dgv.Rows.Count; i++)
                {
                    if (_dgv.Rows[i] != null)
                    {
                        var colorBid = arrowBid[i];

                        if (i % 2 == 0)  //Dong co band la so chan
                        {
                            backgroundColor = ThemeResource.Instance().LSFirstRowBackgroundColor;
                        }
                        else
                        {
                            backgroundColor = ThemeResource.Instance().LSSecondRowBackgroundColor;
                        }

                        // Worked trace: after a rise the entry is 6; ticks paint with 6, 5, 4, 3,
                        // 2, 1 and store 5 down to 0, and on the tick that reaches 0 the colors
                        // below are restored. A zero entry stays zero, so those lines run again on
                        // every later tick and keep the cell on the row's normal colors.
                        arrowBid[i] = ArrowColor(colorBid, backgroundColor, _dgv.Rows[i].Cells["colBid"]);
                        if (arrowBid[i] == 0)
                        {
                            // The bid cell takes the back color of the row's currency-pair cell,
                            // not the alternating row color used during the fade.
                            _dgv.Rows[i].Cells["colBid"].Style.BackColor = _dgv.Rows[i].Cells["ListOrder_colCurrencypair"].Style.BackColor;
                            _dgv.Rows[i].Cells["colBid"].Style.ForeColor = _commonTextColor;
                        }

                        var colorAsk = arrowAsk[i];
                        arrowAsk[i] = ArrowColor(colorAsk, backgroundColor, _dgv.Rows[i].Cells["colAsk"]);
                        if (arrowAsk[i] == 0)
                        {
                            _dgv.Rows[i].Cells["colAsk"].Style.BackColor = _dgv.Rows[i].Cells["ListOrder_colCurrencypair"].Style.BackColor;
                            _dgv.Rows[i].Cells["colAsk"].Style.ForeColor = _commonTextColor;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs before Raw_UpdateRate writes the new rates, so the cells still hold the previous
        /// values being compared. Only the first row whose pair equals the pushed symbol is
        /// handled, and a rate that did not move leaves that arrow entry and its text color as they
        /// were.
        /// </summary>
        protected void LoadData()
        {
            if (_dgv == null || _dgv.Rows == null || _dgv.Rows.Count == 0)
            {
                return;
            }
            try
            {
                int j = 0;
                foreach (DataGridViewRow rw in _dgv.Rows)
                {
                    // j counts rows up to the match, giving the index into arrowBid and arrowAsk,
                    // which are aligned with the grid rows.
                    if (rw.Cells["ListOrder_colCurrencypair"].Value.ToString().Equals(newRate.PriceQuotation.SymbolCode))
                    {
                        _oldBid = double.Parse(rw.Cells["colBid"].Value.ToString());

                        _oldAsk = double.Parse(rw.Cells["colAsk"].Value.ToString());
                        string bid = newRate.PriceQuotation.BidRate;
                        string ask = newRate.PriceQuotation.AskRate;

                        // Worked example: an old bid of 1.2345 and a new bid of "1.2350" set
                        // arrowBid[j] to 6 and the up text color; a new bid of "1.2340" would set
                        // -6 and the down color.
                        if (_oldBid < double.Parse(bid))
                        {
                            arrowBid[j] = 6;
                            rw.Cells["colBid"].Style.ForeColor = _textColorUp;
                        }
                        else if (_oldBid > double.Parse(bid))
                        {
                            arrowBid[j] = -6;
                            rw.Cells["colBid"].Style.ForeColor = _textColorDown;
                        }

                        if (_oldAsk < double.Parse(ask))
                        {
                            arrowAsk[j] = 6;
                            rw.Cells["colAsk"].Style.ForeColor = _textColorUp;
                        }
                        else if (_oldAsk > double.Parse(ask))
                        {
                            arrowAsk[j] = -6;
                            rw.Cells["colAsk"].Style.ForeColor = _textColorDown;
                        }

                        // Each symbol is expected in at most one row, so the scan stops at the
                        // first match.
                        break;
                    }
                    j++;
                }
            }
            catch (Exception ex)
            {

                // An empty or non-numeric rate cell makes double.Parse throw; the stack trace goes
                // to the console and no arrow is set for this push.
                Console.WriteLine(ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Returns the step count moved one toward zero after painting the cell; a positive count
        /// is decremented, a negative one incremented, and zero is returned unchanged with no
        /// painting. The sign and size of the count go to GetGradientColor together with the row
        /// background and the up and down colors.
        /// </summary>
        private int ArrowColor(int arrow, Color backgroundColor, DataGridViewCell cell)
        {
            if (arrow > 0)
            {
                cell.Style.BackColor = CommonUtility.GetGradientColor(arrow, backgroundColor, _colorBgDown, _colorBgUp);
                arrow--;
            }
            else if (arrow < 0)
            {
                cell.Style.BackColor = CommonUtility.GetGradientColor(arrow, backgroundColor, _colorBgDown, _colorBgUp);
                arrow++;
            }

            return arrow;
        }

        /// <summary>
        /// Saves the workspace and screen settings on close; LstOrderScreenInfo is created first
        /// when missing so the save has an object to call.
        /// </summary>
        private void HRSFX068000_FormClosing(object sender, FormClosingEventArgs e)
        {
            Penguin.AppCode.Data.Workspace.SaveListOrderSetting();
            if (PenguinApplicationSetting.Instance().LstOrderScreenInfo == null)
            {
                PenguinApplicationSetting.Instance().LstOrderScreenInfo = new ListOrderScreenInfoSetting();
            }
            PenguinApplicationSetting.Instance().LstOrderScreenInfo.SaveListOrderSetting();
            ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);
        }

        /// <summary>
        /// Copies the current theme's list colors into fields used by the fade, the text color and
        /// the combo styling; re-run whenever a theme is saved.
        /// </summary>
        private void InitColorSetting()
        {
            _colorBgUp = ColorSetting.CurrentThemeSetting.LSIncreasedValueBackgroundColor;
            _colorBgDown = ColorSetting.CurrentThemeSetting.LSDecreasedValueBackgroundColor;
            _commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            _textColorUp = ColorSetting.CurrentThemeSetting.LSIncreasedValueTextColor;
            _textColorDown = ColorSetting.CurrentThemeSetting.LSDecreasedValueTextColor;
            _currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
        }

        /// <summary>
        /// Runs on the UI thread: one OrderData per row of _tableOrder, each with its order
        /// prepared by OrderService, and then the whole list goes to a new BackgroundWorker as its
        /// argument.
        /// </summary>
        public void SendOrder()
        {
            List<OrderData<InputOrder>> lstData = new List<OrderData<InputOrder>>();
            for (int i = 0; i < _tableOrder.Rows.Count; i++)
            {
                OrderData<InputOrder> data = new OrderData<InputOrder>();
                data.Orders = new List<InputOrder>();
                InputOrder order = CreateInputOrder(_tableOrder.Rows[i]);
                data.Orders.Add(OrderService.PrepareOrder(order));
                lstData.Add(data);
            }

            BackgroundWorker bgwOrder = new BackgroundWorker();
            bgwOrder.DoWork += bgwOrder_DoWork;
            bgwOrder.RunWorkerCompleted += bgwOrder_RunWorkerCompleted;
            bgwOrder.RunWorkerAsync(lstData);
        }

        /// <summary>
        /// Runs on the worker thread and sends the orders in table order. Watchers are built and
        /// driven through Invoke because they are given this form as owner, and dialogs go through
        /// BeginInvoke so the worker does not wait for the user to close them.
        /// </summary>
        private void bgwOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            List<OrderData<InputOrder>> lstData = e.Argument as List<OrderData<InputOrder>>;
            for (int i = 0; i < lstData.Count; i++)
            {
                OrderData<InputOrder> data = lstData[i];
                string result = string.Empty;
                string strMessage = string.Empty;
                string orderId = string.Empty;

                // The watcher is created and started on the UI thread, before the send, so it is
                // already busy when the result arrives.
                data.Watcher = (OrderWatcher)this.Invoke(new CreateOrderWatcherDelegate(() =>
                {
                    OrderWatcher watcher = new OrderWatcher(this, new OrderWatcher.ShowOrderHandler(ShowOrder), new OrderWatcher.ShowSuccessHandler(ShowSuccessMessage));
                    watcher.Start();
                    return watcher;
                }));

                // The send runs here on the worker thread, one row after another; the next row is
                // only sent once this call returns.
                OrderService.SendOrder(data.Orders[0], out result, out strMessage, out orderId);
                data.Result = result;
                data.Message = strMessage;

                // In this branch the returned order id is recorded and the watcher is told, on the
                // UI thread, to wait up to 3000 ms for it.
                if (result == js.bta(146640))
                {
                    data.OrderIds.Add(orderId);
                    this.Invoke(new MethodInvoker(() => WaitOrder(data)));
                }
                else if (result == js.bta(144248) || result == string.Empty)
                {
                    this.Invoke(new MethodInvoker(() => data.Watcher.Stop()));
                    if (result == js.bta(144248))
                    {
                        this.BeginInvoke(new MethodInvoker(() => CommonUtility.ShowErrorDialog(_culInfo, data.Message, this)));
                    }
                    break;
                }
                else
                {
                    this.Invoke(new MethodInvoker(() => data.Watcher.Stop()));
                    this.BeginInvoke(new MethodInvoker(() => ShowErrorDialog(strMessage)));
                }
            }

            // True only when the scan reaches the last index without meeting a row whose Result
            // equals the tested value and whose watcher is still running. Example with three rows:
            // if row 1 is still waiting, the loop breaks at i = 1 and false is returned. An empty
            // list also gives false, and btnOrder_Click never starts a send with no rows.
            WaitAllOrderFinished allFinished = () =>
            {
                for (int i = 0; i < lstData.Count; i++)
                {
                    if (lstData[i].Result == js.bta(141928) && !lstData[i].Watcher.IsFinished)
                    {
                        break;
                    }
                    if (i == lstData.Count - 1)
                    {
                        return true;
                    }
                }
                return false;
            };

            // Polls every 100 ms; the check itself runs on the UI thread, where the watchers
            // change IsFinished.
            while (!(bool)this.Invoke(allFinished))
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Gives the watcher 3000 ms to report the execution of the recorded order ids.
        /// </summary>
        private void WaitOrder(OrderData<InputOrder> _data)
        {
            _data.Watcher.Wait(_data.OrderIds, 3000);
        }

        /// <summary>
        /// Shows the send's own error message under a localized title over the main window, because
        /// this form is hidden during sending.
        /// </summary>
        private void ShowErrorDialog(string message)
        {
            System.Resources.ResourceManager messageResource = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderMessages));
            CommonUtility.ShowMessage(messageResource.GetString(js.bta(144230), _culInfo), null, message, Penguin.AppCode.Data.Workspace.Parent);
        }

        /// <summary>
        /// Closing the form here runs FormClosing and FormClosed, which save the settings and stop
        /// the feed and the timer. An error that ended the worker is shown first, over the main
        /// window, as this one is hidden while the orders are sent.
        /// </summary>
        private void bgwOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                CommonUtility.ShowErrorDialog(_culInfo, e.Error.Message, Penguin.AppCode.Data.Workspace.Parent);
            }
            Close();
        }

        /// <summary>
        /// Builds the order from a row of _tableOrder, not of _table: that table holds the pair
        /// text, so it is mapped back to a symbol code here. OrderSubId and OrderType are fixed to
        /// "1", and the side is read from the Tag that GetAllOrder put on the row's bitmap.
        /// </summary>
        private InputOrder CreateInputOrder(DataRow orderRow)
        {
            InputOrder order = new InputOrder();
            order.OrderSubId = 1.ToString();
            order.OrderQty = orderRow[js.bta(144215)].ToString();
            order.OrderType = 1.ToString();
            order.SymbolCode = CurencyPairs.Instance().GetSysmbolCodeFromTextWithMasterIndexSortedList(orderRow[js.bta(144200)].ToString());
            order.Straddle = orderRow[js.bta(144162)].ToString();
            // The open/close kind comes from the same straddle value parsed as an int, together
            // with OrderSubId 1.
            order.OpenClose = CommonUtility.GetOrderKind(int.Parse(orderRow[js.bta(144162)].ToString()), int.Parse(order.OrderSubId)).ToString();
            order.Side = ((Bitmap)orderRow[js.bta(144369)]).Tag.ToString();
            return order;
        }

        /// <summary>
        /// The acceptance message is shown only when the list-order acceptance setting equals 1.
        /// </summary>
        private void ShowSuccessMessage()
        {
            if (OperationSetting.Instance().ShowDealAcceptanceMsgListOrder == 1)
            {
                System.Resources.ResourceManager messageResource = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderMessages));
                CommonUtility.ShowMessage(messageResource.GetString(js.bta(145282), _culInfo), null, messageResource.GetString(js.bta(145006), _culInfo), Penguin.AppCode.Data.Workspace.Parent);
            }
        }

        /// <summary>
        /// The execution report is shown under the same setting as ShowSuccessMessage, over the
        /// main window.
        /// </summary>
        public void ShowOrder(OrderOutcome report)
        {
            if (OperationSetting.Instance().ShowDealAcceptanceMsgListOrder == 1)
            {
                CommonUtility.ShowOrderResult(report, _culInfo, Penguin.AppCode.Data.Workspace.Parent);
            }
        }

        /// <summary>
        /// These three overrides keep the base form's stored size and location equal to the current
        /// ones after showing, moving or resizing.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            DetachedSizeForShowDialog = Size;
            LocationForShowDialog = Location;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            DetachedSizeForShowDialog = Size;
            LocationForShowDialog = Location;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            DetachedSizeForShowDialog = Size;
            LocationForShowDialog = Location;
        }

        /// <summary>
        /// The rate feed and the fade timer start only once the form is shown, so pushes and ticks
        /// cannot arrive while the grid is still being built.
        /// </summary>
        private void HRSFX068000_Shown(object sender, EventArgs e)
        {
            Raw.UpdateRate += Raw_UpdateRate;
            _animationTimer = new Timer();
            _animationTimer.Interval = ThemeResource.Instance().AnimationInterval;
            _animationTimer.Tick += AnimationAction_Tick;
            _animationTimer.Start();
        }

        /// <summary>
        /// Matches rows by comparing the pair cell, which holds a symbol code, with the push's
        /// MarketCondition.SymbolCode, and rewrites bid, ask, spread and trade unit for every
        /// matching row. LoadData runs first so it still sees the old rates.
        /// </summary>
        private void Raw_UpdateRate(object sender, TranferEvent e)
        {
            newRate = e.Current;
            LoadData();
            foreach (DataGridViewRow row in grdOrderList.dataGridview.Rows)
            {
                if (row.Cells[js.bta(145137)].Value.Equals(e.Current.MarketCondition.SymbolCode))
                {
                    row.Cells[js.bta(144765)].Value = e.Current.PriceQuotation.BidRate;
                    row.Cells[js.bta(144721)].Value = e.Current.PriceQuotation.AskRate;
                    double spread = CalculateSpread(e.Current.PriceQuotation, e.Current.MarketCondition.DecimalEffectDigit);
                    row.Cells[js.bta(144706)].Value = spread.ToString(js.bta(144702));
                    row.Cells[js.bta(144889)].Value = CommonUtility.FormatPrice(e.Current.MarketCondition.LotAmount);
                }
            }
        }

        /// <summary>
        /// Worked example: bid 110.250, ask 110.253 and a decimal-effect digit of "3" give a
        /// difference of about 0.003 times 10 to the power 2, a spread of about 0.3. The absolute
        /// value keeps the result positive whichever rate is larger.
        /// </summary>
        private static double CalculateSpread(PriceAndQuotation price, string decimalEffect)
        {
            double difference = Math.Abs(double.Parse(price.BidRate) - double.Parse(price.AskRate));
            return difference * Math.Pow(10d, int.Parse(decimalEffect) - 1);
        }

        /// <summary>
        /// Collects every grid column except the button and check columns, in their current order,
        /// and marks all of them as visible by setting _numberColumn to their count.
        /// </summary>
        private void GetDefaultColumn()
        {
            _columnsList.Clear();
            foreach (DataGridViewColumn col in grdOrderList.dataGridview.Columns)
            {
                if (!(col is DataGridViewButtonColumn) && !(col is DataGridViewCheckBoxColumn))
                {
                    _columnsList.Add(col.Name);
                }
            }
            _numberColumn = _columnsList.Count;
        }

        /// <summary>
        /// The table gets ten columns, matching the ten grid columns that CreateGridView and
        /// CreateEditableColumn produce; the one typed bool backs the check column that RowsAdded
        /// reads as cell 1.
        /// </summary>
        private void InitTable()
        {
            _table = new DataTable();
            _table.Columns.Add(js.bta(141658), typeof(string));
            _table.Columns.Add(js.bta(142784), typeof(bool));
            _table.Columns.Add(js.bta(142512), typeof(string));
            _table.Columns.Add(js.bta(142506), typeof(string));
            _table.Columns.Add(js.bta(142468), typeof(string));
            _table.Columns.Add(js.bta(140149), typeof(string));
            _table.Columns.Add(js.bta(140137), typeof(string));
            _table.Columns.Add(js.bta(140122), typeof(string));
            _table.Columns.Add(js.bta(140072), typeof(int));
            _table.Columns.Add(js.bta(140062), typeof(int));

            DataGridView grid = grdOrderList.dataGridview;
            grid.AutoGenerateColumns = false;
            // Creates four plain columns that CreateGridView turns into the bid, ask, spread and
            // trade-unit columns; the editable columns are inserted around them afterwards.
            grid.ColumnCount = 4;
            grid.DataSource = _table.DefaultView;
            grid.MultiSelect = false;
            grid.AllowUserToResizeColumns = false;
            grdOrderList.dataGridview.IsResizeColumn = false;
            CreateGridView();
            // Rows are added only after all columns exist, because each Add raises RowsAdded,
            // which addresses cells by column name.
            CreateTableRow();
        }

        /// <summary>
        /// Sets up the four read-only rate columns, then adds the editable ones; their selection
        /// back color equals the normal back color, so a selected cell does not change color.
        /// </summary>
        private void CreateGridView()
        {
            System.Resources.ResourceManager columnResource = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX021001));
            grdOrderList.dataGridview.RowsDefaultCellStyle.Font = ThemeResource.Instance().ApplicationNormalFont;
            InitGridEvent();
            grdOrderList.dataGridview.EditMode = DataGridViewEditMode.EditOnEnter;
            grdOrderList.dataGridview.IsAutoCheck = false;
            grdOrderList.dataGridview.AllowDrop = true;

            Color selectionBackColor = grdOrderList.dataGridview.Columns[0].CellTemplate.Style.BackColor;

            DataGridViewColumn bidColumn = grdOrderList.dataGridview.Columns[0];
            bidColumn.DataPropertyName = js.bta(140193);
            bidColumn.CellTemplate.Style.SelectionBackColor = selectionBackColor;
            bidColumn.Width = 58;
            bidColumn.HeaderText = columnResource.GetString(js.bta(140193), _culInfo);
            bidColumn.Name = js.bta(140193);
            bidColumn.ReadOnly = true;
            bidColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            bidColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            bidColumn.DefaultCellStyle.ForeColor = _commonTextColor;

            DataGridViewColumn askColumn = grdOrderList.dataGridview.Columns[1];
            askColumn.DataPropertyName = js.bta(140187);
            askColumn.CellTemplate.Style.SelectionBackColor = grdOrderList.dataGridview.Columns[0].CellTemplate.Style.BackColor;
            askColumn.Width = 58;
            askColumn.HeaderText = columnResource.GetString(js.bta(140187), _culInfo);
            askColumn.Name = js.bta(140187);
            askColumn.ReadOnly = true;
            askColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            askColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            askColumn.DefaultCellStyle.ForeColor = _commonTextColor;

            DataGridViewColumn spreadColumn = grdOrderList.dataGridview.Columns[2];
            spreadColumn.DataPropertyName = js.bta(139871);
            spreadColumn.CellTemplate.Style.SelectionBackColor = grdOrderList.dataGridview.Columns[0].CellTemplate.Style.BackColor;
            spreadColumn.Width = 70;
            spreadColumn.HeaderText = columnResource.GetString(js.bta(139871), _culInfo);
            spreadColumn.Name = js.bta(139871);
            spreadColumn.DefaultCellStyle.ForeColor = _commonTextColor;
            spreadColumn.ReadOnly = true;
            spreadColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            spreadColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            DataGridViewColumn tradeUnitColumn = grdOrderList.dataGridview.Columns[3];
            tradeUnitColumn.DataPropertyName = js.bta(139812);
            tradeUnitColumn.CellTemplate.Style.SelectionBackColor = grdOrderList.dataGridview.Columns[0].CellTemplate.Style.BackColor;
            tradeUnitColumn.Width = 90;
            tradeUnitColumn.HeaderText = columnResource.GetString(js.bta(139812), _culInfo);
            tradeUnitColumn.Name = js.bta(139812);
            tradeUnitColumn.DefaultCellStyle.ForeColor = _commonTextColor;
            tradeUnitColumn.ReadOnly = true;
            tradeUnitColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            tradeUnitColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Resulting column order: delete 0, check 1, pair 2, bid 3, ask 4, spread 5, lot 6,
            // trade unit 7, then the two combo columns at 8 and 9.
            CreateEditableColumn();
        }

        /// <summary>
        /// Wires the grid's edit, drag and drop, value and binding events; mouse moves over the
        /// form, the panel and the checkbox clear the button highlight.
        /// </summary>
        private void InitGridEvent()
        {
            grdOrderList.imagebutton.Click += imagebutton_Click;

            DataGridView grid = grdOrderList.dataGridview;
            grid.RowsAdded += dataGridview_RowsAdded;
            grid.CurrentCellDirtyStateChanged += dataGridview_CurrentCellDirtyStateChanged;
            grid.CellMouseUp += dataGridview_CellMouseUp;
            grid.SelectionChanged += dataGridview_SelectionChanged;
            grid.MouseMove += dataGridview_MouseMove;
            grid.MouseDown += dataGridview_MouseDown;
            grid.DragOver += dataGridview_DragOver;
            grid.DragDrop += dataGridview_DragDrop;
            grid.CellValueChanged += dataGridview_CellValueChanged;
            grid.DataError += dataGridview_DataError;
            grid.DataError += dataGridview_DataError;
            grid.CellEnter += dataGridview_CellEnter;
            grid.DataBindingComplete += dataGridview_DataBindingComplete;
            grid.MouseUp += dataGridview_MouseUp;
            grid.DragLeave += dataGridview_DragLeave;

            this.MouseMove += HRSFX068000_MouseMove;
            panel1.MouseMove += HRSFX068000_MouseMove;
            chkConfirmMessage.MouseMove += HRSFX068000_MouseMove;
        }

        /// <summary>
        /// Moving the pointer off the grid onto the form, panel or checkbox removes any button
        /// highlight left on the grid.
        /// </summary>
        private void HRSFX068000_MouseMove(object sender, MouseEventArgs e)
        {
            grdOrderList.dataGridview.RemoveHighLightButton();
        }

        private void dataGridview_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Opens each combo column for editing as soon as its cell is entered, so one click both
        /// selects and drops down; header cells (row -1) are ignored.
        /// </summary>
        private void dataGridview_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            DataGridView grid = grdOrderList.dataGridview;

            if (grid.Columns[js.bta(139590)] != null && grid.Columns[js.bta(139590)].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                // The pair lists are rebuilt before editing so the dropdown leaves out pairs
                // already used in other rows.
                UpdateGridDataSource();
                CustomDatagridviewMultiColorComboBoxCell currencyCell = grid.Rows[e.RowIndex].Cells[js.bta(139590)] as CustomDatagridviewMultiColorComboBoxCell;
                // BeginEdit with true selects all of the text, and the editing control is then the
                // combo whose selection is set from the cell's value.
                grid.BeginEdit(true);
                MultipleColorTextDataGridViewCombobox editor = grid.EditingControl as MultipleColorTextDataGridViewCombobox;
                if (editor != null)
                {
                    editor.SelectedValue = currencyCell.Value.ToString();
                    SetComboboxStyle(editor);
                }
                return;
            }

            // For the two plain combo columns the stored value is an int and is parsed before
            // being selected; an empty cell keeps the editor's current selection.
            if (grid.Columns[js.bta(139539)] != null && grid.Columns[js.bta(139539)].Index == e.ColumnIndex)
            {
                DataGridViewComboBoxCell comboCell = grid.Rows[e.RowIndex].Cells[js.bta(139539)] as DataGridViewComboBoxCell;
                grid.BeginEdit(true);
                ComboBox editor = grid.EditingControl as ComboBox;
                if (editor != null)
                {
                    if (!string.IsNullOrEmpty(comboCell.Value.ToString()))
                    {
                        editor.SelectedValue = int.Parse(comboCell.Value.ToString());
                    }
                    SetComboboxStyle(editor);
                }
                return;
            }

            // Same as above for the last combo column, except that a failing parse or a null value
            // is swallowed instead of ending the handler with an exception.
            if (grid.Columns[js.bta(139764)] != null && grid.Columns[js.bta(139764)].Index == e.ColumnIndex)
            {
                DataGridViewComboBoxCell comboCell = grid.Rows[e.RowIndex].Cells[js.bta(139764)] as DataGridViewComboBoxCell;
                grid.BeginEdit(true);
                ComboBox editor = grid.EditingControl as ComboBox;
                if (editor != null)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(comboCell.Value.ToString()))
                        {
                            editor.SelectedValue = int.Parse(comboCell.Value.ToString());
                        }
                        SetComboboxStyle(editor);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The handlers added here remove themselves when they fire, so each opening of the editor
        /// adds them only once and they do not pile up on the reused control.
        /// </summary>
        private void SetComboboxStyle(ComboBox comboBox)
        {
            comboBox.BackColor = SystemColors.Control;
            comboBox.ForeColor = SystemColors.ControlText;
            comboBox.DropDown += comboBox_DropDown;
            comboBox.DropDownClosed += comboBox_DropDownClosed;
            // Sends a key sequence to the focused editor right after it is styled.
            SendKeys.Send(js.bta(141032));
        }

        /// <summary>
        /// As above for the pair combo: DropDownClosed and SelectedIndexChanged each remove
        /// themselves after firing once.
        /// </summary>
        private void SetComboboxStyle(MultipleColorTextDataGridViewCombobox comboBox)
        {
            comboBox.BackColor = SystemColors.Control;
            comboBox.ForeColor = SystemColors.ControlText;
            comboBox.DropDownClosed += multiColorComboBox_DropDownClosed;
            comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            SendKeys.Send(js.bta(140992));
        }

        /// <summary>
        /// Fires once per edit: it fills the row for the chosen pair, writes the pair's code into
        /// the table and adds the standard lot when the pair has one. A selection that is not a
        /// CURRENCYPAIR changes nothing.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            comboBox.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
            CURRENCYPAIR selectedPair = comboBox.SelectedItem as CURRENCYPAIR;
            if (selectedPair == null)
            {
                return;
            }

            // Drawing and layout are suspended so the several cell changes below are painted once.
            SuspendDrawing();
            grdOrderList.SuspendLayout();
            // EnableRow runs before the table is written, so it finds the pair through the cell's
            // edited text converted to a symbol code when the cell value is still empty.
            EnableRow(grdOrderList.dataGridview.CurrentCell.RowIndex, true);
            // Moving the current cell can scroll the grid, so the first visible row is saved and
            // restored afterwards.
            int firstDisplayed = grdOrderList.dataGridview.FirstDisplayedScrollingRowIndex;
            // Moving the current cell to another column ends the combo edit before the table row
            // is changed.
            grdOrderList.dataGridview.CurrentCell = grdOrderList.dataGridview.Rows[grdOrderList.dataGridview.CurrentCell.RowIndex].Cells[js.bta(140983)];
            // The pair is written to the current cell's row, the row being edited, and the
            // committed value is then accepted. The standard lot is written only when the pair
            // defines one.
            _table.Rows[grdOrderList.dataGridview.CurrentCell.RowIndex][js.bta(140963)] = selectedPair.SymbolCode;
            _table.AcceptChanges();
            if (!string.IsNullOrEmpty(selectedPair.StardardLotNumber))
            {
                _table.Rows[grdOrderList.dataGridview.CurrentCell.RowIndex][js.bta(140957)] = selectedPair.StardardLotNumber;
            }
            if (firstDisplayed >= 0)
            {
                grdOrderList.dataGridview.FirstDisplayedScrollingRowIndex = firstDisplayed;
            }
            grdOrderList.ResumeLayout();
            ResumeDrawing();
        }

        /// <summary>
        /// Jumps to the first visible cell, which ends any edit, accepts all pending table changes
        /// and then puts the scroll position back.
        /// </summary>
        private void ResetCurrentCell()
        {
            int firstDisplayed = grdOrderList.dataGridview.FirstDisplayedScrollingRowIndex;
            grdOrderList.dataGridview.CurrentCell = grdOrderList.dataGridview.FirstDisplayedCell;
            _table.AcceptChanges();
            if (firstDisplayed >= 0)
            {
                grdOrderList.dataGridview.FirstDisplayedScrollingRowIndex = firstDisplayed;
            }
        }

        /// <summary>
        /// The drag origin is reset so releasing the mouse after closing the list does not start a
        /// row drag.
        /// </summary>
        private void multiColorComboBox_DropDownClosed(object sender, EventArgs e)
        {
            rowIndexFromMouseDown = -1;
            (sender as MultipleColorTextDataGridViewCombobox).DropDownClosed -= multiColorComboBox_DropDownClosed;
            // The reset is queued with BeginInvoke so it runs after the combo has finished
            // closing, not in the middle of its close handling.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                SuspendDrawing();
                grdOrderList.SuspendLayout();
                ResetCurrentCell();
                grdOrderList.ResumeLayout();
                ResumeDrawing();
            }));
        }

        /// <summary>
        /// Removes itself after the first dropdown of this editor.
        /// </summary>
        private void comboBox_DropDown(object sender, EventArgs e)
        {
            (sender as ComboBox).DropDown -= comboBox_DropDown;
        }

        /// <summary>
        /// Sends a key sequence after the list closes, resets the drag origin, and removes itself
        /// so it fires once.
        /// </summary>
        private void comboBox_DropDownClosed(object sender, EventArgs e)
        {
            SendKeys.Send(js.bta(140942));
            rowIndexFromMouseDown = -1;
            (sender as ComboBox).DropDownClosed -= comboBox_DropDownClosed;
        }

        /// <summary>
        /// Handling DataError at all stops the grid's default error dialog; with an empty body, bad
        /// cell values go unreported.
        /// </summary>
        private void dataGridview_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Whenever a check cell changes, the header checkbox becomes checked if any table row is
        /// checked and unchecked otherwise.
        /// </summary>
        private void dataGridview_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewColumn checkColumn = grdOrderList.dataGridview.Columns[js.bta(140661)];
            if (checkColumn != null && checkColumn.Index == e.ColumnIndex)
            {
                foreach (DataRow row in _table.Rows)
                {
                    if ((bool)row[js.bta(140661)])
                    {
                        _cbHeader.Checked = true;
                        return;
                    }
                }
                _cbHeader.Checked = false;
            }
        }

        /// <summary>
        /// Releasing the mouse ends any pending drag.
        /// </summary>
        private void dataGridview_MouseUp(object sender, MouseEventArgs e)
        {
            rowIndexFromMouseDown = -1;
        }

        /// <summary>
        /// Moves a row to the drop position and shifts the parallel lists with it. Indexes are
        /// applied after removal: dragging row 2 onto row 5 removes row 2 first, so the old row 5
        /// moves up to index 4 and the moved row is inserted at index 5, just below it.
        /// </summary>
        private void dataGridview_DragDrop(object sender, DragEventArgs e)
        {
            // No drop while a combo cell is current or when no row was pressed.
            if (grdOrderList.dataGridview.CurrentCell is DataGridViewComboBoxCell || rowIndexFromMouseDown < 0)
            {
                return;
            }

            Point clientPoint = grdOrderList.dataGridview.PointToClient(new Point(e.X, e.Y));
            rowIndexOfItemUnderMouseToDrop = grdOrderList.dataGridview.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
            grdOrderList.dataGridview.ProcessHighLightButton(rowIndexFromMouseDown, 0, false);

            // Drops outside any row, or with an effect other than Move, only clear the highlight.
            if (e.Effect != DragDropEffects.Move || rowIndexOfItemUnderMouseToDrop < 0)
            {
                return;
            }

            // BeginLoadData suspends notifications and constraints while the row is rebuilt;
            // EndLoadData below turns them back on.
            _table.BeginLoadData();
            DataRow movedRow = _table.NewRow();
            // Every field is copied into a fresh row, because the source row is cleared and
            // removed before the copy is inserted.
            for (int i = 0; i < movedRow.ItemArray.Length; i++)
            {
                movedRow[i] = _table.Rows[rowIndexFromMouseDown][i];
            }
            // The recorded straddle is kept before ClearRow resets it, so it moves with the row.
            object preCrossOrder = m_PreCrossOrder[rowIndexFromMouseDown];
            ClearRow(rowIndexFromMouseDown);
            _table.Rows.RemoveAt(rowIndexFromMouseDown);
            // The parallel lists are moved as the table row is, so every index stays aligned.
            arrowAsk.RemoveAt(rowIndexFromMouseDown);
            arrowBid.RemoveAt(rowIndexFromMouseDown);
            m_PreCrossOrder.RemoveAt(rowIndexFromMouseDown);
            // The moved row restarts with no fade on either price cell.
            arrowAsk.Insert(rowIndexOfItemUnderMouseToDrop, 0);
            arrowBid.Insert(rowIndexOfItemUnderMouseToDrop, 0);
            m_PreCrossOrder.Insert(rowIndexOfItemUnderMouseToDrop, preCrossOrder);
            // -2 tells MouseDown to ignore presses until the state is reset.
            rowIndexFromMouseDown = -2;
            _table.Rows.InsertAt(movedRow, rowIndexOfItemUnderMouseToDrop);
            // Making a cell of the new row current lets ClearRow or EnableRow below address it.
            grdOrderList.dataGridview.CurrentCell = grdOrderList.dataGridview.Rows[rowIndexOfItemUnderMouseToDrop].Cells[js.bta(140444)];
            // A row without a pair is cleared at its new place; otherwise it is enabled again with
            // the check state it had.
            if (string.IsNullOrEmpty(movedRow[js.bta(154467)].ToString()))
            {
                ClearRow(rowIndexOfItemUnderMouseToDrop);
            }
            else
            {
                EnableRow(rowIndexOfItemUnderMouseToDrop, (bool)movedRow[js.bta(154434)]);
            }
            grdOrderList.dataGridview.Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;
            _table.EndLoadData();
            // The pair lists are rebuilt, so every row's dropdown again excludes the pairs used by
            // other rows.
            UpdateGridDataSource();
        }

        /// <summary>
        /// Allows only Move, and only while a drag started from a row and no combo cell is current.
        /// </summary>
        private void dataGridview_DragOver(object sender, DragEventArgs e)
        {
            if (grdOrderList.dataGridview.CurrentCell is DataGridViewComboBoxCell || rowIndexFromMouseDown < 0)
            {
                return;
            }
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Leaving the grid during a drag clears the highlight and cancels the drag origin.
        /// </summary>
        private void dataGridview_DragLeave(object sender, EventArgs e)
        {
            if (rowIndexFromMouseDown >= 0)
            {
                grdOrderList.dataGridview.ProcessHighLightButton(rowIndexFromMouseDown, 0, false);
                rowIndexFromMouseDown = -1;
            }
        }

        /// <summary>
        /// Records the pressed row and column and the drag box; a press outside any row leaves an
        /// empty box, so no drag can start.
        /// </summary>
        private void dataGridview_MouseDown(object sender, MouseEventArgs e)
        {
            if (grdOrderList.dataGridview.CurrentCell is DataGridViewComboBoxCell || rowIndexFromMouseDown == -2)
            {
                return;
            }

            rowIndexFromMouseDown = grdOrderList.dataGridview.HitTest(e.X, e.Y).RowIndex;
            // The same row index is kept in rowCurrencyIndex.
            rowCurrencyIndex = rowIndexFromMouseDown;
            columnIndexFromMouseDown = grdOrderList.dataGridview.HitTest(e.X, e.Y).ColumnIndex;
            if (rowIndexFromMouseDown != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                // Worked example: with a 4 by 4 drag size and a press at (100, 50), the box spans
                // (98, 48) to (102, 52).
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
            }
            else
            {
                dragBoxFromMouseDown = Rectangle.Empty;
            }
        }

        /// <summary>
        /// Starts the row drag only while the left button is held and the pointer has left the drag
        /// box.
        /// </summary>
        private void dataGridview_MouseMove(object sender, MouseEventArgs e)
        {
            if (grdOrderList.dataGridview.CurrentCell is DataGridViewComboBoxCell || rowIndexFromMouseDown < 0)
            {
                return;
            }

            if ((e.Button & MouseButtons.Left) == MouseButtons.Left
                && dragBoxFromMouseDown != Rectangle.Empty
                && !dragBoxFromMouseDown.Contains(e.X, e.Y))
            {
                grdOrderList.dataGridview.DoDragDrop(grdOrderList.dataGridview.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Selection is cleared after every change, so rows never show as selected.
        /// </summary>
        private void dataGridview_SelectionChanged(object sender, EventArgs e)
        {
            grdOrderList.dataGridview.ClearSelection();
        }

        /// <summary>
        /// Handles left-button clicks on the delete and check columns; header rows and right clicks
        /// are ignored.
        /// </summary>
        private void dataGridview_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right || e.RowIndex < 0)
            {
                return;
            }

            DataGridView grid = grdOrderList.dataGridview;

            // The clicked cell is made current first, which ends any edit before the row is
            // deleted.
            if (grid.Columns[js.bta(154012)] != null && e.ColumnIndex == grid.Columns[js.bta(154012)].Index)
            {
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                DeleteRow(e.RowIndex);
                return;
            }

            // The check cell is toggled here and not by the grid; a row without a pair is forced
            // back to unchecked.
            if (grid.Columns[js.bta(153990)] != null && e.RowIndex >= 0 && e.ColumnIndex == grid.Columns[js.bta(153990)].Index)
            {
                DataGridViewCell checkCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (string.IsNullOrEmpty(_table.Rows[e.RowIndex][js.bta(153714)].ToString()))
                {
                    checkCell.Value = false;
                }
                else
                {
                    checkCell.Value = !(bool)checkCell.Value;
                }
            }
        }

        /// <summary>
        /// Removes the row from the table and from all three parallel lists at the same index, then
        /// appends an empty row with entries 0, 0 and -1, so the grid keeps fifteen rows.
        /// </summary>
        private void DeleteRow(int rowIndex)
        {
            ClearRow(rowIndex);
            Console.WriteLine(_table.Rows.Count);
            _table.Rows.RemoveAt(rowIndex);
            Console.WriteLine(_table.Rows.Count);
            arrowAsk.RemoveAt(rowIndex);
            arrowBid.RemoveAt(rowIndex);
            m_PreCrossOrder.RemoveAt(rowIndex);

            // The replacement row is set up like those made by CreateTableRow: the resource text
            // in the first field and false in the second.
            DataRow emptyRow = _table.NewRow();
            emptyRow[js.bta(153663)] = _currentResource.GetString(js.bta(154697), _culInfo);
            emptyRow[js.bta(154678)] = false;
            _table.Rows.Add(emptyRow);
            arrowAsk.Add(0);
            arrowBid.Add(0);
            m_PreCrossOrder.Add(-1);
            ClearRow(_table.Rows.Count - 1);
        }

        /// <summary>
        /// Reacts to a cell becoming dirty by moving the current cell to another column, which
        /// commits the edit at once instead of when the user leaves the cell.
        /// </summary>
        private void dataGridview_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView grid = grdOrderList.dataGridview;

            // Changes that began with a press in this column are left alone here.
            if (grid.Columns[js.bta(154663)] != null && columnIndexFromMouseDown == grid.Columns[js.bta(154663)].Index)
            {
                return;
            }

            // A dirty cell in this column is committed by moving the current cell to another
            // column of the same row.
            if (grid.Columns[js.bta(154631)] != null && grid.CurrentCell.ColumnIndex == grid.Columns[js.bta(154631)].Index)
            {
                grid.CurrentCell = grid.Rows[grid.CurrentCell.RowIndex].Cells[js.bta(154861)];
                return;
            }

            if (grid.Columns[js.bta(154839)] != null && grid.CurrentCell.ColumnIndex == grid.Columns[js.bta(154839)].Index)
            {
                int currentRow = grid.CurrentCell.RowIndex;
                // A change from 1 to 2 against the value recorded in m_PreCrossOrder shows the
                // cross-order warning, unless the user turned it off; any other change is simply
                // recorded.
                if ((int)grid.Rows[currentRow].Cells[js.bta(154839)].Value == 2 && (int)m_PreCrossOrder[currentRow] == 1)
                {
                    if (!PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting)
                    {
                        System.Resources.ResourceManager settingResource = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderSetting));
                        System.Resources.ResourceManager messageResource = new System.Resources.ResourceManager(typeof(Penguin.Languages.OrderMessages));
                        System.Resources.ResourceManager orderResource = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
                        CommonUtility.ShowConfirmMessage(
                            settingResource.GetString(js.bta(154829), _culInfo),
                            orderResource.GetString(js.bta(154791), _culInfo),
                            orderResource.GetString(js.bta(152422), _culInfo),
                            messageResource.GetString(js.bta(152153), _culInfo),
                            string.Format(settingResource.GetString(js.bta(152116), _culInfo), Environment.NewLine),
                            this,
                            new Penguin.Dialogs.HRSFX031006.OnCloseDelegateDelegate(OnCloseCrossOrderWarningDialog),
                            true);
                    }
                }
                else
                {
                    // The new value becomes the row's accepted one, so a later cancelled warning
                    // reverts to it.
                    m_PreCrossOrder[currentRow] = (int)grid.Rows[currentRow].Cells[js.bta(154839)].Value;
                }
                grid.CurrentCell = grid.Rows[grid.CurrentCell.RowIndex].Cells[js.bta(154861)];
                return;
            }

            // Any other dirty change clears the column and row remembered from the mouse press.
            columnIndexFromMouseDown = -1;
            rowCurrencyIndex = -1;
        }

        /// <summary>
        /// OK stores the "don't show again" choice when it is ticked and accepts the current value
        /// of every filled row into m_PreCrossOrder; any other result writes the recorded values
        /// back into the cells. Rows whose cell is null or empty are skipped either way.
        /// </summary>
        private void OnCloseCrossOrderWarningDialog(bool isOK, bool isNotShowAgain)
        {
            DataGridView grid = grdOrderList.dataGridview;

            if (isOK)
            {
                if (isNotShowAgain)
                {
                    PenguinApplicationSetting.Instance().AppSetting.NotShowCrossOrderWarningSetting = isNotShowAgain;
                }
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    DataGridViewCell straddleCell = grid.Rows[i].Cells[js.bta(152301)];
                    if (straddleCell.Value != null && straddleCell.Value.ToString() != "")
                    {
                        m_PreCrossOrder[i] = (int)straddleCell.Value;
                    }
                }
                return;
            }

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                DataGridViewCell straddleCell = grid.Rows[i].Cells[js.bta(152301)];
                if (straddleCell.Value != null && straddleCell.Value.ToString() != "")
                {
                    straddleCell.Value = (int)m_PreCrossOrder[i];
                }
            }
        }

        /// <summary>
        /// Looks up the quote of a symbol in the initial price snapshot; an empty symbol, a missing
        /// snapshot or an unknown symbol gives a new quote whose bid and ask are empty strings.
        /// </summary>
        public PriceAndQuotation GetPriceAndQuotation(string symbolCode)
        {
            PriceAndQuotation empty = new PriceAndQuotation();
            empty.BidRate = string.Empty;
            empty.AskRate = string.Empty;

            if (string.IsNullOrEmpty(symbolCode))
            {
                return empty;
            }

            if (Raw.Instance().InitPriceListAndSetting == null || Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos == null)
            {
                return empty;
            }

            foreach (PriceAndQuotation price in Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos)
            {
                if (price.SymbolCode.Equals(symbolCode))
                {
                    return price;
                }
            }
            return empty;
        }

        /// <summary>
        /// Restyles the pair cell from the pair's settings; unlike EnableRow, it falls back to the
        /// system text and control colors when the pair has no custom color. Bold wins over italic
        /// when both are set.
        /// </summary>
        private void UpdateCurrencyPairStyle(DataGridViewRow row)
        {
            string symbolCode = row.Cells[js.bta(151836)].Value.ToString();
            if (string.IsNullOrEmpty(symbolCode))
            {
                symbolCode = CurencyPairs.Instance().GetSysmbolCodeFromTextWithMasterIndexSortedList(row.Cells[js.bta(151836)].EditedFormattedValue.ToString());
                if (string.IsNullOrEmpty(symbolCode))
                {
                    return;
                }
            }

            CURRENCYPAIR cp = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(symbolCode);
            CustomDatagridviewMultiColorComboBoxCell currencyCell = (CustomDatagridviewMultiColorComboBoxCell)row.Cells[js.bta(151836)];
            currencyCell.Text = cp.SymbolText;
            Font font = ThemeResource.Instance().ApplicationNormalFont;

            // The pair's own colors apply only when its change flags are set.
            currencyCell.ForeColor = cp.IsChangeTextColor ? cp.ColorTextColor : SystemColors.ControlText;
            currencyCell.BackColor = cp.IsChangeBackgroundColor ? cp.ColorBackgroundColor : SystemColors.Control;

            FontStyle style = FontStyle.Regular;
            if (cp.IsBold)
            {
                style = FontStyle.Bold;
            }
            else if (cp.IsItalic)
            {
                style = FontStyle.Italic;
            }
            currencyCell.Font = new Font(font.FontFamily, font.Size, style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Fills a row for its pair: text and font of the pair cell, the check state, bid, ask,
        /// spread, trade unit, a default lot, and new combo cells with default values. When neither
        /// the value nor the edited text of the pair cell gives a symbol code, nothing changes.
        /// </summary>
        private void EnableRow(int rowIndex, bool isCheck)
        {
            DataGridViewRow row = grdOrderList.dataGridview.Rows[rowIndex];
            string symbolCode = row.Cells[js.bta(151645)].Value.ToString();
            if (string.IsNullOrEmpty(symbolCode))
            {
                symbolCode = CurencyPairs.Instance().GetSysmbolCodeFromTextWithMasterIndexSortedList(row.Cells[js.bta(151645)].EditedFormattedValue.ToString());
                if (string.IsNullOrEmpty(symbolCode))
                {
                    return;
                }
            }

            CURRENCYPAIR cp = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(symbolCode);
            PriceAndQuotation price = GetPriceAndQuotation(symbolCode);
            DataGridViewCellCustomRight checkCell = row.Cells[js.bta(151792)] as DataGridViewCellCustomRight;

            CustomDatagridviewMultiColorComboBoxCell currencyCell = (CustomDatagridviewMultiColorComboBoxCell)row.Cells[js.bta(151645)];
            currencyCell.Text = cp.SymbolText;
            Font font = ThemeResource.Instance().ApplicationNormalFont;
            if (cp.IsChangeTextColor)
            {
                currencyCell.ForeColor = cp.ColorTextColor;
            }
            if (cp.IsChangeBackgroundColor)
            {
                currencyCell.BackColor = cp.ColorBackgroundColor;
            }
            FontStyle style = FontStyle.Regular;
            if (cp.IsBold)
            {
                style = FontStyle.Bold;
            }
            else if (cp.IsItalic)
            {
                style = FontStyle.Italic;
            }
            currencyCell.Font = new Font(font.FontFamily, font.Size, style, GraphicsUnit.Pixel);

            // The check cell is made usable only for rows that have a pair.
            checkCell.Enable = true;
            row.Cells[js.bta(151792)].Value = isCheck;
            row.Cells[js.bta(151784)].Value = price.BidRate;
            row.Cells[js.bta(149648)].Value = price.AskRate;
            double spread = CalculateSpread(price, cp.MarketCondition.DecimalEffectDigit);
            row.Cells[js.bta(151414)].Value = spread.ToString(js.bta(151402));

            // The lot is filled with the pair's standard lot only when it is still empty, so a lot
            // the user typed is kept; the cell is then made editable.
            DataGridViewCell lotCell = row.Cells[js.bta(151405)];
            if (string.IsNullOrEmpty(lotCell.Value.ToString()) && !string.IsNullOrEmpty(cp.StardardLotNumber))
            {
                lotCell.Value = cp.StardardLotNumber;
            }
            lotCell.ReadOnly = false;
            lotCell.Style.Padding = new Padding(1);

            row.Cells[js.bta(151345)].Value = CommonUtility.FormatPrice(cp.MarketCondition.LotAmount);

            // Each enabled row gets its own combo cell cloned from the column template, with its
            // own data source of localized enum names, because ClearRow replaces these cells with
            // plain text cells.
            DataGridViewComboBoxCell straddleCell = grdOrderList.dataGridview.Columns[js.bta(151336)].CellTemplate.Clone() as DataGridViewComboBoxCell;
            straddleCell.DataSource = CreateSellBuyData<Penguin.AppCode.Common.CrossOrder>();
            SetColorComboBoxCell(straddleCell);
            straddleCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            straddleCell.AutoComplete = false;
            straddleCell.DisplayMember = js.bta(151538);
            straddleCell.ValueMember = js.bta(151544);
            straddleCell.Style.Padding = new Padding(1);
            row.Cells[js.bta(151336)] = straddleCell;
            // An empty value takes the default cross-order setting, and m_PreCrossOrder is set to
            // match so the warning compares against it.
            if (string.IsNullOrEmpty(row.Cells[js.bta(151336)].Value.ToString()))
            {
                row.Cells[js.bta(151336)].Value = InitValueSetting.Instance().CrossOrder;
                m_PreCrossOrder[rowIndex] = InitValueSetting.Instance().CrossOrder;
            }
            row.Cells[js.bta(151336)].ReadOnly = false;

            // This cell is cloned from the same template as the one above and then given the
            // sell/buy list; an empty value defaults to Sell.
            DataGridViewComboBoxCell sellBuyCell = grdOrderList.dataGridview.Columns[js.bta(151336)].CellTemplate.Clone() as DataGridViewComboBoxCell;
            SetColorComboBoxCell(sellBuyCell);
            sellBuyCell.Style.Padding = new Padding(1);
            sellBuyCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            sellBuyCell.DataSource = CreateSellBuyData<Penguin.AppCode.Common.SellBuyType>();
            sellBuyCell.AutoComplete = false;
            sellBuyCell.DisplayMember = js.bta(151538);
            sellBuyCell.ValueMember = js.bta(151544);
            row.Cells[js.bta(151548)] = sellBuyCell;
            if (string.IsNullOrEmpty(row.Cells[js.bta(151548)].Value.ToString()))
            {
                row.Cells[js.bta(151548)].Value = Penguin.AppCode.Common.SellBuyType.Sell;
            }
            row.Cells[js.bta(151548)].ReadOnly = false;
        }

        /// <summary>
        /// Resets one grid row to the default values of a new table row, turns the check off, sets
        /// both fade entries to 0 and m_PreCrossOrder to -1, and puts plain read-only text cells
        /// back in place of the two combo cells.
        /// </summary>
        private void ClearRow(int rowIndex)
        {
            // The new row is never added to the table; it only supplies the default value of each
            // column.
            DataRow emptyRow = _table.NewRow();
            arrowAsk[rowIndex] = 0;
            arrowBid[rowIndex] = 0;

            DataGridViewRow row = grdOrderList.dataGridview.Rows[rowIndex];
            row.Cells[js.bta(151253)].Value = false;
            row.Cells[js.bta(151191)].Value = emptyRow[js.bta(151191)];
            row.Cells[js.bta(150897)].Value = emptyRow[js.bta(150897)];
            row.Cells[js.bta(150882)].Value = emptyRow[js.bta(150882)];
            row.Cells[js.bta(150867)].Value = emptyRow[js.bta(150867)];
            row.Cells[js.bta(150855)].Value = emptyRow[js.bta(150855)];
            row.Cells[js.bta(150824)].Value = emptyRow[js.bta(150824)];
            row.Cells[js.bta(150950)].Value = emptyRow[js.bta(150950)];
            m_PreCrossOrder[rowIndex] = -1;
            row.Cells[js.bta(147732)].Value = emptyRow[js.bta(147732)];

            // A top padding of 30 pixels pushes the cell's content down, the same padding
            // RowsAdded gives to rows without a pair, and the cell is made read-only.
            Padding hiddenPadding = new Padding();
            hiddenPadding.Top = 30;
            row.Cells[js.bta(150855)].Style.Padding = hiddenPadding;
            row.Cells[js.bta(150855)].ReadOnly = true;
            row.Cells[js.bta(150950)] = new DataGridViewTextBoxCell();
            row.Cells[js.bta(150950)].ReadOnly = true;
            row.Cells[js.bta(147732)] = new DataGridViewTextBoxCell();
            row.Cells[js.bta(147732)].ReadOnly = true;

            // Selection back colors alternate by row parity, as in RowsAdded and
            // UpdateGridDataSource.
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.RowIndex % 2 == 0)
                {
                    cell.Style.SelectionBackColor = ThemeResource.Instance().LSFirstRowBackgroundColor;
                }
                else
                {
                    cell.Style.SelectionBackColor = ThemeResource.Instance().LSSecondRowBackgroundColor;
                }
            }
        }

        /// <summary>
        /// Opens the column chooser with the current list and count; the dialog reports the choice
        /// through GetDisplayColList.
        /// </summary>
        private void imagebutton_Click(object sender, EventArgs e)
        {
            using (Penguin.Dialogs.HRSFX021001 dlgColumns = new Penguin.Dialogs.HRSFX021001(9))
            {
                dlgColumns.Tooltip(_enableTooltip);
                dlgColumns.PassCtrl = new Penguin.Dialogs.HRSFX021001.PassControl(GetDisplayColList);
                dlgColumns.StartPosition = FormStartPosition.CenterScreen;
                dlgColumns.updateCols(_numberColumn, _columnsList, false);
                dlgColumns.ShowInTaskbar = false;
                dlgColumns.StartPosition = FormStartPosition.Manual;
                dlgColumns.Location = CommonUtility.GetCenterLocation(this, dlgColumns.Bounds);
                dlgColumns.ShowDialog(CommonUtility.GetTopMostForm(this));
            }
        }

        /// <summary>
        /// Applies the chooser's result: the data columns are hidden, and the first colCount names
        /// are shown in order from display index 2, after the delete and check columns. Example:
        /// with colCount 3 and the list starting pair, bid, lot, those three land at display 2, 3
        /// and 4 and all others stay hidden.
        /// </summary>
        private void GetDisplayColList(bool isChanged, int colCount, StringCollection cols, bool isChecked)
        {
            _numberColumn = colCount;
            _columnsList = cols;
            int firstDisplayed = grdOrderList.dataGridview.FirstDisplayedScrollingRowIndex;
            // The grid is unbound while the columns change, and pending table edits are accepted
            // so they survive the rebinding.
            grdOrderList.dataGridview.DataSource = null;
            _table.AcceptChanges();

            foreach (DataGridViewColumn col in grdOrderList.dataGridview.Columns)
            {
                if (!(col is DataGridViewButtonColumn) && !(col is DataGridViewCheckBoxColumn))
                {
                    col.Visible = false;
                }
            }

            for (int i = 0; i < _numberColumn; i++)
            {
                grdOrderList.dataGridview.Columns[_columnsList[i]].DisplayIndex = i + 2;
                grdOrderList.dataGridview.Columns[_columnsList[i]].Visible = true;
            }

            // Rebinding recreates the grid rows, so RowsAdded runs again for every row and
            // re-enables the rows that have a pair.
            grdOrderList.dataGridview.DataSource = _table.DefaultView;
            if (firstDisplayed >= 0)
            {
                grdOrderList.dataGridview.FirstDisplayedScrollingRowIndex = firstDisplayed;
            }
        }

        /// <summary>
        /// Prepares each newly added grid row: the first table field is copied into the delete
        /// button cell, a row without a pair gets hidden padding and read-only text cells, a row
        /// with a pair is enabled, and the pair combo gets its own filtered list.
        /// </summary>
        private void dataGridview_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                try
                {
                    DataGridViewRow row = grdOrderList.dataGridview.Rows[e.RowIndex + i];
                    // Cell 0 is the delete button column, inserted at index 0 by
                    // CreateEditableColumn.
                    row.Cells[0].Value = _table.Rows[e.RowIndex + i].ItemArray[0];
                    row.DefaultCellStyle.ForeColor = _commonTextColor;

                    if (string.IsNullOrEmpty(row.Cells[js.bta(147519)].Value.ToString()))
                    {
                        Padding hiddenPadding = new Padding();
                        hiddenPadding.Top = 30;
                        row.Cells[js.bta(149418)].Style.Padding = hiddenPadding;
                        row.Cells[js.bta(149403)] = new DataGridViewTextBoxCell();
                        row.Cells[js.bta(149403)].ReadOnly = true;
                        row.Cells[js.bta(149105)] = new DataGridViewTextBoxCell();
                        row.Cells[js.bta(149105)].ReadOnly = true;
                    }
                    else if (grdOrderList.dataGridview.InvokeRequired)
                    {
                        // EnableRow is marshalled to the grid's thread when the rows are added
                        // from another thread, using the check value in cell 1.
                        grdOrderList.dataGridview.Invoke(new MethodInvoker(() => EnableRow(e.RowIndex + i, (bool)row.Cells[1].Value)));
                    }
                    else
                    {
                        EnableRow(e.RowIndex + i, (bool)row.Cells[1].Value);
                    }

                    CustomDatagridviewMultiColorComboBoxCell currencyCell = row.Cells[js.bta(147519)] as CustomDatagridviewMultiColorComboBoxCell;
                    // Each row's pair list excludes pairs used by other rows but keeps the row's
                    // own pair.
                    currencyCell.DataSource = CreateCurrencyPairList(row.Cells[js.bta(147519)].Value == null ? string.Empty : row.Cells[js.bta(147519)].Value.ToString());
                    currencyCell.DisplayMember = js.bta(148803);
                    currencyCell.ValueMember = js.bta(148642);

                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.RowIndex % 2 == 0)
                        {
                            cell.Style.SelectionBackColor = ThemeResource.Instance().LSFirstRowBackgroundColor;
                        }
                        else
                        {
                            cell.Style.SelectionBackColor = ThemeResource.Instance().LSSecondRowBackgroundColor;
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            // New rows start unselected and any pending drag origin is dropped.
            grdOrderList.dataGridview.ClearSelection();
            rowIndexFromMouseDown = -1;
        }

        /// <summary>
        /// Creates the delete, check, pair, lot and two combo columns and inserts them around the
        /// four rate columns, at the indexes shown in the note on CreateGridView.
        /// </summary>
        private void CreateEditableColumn()
        {
            System.Resources.ResourceManager columnResource = new System.Resources.ResourceManager(typeof(Penguin.Languages.HRSFX021001));
            // The lot input pattern is taken from an encoded string with one token replaced by 9.
            string lotExpression = js.bta(162011).Replace(js.bta(163083), 9.ToString());

            DataGridViewButtonColumn deleteColumn = new DataGridViewButtonColumn();
            DataGridViewButtonCellForPackageOrder deleteCell = new DataGridViewButtonCellForPackageOrder(_theme);
            deleteColumn.CellTemplate = deleteCell;
            deleteColumn.CellTemplate.Style.Padding = new Padding(10);
            deleteColumn.CellTemplate.Style.SelectionBackColor = ThemeResource.Instance().LSSelectedBackgroundColor;
            deleteColumn.DataPropertyName = js.bta(163304);
            deleteColumn.HeaderText = string.Empty;
            deleteColumn.Name = js.bta(163304);
            deleteColumn.ValueType = typeof(string);
            deleteColumn.CellTemplate.Style.Padding = new Padding(10);
            deleteColumn.Resizable = DataGridViewTriState.False;
            deleteColumn.Width = 50;
            grdOrderList.dataGridview.Columns.Insert(0, deleteColumn);

            DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
            checkColumn.Name = js.bta(162920);
            checkColumn.DataPropertyName = js.bta(162920);
            _cbHeader = new Penguin.Controls.DatagridViewCheckBoxHeaderCell();
            checkColumn.Resizable = DataGridViewTriState.False;
            checkColumn.HeaderCell = _cbHeader;
            checkColumn.HeaderText = string.Empty;
            checkColumn.Width = 20;
            checkColumn.TrueValue = true;
            checkColumn.FalseValue = false;
            checkColumn.CellTemplate = new DataGridViewCellCustomRight(_theme);
            checkColumn.CellTemplate.Style.SelectionBackColor = ThemeResource.Instance().LSSelectedBackgroundColor;
            grdOrderList.dataGridview.Columns.Insert(1, checkColumn);
            _cbHeader.OnCheckBoxClicked += new CheckBoxClickedHandler(_cbHeader_OnCheckBoxClicked);
            // Freezing the check column also freezes the delete column before it, so both stay
            // visible when scrolling sideways.
            checkColumn.Frozen = true;

            CustomDatagridviewMultiColorComboBoxColumn currencyPairColumn = new CustomDatagridviewMultiColorComboBoxColumn();
            currencyPairColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            currencyPairColumn.Width = 115;
            currencyPairColumn.AutoComplete = false;
            SetColorComboBoxCell(currencyPairColumn.CellTemplate as CustomDatagridviewMultiColorComboBoxCell);
            currencyPairColumn.CellTemplate.Style.Padding = new Padding(1);
            currencyPairColumn.Name = js.bta(160384);
            currencyPairColumn.HeaderText = columnResource.GetString(js.bta(160384), _culInfo);
            currencyPairColumn.DataPropertyName = js.bta(160384);
            currencyPairColumn.CellTemplate.Style.SelectionBackColor = currencyPairColumn.CellTemplate.Style.BackColor;
            grdOrderList.dataGridview.Columns.Insert(2, currencyPairColumn);

            Color selectionBackColor = currencyPairColumn.CellTemplate.Style.BackColor;

            CusDataGridViewNumericUpDownColumn lotColumn = new CusDataGridViewNumericUpDownColumn();
            lotColumn.Name = js.bta(160122);
            lotColumn.Width = 76;
            // The lot editor allows up to 999999999; the column starts read-only and EnableRow
            // makes the cell of each row with a pair editable.
            lotColumn.Maximum = 999999999m;
            lotColumn.HeaderText = columnResource.GetString(js.bta(160122), _culInfo);
            lotColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            lotColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            lotColumn.DataPropertyName = js.bta(160122);
            lotColumn.MinimumWidth = 15;
            lotColumn.ReadOnly = true;
            lotColumn.ExpressionRegular = lotExpression;
            lotColumn.CellTemplate.Style.SelectionBackColor = selectionBackColor;
            grdOrderList.dataGridview.Columns.Insert(6, lotColumn);

            DataGridViewComboBoxColumn straddleColumn = new DataGridViewComboBoxColumn();
            straddleColumn.Name = js.bta(160082);
            straddleColumn.Width = 49;
            SetColorComboBoxCell(straddleColumn.CellTemplate as DataGridViewComboBoxCell);
            straddleColumn.HeaderText = columnResource.GetString(js.bta(160082), _culInfo);
            straddleColumn.DataSource = CreateSellBuyData<Penguin.AppCode.Common.CrossOrder>();
            straddleColumn.AutoComplete = false;
            straddleColumn.DisplayMember = js.bta(160053);
            straddleColumn.ValueMember = js.bta(160209);
            straddleColumn.DataPropertyName = js.bta(160082);
            straddleColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            straddleColumn.CellTemplate.Style.SelectionBackColor = selectionBackColor;
            grdOrderList.dataGridview.Columns.Add(straddleColumn);

            DataGridViewComboBoxColumn sellBuyColumn = new DataGridViewComboBoxColumn();
            sellBuyColumn.Width = 49;
            sellBuyColumn.Name = js.bta(160213);
            sellBuyColumn.HeaderText = columnResource.GetString(js.bta(160213), _culInfo);
            SetColorComboBoxCell(sellBuyColumn.CellTemplate as DataGridViewComboBoxCell);
            sellBuyColumn.DataSource = CreateSellBuyData<Penguin.AppCode.Common.SellBuyType>();
            sellBuyColumn.AutoComplete = false;
            sellBuyColumn.DisplayMember = js.bta(160053);
            sellBuyColumn.ValueMember = js.bta(160209);
            sellBuyColumn.DataPropertyName = js.bta(160213);
            sellBuyColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            sellBuyColumn.CellTemplate.Style.SelectionBackColor = selectionBackColor;
            grdOrderList.dataGridview.Columns.Add(sellBuyColumn);
        }

        /// <summary>
        /// With visual styles off or the theme disabled, combo cells use the common text color, a
        /// drop-down button display and the system flat style; otherwise only the system control
        /// text color is set. A null cell is ignored.
        /// </summary>
        private void SetColorComboBoxCell(DataGridViewComboBoxCell colCurrencyPair)
        {
            if (colCurrencyPair == null)
            {
                return;
            }

            colCurrencyPair.AutoComplete = false;
            if (!Application.RenderWithVisualStyles || !CommonHelper.IsThemeEnabled())
            {
                colCurrencyPair.Style.ForeColor = _commonTextColor;
                colCurrencyPair.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                colCurrencyPair.FlatStyle = FlatStyle.System;
                return;
            }
            colCurrencyPair.Style.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Returns the pairs marked visible, in the order CurencyPairs.Instance().Current gives
        /// them.
        /// </summary>
        private List<CURRENCYPAIR> CreateCurrencyPairList()
        {
            List<CURRENCYPAIR> visiblePairs = new List<CURRENCYPAIR>();
            foreach (CURRENCYPAIR cp in CurencyPairs.Instance().Current)
            {
                if (cp.Visible)
                {
                    visiblePairs.Add(cp);
                }
            }
            return visiblePairs;
        }

        /// <summary>
        /// Turns every value of the enum T into a pair of its int value and the localized text
        /// found under the value's name. Example: an enum with values 1 and 2 yields two items
        /// whose texts are looked up under the names of those two members.
        /// </summary>
        private List<KeyValuePair<int, string>> CreateSellBuyData<T>()
        {
            List<KeyValuePair<int, string>> items = new List<KeyValuePair<int, string>>();
            foreach (int value in Enum.GetValues(typeof(T)))
            {
                items.Add(new KeyValuePair<int, string>(value, _currentResource.GetString(Enum.GetName(typeof(T), value), _culInfo)));
            }
            return items;
        }

        /// <summary>
        /// Applies the header click to every row that has a pair; when no row has one, the header
        /// is forced back to unchecked. Column 1 is the check column and is repainted to show the
        /// new state.
        /// </summary>
        private void _cbHeader_OnCheckBoxClicked(bool state)
        {
            bool hasRow = false;
            foreach (DataRow row in _table.Rows)
            {
                if (!string.IsNullOrEmpty(row[js.bta(161611)].ToString()))
                {
                    row[js.bta(161553)] = state;
                    hasRow = true;
                }
            }
            if (!hasRow)
            {
                _cbHeader.Checked = false;
            }
            grdOrderList.dataGridview.InvalidateColumn(1);
        }

        /// <summary>
        /// Adds the fifteen empty rows and a matching entry to each parallel list: 0 for both fades
        /// and -1 for the cross-order value.
        /// </summary>
        private void CreateTableRow()
        {
            if (m_PreCrossOrder == null)
            {
                m_PreCrossOrder = new ArrayList();
            }

            for (int i = 0; i < ROW_NUMBER; i++)
            {
                DataRow row = _table.NewRow();
                row[js.bta(161783)] = _currentResource.GetString(js.bta(161745), _culInfo);
                row[js.bta(161735)] = false;
                _table.Rows.Add(row);
                arrowAsk.Add(0);
                arrowBid.Add(0);
                m_PreCrossOrder.Add(-1);
            }
        }

        /// <summary>
        /// Applies localized texts, the theme colors and the grid options; the confirm checkbox
        /// starts from the operation setting, and the order button text follows it.
        /// </summary>
        protected override void setupControlsEN()
        {
            base.setupControlsEN();
            this.Text = _currentResource.GetString(js.bta(161665), _culInfo);
            lblAlert.Text = _currentResource.GetString(js.bta(158582), _culInfo);
            chkConfirmMessage.Text = _currentResource.GetString(js.bta(158548), _culInfo);
            chkConfirmMessage.Checked = OperationSetting.Instance().ShowConfirmOrderScreen == 1;
            Penguin.AppCode.Common.setTextBtnOrder(btnOrder, toolTip1, chkConfirmMessage.Checked, _culInfo);
            btnCancel.Text = _currentResource.GetString(js.bta(158517), _culInfo);
            btnClearAll.Text = _currentResource.GetString(js.bta(158498), _culInfo);
            btnChangeAll.Text = _currentResource.GetString(js.bta(158485), _culInfo);
            lblAlert.ForeColor = chkConfirmMessage.ForeColor = ThemeResource.Instance().LabelTextColor;
            this.BackColor = ThemeResource.Instance().FormBackgroundColor;

            grdOrderList.dataGridview.EnableHeadersVisualStyles = false;
            grdOrderList.dataGridview.AllowUserToAddRows = false;
            grdOrderList.dataGridview.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            grdOrderList.ApplyTheme(_theme);

            toolTip1.SetToolTip(grdOrderList.imagebutton, _currentResource.GetString(js.bta(158710), _culInfo));
            toolTip1.SetToolTip(btnClearAll, _currentResource.GetString(js.bta(158173), _culInfo));
            toolTip1.SetToolTip(btnChangeAll, _currentResource.GetString(js.bta(158157), _culInfo));
            toolTip1.SetToolTip(chkConfirmMessage, _currentResource.GetString(js.bta(158113), _culInfo));
            toolTip1.SetToolTip(btnCancel, _currentResource.GetString(js.bta(158103), _culInfo));
        }

        /// <summary>
        /// The tooltip state is also stored so the column chooser can be opened with the same
        /// setting.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            _enableTooltip = enable;
            toolTip1.Active = enable;
        }

        /// <summary>
        /// Restores the confirm checkbox, the column layout and the saved rows; with no stored
        /// list-order setting nothing changes. Columns come first because RestoreRow writes cells
        /// by column name.
        /// </summary>
        public override void LoadSetting()
        {
            base.LoadSetting();
            Penguin.AppCode.Data.Setting.ListOrderSetting _setting = null;

            if (PenguinApplicationSetting.Instance().ListOrderSetting != null)
            {
                _setting = PenguinApplicationSetting.Instance().ListOrderSetting;
            }

            if (_setting == null)
            {
                return;
            }
            _loadSetting = _setting;
            chkConfirmMessage.Checked = _loadSetting.IsShowDialog;

            RestoreColumn();
            RestoreRow();
        }

        /// <summary>
        /// Like LoadSetting but restores only the column layout, leaving rows and the confirm
        /// checkbox as they are.
        /// </summary>
        internal void LoadTemplate()
        {
            Penguin.AppCode.Data.Setting.ListOrderSetting _template = null;

            if (PenguinApplicationSetting.Instance().ListOrderSetting != null)
            {
                _template = PenguinApplicationSetting.Instance().ListOrderSetting;
            }

            if (_template == null)
            {
                return;
            }
            _loadSetting = _template;

            RestoreColumn();
        }

        /// <summary>
        /// Stores the column layout and the confirm choice without any rows; names that no longer
        /// match a grid column are skipped.
        /// </summary>
        private void SaveTemplate()
        {
            Penguin.AppCode.Data.Setting.ListOrderSetting _template = new Penguin.AppCode.Data.Setting.ListOrderSetting();
            _template.TotalColumn = _numberColumn;
            foreach (string key in _columnsList)
            {
                DataGridViewColumn col = grdOrderList.dataGridview.Columns[key];
                if (col != null)
                {
                    _template.ColumnList.Add(new GridViewColumnSetting(key, col.Width));
                }
            }
            _template.IsShowDialog = chkConfirmMessage.Checked;

            PenguinApplicationSetting.Instance().ListOrderSetting = _template;
        }

        /// <summary>
        /// Rebuilds each saved row at its saved index: the pair combo gets its list before the
        /// value is written so the value is in the list, EnableRow then installs fresh combo cells,
        /// and only after that are the saved lot and combo values written.
        /// </summary>
        private void RestoreRow()
        {
            foreach (GridViewRowSetting rowData in _loadSetting.RowList)
            {
                DataGridViewRow row = grdOrderList.dataGridview.Rows[rowData.Index];
                ((CustomDatagridviewMultiColorComboBoxCell)row.Cells["colCurrencypair"]).DisplayMember = "SymbolText";
                ((CustomDatagridviewMultiColorComboBoxCell)row.Cells["colCurrencypair"]).ValueMember = "SymbolCode";
                ((CustomDatagridviewMultiColorComboBoxCell)row.Cells["colCurrencypair"]).DataSource = CreateCurrencyPairList(rowData.SymbolCode);
                row.Cells["colCurrencypair"].Value = rowData.SymbolCode;
                EnableRow(rowData.Index, rowData.IsCheck);
                row.Cells["colLot"].Value = rowData.Lot;
                row.Cells["ListOrder_colStraddle"].Value = rowData.Straddle;
                // Keeps the recorded cross-order value equal to the restored one, so the warning
                // compares against it.
                m_PreCrossOrder[rowData.Index] = rowData.Straddle;
                row.Cells["ListOrder_colSellBuy"].Value = rowData.SellBuy;
            }
        }

        /// <summary>
        /// Builds the visible pairs minus those used in other rows, keeping symbolcode itself.
        /// Example: rows hold A and B and the list is A, B, C; for the row holding B, A is removed,
        /// giving B, C. If B were hidden, the list A, C would become C, and B is inserted at the
        /// front, giving B, C.
        /// </summary>
        private List<CURRENCYPAIR> CreateCurrencyPairList(string symbolcode)
        {
            List<CURRENCYPAIR> cp = CreateCurrencyPairList();

            foreach (DataGridViewRow row in grdOrderList.dataGridview.Rows)
            {
                string symCode = row.Cells["colCurrencypair"].Value.ToString();
                if (!string.IsNullOrEmpty(symCode))
                {
                    // At most one entry is removed per row, and the row's own pair is never
                    // removed.
                    int ind = cp.FindIndex(c => c.SymbolCode.Equals(symCode) && !c.SymbolCode.Equals(symbolcode));
                    if (ind >= 0)
                    {
                        cp.RemoveAt(ind);
                    }
                }
            }
            if (string.IsNullOrEmpty(symbolcode))
            {
                return cp;
            }

            // A pair that is not in the visible list is fetched from the master list and put
            // first, so a restored or hidden pair can still be shown.
            int index = cp.FindIndex(p => p.Visible && p.SymbolCode.Equals(symbolcode));
            if (index < 0)
            {
                //add first
                cp.Insert(0, CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(symbolcode));
            }
            return cp;
        }

        /// <summary>
        /// The first TotalColumn saved names are shown in order from display index 2; every saved
        /// name goes into _columnsList, so hidden ones stay available in the chooser. Example: five
        /// saved names with a total of 3 show the first three and keep all five in the list.
        /// </summary>
        private void RestoreColumn()
        {
            _numberColumn = _loadSetting.TotalColumn;
            _columnsList = new StringCollection();
            foreach (DataGridViewColumn col in grdOrderList.dataGridview.Columns)
            {
                if (!(col is DataGridViewButtonColumn) && !(col is DataGridViewCheckBoxColumn))
                {
                    col.Visible = false;
                }
            }

            for (int i = 0; i < _loadSetting.ColumnList.Count; i++)
            {
                if (i < _numberColumn)
                {
                    grdOrderList.dataGridview.Columns[_loadSetting.ColumnList[i].Name].DisplayIndex = i + 2;
                    grdOrderList.dataGridview.Columns[_loadSetting.ColumnList[i].Name].Visible = true;
                }
                _columnsList.Add(_loadSetting.ColumnList[i].Name);
            }
        }

        /// <summary>
        /// Saves the confirm choice, the column layout with widths, and every table row that has a
        /// pair together with its index, check state, lot and the two combo values.
        /// </summary>
        public override void SaveSetting()
        {
            base.SaveSetting();
            Penguin.AppCode.Data.Setting.ListOrderSetting _setting = new Penguin.AppCode.Data.Setting.ListOrderSetting();
            _setting.IsShowDialog = chkConfirmMessage.Checked;
            _setting.TotalColumn = _numberColumn;
            foreach (string key in _columnsList)
            {
                DataGridViewColumn col = grdOrderList.dataGridview.Columns[key];
                if (col != null)
                {
                    _setting.ColumnList.Add(new GridViewColumnSetting(key, col.Width));
                }
            }

            for (int i = 0; i < _table.Rows.Count; i++)
            {
                DataRow row = _table.Rows[i];
                if (!string.IsNullOrEmpty(row["colCurrencypair"].ToString()))
                {
                    GridViewRowSetting gvr = new GridViewRowSetting();
                    gvr.IsCheck = (bool)row["colCheckBox"];
                    gvr.Index = i;
                    gvr.SymbolCode = row["colCurrencypair"].ToString();
                    gvr.Lot = row["ListOrder_colLot"].ToString();
                    gvr.Straddle = (int)row["ListOrder_colStraddle"];
                    gvr.SellBuy = (int)row["ListOrder_colSellBuy"];
                    _setting.RowList.Add(gvr);
                }
            }

            PenguinApplicationSetting.Instance().ListOrderSetting = _setting;
        }

        /// <summary>
        /// Applies the application font to the cells and headers, then sets every row and the
        /// header to the height that font needs.
        /// </summary>
        public override void FontSize(int size)
        {
            grdOrderList.dataGridview.Font = ThemeResource.Instance().ApplicationNormalFont;
            grdOrderList.dataGridview.RowsDefaultCellStyle.Font = grdOrderList.dataGridview.Font;
            grdOrderList.dataGridview.ColumnHeadersDefaultCellStyle.Font = grdOrderList.dataGridview.Font;

            // resize rows
            autoRowsSize(grdOrderList.dataGridview);
            base.FontSize(size);
        }

        /// <summary>
        /// Worked example: a font height of 12 gives rows and a header of 22 pixels.
        /// </summary>
        private void autoRowsSize(DataGridView _dgv)
        {
            _dgv.SuspendLayout();
            int rowHeight = (int)ThemeResource.Instance().ApplicationNormalFont.GetHeight() + 10; //Padding of 10
            _dgv.ColumnHeadersHeight = _dgv.RowTemplate.Height = rowHeight;
            for (int i = 0; i < _dgv.Rows.Count; i++)
            {
                _dgv.Rows[i].Height = rowHeight;
            }
            _dgv.ResumeLayout();
        }

        /// <summary>
        /// Clears every row that has a pair, judged by either the cell value or its edited text, so
        /// a pair picked but not yet committed is cleared too; then the table changes are accepted.
        /// </summary>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < grdOrderList.dataGridview.Rows.Count; i++)
            {
                DataGridViewRow row = grdOrderList.dataGridview.Rows[i];
                if (!(string.IsNullOrEmpty(row.Cells["colCurrencypair"].Value.ToString())
                    && string.IsNullOrEmpty(row.Cells["colCurrencypair"].EditedFormattedValue.ToString())))
                {
                    ClearRow(row.Index);
                }
            }
            _table.AcceptChanges();
            // Clearing the current cell ends any edit still open.
            grdOrderList.dataGridview.CurrentCell = null;
        }

        /// <summary>
        /// Opens the change-all dialog with three starting values and, unless it is cancelled,
        /// writes its lot, straddle and sell/buy into every row that has a pair.
        /// </summary>
        private void btnChangeAll_Click(object sender, EventArgs e)
        {
            // The first starting value passed to the dialog is the default cross-order setting.
            var lot = InitValueSetting.Instance().CrossOrder.ToString();

            var straddle = 2.ToString();

            var sellBuy = js.bta(159665);

            using (HRSFX068001 dlgChange = new HRSFX068001(lot, straddle.ToString(), sellBuy))
            {
                dlgChange.ShowInTaskbar = false;
                dlgChange.Location = CommonUtility.GetCenterLocation(this, dlgChange.Bounds);
                HRSFX002000.MakeValidFormLocation(dlgChange);

                if (dlgChange.ShowDialog(CommonUtility.GetTopMostForm(this)) != DialogResult.Cancel)
                {
                    UpdateData(dlgChange.Lot, int.Parse(dlgChange.Straddel), dlgChange.SellBuy);
                }
            }
        }

        /// <summary>
        /// Validates the checked rows and sends them: no rows, a zero or missing lot, and a lot
        /// over the pair maximum each show a message and stop, checked in that order. Sending hides
        /// the form and brings the main window forward.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            if (_orderIdsExcute.Count == 0)
            {
                bool zeroLot = false;
                int maxLot = -1;
                _tableOrder = GetAllOrder(out zeroLot, out maxLot);
                string title = _currentResource.GetString("messageConfirmTitle", _culInfo);
                string message = "";
                if (_tableOrder.Rows.Count == 0)
                {
                    message = _currentResource.GetString("messageAlertNoOrder", _culInfo);
                    CommonUtility.ShowMessage(title, null, message, this);
                    return;
                }
                else if (zeroLot)
                {
                    message = _currentResource.GetString("messageAmountZero", _culInfo);
                    CommonUtility.ShowMessage(title, null, message, this);
                    return;
                }
                else if (maxLot > 0)
                {
                    message = string.Format(_currentResource.GetString("messageAmountExtends", _culInfo), maxLot);
                    CommonUtility.ShowMessage(title, null, message, this);
                    return;
                }
                DialogResult dlgResult = DialogResult.OK;
                if (chkConfirmMessage.Checked)
                {
                    using (HRSFX068002 confirmDlg = new HRSFX068002(_tableOrder))
                    {
                        confirmDlg.ShowInTaskbar = false;
                        confirmDlg.Location = CommonUtility.GetCenterLocation(this, confirmDlg.Bounds);
                        HRSFX002000.MakeValidFormLocation(confirmDlg);
                        // With confirmation on, sending is started from the dialog's FormClosed
                        // handler, before ShowDialog returns, unless the dialog was cancelled.
                        confirmDlg.FormClosed += (a, b) =>
                        {
                            if (confirmDlg.DialogResult != DialogResult.Cancel)
                            {
                                Console.WriteLine("Start Send Order");
                                _messageCount = _tableOrder.Rows.Count;
                                resultCount = _tableOrder.Rows.Count;
                                SendOrder();
                                this.Hide();
                                Penguin.AppCode.Data.Workspace.Parent.Focus();
                                Penguin.AppCode.Data.Workspace.Parent.Activate();
                                Penguin.AppCode.Data.Workspace.Parent.BringToFront();
                            }
                        };
                        dlgResult = confirmDlg.ShowDialog(CommonUtility.GetTopMostForm(this));
                    }
                }
                else if (dlgResult != DialogResult.Cancel)
                {
                    // dlgResult is still OK at this point, so this branch runs whenever the
                    // confirm checkbox is unchecked.
                    _messageCount = _tableOrder.Rows.Count;
                    resultCount = _tableOrder.Rows.Count;
                    SendOrder();
                    this.Hide();
                    Penguin.AppCode.Data.Workspace.Parent.Focus();
                    Penguin.AppCode.Data.Workspace.Parent.Activate();
                    Penguin.AppCode.Data.Workspace.Parent.BringToFront();
                }
            }
        }

        /// <summary>
        /// Closing runs the same FormClosing and FormClosed handlers as after an order run, so
        /// settings are saved and the feed is detached.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the checked rows that have a pair into the confirmation table. It stops at the
        /// first row with a missing lot, a lot below 1, or a lot above the pair's maximum (where
        /// the maximum is known), and flags it. maxLot stays -1 when every lot is within range.
        /// </summary>
        private DataTable GetAllOrder(out bool isZeroLot, out int maxLot)
        {
            isZeroLot = false;
            maxLot = -1;
            DataTable table = new DataTable();
            table.Columns.Add("ListOrder_colCurrencypair", typeof(string));
            table.Columns.Add("ListOrder_colBID", typeof(string));
            table.Columns.Add("ListOrder_colAsk", typeof(string));
            table.Columns.Add("ListOrder_colSpread", typeof(string));
            table.Columns.Add("ListOrder_colLot", typeof(string));
            table.Columns.Add("ListOrder_colTradeUnit", typeof(string));
            table.Columns.Add("ListOrder_colStraddle", typeof(string));
            table.Columns.Add("ListOrder_colSellBuy", typeof(Bitmap));
            foreach (DataRow row in _table.Rows)
            {
                if (!string.IsNullOrEmpty(row["ListOrder_colCurrencypair"].ToString()) && (bool)row["colCheckBox"])
                {
                    DataRow newRow = table.NewRow();
                    newRow["ListOrder_colCurrencypair"] = CurencyPairs.Instance().GetSysmbolTextFromCodeWithMasterIndexSortedList(row["ListOrder_colCurrencypair"].ToString());
                    newRow["ListOrder_colBID"] = row["ListOrder_colBID"];
                    newRow["ListOrder_colAsk"] = row["ListOrder_colAsk"];
                    newRow["ListOrder_colSpread"] = row["ListOrder_colSpread"];
                    newRow["ListOrder_colLot"] = row["ListOrder_colLot"];
                    // Thousands separators are removed from the trade unit before it goes into the
                    // confirmation table.
                    newRow["ListOrder_colTradeUnit"] = row["ListOrder_colTradeUnit"].ToString().Replace(Common.COMMA.ToString(), "");
                    newRow["ListOrder_colStraddle"] = row["ListOrder_colStraddle"].ToString();
                    Bitmap newImage;
                    // The row's sell/buy value selects the image: 2 gives the sell image and
                    // anything else the buy image.
                    if ((int)row["ListOrder_colSellBuy"] == 2)
                    {
                        newImage = new Bitmap(ColorSetting.getSellImageDefault());
                    }
                    else
                    {
                        newImage = new Bitmap(ColorSetting.getBuyImageDefault());
                    }
                    // The Tag keeps the raw sell/buy value, which CreateInputOrder reads back as
                    // the order side.
                    newImage.Tag = (int)row["ListOrder_colSellBuy"];
                    newRow["ListOrder_colSellBuy"] = newImage;
                    table.Rows.Add(newRow);
                    // The offending row has already been added when the scan stops, so the
                    // returned table ends at that row. Example: lots "5", "0" and "7" stop at the
                    // second row with isZeroLot true; a lot of 150 against a maximum of 100 sets
                    // maxLot to 100.
                    if (string.IsNullOrEmpty(row["ListOrder_colLot"].ToString()) || int.Parse(row["ListOrder_colLot"].ToString()) < 1)
                    {
                        isZeroLot = true;
                        break;
                    }
                    else
                    {
                        int max = GetMaxLot(newRow["ListOrder_colCurrencypair"].ToString());
                        if (max >= 0 && int.Parse(row["ListOrder_colLot"].ToString()) > max)
                        {
                            maxLot = max;
                            break;
                        }
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Returns the pair's order maximum, or -1 when that value is not an integer, and -1 means
        /// no limit is checked.
        /// </summary>
        private int GetMaxLot(string symbolcode)
        {
            int ret;
            if (int.TryParse(CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(symbolcode)
                .MarketCondition.OrderMaxlot, out ret))
            {
                return ret;
            }
            return -1;
        }

        /// <summary>
        /// Writes the same lot, sell/buy and straddle into every row that has a pair and records
        /// the straddle in m_PreCrossOrder; i counts every row, so it stays aligned with the lists
        /// even for skipped rows.
        /// </summary>
        private void UpdateData(string lot, int straddle, string sellBuy)
        {
            int i = 0;

            foreach (DataGridViewRow row in grdOrderList.dataGridview.Rows)
            {
                if (!string.IsNullOrEmpty(row.Cells["ListOrder_colCurrencypair"].Value.ToString()))
                {
                    row.Cells["ListOrder_colLot"].Value = int.Parse(lot);
                    row.Cells["ListOrder_colSellBuy"].Value = sellBuy;
                    row.Cells["ListOrder_colStraddle"].Value = straddle;

                    m_PreCrossOrder[i] = straddle;
                }
                i++;
            }

            var firstDisplayed = grdOrderList.dataGridview.FirstDisplayedScrollingRowIndex;
            _table.AcceptChanges();
            if (firstDisplayed >= 0)
            {
                grdOrderList.dataGridview.FirstDisplayedScrollingRowIndex = firstDisplayed;
            }
        }

        /// <summary>
        /// Sets the lot of each row holding this pair to the pair's standard lot, or to DBNull when
        /// it has none, and repaints the grid.
        /// </summary>
        internal void UpdateLotValue(CURRENCYPAIR cp)
        {
            foreach (DataRow row in _table.Rows)
            {
                if (row["ListOrder_colCurrencypair"].Equals(cp.SymbolCode))
                {
                    if (!string.IsNullOrEmpty(cp.StardardLotNumber))
                    {
                        row["ListOrder_colLot"] = cp.StardardLotNumber;
                    }
                    else row["ListOrder_colLot"] = DBNull.Value;
                }
            }
            grdOrderList.dataGridview.Refresh();
        }

        /// <summary>
        /// Clearing the current cell first ends any open combo edit before every pair list is
        /// rebuilt.
        /// </summary>
        internal void UpdateCurrencyPair()
        {
            grdOrderList.dataGridview.CurrentCell = null;
            UpdateGridDataSource();
        }

        /// <summary>
        /// Gives each row a new pair list, filtered by CreateCurrencyPairList, and reapplies the
        /// alternating selection colors.
        /// </summary>
        private void UpdateGridDataSource()
        {
            for (int i = 0; i < grdOrderList.dataGridview.Rows.Count; i++)
            {
                DataGridViewRow row = grdOrderList.dataGridview.Rows[i];
                CustomDatagridviewMultiColorComboBoxCell comboCell = row.Cells["colCurrencypair"] as CustomDatagridviewMultiColorComboBoxCell;

                // The old list is detached before the new one is set, so the cell drops the
                // previous data source.
                comboCell.DataSource = null;
                var lstCurrencyPairs = CreateCurrencyPairList(row.Cells["colCurrencypair"].Value == null ? string.Empty : row.Cells["colCurrencypair"].Value.ToString());
                comboCell.DataSource = lstCurrencyPairs;
                comboCell.DisplayMember = "SymbolText";
                comboCell.ValueMember = "SymbolCode";
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.RowIndex % 2 == 0)  //Dong co band la so chan
                    {
                        cell.Style.SelectionBackColor = ThemeResource.Instance().LSFirstRowBackgroundColor;
                    }
                    else
                    {
                        cell.Style.SelectionBackColor = ThemeResource.Instance().LSSecondRowBackgroundColor;
                    }
                }
            }
        }

        /// <summary>
        /// The order button's text and tooltip follow the confirm checkbox.
        /// </summary>
        private void chkConfirmMessage_CheckedChanged(object sender, EventArgs e)
        {
            Penguin.AppCode.Common.setTextBtnOrder(btnOrder, toolTip1, chkConfirmMessage.Checked, _culInfo);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their layout; texts set here are replaced by setupControlsEN,
        /// and the confirm checkbox starts checked until setupControlsEN or LoadSetting overwrite
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HRSFX068000));
            panel1 = new CustomGroupBox();
            btnClearAll = new PCButton();
            btnChangeAll = new PCButton();
            grdOrderList = new GridviewCustom(true, false);
            lblAlert = new Label();
            chkConfirmMessage = new CustomCheckbox();
            tableLayoutPanel1 = new TableLayoutPanel();
            btnOrder = new PCButton();
            btnCancel = new PCButton();
            toolTip1 = new ToolTip(components);
            toolTip1.AutomaticDelay = 0;
            panel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            // mdidlg
            //
            mdidlg.BackgroundImage = (Image)resources.GetObject(js.bta(155818));
            mdidlg.Size = new Size(643, 20);
            //
            // panel1
            //
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Controls.Add(btnClearAll);
            panel1.Controls.Add(btnChangeAll);
            panel1.Controls.Add(grdOrderList);
            panel1.Controls.Add(lblAlert);
            panel1.BorderColor = Color.Black;
            panel1.Location = new Point(9, 30);
            panel1.Name = js.bta(155789);
            panel1.Size = new Size(683, 283);
            panel1.TabIndex = 1;
            //
            // btnClearAll
            //
            btnClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClearAll.BackColor = Color.Transparent;
            btnClearAll.Location = new Point(507, 253);
            btnClearAll.MinimumSize = new Size(75, 23);
            btnClearAll.Name = js.bta(157556);
            btnClearAll.ReadOnly = false;
            btnClearAll.Size = new Size(75, 23);
            btnClearAll.TabIndex = 3;
            btnClearAll.Text = js.bta(157534);
            btnClearAll.UseVisualStyleBackColor = true;
            btnClearAll.Click += btnClearAll_Click;
            //
            // btnChangeAll
            //
            btnChangeAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnChangeAll.BackColor = Color.Transparent;
            btnChangeAll.Location = new Point(588, 253);
            btnChangeAll.MinimumSize = new Size(75, 23);
            btnChangeAll.Name = js.bta(157476);
            btnChangeAll.ReadOnly = false;
            btnChangeAll.Size = new Size(75, 23);
            btnChangeAll.TabIndex = 2;
            btnChangeAll.Text = js.bta(157534);
            btnChangeAll.UseVisualStyleBackColor = true;
            btnChangeAll.Click += btnChangeAll_Click;
            //
            // grdOrderList
            //
            grdOrderList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdOrderList.Location = new Point(5, 25);
            grdOrderList.Name = js.bta(157457);
            grdOrderList.PreventUpdate = false;
            grdOrderList.Size = new Size(671, 222);
            grdOrderList.SortFlag = 1;
            grdOrderList.TabIndex = 1;
            grdOrderList.TabStop = false;
            //
            // lblAlert
            //
            lblAlert.AutoSize = true;
            lblAlert.Location = new Point(6, 10);
            lblAlert.Name = js.bta(157470);
            lblAlert.Size = new Size(35, 12);
            lblAlert.TabIndex = 0;
            lblAlert.Text = js.bta(157447);
            //
            // chkConfirmMessage
            //
            chkConfirmMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkConfirmMessage.AutoSize = true;
            chkConfirmMessage.Checked = true;
            chkConfirmMessage.CheckState = CheckState.Checked;
            chkConfirmMessage.DisableForeColor = Color.Empty;
            chkConfirmMessage.Location = new Point(9, 319);
            chkConfirmMessage.Name = js.bta(157454);
            chkConfirmMessage.Size = new Size(117, 16);
            chkConfirmMessage.TabIndex = 2;
            chkConfirmMessage.Text = js.bta(157664);
            chkConfirmMessage.UseVisualStyleBackColor = true;
            chkConfirmMessage.CheckedChanged += chkConfirmMessage_CheckedChanged;
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Controls.Add(btnOrder, 0, 0);
            tableLayoutPanel1.Controls.Add(btnCancel, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Bottom;
            tableLayoutPanel1.Location = new Point(0, 338);
            tableLayoutPanel1.Name = js.bta(157648);
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Size = new Size(643, 29);
            tableLayoutPanel1.TabIndex = 3;
            //
            // btnOrder
            //
            btnOrder.BackColor = Color.Transparent;
            btnOrder.Dock = DockStyle.Right;
            btnOrder.Location = new Point(243, 3);
            btnOrder.MinimumSize = new Size(73, 23);
            btnOrder.Name = js.bta(157634);
            btnOrder.ReadOnly = false;
            btnOrder.Size = new Size(73, 23);
            btnOrder.TabIndex = 0;
            btnOrder.Text = js.bta(157643);
            btnOrder.UseVisualStyleBackColor = true;
            btnOrder.Click += btnOrder_Click;
            //
            // btnCancel
            //
            btnCancel.BackColor = Color.Transparent;
            btnCancel.Location = new Point(324, 3);
            btnCancel.MinimumSize = new Size(75, 23);
            btnCancel.Dock = DockStyle.Left;
            btnCancel.Name = js.bta(157621);
            btnCancel.ReadOnly = false;
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = js.bta(157534);
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            //
            // HRSFX068000
            //
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 369);
            DetachedSizeForShowDialog = new Size(650, 369);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(panel1);
            Controls.Add(chkConfirmMessage);
            Name = js.bta(157631);
            Text = js.bta(157631);
            Controls.SetChildIndex(chkConfirmMessage, 0);
            Controls.SetChildIndex(panel1, 0);
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            Controls.SetChildIndex(mdidlg, 0);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
