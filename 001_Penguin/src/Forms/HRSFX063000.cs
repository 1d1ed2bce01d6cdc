using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.HRSFX063000;
using Penguin.Controls.SYLENEX063000;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Languages;

namespace Penguin.Forms
{
    /// <summary>
    /// HRSFX063000: close one position. The position (CtrlClosePositionPanel) and its pair's
    /// rates (CtrlCurrencyPairBox) are shown above the panel of the close method: a normal close
    /// at market or at a condition (CtrlNormalClose), an OCO close (CtrlOCOClose) or a streaming
    /// close (Streaming59). The order is confirmed in SYLENEX063001 when the setting asks for it
    /// and sent as a PositionExitOrderService request (JsonData.SendOrder).
    /// </summary>
    public partial class HRSFX063000 : OrderForm
    {
        #region constants
        /// <summary>
        /// Cancel-other-orders flag of the close request: the position's other orders stay.
        /// </summary>
        private const string CLOSE_CANCELOTHERORDER = "0";

        /// <summary>
        /// Result code of a JsonData order request that went through.
        /// </summary>
        private const string RESULT_SUCCESS = "6";
        #endregion

        #region fields
        private static HRSFX063000 formInstance = null;

        private CloseOrderParas m_CloseOrderParas;
        private MarketConditions m_CurrencyPair;
        private string strBidRate = string.Empty;
        private string strAskRate = string.Empty;
        private bool m_isShowExpectedProfitLoss = true;
        private bool m_enableTriggerPrice = false;

        /// <summary>
        /// The pair's rates, shown above the close panel.
        /// </summary>
        public CtrlCurrencyPairBox currencyPairBox;

        /// <summary>
        /// The position being closed.
        /// </summary>
        public CtrlClosePositionPanel positionPanelCtrl;

        private CtrlNormalClose normalCtrl;
        private CtrlOCOClose ocoCtrl;
        private Streaming59 streamingCtrl;
        #endregion

        #region properties
        public CloseOrderParas CloseOrderParas
        {
            get { return m_CloseOrderParas; }
        }

        /// <summary>
        /// Amount to close.
        /// </summary>
        public decimal ClosingLotNumber
        {
            get { return nudClosingLot.Value; }
        }

        /// <summary>
        /// 0: profit and loss are worked out from the current rate, otherwise from the position's
        /// price (OperationSetting.CalculateByCurrentRate).
        /// </summary>
        public int CalculateByCurrentRate { get; private set; }

        public MarketConditions CurrencyPair
        {
            get { return m_CurrencyPair; }
        }

        public bool IsShowExpectedProfitLoss
        {
            get { return m_isShowExpectedProfitLoss; }
            set { m_isShowExpectedProfitLoss = value; }
        }

        /// <summary>
        /// Whether the chosen condition takes an activation (trigger) price.
        /// </summary>
        public bool EnableTriggerPrice
        {
            get { return m_enableTriggerPrice; }
            set
            {
                m_enableTriggerPrice = value;
                nudTriggerPrice.Enabled = value;
            }
        }

        public decimal ActivePrice
        {
            get { return panelTrigger.Visible && nudTriggerPrice.Enabled ? nudTriggerPrice.Value : decimal.Zero; }
        }

        public static MasterDialog FormInstance
        {
            get { return formInstance; }
        }
        #endregion

        #region constructor
        public HRSFX063000()
            : this(new CloseOrderParas())
        {
        }

        public HRSFX063000(CloseOrderParas closeOrderParas)
        {
            m_CloseOrderParas = closeOrderParas;
            CalculateByCurrentRate = OperationSetting.Instance().CalculateByCurrentRate;

            InitializeComponent();
            GetCurrencyPairData(m_CloseOrderParas.currencyPairCode);
            AddControls();
            setupControlsEN();

            Raw.UpdateRate += Raw_UpdateRate;
        }
        #endregion

        #region instance
        /// <summary>
        /// Only one close screen is open at a time: a new form is shown only when none is kept or
        /// the kept one has closed; otherwise the open one is brought forward.
        /// </summary>
        public static void ShowInstance(HRSFX063000 form)
        {
            if (formInstance == null || formInstance.IsDisposed || formInstance.FormState == Penguin.Forms.FormState.Close)
            {
                formInstance = form;
                HRSFX002000.MakeValidFormLocation(formInstance);
                formInstance.Show();
            }
            else
            {
                formInstance.Activate();
            }
        }
        #endregion

        #region init
        /// <summary>
        /// The pair's master data and its current rates.
        /// </summary>
        private void GetCurrencyPairData(string symbolCode)
        {
            CURRENCYPAIR pair = CurencyPairs.GetMasterCurrencyPair(symbolCode);
            m_CurrencyPair = pair != null ? pair.MarketCondition : new MarketConditions() { SymbolCode = symbolCode };

            List<PriceAndQuotation> prices = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos;
            int index = prices == null ? -1 : prices.FindIndex(price => price.SymbolCode == symbolCode);
            if (index >= 0)
            {
                strBidRate = prices[index].BidRate;
                strAskRate = prices[index].AskRate;
            }
        }

        /// <summary>
        /// The position panel, the rate box and the panel of the close method.
        /// </summary>
        private void AddControls()
        {
            int closeSide = m_CloseOrderParas.orderType == (int)Common.SellBuyType.Buy ? (int)Common.SellBuyType.Sell : (int)Common.SellBuyType.Buy;

            positionPanelCtrl = new CtrlClosePositionPanel(m_CloseOrderParas.positionID, m_CloseOrderParas.currencyPairText, m_CloseOrderParas.orderType,
                m_CloseOrderParas.remainedLOT, m_CloseOrderParas.closedLOT, m_CloseOrderParas.dealtPrice ?? string.Empty, m_CloseOrderParas.appraisalProfitLoss ?? "0",
                ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor, ColorSetting.CurrentThemeSetting.LSCommonTextColor, this);
            panelPosition.Controls.Add(positionPanelCtrl);

            currencyPairBox = new CtrlCurrencyPairBox(closeSide);
            currencyPairBox.SetMarketCondition(m_CurrencyPair);
            currencyPairBox.NowBidRate = strBidRate;
            currencyPairBox.NowAskRate = strAskRate;
            panelRate.Controls.Add(currencyPairBox);

            decimal lot;
            decimal.TryParse(m_CloseOrderParas.remainedLOT, out lot);
            nudClosingLot.Maximum = Math.Max(lot, 1);
            decimal closeLot;
            nudClosingLot.Value = decimal.TryParse(m_CloseOrderParas.closedLOT, out closeLot) && closeLot > 0 && closeLot <= nudClosingLot.Maximum ? closeLot : nudClosingLot.Maximum;

            switch (m_CloseOrderParas.orderMethod)
            {
                case (int)Common.OrderMethod.OCO:
                    ocoCtrl = new CtrlOCOClose(m_CloseOrderParas.orderType, this);
                    panelContainer.Controls.Add(ocoCtrl);
                    break;
                case (int)Common.OrderMethod.Streamming:
                    streamingCtrl = new Streaming59(m_CloseOrderParas.orderType, this);
                    panelContainer.Controls.Add(streamingCtrl);
                    break;
                default:
                    int exeCondition = m_CloseOrderParas.exeCondition > 0 ? m_CloseOrderParas.exeCondition : BasicInfo.SetExeCondition.MARKET;
                    normalCtrl = new CtrlNormalClose(m_CloseOrderParas.orderType, exeCondition, this);
                    panelContainer.Controls.Add(normalCtrl);
                    break;
            }
            ShowOrHideTriggerPanel(false);
        }
        #endregion

        #region rates
        private void Raw_UpdateRate(object sender, TranferEvent e)
        {
            if (e.Current == null || e.Current.MarketCondition.SymbolCode != m_CurrencyPair.SymbolCode)
            {
                return;
            }
            strBidRate = e.Current.PriceQuotation.BidRate;
            strAskRate = e.Current.PriceQuotation.AskRate;
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    currencyPairBox.UpdateCurrencyPairData(strBidRate, strAskRate);
                    if (normalCtrl != null)
                    {
                        normalCtrl.UpdateCalculate();
                    }
                    if (ocoCtrl != null)
                    {
                        ocoCtrl.UpdateCalculate();
                    }
                }));
            }
        }

        /// <summary>
        /// The rate a close of the given side trades at: a sell takes the bid and a buy the ask.
        /// </summary>
        public string GetBidAskRate(int sellbuytype, int orderType)
        {
            if (sellbuytype == (int)Common.SellBuyType.Sell)
            {
                return strBidRate;
            }
            if (sellbuytype == (int)Common.SellBuyType.Buy)
            {
                return strAskRate;
            }
            return string.Empty;
        }

        /// <summary>
        /// Re-reads the rate buttons of the close panels after the order settings changed.
        /// </summary>
        public void InitRateList()
        {
            if (normalCtrl != null)
            {
                normalCtrl.InitInputSetting();
            }
            if (ocoCtrl != null)
            {
                ocoCtrl.InitInputSetting();
            }
        }

        public void ShowHideProfitLoss(int use)
        {
            if (normalCtrl != null)
            {
                normalCtrl.ShowHideProfitLoss(use);
            }
            if (ocoCtrl != null)
            {
                ocoCtrl.ShowHideProfitLoss(use);
            }
        }

        public void ShowOrHideTriggerPanel(bool show)
        {
            panelTrigger.Visible = show;
        }

        /// <summary>
        /// Keeps the caret of a rate-difference box in place while a key is typed into it. True
        /// means the key is swallowed (anything but a digit, a point, a minus or an editing key).
        /// </summary>
        public static bool ProcessKeyDownInRateDiffNumbericUD(TextBox box, KeyEventArgs e, out int startIndex)
        {
            startIndex = box.SelectionStart;
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right
                || e.KeyCode == Keys.Home || e.KeyCode == Keys.End || e.KeyCode == Keys.Tab)
            {
                return false;
            }
            bool digit = (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9);
            bool sign = e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal;
            return !(digit || sign) || e.Shift;
        }
        #endregion

        #region order
        /// <summary>
        /// Checks the input, asks for confirmation when the setting says so, and sends the close.
        /// </summary>
        public void ProccessOrder()
        {
            if (!positionPanelCtrl.ValidateInputtedInfor(ClosingLotNumber))
            {
                return;
            }
            if (normalCtrl != null && !normalCtrl.ValidateInputtedInfor())
            {
                return;
            }
            if (ocoCtrl != null && !ocoCtrl.ValidateInputtedInfor())
            {
                return;
            }
            if (streamingCtrl != null && !streamingCtrl.ValidateInputtedInfor())
            {
                return;
            }

            m_CloseOrderParas.closedLOT = ClosingLotNumber.ToString();
            if (chbDisplayConfirm.Checked)
            {
                using (SYLENEX063001 dlg = new SYLENEX063001(m_CloseOrderParas))
                {
                    dlg.ShowInTaskbar = false;
                    dlg.StartPosition = FormStartPosition.Manual;
                    dlg.Location = CommonUtility.GetCenterLocation(this, dlg.Bounds);
                    if (dlg.ShowDialog(CommonUtility.GetTopMostForm(this)) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            SendOrder();
        }

        /// <summary>
        /// The close as the server takes it: one ExitOrder for the position, with a second leg for
        /// an OCO close.
        /// </summary>
        public List<ExitOrder> GetListExitOrder()
        {
            string qty = ClosingLotNumber.ToString();
            InputOrder first = new InputOrder() { OrderSubId = ((int)Common.OrderSubID.Normal).ToString(), OrderQty = qty, SlippagePrice = string.Empty,
                OrderExpireType = string.Empty, OrderExpireDate = string.Empty, OrderExpireTime = string.Empty, Price = string.Empty, TriggerPrice = string.Empty, AdjPrice = string.Empty };
            InputOrder second = new InputOrder() { OrderSubId = string.Empty, OrderQty = string.Empty, OrderType = string.Empty, TriggerPrice = string.Empty, AdjPrice = string.Empty };

            if (ocoCtrl != null)
            {
                first.OrderSubId = ((int)Common.OrderSubID.OCO1).ToString();
                first.OrderType = FunctionID.PUT_ORDER_LIMIT.ToString();
                first.Price = ocoCtrl.RateValueOCO1.ToString();
                first.OrderExpireType = ocoCtrl.ExpirationOCO1.ToString();
                second.OrderSubId = ((int)Common.OrderSubID.OCO2).ToString();
                second.OrderQty = qty;
                second.OrderType = ocoCtrl.ExeConditionOCO2.ToString();
                second.TriggerPrice = ocoCtrl.RateValueOCO2.ToString();
            }
            else if (streamingCtrl != null)
            {
                first.OrderType = ((int)Common.OrderType.Market).ToString();
                first.SlippagePrice = streamingCtrl.StrAllowedSplit;
                first.ClientTickPrice = streamingCtrl.OrderPrice.ToString();
                first.ClientTickId = streamingCtrl.SeqNumber;
                first.ClientTickCalcDateTime = streamingCtrl.CalcTime;
            }
            else
            {
                int exeCondition = normalCtrl.ExeCondition;
                first.OrderType = exeCondition.ToString();
                if (exeCondition == BasicInfo.SetExeCondition.TRAIL || exeCondition == BasicInfo.SetExeCondition.TAKEPROFITLIMIT_STOPLOSSSTOP)
                {
                    first.AdjPrice = normalCtrl.TrailMarginValue;
                }
                else if (exeCondition != BasicInfo.SetExeCondition.MARKET && exeCondition != BasicInfo.SetExeCondition.TIME_MARKET)
                {
                    first.Price = normalCtrl.Rate.ToString();
                }
                if (exeCondition != BasicInfo.SetExeCondition.MARKET)
                {
                    first.OrderExpireType = normalCtrl.ExpirationType.ToString();
                    if (normalCtrl.ExpirationType == BasicInfo.Set_ExpTime_Expirations.DATE_ENTRY
                        || normalCtrl.ExpirationType == BasicInfo.Set_ExpTime_Expirations.SPECIFIED_EXP_TIME)
                    {
                        first.OrderExpireDate = normalCtrl.ExpirationDateValue;
                        first.OrderExpireTime = normalCtrl.ExpireHourValue + normalCtrl.ExpireMinuteValue;
                    }
                }
                if (ActivePrice > decimal.Zero)
                {
                    first.TriggerPrice = ActivePrice.ToString();
                }
            }

            List<ExitOrder> list = new List<ExitOrder>();
            list.Add(new ExitOrder() { PositionId = m_CloseOrderParas.positionID, InputOrderDtoOfFirst = first, InputOrderDtoOfSecond = second });
            return JsonData.ReChangeExitOrderType(list);
        }

        private void SendOrder()
        {
            btnOrder.Enabled = false;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += bgwCloseOrder_DoWork;
            worker.RunWorkerCompleted += bgwCloseOrder_RunWorkerCompleted;
            worker.RunWorkerAsync(GetListExitOrder());
        }

        private void bgwCloseOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            string returnCode, errorInfo, orderIdsCnt;
            decimal orderId;
            List<string> orderIds;
            JsonData.SendOrder((List<ExitOrder>)e.Argument, CLOSE_CANCELOTHERORDER, out returnCode, out errorInfo, out orderIdsCnt, out orderId, out orderIds);
            e.Result = new string[] { returnCode, errorInfo };
        }

        private void bgwCloseOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnOrder.Enabled = true;
            if (e.Error != null)
            {
                CommonUtility.ShowErrorDialog(_culInfo, e.Error.Message, this);
                return;
            }
            string[] result = (string[])e.Result;
            if (result[0] == RESULT_SUCCESS)
            {
                if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)OperationSetting.DealAcceptanceMsg.Display)
                {
                    ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                    CommonUtility.ShowMessage(rm.GetString("strDealAcceptance", _culInfo), null, rm.GetString("MSGH000601", _culInfo), Workspace.Parent);
                }
                this.Close();
            }
            else
            {
                ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                CommonUtility.ShowMessage(rm.GetString("ClosingPosition", _culInfo), result[0], result[1], this);
            }
        }
        #endregion

        #region events
        private void btnOrder_Click(object sender, EventArgs e)
        {
            ProccessOrder();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void nudClosingLot_ValueChanged(object sender, EventArgs e)
        {
            if (normalCtrl != null)
            {
                normalCtrl.UpdateCalculate();
            }
            if (ocoCtrl != null)
            {
                ocoCtrl.UpdateCalculate();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Raw.UpdateRate -= Raw_UpdateRate;
            base.OnFormClosed(e);
        }
        #endregion

        #region language
        protected override void setupControlsEN()
        {
            ResourceManager rm = new ResourceManager(typeof(Order));
            this.Text = rm.GetString("CLOSEORDER", _culInfo);
            lblClosingLot.Text = rm.GetString("CLOSELOT", _culInfo);
            lblTriggerPrice.Text = rm.GetString("TriggerPrice", _culInfo);
            chbDisplayConfirm.Text = rm.GetString("CHECK_CONDITION", _culInfo);
            btnCancel.Text = rm.GetString("CANCEL", _culInfo);
            chbDisplayConfirm.Checked = OperationSetting.Instance().ShowConfirmOrderScreen == (int)OperationSetting.ShowConfirmScreen.Display;
            Common.setTextBtnOrder(btnOrder, toolTipHRSFX063000, chbDisplayConfirm.Checked, _culInfo);
        }
        #endregion
    }
}
