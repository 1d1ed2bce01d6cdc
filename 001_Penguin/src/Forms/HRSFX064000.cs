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
using Penguin.Controls.HRSFX064000;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;

namespace Penguin.Forms
{
    /// <summary>
    /// HRSFX064000: close in bulk the positions of one currency pair and side. The positions of
    /// the pair and side are listed with the selected ones ticked; the ticked ones are closed
    /// with one condition, set in the panel of the close method (normal CtrlPackageCloseNormal,
    /// OCO CtrlPackageCloseOCO, streaming CtrlPackageCloseStreaming). The order is confirmed in
    /// HRSFX064001 when the setting asks for it and sent as one PositionExitOrderService request
    /// with an exit order for each position (JsonData.SendOrder).
    /// </summary>
    public partial class HRSFX064000 : OrderForm
    {
        #region constants
        private const string CLOSE_CANCELOTHERORDER = "0";
        private const string RESULT_SUCCESS = "6";

        private const int COL_SELECTED = 0;
        private const int COL_POSITIONID = 1;
        private const int COL_LOT = 2;
        private const int COL_PRICE = 3;
        private const int COL_DATETIME = 4;
        #endregion

        #region fields
        private static HRSFX064000 formInstance = null;

        private PackageCloseOrderParas m_PackageParas;
        private MarketConditions m_CurrencyPair;
        private int m_SellBuyType;
        private string strBidRate = string.Empty;
        private string strAskRate = string.Empty;

        /// <summary>
        /// The pair's rates, shown above the close panel.
        /// </summary>
        public CtrlCurrencyPairBox currencyPairBox;

        private CtrlPackageCloseNormal normalCtrl;
        private CtrlPackageCloseOCO ocoCtrl;
        private CtrlPackageCloseStreaming streamingCtrl;
        #endregion

        #region properties
        public static MasterDialog FormInstance
        {
            get { return formInstance; }
        }

        public PackageCloseOrderParas PackageCloseOrderParas
        {
            get { return m_PackageParas; }
        }

        public MarketConditions CurrencyPair
        {
            get { return m_CurrencyPair; }
        }

        public decimal CurrentBidRate
        {
            get { return ParseRate(strBidRate); }
        }

        public decimal CurrentAskRate
        {
            get { return ParseRate(strAskRate); }
        }

        /// <summary>
        /// Total amount of the ticked positions.
        /// </summary>
        public decimal CloseLotNumber
        {
            get
            {
                decimal total = 0;
                foreach (PositionParas position in SelectedPositions())
                {
                    total += ParseRate(position.remainLotNumber);
                }
                return total;
            }
        }

        /// <summary>
        /// Average price of the ticked positions, weighted by their amounts.
        /// </summary>
        public decimal AvgDealtPrice
        {
            get
            {
                decimal lots = 0;
                decimal amount = 0;
                foreach (PositionParas position in SelectedPositions())
                {
                    decimal lot = ParseRate(position.remainLotNumber);
                    lots += lot;
                    amount += lot * ParseRate(position.dealingPrice);
                }
                return lots == 0 ? 0 : amount / lots;
            }
        }

        /// <summary>
        /// AvgDealtPrice cut to the pair's decimal digits.
        /// </summary>
        public decimal AvgDealtPriceFormat
        {
            get { return Math.Round(AvgDealtPrice, currencyPairBox.GetDecimalPlaces(), MidpointRounding.AwayFromZero); }
        }
        #endregion

        #region constructor
        public HRSFX064000()
            : this(new PackageCloseOrderParas() { ListPosition = new List<PositionParas>() })
        {
        }

        public HRSFX064000(PackageCloseOrderParas packageParas)
        {
            m_PackageParas = packageParas;
            if (m_PackageParas.ListPosition == null)
            {
                m_PackageParas.ListPosition = new List<PositionParas>();
            }
            m_SellBuyType = m_PackageParas.ListPosition.Count > 0 ? m_PackageParas.ListPosition[0].sellBuyType : (int)Common.SellBuyType.Buy;

            InitializeComponent();
            GetCurrencyPairData(m_PackageParas.ListPosition.Count > 0 ? m_PackageParas.ListPosition[0].currencyPairCode : string.Empty);
            AddControls();
            setupControlsEN();

            Raw.UpdateRate += Raw_UpdateRate;
        }
        #endregion

        #region instance
        /// <summary>
        /// Only one bulk close screen is open at a time.
        /// </summary>
        public static void ShowInstance(HRSFX064000 form)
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
        private static decimal ParseRate(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : 0;
        }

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

        private void AddControls()
        {
            int closeSide = m_SellBuyType == (int)Common.SellBuyType.Buy ? (int)Common.SellBuyType.Sell : (int)Common.SellBuyType.Buy;

            foreach (PositionParas position in m_PackageParas.ListPosition)
            {
                dgvPosition.Rows.Add(position.IsSelected, position.positionID, position.remainLotNumber, position.dealingPrice, position.dealingDateTime);
            }

            currencyPairBox = new CtrlCurrencyPairBox(closeSide);
            currencyPairBox.SetMarketCondition(m_CurrencyPair);
            currencyPairBox.NowBidRate = strBidRate;
            currencyPairBox.NowAskRate = strAskRate;
            panelRate.Controls.Add(currencyPairBox);

            switch (m_PackageParas.OrderMethod)
            {
                case (int)Common.eCloseOrderMethod.OCO:
                    ocoCtrl = new CtrlPackageCloseOCO(m_SellBuyType, this);
                    panelContainer.Controls.Add(ocoCtrl);
                    break;
                case (int)Common.eCloseOrderMethod.Streaming:
                    streamingCtrl = new CtrlPackageCloseStreaming(m_SellBuyType, this);
                    panelContainer.Controls.Add(streamingCtrl);
                    break;
                default:
                    m_PackageParas.OrderMethod = (int)Common.eCloseOrderMethod.Normal;
                    normalCtrl = new CtrlPackageCloseNormal(m_SellBuyType, m_PackageParas.ExeCondition > 0 ? m_PackageParas.ExeCondition : (int)Common.OrderType.Market, this);
                    panelContainer.Controls.Add(normalCtrl);
                    break;
            }
        }

        /// <summary>
        /// The positions whose tick is set, in list order.
        /// </summary>
        public List<PositionParas> SelectedPositions()
        {
            List<PositionParas> list = new List<PositionParas>();
            for (int i = 0; i < m_PackageParas.ListPosition.Count && i < dgvPosition.Rows.Count; i++)
            {
                object value = dgvPosition.Rows[i].Cells[COL_SELECTED].Value;
                m_PackageParas.ListPosition[i].IsSelected = value is bool && (bool)value;
                if (m_PackageParas.ListPosition[i].IsSelected)
                {
                    list.Add(m_PackageParas.ListPosition[i]);
                }
            }
            return list;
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
                    UpdateCalculate();
                }));
            }
        }

        private void UpdateCalculate()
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
        #endregion

        #region order
        /// <summary>
        /// Checks the input, asks for confirmation when the setting says so, and sends the close of
        /// the ticked positions.
        /// </summary>
        public void ProccessOrder()
        {
            List<PositionParas> selected = SelectedPositions();
            if (selected.Count == 0)
            {
                ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                CommonUtility.ShowMessage(rm.GetString("ClosingPosition", _culInfo), null, rm.GetString("PleaseInputClosingLot", _culInfo), this);
                return;
            }
            if ((normalCtrl != null && !normalCtrl.ValidateInputtedInfor())
                || (ocoCtrl != null && !ocoCtrl.ValidateInputtedInfor())
                || (streamingCtrl != null && !streamingCtrl.ValidateInputtedInfor()))
            {
                return;
            }

            m_PackageParas.ListOrderData = GetOrderData();
            if (chbDisplayConfirm.Checked)
            {
                PackageCloseOrderParas confirmParas = new PackageCloseOrderParas()
                {
                    ListPosition = selected,
                    ListOrderData = m_PackageParas.ListOrderData,
                    OrderMethod = m_PackageParas.OrderMethod,
                    ExeCondition = m_PackageParas.ExeCondition
                };
                using (HRSFX064001 dlg = new HRSFX064001(confirmParas))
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
            SendOrder(selected);
        }

        private List<OrderData> GetOrderData()
        {
            if (ocoCtrl != null)
            {
                return ocoCtrl.GetOrderData();
            }
            if (streamingCtrl != null)
            {
                return streamingCtrl.GetOrderData();
            }
            return normalCtrl.GetOrderData();
        }

        /// <summary>
        /// A leg of the close as the server takes it.
        /// </summary>
        private static InputOrder GetInputOrder(OrderData orderData, string qty)
        {
            InputOrder input = new InputOrder()
            {
                OrderSubId = orderData.OrderSubID.ToString(),
                OrderQty = qty,
                OrderType = orderData.ExeCondition > 0 ? orderData.ExeCondition.ToString() : ((int)Common.OrderType.Market).ToString(),
                SlippagePrice = orderData.AllowedSlip ?? string.Empty,
                AcceptSpread = orderData.AcceptSpread,
                ClientTickId = orderData.seqNumber,
                ClientTickCalcDateTime = orderData.calcTime,
                Price = string.Empty,
                TriggerPrice = string.Empty,
                AdjPrice = orderData.Trail ?? string.Empty,
                activatePrice = orderData.activatePrice,
                OrderExpireType = orderData.ExpirationType > 0 ? orderData.ExpirationType.ToString() : string.Empty,
                OrderExpireDate = string.Empty,
                OrderExpireTime = string.Empty
            };
            if (orderData.ExeCondition == (int)Common.OrderType.Stop || orderData.ExeCondition == (int)Common.OrderType.BIDASKStoploss
                || orderData.ExeCondition == (int)Common.OrderType.TimeSpecStopLoss || orderData.ExeCondition == (int)Common.OrderType.TriggerStop)
            {
                input.TriggerPrice = orderData.Rate ?? string.Empty;
            }
            else
            {
                input.Price = orderData.Rate ?? string.Empty;
            }
            DateTime? expire = orderData.SpecTime ?? orderData.ExpirationDate;
            if (expire.HasValue)
            {
                input.OrderExpireDate = expire.Value.ToString("yyyyMMdd", DateTexts.Culture);
                input.OrderExpireTime = expire.Value.ToString("HHmm", DateTexts.Culture);
            }
            return input;
        }

        /// <summary>
        /// One exit order for each of the positions, with the legs of the close.
        /// </summary>
        public List<ExitOrder> GetListExitOrder(List<PositionParas> positions, List<OrderData> legs)
        {
            List<ExitOrder> list = new List<ExitOrder>();
            foreach (PositionParas position in positions)
            {
                InputOrder second = new InputOrder() { OrderSubId = string.Empty, OrderQty = string.Empty, OrderType = string.Empty, TriggerPrice = string.Empty, AdjPrice = string.Empty };
                if (legs.Count > 1)
                {
                    second = GetInputOrder(legs[1], position.remainLotNumber);
                }
                list.Add(new ExitOrder() { PositionId = position.positionID, InputOrderDtoOfFirst = GetInputOrder(legs[0], position.remainLotNumber), InputOrderDtoOfSecond = second });
            }
            return JsonData.ReChangeExitOrderType(list);
        }

        private void SendOrder(List<PositionParas> positions)
        {
            btnOrder.Enabled = false;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += bgwPackageCloseOrder_DoWork;
            worker.RunWorkerCompleted += bgwPackageCloseOrder_RunWorkerCompleted;
            worker.RunWorkerAsync(GetListExitOrder(positions, m_PackageParas.ListOrderData));
        }

        private void bgwPackageCloseOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            string returnCode, errorInfo, orderIdsCnt;
            decimal orderId;
            List<string> orderIds;
            JsonData.SendOrder((List<ExitOrder>)e.Argument, CLOSE_CANCELOTHERORDER, out returnCode, out errorInfo, out orderIdsCnt, out orderId, out orderIds);
            e.Result = new string[] { returnCode, errorInfo };
        }

        private void bgwPackageCloseOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnOrder.Enabled = true;
            if (e.Error != null)
            {
                CommonUtility.ShowErrorDialog(_culInfo, e.Error.Message, this);
                return;
            }
            string[] result = (string[])e.Result;
            ResourceManager rm = new ResourceManager(typeof(OrderMessages));
            if (result[0] == RESULT_SUCCESS)
            {
                if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)OperationSetting.DealAcceptanceMsg.Display)
                {
                    CommonUtility.ShowMessage(rm.GetString("strDealAcceptance", _culInfo), null, rm.GetString("MSGH000601", _culInfo), Workspace.Parent);
                }
                this.Close();
            }
            else
            {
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

        private void dgvPosition_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == COL_SELECTED)
            {
                UpdateCalculate();
            }
        }

        private void dgvPosition_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A tick counts at once, not only when the cell is left.
            if (dgvPosition.IsCurrentCellDirty)
            {
                dgvPosition.CommitEdit(DataGridViewDataErrorContexts.Commit);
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
            this.Text = rm.GetString("PackageCloseOrder", _culInfo);
            dgvPosition.Columns[COL_POSITIONID].HeaderText = rm.GetString("POSID", _culInfo);
            dgvPosition.Columns[COL_LOT].HeaderText = rm.GetString("RSLTCONTRACTLOTS", _culInfo);
            dgvPosition.Columns[COL_PRICE].HeaderText = rm.GetString("DEALINGPRICE", _culInfo);
            dgvPosition.Columns[COL_DATETIME].HeaderText = rm.GetString("DateTime", _culInfo);
            chbDisplayConfirm.Text = rm.GetString("CHECK_CONDITION", _culInfo);
            btnCancel.Text = rm.GetString("CANCEL", _culInfo);
            chbDisplayConfirm.Checked = OperationSetting.Instance().ShowConfirmOrderScreen == (int)OperationSetting.ShowConfirmScreen.Display;
            Common.setTextBtnOrder(btnOrder, toolTipHRSFX064000, chbDisplayConfirm.Checked, _culInfo);
        }
        #endregion
    }
}
