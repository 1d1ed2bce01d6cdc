/*
 * Lets the user edit an existing FX order, either one that opens a position or one that settles
 * one, and then resends it. ShowInstance keeps a single form open. The Load handler runs Init,
 * which reads the first leg of ChangeOrderParas, works out the change type and order method, loads
 * the currency pair's master data and current rates, and builds the one child control that matches
 * (normal, OCO, IFD or IFO for open changes, or a specified-close control for close changes).
 * Rate, position and margin pushes refresh the child control's calculations. On Order, the child
 * control validates its input and writes into a clone of the parameters, an optional HRSFX061001
 * confirmation follows, and SendOrder turns each leg into an OrderSearch and posts it on a
 * BackgroundWorker. Init sets m_ChangeOrderType and m_OrderMethod, and almost every method
 * branches on them, so Init must run before the rest.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Controls;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using Penguin.Controls.HRSFX061000;
using Penguin.Controls.SYLENEX061000;
using Penguin.Data;
using Penguin.Dialogs;
using Penguin.Languages;
using Collection = Penguin.AppCode.Data.Collection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PCCheckBox = Penguin.Controls.CustomCheckbox;
using DesignSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms
{
    /// <summary>
    /// Each child control is created with this form as its argument, so the public members here
    /// (SellBuyType, LotNumberValue, BidAskRate, OrderMethod and the rest) are what those controls
    /// receive.
    /// </summary>
    public class HRSFX061000 : OrderForm
    {
        /// <summary>
        /// Leg codes (OrderParas.orderMethod, the order's sub IDs) of the legs this screen sends
        /// back: OCO1/OCO2 of an OCO, the IF leg of an IFD, the IF and OCO legs of an IFO, and
        /// the settling (DONE) leg.
        /// </summary>
        private enum ORDER_SUB_ID
        {
            /// <summary>
            /// GetSellBuyTypeForCurrencyBox compares these values with OrderParas.orderMethod to
            /// find a leg. GetInuputOrderData uses them to decide which saved price a leg sends and
            /// whether it sends an expiry type.
            /// </summary>
            OCO1_SUB_ID = Common.OrderSubID.OCO1,
            OCO2_SUB_ID = Common.OrderSubID.OCO2,
            IFD1_SUB_ID = Common.OrderSubID.IFD,
            IFO1_SUB_ID = Common.OrderSubID.IFO,
            IFO2_SUB_ID = Common.OrderSubID.DONE_OCO1,
            IFO3_SUB_ID = Common.OrderSubID.DONE_OCO2,
            DIFFCUSTODY_SUB_ID = Common.OrderSubID.DONE
        }

        /// <summary>
        /// Read once from OperationSetting in the constructor. In UpdateCalculateByRate the
        /// close-change controls only recalculate on a rate push when this is 0.
        /// </summary>
        public readonly int CalculateByCurrentRate;
        /// <summary>
        /// Common part of the open-change child control. GetCommonControl fills it lazily and it
        /// stays null for close changes. BidAskRate, InitRateList and sellBuy_CheckedChanged
        /// reassign it.
        /// </summary>
        public CtrlChangeOrderCommon ctrlCommon;
        /// <summary>
        /// AddControls creates only the child control that matches the change type and order
        /// method, so the other fields in this group stay null. That is why most callers check them
        /// for null first.
        /// </summary>
        public CtrlChangeOrderNormal normalUserCtrl;
        public CtrlChangeOrderOCO ocoUserCtrl;
        public CtrChangeOrderIFDONE ifDoneUserCtrl;
        public CtrChangeOrderIFOCO ifOcoUserCtrl;
        public CtrlIFDONESpecifiedClose ifDoneSpecCloseCtrl;
        public CtrlIFOCOSpecifiedClose ifOCOSpecCloseCtrl;
        public CtrlPositionPanel postionPanelCtrl;
        public CtrlNormalSpecifiedClose normalSpecCloseCtrl;
        public CtrlCurrencyPairBox currencyPairBox;
        /// <summary>
        /// Inner edit boxes of the two lot up-downs, taken in the Load handler so their TextChanged
        /// events can be handled directly.
        /// </summary>
        private TextBox txtTempLotNumber;
        private TextBox txtTempChangeCloseLotNumber;
        /// <summary>
        /// The order as it was passed in. Init sorts its legs and may rewrite orderMethod on leg 0.
        /// ProccessOrder clones it into m_OrderDataAfterEdit, and that clone is what SendOrder
        /// sends.
        /// </summary>
        private ChangeOrderParas m_ChangeOrderParas;
        private ChangeOrderParas m_OrderDataAfterEdit;
        private MarketConditions m_CurrencyPair;
        /// <summary>
        /// Current quotes as text. GetCurrencyPairData sets them from the initial price list (empty
        /// when the symbol is not in that list), and LoadData updates them from rate pushes.
        /// </summary>
        private string strBidRate;
        private string strAskRate;
        private string strSymbolCode;
        private string strSymbolText;
        /// <summary>
        /// Number format pattern built in Init. For example, 3 effective digits give "0." padded to
        /// length 5, which is "0.000".
        /// </summary>
        private string strFormatDecimalPlaces;
        /// <summary>
        /// Control whose tooltip the MouseMove handlers showed by hand, or null. The handlers check
        /// it so the same tooltip is not shown again while the cursor stays on that control.
        /// </summary>
        private Control _currentToolTipControl;
        private bool IsEnableToolTip;
        /// <summary>
        /// The one form ShowInstance keeps open. A newer form replaces it only after this one
        /// reaches FormState.Close.
        /// </summary>
        private static HRSFX061000 formInstance;
        /// <summary>
        /// Last pushed quote, stored by Raw_UpdateRate and read by LoadData.
        /// </summary>
        private PushRate newRate;
        /// <summary>
        /// Numeric copies of the pushed bid and ask, parsed in LoadData.
        /// </summary>
        private double currentBidRate;
        private double currentAskRate;
        /// <summary>
        /// Theme colours that InitColorSetting refreshes and that the position panel receives when
        /// settings are saved.
        /// </summary>
        private Color currencyPairsTextColor;
        private Color commonTextColor;
        private Color minusValueTextColor;
        private Color zeroValueTextColor;
        private Color plusValueTextColor;
        /// <summary>
        /// -1 means Init has not set the value yet. Init stops early when the sell/buy type is
        /// still negative after its lookup.
        /// </summary>
        private int m_ChangeOrderType = -1;
        private int m_OrderMethod = -1;
        private int m_CrossOrder = -1;
        private int m_SellBuyType = -1;
        /// <summary>
        /// specifiedRate of leg 0 and leg 1, saved just before the confirmation dialog opens. When
        /// confirmation is on, GetInuputOrderData sends these instead of the legs' own rates.
        /// </summary>
        private string m_strTempPrice1 = string.Empty;
        private string m_strTempPrice2 = string.Empty;
        public static Color DemoBorderColor = Color.FromArgb(142, 144, 143);
        public static Color DemoBackColor = Color.Black;
        /// <summary>
        /// Order method key selected in the tab header. It is set when the tabs are filled and
        /// again on every tab change, while m_OrderMethod keeps the value Init worked out.
        /// </summary>
        private int iOrderMethod = -1;
        public static int iIndexZero = 0;
        /// <summary>
        /// Step in pips for the large add and subtract trigger-price buttons. With 3 decimal places
        /// one step is 100 × 0.001 = 0.1.
        /// </summary>
        private int m_defaultValueOfPipLarge = 100;
        /// <summary>
        /// Caret position written back when txtTempTriggerPrice_TextChanged rejects an edit.
        /// </summary>
        private int startIndex;
        private TextBox txtTempTriggerPrice;
        /// <summary>
        /// Last trigger-price text that matched _triggerPriceRegex. The Load handler builds the
        /// pattern from the pair's decimal digits.
        /// </summary>
        private string _triggerPriceTmp;
        private string _triggerPriceRegex;

        /// <summary>
        /// Adds the composited and layered extended window styles. The composited style makes
        /// Windows paint the form and its children as one double-buffered image, which reduces
        /// flicker while child controls change.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                cp.ExStyle |= 0x00080000; // WS_EX_LAYERED
                return cp;
            }
        }

        /// <summary>
        /// Maps the side to the two radio buttons. Any value other than SELL checks Buy.
        /// </summary>
        public int SellBuyType
        {
            get
            {
                return rdbSell.Checked ? (int)Common.SELL_BUY_TYPE.SELL : (int)Common.SELL_BUY_TYPE.BUY;
            }
            set
            {
                if (value == (int)Common.SELL_BUY_TYPE.SELL)
                {
                    rdbSell.Checked = true;
                }
                else
                {
                    rdbBuy.Checked = true;
                }
            }
        }

        public ChangeOrderParas ChangeOrderParas
        {
            get { return this.m_ChangeOrderParas; }
            set { this.m_ChangeOrderParas = value; }
        }

        public ChangeOrderParas OrderDataAfterEdit
        {
            get { return m_OrderDataAfterEdit; }
            set { m_OrderDataAfterEdit = value; }
        }

        public string FormatDecimalPlaces
        {
            get { return this.strFormatDecimalPlaces; }
            set { this.strFormatDecimalPlaces = value; }
        }

        public MarketConditions CurrencyPair
        {
            get { return m_CurrencyPair; }
            set { m_CurrencyPair = value; }
        }

        /// <summary>
        /// Returns the tab selection (iOrderMethod), not m_OrderMethod, so after a tab change the
        /// two can differ.
        /// </summary>
        public int OrderMethod
        {
            get { return iOrderMethod; }
        }

        /// <summary>
        /// Needs a selected item. InitDataForCbbCurrencyPair binds a single row and selects index
        /// 0.
        /// </summary>
        public string SymbolCode
        {
            get { return cbbCurrencyPair.SelectedValue.ToString(); }
        }

        /// <summary>
        /// Parses the Tag of the checked cross-order radio button. setupControlsEN sets the tags: 2
        /// for None and 1 for Yes.
        /// </summary>
        public int CrossOrder
        {
            get
            {
                return int.Parse(crossOrderNoneRadButton.Checked
                                     ? crossOrderNoneRadButton.Tag.ToString()
                                     : crossOrderYesRadButton.Tag.ToString());
            }
        }

        /// <summary>
        /// Open changes read the main lot box and close changes read the close-lot box, which Init
        /// and the possible-lot logic set to the position's limits.
        /// </summary>
        public decimal LotNumberValue
        {
            get
            {
                return m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN
                           ? nudLotNumber.Value
                           : nudChangeCloseLotNumber.Value;
            }
        }

        public decimal ActivePrice
        {
            get { return nudTriggerPrice.Value; }
        }

        /// <summary>
        /// Chooses which side of the quote a trigger price starts from, using leg 0. For any
        /// execution condition other than LIMIT_OR_MORE a sell starts from the bid and a buy from
        /// the ask; LIMIT_OR_MORE swaps the two. As a side effect it refreshes ctrlCommon for the
        /// current tab.
        /// </summary>
        public string BidAskRate
        {
            get
            {
                ctrlCommon = GetCommonControl(iOrderMethod);

                if (m_ChangeOrderParas.ListOrderParas[0].executionCondition != (int)Common.ORDER_TYPE.LIMIT_OR_MORE)
                {
                    if (m_ChangeOrderParas.ListOrderParas[0].sellBuyType == (int)Common.SELL_BUY_TYPE.SELL)
                    {
                        return strBidRate;
                    }
                    else
                    {
                        return strAskRate;
                    }
                }
                else
                {
                    if (m_ChangeOrderParas.ListOrderParas[0].sellBuyType == (int)Common.SELL_BUY_TYPE.SELL)
                    {
                        return strAskRate;
                    }
                    else
                    {
                        return strBidRate;
                    }
                }
            }
        }

        public string GetAskRate()
        {
            return this.strAskRate;
        }

        public string GetBidRate()
        {
            return this.strBidRate;
        }

        /// <summary>
        /// Allows only one order-change form at a time. The new form is adopted when no form is
        /// held yet or the held one has closed. Otherwise the new form is discarded: the held one
        /// is activated when both edit the same order, and message EXS10010 is shown when they do
        /// not.
        /// </summary>
        public static void ShowInstance(HRSFX061000 form)
        {
            var isOpen  = false;
            // Stays true unless the new request has the same OrderID on leg 0 as the form already
            // open. It only matters when the open form is still alive.
            var isCheckOrder = true;
            if (formInstance == null)
            {
                formInstance = form;
                isOpen = true;
            }
            else
            {
                // Both lists are checked for at least one leg before index 0 is read.
                if (form.ChangeOrderParas.ListOrderParas.Count > 0 && formInstance.ChangeOrderParas.ListOrderParas.Count > 0
                && form.ChangeOrderParas.ListOrderParas[0].OrderID == formInstance.ChangeOrderParas.ListOrderParas[0].OrderID)
                {
                    isCheckOrder = false;
                }
                // A form that has reached FormState.Close can be replaced even if it was for a
                // different order.
                if (formInstance.FormState == Penguin.Forms.FormState.Close)
                {
                    formInstance = form;
                    isOpen = true;
                }
            }
            if (isOpen)
            {
                // HRSFX002000.MakeValidFormLocation receives the form before it is first shown.
                HRSFX002000.MakeValidFormLocation(formInstance);
                formInstance.Show();
            }
            else
            {
                if (isCheckOrder)
                {
                    var rm = new ResourceManager(typeof(OrderMessages));
                    CommonUtility.ShowMessage(rm.GetString("EXS10010", formInstance.Culture), "EXS10010",
                                                       rm.GetString("EXS10007", formInstance.Culture), form);
                }
                else
                {
                    formInstance.Activate();
                }
                // The constructor attached these two handlers. They are removed before Dispose so
                // the discarded form gets no more rate or setting events.
                Collection.Raw.UpdateRate -= form.Raw_UpdateRate;
                ColorSetting.RemoveEventDesignSettingSaved(form.SettingsSavingEventHandler);
                form.Dispose();
            }
        }

        public static MasterDialog FormInstance
        {
            get { return formInstance; }
        }

        #region CONSTRUCTOR

        /// <summary>
        /// Runs InitColorSetting, InitializeComponent, SetThemes and setupControlsEN, then attaches
        /// events. Loading data from the order is left to Init, which the Load handler calls, so
        /// the order parameters only need to be set here.
        /// </summary>
        public HRSFX061000(ChangeOrderParas orderParas)
        {
            // Read before any control exists. It is readonly from here on.
            CalculateByCurrentRate = OperationSetting.Instance().CalculateByCurrentRate;

            InitColorSetting();

            //Init parameters
            m_ChangeOrderParas = orderParas;

            InitializeComponent();

            // SetThemes and setupControlsEN use controls created by InitializeComponent, so they
            // must come after it. setupControlsEN also sets the radio-button tags that Init later
            // compares with.
            SetThemes();

            setupControlsEN();

            // Sets up the three trigger-price step buttons and the extend menu. Their text is
            // later read as pip counts by the click handlers.
            CommonUtility.SetupRateButtons(btnTriggerPriceValue_1, btnTriggerPriceValue_2, btnTriggerPriceValue_3, btnTriggerPriceValue_extend,
                ctmnsTriggerPriceList, _culInfo);

            // Released in OnFormClosing, or in ShowInstance if the form is discarded before it is
            // shown.
            Collection.Raw.UpdateRate += Raw_UpdateRate;

            ColorSetting.AddEventDesignSettingSaved(SettingsSavingEventHandler);
        }

        /// <summary>
        /// Runs when colour settings are saved. It reloads the colours, passes them to the position
        /// panel (which exists only for close changes), restyles the currency box, and redraws the
        /// sell/buy marks for the active layout.
        /// </summary>
        private void SettingsSavingEventHandler(object _sender, EventArgs _event)
        {
            //update color setting
            InitColorSetting();

            //update position
            if (postionPanelCtrl != null)
            {
                postionPanelCtrl.updateColorSetting(currencyPairsTextColor, commonTextColor,
                                                    plusValueTextColor,
                                                    zeroValueTextColor, minusValueTextColor);
            }

            //update currencypairbox & change order values
            currencyPairBox.initDefaultColors();
            currencyPairBox.SetCurrencyStyle();
            currencyPairBox.Invalidate();

            //update labels SELL/BUY
            if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN)
            {
                // Among open changes only the IFD and IFO controls show sell/buy images that need
                // redrawing. NORMAL and OCO have nothing to update here.
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                        break;
                    case (int)Common.ORDER_METHODS.OCO:
                        break;
                    case (int)Common.ORDER_METHODS.IFD:
                        ifDoneUserCtrl.SetSellBuyLabel(ifDoneUserCtrl.DoneSellBuyType);
                        break;
                    case (int)Common.ORDER_METHODS.IFO:
                        ifOcoUserCtrl.SetSellBuyImageOCO1();
                        ifOcoUserCtrl.SetSellBuyImageOCO2();
                        break;
                }
            }
            else if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
            {
                SetSellBuyImageForChangeClose();
            }
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Close changes show a single sell/buy image, taken from the side of leg 0.
        /// </summary>
        private void SetSellBuyImageForChangeClose()
        {
            if (m_ChangeOrderParas.ListOrderParas[0].sellBuyType == (int)Common.SELL_BUY_TYPE.SELL)
            {
                pictureBoxSellBuyForChangeClose.Image = ColorSetting.getSellImageDefault();
            }
            else
            {
                pictureBoxSellBuyForChangeClose.Image = ColorSetting.getBuyImageDefault();
            }
        }

        /// <summary>
        /// Passes the expected profit/loss visibility setting to every child control that exists
        /// and supports it. The open NORMAL and OCO controls are not among them.
        /// </summary>
        public void ShowHideProfitLoss(int use)
        {
            //common show hide profit loss of user controls
            if (ifDoneUserCtrl != null)
            {
                ifDoneUserCtrl.ShowHideProfitLoss(use);
            }
            if (ifOcoUserCtrl != null)
            {
                ifOcoUserCtrl.ShowHideProfitLoss(use);
            }
            if (normalSpecCloseCtrl != null)
            {
                normalSpecCloseCtrl.ShowHideProfitLoss(use);
            }
            if (ifDoneSpecCloseCtrl != null)
            {
                ifDoneSpecCloseCtrl.ShowHideProfitLoss(use);
            }
            if (ifOCOSpecCloseCtrl != null)
            {
                ifOCOSpecCloseCtrl.ShowHideProfitLoss(use);
            }
        }

        /// <summary>
        /// Copies the five list-style colours from the current theme into fields so every later
        /// call uses the same values.
        /// </summary>
        private void InitColorSetting()
        {
            commonTextColor = ColorSetting.CurrentThemeSetting.LSCommonTextColor;
            currencyPairsTextColor = ColorSetting.CurrentThemeSetting.LSCurrencyPairTextColor;
            minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
        }

        /// <summary>
        /// Stores the pushed quote and runs LoadData, which ignores it unless it concerns this pair
        /// or its quote currency.
        /// </summary>
        private void Raw_UpdateRate(object sender, Collection.TranferEvent e)
        {
            this.newRate = e.Current;
            LoadData();
        }
        
        /// <summary>
        /// Same side rule as BidAskRate, but the side and execution condition are passed in. A side
        /// that is neither SELL nor BUY gives an empty string.
        /// </summary>
        public string GetBidAskRate(int sellbuytype, int orderType)
        {
            if (orderType != (int)Common.ORDER_TYPE.LIMIT_OR_MORE)
            {
                if (sellbuytype == (int)Common.SELL_BUY_TYPE.SELL)
                {
                    return strBidRate;
                }
                else if (sellbuytype == (int)Common.SELL_BUY_TYPE.BUY)
                {
                    return strAskRate;
                }
            }
            else
            {
                if (sellbuytype == (int)Common.SELL_BUY_TYPE.SELL)
                {
                    return strAskRate;
                }
                else if (sellbuytype == (int)Common.SELL_BUY_TYPE.BUY)
                {
                    return strBidRate;
                }
            }
            return "";
        }

        /// <summary>
        /// Prepares the whole form from ChangeOrderParas. Any exception is logged, reported as
        /// EXS90003 and closes the form.
        /// </summary>
        public void Init()
        {
            try
            {
                // With no usable first leg the form keeps its designer state and gets no child
                // control.
                if (ChangeOrderParas == null ||
                    ChangeOrderParas.ListOrderParas == null ||
                    ChangeOrderParas.ListOrderParas.Count == 0 ||
                    ChangeOrderParas.ListOrderParas[0] == null)
                {
                    return;
                }

                // Legs are ordered by sub ID, so leg 0 is the one with the lowest sub ID.
                // Everything below treats leg 0 as the main leg.
                if (ChangeOrderParas.ListOrderParas.Count > 1)
                {
                    ChangeOrderParas.ListOrderParas.Sort((p1, p2) => p1.orderMethod.CompareTo(p2.orderMethod));
                }

                //変更情報から、注文区分を特定する
                m_ChangeOrderType = ChangeOrderParas.ListOrderParas[0].orderType;
                // m_OrderMethod is derived from the leg's sub ID, not read directly. It decides
                // which child control and which branch every later method uses.
                m_OrderMethod = Common.ChangeOrderSubIDToOrderMethod(ChangeOrderParas.ListOrderParas[0].orderMethod);

                // An IFD or IFO whose first leg has one of these three time or bid conditions is
                // handled as a normal order. The rewrite also changes orderMethod on leg 0, which
                // is later sent as OrderSubId.
                if (m_OrderMethod == (int)Common.ORDER_METHODS.IFD) //対象注文区分=ＩＦＤＯＮＥ
                {
                    if (ChangeOrderParas.ListOrderParas[0].executionCondition == (int)Common.ORDER_TYPE.MORE_THAN_EQUAL_BID ||
                        ChangeOrderParas.ListOrderParas[0].executionCondition == (int)Common.ORDER_TYPE.SETTLE_COMPELLED_BY_DATE_TIME ||
                        ChangeOrderParas.ListOrderParas[0].executionCondition == (int)Common.ORDER_TYPE.LESS_THAN_EQUAL_BID)
                    {
                        m_OrderMethod = (int)Common.ORDER_METHODS.NORMAL;
                        ChangeOrderParas.ListOrderParas[0].orderMethod = (int)Common.ORDER_METHODS.NORMAL;
                    }
                }
                if (m_OrderMethod == (int)Common.ORDER_METHODS.IFO)
                {
                    if (ChangeOrderParas.ListOrderParas[0].executionCondition == (int)Common.ORDER_TYPE.MORE_THAN_EQUAL_BID ||
                        ChangeOrderParas.ListOrderParas[0].executionCondition == (int)Common.ORDER_TYPE.SETTLE_COMPELLED_BY_DATE_TIME ||
                        ChangeOrderParas.ListOrderParas[0].executionCondition == (int)Common.ORDER_TYPE.LESS_THAN_EQUAL_BID)
                    {
                        m_OrderMethod = (int)Common.ORDER_METHODS.NORMAL;
                        ChangeOrderParas.ListOrderParas[0].orderMethod = (int)Common.ORDER_METHODS.NORMAL;
                    }
                }
                // The range check is inclusive. Because it runs after the two rewrites above, an
                // IFD or IFO leg rewritten with MORE_THAN_EQUAL_BID or LESS_THAN_EQUAL_BID ends up
                // as DIFFCUSTODY here, while orderMethod on leg 0 stays NORMAL.
                if (m_OrderMethod == (int)Common.ORDER_METHODS.NORMAL)
                {
                    if (ChangeOrderParas.ListOrderParas[0].executionCondition >= (int)Common.ORDER_TYPE.MORE_THAN_EQUAL_BID
                        &&
                        ChangeOrderParas.ListOrderParas[0].executionCondition <= (int)Common.ORDER_TYPE.LESS_THAN_EQUAL_BID)
                        m_OrderMethod = (int)Common.ORDER_METHODS.DIFFCUSTODY;
                }

                strSymbolCode = ChangeOrderParas.ListOrderParas[0].currencyPairCode;
                strSymbolText = ChangeOrderParas.ListOrderParas[0].currencyPair;
                m_CrossOrder = ChangeOrderParas.ListOrderParas[0].crossOrder;
                // GetSellBuyTypeForCurrencyBox reads both fields set above, so it must follow
                // them.
                m_SellBuyType = GetSellBuyTypeForCurrencyBox();

                // Sets m_CurrencyPair and the current rates. The next lines read m_CurrencyPair,
                // and if the master lookup found nothing a null here ends in the catch below.
                GetCurrencyPairData(strSymbolCode);

                int effectDigit = 0;
                // An unparsable digit count leaves 0, which gives the pattern "0.".
                int.TryParse(m_CurrencyPair.DecimalEffectDigit, out effectDigit);
                strFormatDecimalPlaces = "0.";
                strFormatDecimalPlaces = strFormatDecimalPlaces.PadRight(effectDigit + 2, '0');

                // A missing sell/buy type (no matching leg, or a close change without a position)
                // stops Init before any control is built.
                if (m_SellBuyType < 0)
                {
                    return;
                }
                SellBuyType = m_SellBuyType;
                // The same lot goes into both up-downs, so the box that LotNumberValue reads for
                // the current change type has it.
                if (ChangeOrderParas.ListOrderParas[0].lotNumber != null)
                {
                    nudLotNumber.Value = nudChangeCloseLotNumber.Value =
                                         decimal.Parse(ChangeOrderParas.ListOrderParas[0].lotNumber);
                }

                // Leg 0 with an IFD, IFO or OCO execution condition always carries a trigger
                // price. The panel is shown, its check box is forced on and locked, and mdidlg's
                // trigger button mirrors that state.
                if (ChangeOrderParas.ListOrderParas[0].executionCondition == (int)Common.ORDER_TYPE.IFD
                    ||
                    ChangeOrderParas.ListOrderParas[0].executionCondition == (int)Common.ORDER_TYPE.IFO
                    ||
                    ChangeOrderParas.ListOrderParas[0].executionCondition == (int)Common.ORDER_TYPE.OCO)
                {
                    pnlTriggerPrice.Visible = true;
                    chkTriggerPrice.Checked = true;
                    chkTriggerPrice.Enabled = false;

                    mdidlg.IsShowTriggerButton = true;
                    mdidlg.BtnTriggerState = true;
                    mdidlg.EnableTriggerButton = false;

                    int effectDigitNum = 0;
                    int.TryParse(m_CurrencyPair.DecimalEffectDigit, out effectDigitNum);

                    nudTriggerPrice.DecimalPlaceFormat = effectDigitNum;
                    decimal tempValue;
                    tempValue = 0;
                    // If activePrice cannot be parsed, the up-down keeps its current value.
                    if (decimal.TryParse(ChangeOrderParas.ListOrderParas[0].activePrice, out tempValue))
                    {
                        nudTriggerPrice.Value = tempValue;
                    }
                }

                // Both lot boxes are capped at the position's remaining lot, so a settlement
                // cannot ask for more than is open.
                if (ChangeOrderParas.PositionParas != null && ChangeOrderParas.PositionParas.remainLotNumber != null)
                {
                    nudChangeCloseLotNumber.Maximum =
                        nudLotNumber.Maximum = decimal.Parse(ChangeOrderParas.PositionParas.remainLotNumber);
                }

                // Attached before InitDataForCbbCurrencyPair binds its row, so binding that row
                // fires the handler once. The handler writes to currencyPairBox, which is why
                // AddControls must run before the combo is filled.
                cbbCurrencyPair.SelectedIndexChanged += cbbCurrencyPair_SelectedIndexChanged;

                // Open changes list every order method as a tab. Close changes leave out IFD and
                // IFO.
                if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN)
                {
                    InitDataForCbbOrderMethodForChangeOpen();
                }
                else if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
                {
                    InitDataForCbbOrderMethodForChangeClose();
                }
                AddControls();

                InitDataForCbbCurrencyPair();

                InitDataForCbbCrossOrder();
                SetToolTipForControls();
                cbbCurrencyPair.MouseEnter += cbbCurrencyPair_MouseEnter;
                chbRemainOrder.MouseEnter += chbRemainOrder_MouseEnter;
                chbDisplayConfirm.MouseEnter += chbDisplayConfirm_MouseEnter;
                btnOrder.MouseEnter += btnOrder_MouseEnter;
                btnCancel.MouseEnter += btnCancel_MouseEnter;
                rdbSell.MouseEnter += rdbSell_MouseEnter;
                rdbBuy.MouseEnter += rdbBuy_MouseEnter;
                // Runs after AddControls so the global tooltip setting also reaches the new child
                // control.
                Tooltip(Workspace.TooltipVisible);

                var setting = OperationSetting.Instance();

                // Orders with method STRIMMING use their own confirmation setting. All others use
                // the general one.
                if (m_OrderMethod == (int)Common.ORDER_METHODS.STRIMMING)
                {
                    chbDisplayConfirm.Checked = setting.ShowConfirmStreammingOrderScreen == (int)Common.USE.ON;
                }
                else
                {
                    chbDisplayConfirm.Checked = setting.ShowConfirmOrderScreen == (int)Common.USE.ON;
                }

                //デフォルトは代用注文しない
                chbRemainOrder.Enabled = false;

                // Tells mdidlg which settings page to open: the order dialog page.
                mdidlg.OrderSettingItemOpenIndex = (int)Common.ORDER_DIALOG_TYPE.ORDER;

                LoadPossibleLoadSetting();
            }
            catch (Exception error)
            {
                CommonUtility.WriteLog(error.StackTrace, ThemeStore.GetInstance().LogFilePath);
                var rm = new ResourceManager(typeof(Penguin.Languages.CMMSG));
                CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "EXS90003", this);
                Close();
            }
        }

        /// <summary>
        /// Fills the possible-lot row. When the setting is on, the button shows the computed count
        /// and gets a click handler; when it is off, the button shows "-" and the row is hidden.
        /// </summary>
        private void LoadPossibleLoadSetting()
        {
            var rm = new ResourceManager(typeof(Penguin.Languages.Order));
            lblPossibleLotExplain.Text = string.Format(rm.GetString("str_possiblelot_ratio", _culInfo), OperationSetting.Instance().PossibleLotRatio);

            if (OperationSetting.Instance().ShowPossibleLot == (int)Common.USE.ON)
            {
                UpdatePossibleLotButton();
                pnPossibleLot.Visible = true;
                btnPossibleLot.Click += BtnPossibleLot_Click;
            }
            else
            {
                btnPossibleLot.Text = "-";
                pnPossibleLot.Visible = false;
            }
        }

        /// <summary>
        /// Margin updates are handled only after the form is shown. HRSFX061000_FormClosed removes
        /// the handler.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            AccountInfoWorker.AccountMarginUpdated += PushMarginThread_UpdateMargin;
        }

        /// <summary>
        /// Each margin update recomputes the possible-lot count on the button.
        /// </summary>
        private void PushMarginThread_UpdateMargin(object sender, AccountInfoWorker.AccountMarginEventArgs e)
        {
            UpdatePossibleLotButton();
        }

        private void UpdatePossibleLotButton()
        {
            btnPossibleLot.Text = CalculatePosibleLot();
            btnPossibleLot.Invalidate();
        }

        /// <summary>
        /// Asks CommonUtility for the possible order volume of the current pair and formats it like
        /// a price. BtnPossibleLot_Click parses this text back.
        /// </summary>
        private string CalculatePosibleLot()
        {
            return CommonUtility.FormatPrice(CommonUtility.GetPossibleOrderVolume(strSymbolCode).ToString());
        }

        /// <summary>
        /// Copies the possible-lot count into the lot box. The "(回)" suffix is removed and
        /// thousands separators are allowed with invariant culture, so "1,234" becomes 1234. A
        /// failed parse leaves 0, which still passes the check and sets the lot to 0.
        /// </summary>
        private void BtnPossibleLot_Click(object sender, EventArgs e)
        {
            int iTemp = 0;
            int.TryParse(btnPossibleLot.Text.Replace("(回)", ""), NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out iTemp);
            if (iTemp >= 0)
            {
                nudLotNumber.Value = iTemp;
            }
        }

        /// <summary>
        /// Public refresh that uses the second ratio text, then recomputes the button.
        /// </summary>
        public void UpdatePossibleLot()
        {
            var rm = new ResourceManager(typeof(Penguin.Languages.Order));
            lblPossibleLotExplain.Text = string.Format(rm.GetString("str_possiblelot_ratio_2", _culInfo), OperationSetting.Instance().PossibleLotRatio);

            UpdatePossibleLotButton();
        }

        /// <summary>
        /// Each MouseEnter handler in this group re-applies the tooltip's active state from
        /// IsEnableToolTip, so a tooltip that was switched off stays off on every control the mouse
        /// enters.
        /// </summary>
        private void rdbBuy_MouseEnter(object sender, EventArgs e)
        {
            AppCode.Common.ActiveToolTipOnControls(toolTipHRSFX61000, IsEnableToolTip);
        }

        private void rdbSell_MouseEnter(object sender, EventArgs e)
        {
            AppCode.Common.ActiveToolTipOnControls(toolTipHRSFX61000, IsEnableToolTip);
        }

        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            AppCode.Common.ActiveToolTipOnControls(toolTipHRSFX61000, IsEnableToolTip);
        }

        private void btnOrder_MouseEnter(object sender, EventArgs e)
        {
            AppCode.Common.ActiveToolTipOnControls(toolTipHRSFX61000, IsEnableToolTip);
        }

        private void chbDisplayConfirm_MouseEnter(object sender, EventArgs e)
        {
            AppCode.Common.ActiveToolTipOnControls(toolTipHRSFX61000, IsEnableToolTip);
        }

        private void chbRemainOrder_MouseEnter(object sender, EventArgs e)
        {
            AppCode.Common.ActiveToolTipOnControls(toolTipHRSFX61000, IsEnableToolTip);
        }

        private void cbbCrossOrder_MouseEnter(object sender, EventArgs e)
        {
            AppCode.Common.ActiveToolTipOnControls(toolTipHRSFX61000, IsEnableToolTip);
        }

        private void cbbCurrencyPair_MouseEnter(object sender, EventArgs e)
        {
            AppCode.Common.ActiveToolTipOnControls(toolTipHRSFX61000, IsEnableToolTip);
        }

        private void cbbOrderMethod_MouseEnter(object sender, EventArgs e)
        {
            AppCode.Common.ActiveToolTipOnControls(toolTipHRSFX61000, IsEnableToolTip);
        }

        /// <summary>
        /// Sets the localized tooltip of each bottom and header control. The order button's tooltip
        /// depends on whether confirmation was checked when this runs.
        /// </summary>
        private void SetToolTipForControls()
        {
            var rm = new ResourceManager(typeof(Penguin.Languages.OrderToolTip));
            toolTipHRSFX61000.SetToolTip(cbbCurrencyPair, rm.GetString("str_symbol_tooltip", _culInfo));
            toolTipHRSFX61000.SetToolTip(rdbSell, rm.GetString("str_sell_radio_tooltip", _culInfo));
            toolTipHRSFX61000.SetToolTip(rdbBuy, rm.GetString("str_byu_radio_tooltip", _culInfo));
            toolTipHRSFX61000.SetToolTip(chbRemainOrder, rm.GetString("明細＿代用注文_説明", _culInfo));
            toolTipHRSFX61000.SetToolTip(chbDisplayConfirm, rm.GetString("str_display_confirm_tooltip", _culInfo));
            if(chbDisplayConfirm.Checked)
                toolTipHRSFX61000.SetToolTip(btnOrder, rm.GetString("str_create_button_confirma_tooltip", _culInfo));
            else
                toolTipHRSFX61000.SetToolTip(btnOrder, rm.GetString("str_order_button_tooltip", _culInfo));
            toolTipHRSFX61000.SetToolTip(btnCancel, rm.GetString("str_cancel_button_tooltip", _culInfo));
            toolTipHRSFX61000.SetToolTip(btnPossibleLot, rm.GetString("明細＿回数＿説明", _culInfo));
        }

        /// <summary>
        /// Layout is suspended while the currency box and the one child control for the current
        /// change type and order method are added, so the auto-sized panels resize once.
        /// </summary>
        private void AddControls()
        {
            panelContainer.SuspendLayout();
            flPanelMain.SuspendLayout();
            this.SuspendLayout();

            panelContainer.AutoSize = true;
            panelContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelCloseOrder.AutoSize = true;
            panelCloseOrder.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // The currency box shows the side from GetSellBuyTypeForCurrencyBox and the rates
            // GetCurrencyPairData loaded.
            currencyPairBox = new CtrlCurrencyPairBox(m_SellBuyType);
            currencyPairBox.SetMarketCondition(m_CurrencyPair);
            currencyPairBox.NowBidRate = strBidRate;
            currencyPairBox.NowAskRate = strAskRate;
            currencyPairBox.showUpDownIcon();
            panelCurrencyPairBox.Controls.Add(currencyPairBox);
            // Open changes hide the close panels and show the lot and currency row. NORMAL and
            // DIFFCUSTODY share the normal change control.
            if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN)
            {
                panelChangeCloseLotNumber.Visible = panelCloseOrder.Visible = false;
                panelDiffCloseOrder.Visible = true;
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        normalUserCtrl = new CtrlChangeOrderNormal(this);
                        panelContainer.Controls.Add(normalUserCtrl);
                        normalUserCtrl.ApplyLanguage(_culInfo);
                        normalUserCtrl.ApplyTheme(_theme);
                        break;

                    case (int)Common.ORDER_METHODS.OCO:
                        ocoUserCtrl = new CtrlChangeOrderOCO(this);
                        panelContainer.Controls.Add(ocoUserCtrl);
                        ocoUserCtrl.ApplyLanguage(_culInfo);
                        ocoUserCtrl.ApplyTheme(_theme);
                        break;

                    case (int)Common.ORDER_METHODS.IFD:
                        ifDoneUserCtrl = new CtrChangeOrderIFDONE(this);
                        panelContainer.Controls.Add(ifDoneUserCtrl);
                        ifDoneUserCtrl.ApplyLanguage(_culInfo);
                        ifDoneUserCtrl.ApplyTheme(_theme);
                        break;

                    case (int)Common.ORDER_METHODS.IFO:
                        ifOcoUserCtrl = new CtrChangeOrderIFOCO(this);
                        panelContainer.Controls.Add(ifOcoUserCtrl);
                        ifOcoUserCtrl.ApplyLanguage(_culInfo);
                        ifOcoUserCtrl.ApplyTheme(_theme);
                        break;
                }
            }
            else if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
            {
                // Without position data no close-change control can be built, so the method
                // returns early.
                if (m_ChangeOrderParas.PositionParas == null)
                {
                    return;
                }
                panelDiffCloseOrder.Visible = false;
                panelChangeCloseLotNumber.Visible = panelCloseOrder.Visible = true;
                SetSellBuyImageForChangeClose();

                // The position panel starts from leg 0's lot. For close changes GetInuputOrderData
                // later sends dealingLotNumber, as the edited copy holds it, as the order
                // quantity.
                m_ChangeOrderParas.PositionParas.dealingLotNumber = m_ChangeOrderParas.ListOrderParas[0].lotNumber;
                postionPanelCtrl = new CtrlPositionPanel(m_ChangeOrderParas.PositionParas, currencyPairsTextColor,
                                                         commonTextColor, this);
                panelCloseOrder.Controls.Add(postionPanelCtrl);
                postionPanelCtrl.ApplyLanguage(_culInfo);

                // Position pushes keep the panel's profit/loss current. HRSFX061000_FormClosed
                // removes the handler.
                PositionUpdateManager.PositionListRefreshed += PushPositionThread_UpdatePositionRate;

                // Close changes map IFD to the IFD specified-close control. OCO and IFO share the
                // IFO specified-close control.
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        normalSpecCloseCtrl = new CtrlNormalSpecifiedClose(this);
                        panelContainer.Controls.Add(normalSpecCloseCtrl);
                        normalSpecCloseCtrl.ApplyLanguage(_culInfo);
                        normalSpecCloseCtrl.ApplyTheme(_theme);
                        break;

                    case (int)Common.ORDER_METHODS.IFD:
                        ifDoneSpecCloseCtrl = new CtrlIFDONESpecifiedClose(this);
                        panelContainer.Controls.Add(ifDoneSpecCloseCtrl);
                        ifDoneSpecCloseCtrl.ApplyLanguage(_culInfo);
                        ifDoneSpecCloseCtrl.ApplyTheme(_theme);
                        break;

                    case (int)Common.ORDER_METHODS.OCO:
                    case (int)Common.ORDER_METHODS.IFO:
                        ifOCOSpecCloseCtrl = new CtrlIFOCOSpecifiedClose(this);
                        panelContainer.Controls.Add(ifOCOSpecCloseCtrl);
                        ifOCOSpecCloseCtrl.ApplyLanguage(_culInfo);
                        ifOCOSpecCloseCtrl.ApplyTheme(_theme);
                        break;
                }
            }
            // Runs after the child control is added so the profit/loss visibility setting reaches
            // it.
            ShowHideProfitLoss(OperationSetting.Instance().ShowExpectedProfitLoss);

            panelContainer.ResumeLayout();
            flPanelMain.ResumeLayout();
            this.ResumeLayout();
        }

        /// <summary>
        /// Loads the pair's master data into m_CurrencyPair, writes the lot-unit label and reads
        /// the current bid and ask from the initial price list. Exceptions are rethrown to the
        /// caller.
        /// </summary>
        private void GetCurrencyPairData(string symbolCode)
        {
            try
            {
                //通貨ペアデータの取得
                var _data = Collection.CurencyPairs.GetMasterCurrencyPair(symbolCode);
                if (_data != null)
                {
                    m_CurrencyPair = _data.MarketCondition;
                }

                //ロットの画面表記を１単位　or　1000通貨単位で表記する
                try
                {
                    // LotAmount is shown as an integer when it parses as one. Otherwise the catch
                    // below shows the raw text in the same label.
                    lotUnitLabel.Text = string.Format("（１単位＝" + "{0}" + "通貨）", int.Parse(m_CurrencyPair.LotAmount));
                }
                catch
                {
                    lotUnitLabel.Text = string.Format("（１単位＝" + "{0}" + "通貨）", m_CurrencyPair.LotAmount);
                }

                //現在レートの取得
                Collection.Raw _raw = Collection.Raw.Instance();
                // The quote is found by exact SymbolCode. When the symbol is missing both rates
                // become empty strings.
                int iSymbolIndex = _raw.InitPriceListAndSetting.PriceAndQuotationDtos.FindIndex(price => price.SymbolCode == symbolCode);
                if (iSymbolIndex >= 0)
                {
                    var price = _raw.InitPriceListAndSetting.PriceAndQuotationDtos[iSymbolIndex];
                    strBidRate = price.BidRate;
                    strAskRate = price.AskRate;
                }
                else
                {
                    strBidRate = string.Empty;
                    strAskRate = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds one tab per order-method entry and marks the entries whose text equals the text for
        /// m_OrderMethod. If several keys share that text, the last one enumerated becomes
        /// iOrderMethod. If none match, iOrderMethod is 0. Exceptions are swallowed.
        /// </summary>
        private void InitDataForCbbOrderMethodForChangeOpen()
        {
            try
            {
                string tmp = String.Empty;
                if (Common.dicOrderMethod.ContainsKey(m_OrderMethod))
                {
                    tmp = Common.dicOrderMethod[m_OrderMethod];
                }
                int orderMethod = 0;
                foreach (int key in Common.dicOrderMethod.Keys)
                {
                    string value = Common.dicOrderMethod[key];
                    if (tmp.Equals(value))
                    {
                        orderMethod = key;
                        orderMethodsTabHeader.AddItem(value, key.ToString(), true);
                    }
                    else
                    {
                        orderMethodsTabHeader.AddItem(value, key.ToString(), false);
                    }
                }
                iOrderMethod = orderMethod;
                orderMethodsTabHeader.SelectItemByValue(orderMethod.ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Close changes map IFD to the normal text and IFO to the OCO text, and leave the IFD and
        /// IFO keys out of the tabs. Any other method leaves the text empty, so unless some entry's
        /// text is empty iOrderMethod ends as 0.
        /// </summary>
        private void InitDataForCbbOrderMethodForChangeClose()
        {
            try
            {
                string text = String.Empty;
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.IFD:
                        text = Common.dicOrderMethod[(int)Common.ORDER_METHODS.NORMAL];
                        break;

                    case (int)Common.ORDER_METHODS.IFO:
                        text = Common.dicOrderMethod[(int)Common.ORDER_METHODS.OCO];
                        break;

                    case (int)Common.ORDER_METHODS.NORMAL:
                        text = Common.dicOrderMethod[(int)Common.ORDER_METHODS.NORMAL];
                        break;

                    case (int)Common.ORDER_METHODS.OCO:
                        text = Common.dicOrderMethod[(int)Common.ORDER_METHODS.OCO];
                        break;

                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        text = Common.dicOrderMethod[(int)Common.ORDER_METHODS.DIFFCUSTODY];
                        break;
                }

                int orderMethod = 0;
                foreach (int key in Common.dicOrderMethod.Keys)
                {
                    if (key != (int)Common.ORDER_METHODS.IFD && key != (int)Common.ORDER_METHODS.IFO)
                    {
                        string value = Common.dicOrderMethod[key];
                        if (text.Equals(value))
                        {
                            orderMethod = key;
                            orderMethodsTabHeader.AddItem(value, key.ToString(), true);
                        }
                        else
                        {
                            orderMethodsTabHeader.AddItem(value, key.ToString(), false);
                        }
                    }
                }
                iOrderMethod = orderMethod;
                orderMethodsTabHeader.SelectItemByValue(orderMethod.ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Binds the order's own pair as the only row, so the combo cannot offer another pair.
        /// Setting SelectedIndex fires the change handler attached in Init.
        /// </summary>
        private void InitDataForCbbCurrencyPair()
        {
            DataTable dtb = new DataTable();
            dtb.Columns.Add("SymbolCode");
            dtb.Columns.Add("SymbolText");
            DataRow dr = dtb.NewRow();
            dr["SymbolCode"] = strSymbolCode;
            dr["SymbolText"] = strSymbolText;
            dtb.Rows.Add(dr);
            cbbCurrencyPair.DisplayMember = "SymbolText";
            cbbCurrencyPair.ValueMember = "SymbolCode";
            cbbCurrencyPair.DataSource = dtb;
            cbbCurrencyPair.SelectedIndex = 0;
        }

        /// <summary>
        /// Reloads the pair data and passes the new rates and market conditions to the currency
        /// box.
        /// </summary>
        private void cbbCurrencyPair_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbCurrencyPair.SelectedValue == null)
            {
                return;
            }

            string _symbolCode = cbbCurrencyPair.SelectedValue.ToString();
            strSymbolCode = _symbolCode;

            GetCurrencyPairData(_symbolCode);
            currencyPairBox.NowBidRate = strBidRate;
            currencyPairBox.NowAskRate = strAskRate;
            currencyPairBox.SetMarketCondition(m_CurrencyPair);
            currencyPairBox.UpdateCurrencyPairData(strBidRate, strAskRate);
        }

        /// <summary>
        /// Acts only when the order's cross-order value is a key of dicCrossOrder. The None tag (2)
        /// checks None, and any other key checks Yes. Without a match the designer default, Yes,
        /// stays checked.
        /// </summary>
        private void InitDataForCbbCrossOrder()
        {
            if (Common.dicCrossOrder.ContainsKey(m_CrossOrder))
            {
                if (m_CrossOrder == int.Parse(crossOrderNoneRadButton.Tag.ToString()))
                {
                    crossOrderNoneRadButton.Checked = true;
                }
                else
                {
                    crossOrderYesRadButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// Reruns the child control's rate-based calculations after a quote change. IFD also
        /// recomputes its pip-based rate and expected profit/loss, and IFO does both OCO legs.
        /// Close-change controls recalculate only when CalculateByCurrentRate is 0.
        /// </summary>
        public void UpdateCalculateByRate()
        {
            if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN)
            {
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        if (normalUserCtrl != null)
                        {
                            normalUserCtrl.CalculateRateOrRatePip();
                        }
                        break;

                    case (int)Common.ORDER_METHODS.OCO:
                        if (ocoUserCtrl != null)
                        {
                            ocoUserCtrl.CalculateRateOrRatePip();
                        }
                        break;

                    case (int)Common.ORDER_METHODS.IFD:
                        if (ifDoneUserCtrl != null)
                        {
                            ifDoneUserCtrl.CalculateRateOrRatePip();
                            ifDoneUserCtrl.CalculateRateByPip();
                            ifDoneUserCtrl.CaculateExpectedProfitLoss();
                        }
                        break;

                    case (int)Common.ORDER_METHODS.IFO:
                        if (ifOcoUserCtrl != null)
                        {
                            ifOcoUserCtrl.CalculateRateOrRatePip();
                            ifOcoUserCtrl.CalculateRateByPipOco1();
                            ifOcoUserCtrl.CalculateRateByPipOco2();
                            ifOcoUserCtrl.CaculateExpectedProfitLoss();
                        }
                        break;
                }
            }
            else if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
            {
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        if (normalSpecCloseCtrl != null && CalculateByCurrentRate == 0)
                        {
                            normalSpecCloseCtrl.UpdateCalculate();
                        }
                        break;

                    case (int)Common.ORDER_METHODS.IFD:
                        if (ifDoneSpecCloseCtrl != null && CalculateByCurrentRate == 0)
                        {
                            ifDoneSpecCloseCtrl.UpdateCalculate();
                        }
                        break;

                    case (int)Common.ORDER_METHODS.OCO:
                    case (int)Common.ORDER_METHODS.IFO:
                        if (ifOCOSpecCloseCtrl != null && CalculateByCurrentRate == 0)
                        {
                            ifOCOSpecCloseCtrl.UpdateCalculate();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Only close changes act on the lot: the specified-close control receives the close-lot
        /// value and recalculates.
        /// </summary>
        public void UpdateCalculateByClosingLot()
        {
            if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
            {
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        if (normalSpecCloseCtrl != null)
                        {
                            normalSpecCloseCtrl.UpdateClosingLot(LotNumberValue);
                            normalSpecCloseCtrl.UpdateCalculate();
                        }
                        break;

                    case (int)Common.ORDER_METHODS.IFD:
                        if (ifDoneSpecCloseCtrl != null)
                        {
                            ifDoneSpecCloseCtrl.UpdateClosingLot(LotNumberValue);
                            ifDoneSpecCloseCtrl.UpdateCalculate();
                        }
                        break;

                    case (int)Common.ORDER_METHODS.OCO:
                    case (int)Common.ORDER_METHODS.IFO:
                        if (ifOCOSpecCloseCtrl != null)
                        {
                            ifOCOSpecCloseCtrl.UpdateClosingLot(LotNumberValue);
                            ifOCOSpecCloseCtrl.UpdateCalculate();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the shared common part of the open-change control for a method. It gives null
        /// for close changes and for methods not listed, such as DIFFCUSTODY.
        /// </summary>
        private CtrlChangeOrderCommon GetCommonControl(int orderMethod)
        {
            if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
            {
                return null;
            }

            switch (orderMethod)
            {
                case (int)Common.ORDER_METHODS.NORMAL:
                    {
                        return normalUserCtrl.ControlCommon;
                    }

                case (int)Common.ORDER_METHODS.OCO:
                    {
                        return ocoUserCtrl.ControlCommon;
                    }

                case (int)Common.ORDER_METHODS.IFD:
                    {
                        return ifDoneUserCtrl.ControlCommon;
                    }

                case (int)Common.ORDER_METHODS.IFO:
                    {
                        return ifOcoUserCtrl.ControlCommon;
                    }
            }
            return null;
        }

        /// <summary>
        /// Delegates validation to the active child controls. For close changes the position panel
        /// is checked first and the order control only if the panel passes. An unlisted method
        /// returns false, so nothing is sent.
        /// </summary>
        private bool ValidateInputtedInfor()
        {
            bool isValidate = false;
            if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN)
            {
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        {
                            isValidate = normalUserCtrl.ValidateInputtedInfor();
                            break;
                        }

                    case (int)Common.ORDER_METHODS.OCO:
                        {
                            isValidate = ocoUserCtrl.ValidateInputtedInfor();
                            break;
                        }

                    case (int)Common.ORDER_METHODS.IFD:
                        {
                            isValidate = ifDoneUserCtrl.ValidateInputtedInfor();
                            break;
                        }

                    case (int)Common.ORDER_METHODS.IFO:
                        {
                            isValidate = ifOcoUserCtrl.ValidateInputtedInfor();
                            break;
                        }
                }
            }
            else if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
            {
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        {
                            isValidate = postionPanelCtrl.ValidateInputtedInfor();
                            if (isValidate)
                            {
                                isValidate = normalSpecCloseCtrl.ValidateInputtedInfor();
                            }

                            break;
                        }

                    case (int)Common.ORDER_METHODS.IFD:
                        {
                            isValidate = postionPanelCtrl.ValidateInputtedInfor();
                            if (isValidate)
                            {
                                isValidate = ifDoneSpecCloseCtrl.ValidateInputtedInfor();
                            }

                            break;
                        }

                    case (int)Common.ORDER_METHODS.OCO:
                    case (int)Common.ORDER_METHODS.IFO:
                        {
                            isValidate = postionPanelCtrl.ValidateInputtedInfor();
                            if (isValidate)
                            {
                                isValidate = ifOCOSpecCloseCtrl.ValidateInputtedInfor();
                            }

                            break;
                        }
                }
            }
            return isValidate;
        }
        
        /// <summary>
        /// Works out the side shown in the currency box. For open changes it is the side of the
        /// main leg for the method (leg 0 for NORMAL and DIFFCUSTODY, otherwise the leg with the
        /// OCO1, IFD or IFO sub ID). For close changes it is the opposite of the position's side.
        /// Without a match it returns -1.
        /// </summary>
        private int GetSellBuyTypeForCurrencyBox()
        {
            int index = -1;
            int sellBuyType = -1;
            if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN)
            {
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        {
                            sellBuyType = ChangeOrderParas.ListOrderParas[0].sellBuyType;
                            break;
                        }

                    case (int)Common.ORDER_METHODS.OCO:
                        {
                            index =
                                ChangeOrderParas.ListOrderParas.FindIndex(
                                    orderParas =>
                                    orderParas.orderMethod == (int)ORDER_SUB_ID.OCO1_SUB_ID);
                            if (index >= 0)
                            {
                                sellBuyType = ChangeOrderParas.ListOrderParas[index].sellBuyType;
                            }

                            break;
                        }

                    case (int)Common.ORDER_METHODS.IFD:
                        {
                            index =
                                ChangeOrderParas.ListOrderParas.FindIndex(
                                    orderParas => orderParas.orderMethod == (int)ORDER_SUB_ID.IFD1_SUB_ID);
                            if (index >= 0)
                            {
                                sellBuyType = ChangeOrderParas.ListOrderParas[index].sellBuyType;
                            }

                            break;
                        }

                    case (int)Common.ORDER_METHODS.IFO:
                        {
                            index =
                                ChangeOrderParas.ListOrderParas.FindIndex(
                                    orderParas => orderParas.orderMethod == (int)ORDER_SUB_ID.IFO1_SUB_ID);
                            if (index >= 0)
                            {
                                sellBuyType = ChangeOrderParas.ListOrderParas[index].sellBuyType;
                            }

                            break;
                        }
                }
            }
            else if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
            {
                if (ChangeOrderParas.PositionParas == null)
                {
                    return -1;
                }
                // Settling a sell position takes a buy and settling a buy position takes a sell.
                if (ChangeOrderParas.PositionParas.sellBuyType == (int)Common.SELL_BUY_TYPE.SELL)
                {
                    sellBuyType = (int)Common.SELL_BUY_TYPE.BUY;
                }
                else
                {
                    sellBuyType = (int)Common.SELL_BUY_TYPE.SELL;
                }
            }
            return sellBuyType;
        }

        /// <summary>
        /// Has the active child controls write their edits into changeOrderParas and returns
        /// whether anything changed.
        /// </summary>
        public bool SaveChangeData(ChangeOrderParas changeOrderParas)
        {
            bool isChange = false;
            if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN)
            {
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        {
                            isChange = normalUserCtrl.SaveChangeData(changeOrderParas);
                            break;
                        }

                    case (int)Common.ORDER_METHODS.OCO:
                        {
                            isChange = ocoUserCtrl.SaveChangeData(changeOrderParas);
                            break;
                        }

                    case (int)Common.ORDER_METHODS.IFD:
                        {
                            isChange = ifDoneUserCtrl.SaveDataChange(changeOrderParas);
                            break;
                        }

                    case (int)Common.ORDER_METHODS.IFO:
                        {
                            isChange = ifOcoUserCtrl.SaveChangeData(changeOrderParas);
                            break;
                        }
                }
            }
            else if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
            {
                // For close changes both the position panel and the order control always write
                // into changeOrderParas. The result is true if either reports a change; the order
                // control's result is only used when the panel reported none.
                isChange = postionPanelCtrl.SaveChangeData(changeOrderParas);
                
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                    case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                        if (isChange)
                        {
                            normalSpecCloseCtrl.SaveChangeData(changeOrderParas);
                        }
                        else
                        {
                            isChange = normalSpecCloseCtrl.SaveChangeData(changeOrderParas);
                        }

                        break;

                    case (int)Common.ORDER_METHODS.IFD:
                        if (isChange)
                        {
                            ifDoneSpecCloseCtrl.SaveChangeData(changeOrderParas);
                        }
                        else
                        {
                            isChange = ifDoneSpecCloseCtrl.SaveChangeData(changeOrderParas);
                        }

                        break;

                    case (int)Common.ORDER_METHODS.OCO:
                    case (int)Common.ORDER_METHODS.IFO:
                        if (isChange)
                        {
                            ifOCOSpecCloseCtrl.SaveChangeData(changeOrderParas);
                        }
                        else
                        {
                            isChange = ifOCOSpecCloseCtrl.SaveChangeData(changeOrderParas);
                        }

                        break;
                }
            }
            return isChange;
        }

        /// <summary>
        /// Validates, clones the order, collects the edits into the clone, and then either opens
        /// the confirmation dialog or sends directly.
        /// </summary>
        private void ProccessOrder()
        {
            if (!ValidateInputtedInfor())
            {
                return;
            }

            m_OrderDataAfterEdit = ChangeOrderParas.Clone();
            // An order already marked as changed stays changed whatever SaveChangeData returns.
            // SaveChangeData still runs so the edits reach the clone.
            bool isChange = m_ChangeOrderParas.isChange;
            if (!isChange)
            {
                isChange = SaveChangeData(m_OrderDataAfterEdit);
            }
            else
            {
                SaveChangeData(m_OrderDataAfterEdit);
            }
            if (chbDisplayConfirm.Checked)
            {
                // Before the confirmation dialog, a NORMAL leg 0 with two legs is relabelled with
                // the IFO method value and one with three legs with the IFO sub ID. The relabelled
                // clone is also what SendOrder sends.
                if (m_OrderDataAfterEdit.ListOrderParas[0].orderMethod == (int)Common.ORDER_METHODS.NORMAL &&
                    m_OrderDataAfterEdit.ListOrderParas.Count == 2)
                {
                    m_OrderDataAfterEdit.ListOrderParas[0].orderMethod = (int)Common.ORDER_METHODS.IFO;
                }

                if (m_OrderDataAfterEdit.ListOrderParas[0].orderMethod == (int)Common.ORDER_METHODS.NORMAL &&
                    m_OrderDataAfterEdit.ListOrderParas.Count == 3)
                {
                    m_OrderDataAfterEdit.ListOrderParas[0].orderMethod = (int)ORDER_SUB_ID.IFO1_SUB_ID;
                }

                HRSFX061001 confrimForm = new HRSFX061001(isChange, m_OrderDataAfterEdit);
                confrimForm.StartPosition = FormStartPosition.Manual;

                confrimForm.Location = CommonUtility.GetCenterLocation(this, confrimForm.Bounds);

                HRSFX002000.MakeValidFormLocation(confrimForm);
                // Saves the rates the confirmation shows: leg 0 alone, or for OCO both legs. An
                // empty rate leaves the previously saved value.
                if (this.OrderMethod != (int)Common.ORDER_METHODS.OCO)
                {
                    if (!string.IsNullOrEmpty(m_OrderDataAfterEdit.ListOrderParas[0].specifiedRate))
                    {
                        m_strTempPrice1 = m_OrderDataAfterEdit.ListOrderParas[0].specifiedRate;
                    }
                }
                else if (this.OrderMethod == (int)Common.ORDER_METHODS.OCO)
                {
                    if (!string.IsNullOrEmpty(m_OrderDataAfterEdit.ListOrderParas[0].specifiedRate))
                    {
                        m_strTempPrice1 = m_OrderDataAfterEdit.ListOrderParas[0].specifiedRate;
                    }

                    if (!string.IsNullOrEmpty(m_OrderDataAfterEdit.ListOrderParas[1].specifiedRate))
                    {
                        m_strTempPrice2 = m_OrderDataAfterEdit.ListOrderParas[1].specifiedRate;
                    }
                }

                // The order is sent only if the dialog returns OK. The dialog is disposed either
                // way.
                if (confrimForm.ShowDialog(CommonUtility.GetTopMostForm(this)) == DialogResult.OK)
                {
                    SendOrder();
                }
                confrimForm.Dispose();
            }
            else
            {
                // Without confirmation, an unchanged order shows EXS10076 and nothing is sent.
                if (!isChange)
                {
                    ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                    CommonUtility.ShowMessage(rm.GetString("EXS10076", _culInfo), "EXS10076",
                                               rm.GetString("EXS10057", _culInfo), this);
                }
                else
                {
                    SendOrder();
                }
            }
        }

        /// <summary>
        /// Hides rather than closes the form so it can reappear if the request fails. One
        /// OrderSearch is built per leg in list order, and the change type goes along as the first
        /// string parameter.
        /// </summary>
        public void SendOrder()
        {
            this.Hide();

            if (Owner != null) Owner.Activate();

            var orders = new List<Penguin.Data.OrderSearch>();
            for (int index = 0; index < m_OrderDataAfterEdit.ListOrderParas.Count; index++)
            {
                orders.Add(GetInuputOrderData((m_OrderDataAfterEdit.ListOrderParas[index])));
            }

            ChangeOrderAgrs param = new ChangeOrderAgrs();
            param.requestData = orders;
            param.parameters = new List<string>();
            param.parameters.Add(m_ChangeOrderType.ToString());

            // DoWork runs on a pool thread. RunWorkerCompleted is raised back on the UI thread
            // when the worker starts there, so the completion handler can touch controls.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += bgwChangeOrder_DoWork;
            worker.RunWorkerCompleted += bgwChangeOrder_RunWorkerCompleted;
            worker.RunWorkerAsync(param);
        }

        /// <summary>
        /// Calls PCAPIReChangeStraddle with the change type and the legs, and returns the status
        /// and text in the same argument object.
        /// </summary>
        private void bgwChangeOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            var param = e.Argument as ChangeOrderAgrs;
            string result = string.Empty;
            string text = string.Empty;

            JsonData.PCAPIReChangeStraddle(int.Parse(param.parameters[0]), param.requestData, out result, out text);

            param.ResultStatus = result;
            param.ResultText = text;
            e.Result = param;
        }

        /// <summary>
        /// Success shows the optional acceptance message and closes the form. Status "406" shows
        /// the server's text as an error and shows the form again. Any other non-empty status shows
        /// EXS40122 with the server text and shows the form again. An empty status matches no
        /// branch, so the form stays hidden.
        /// </summary>
        private void bgwChangeOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var param = e.Result as ChangeOrderAgrs;
            if (param.ResultStatus.Equals(ApplicationErrorCode.API_ERROR_CODE_SUCCESS))
            {
                ShowSuccessMessage();
                Close();
            }
            else if (param.ResultStatus.Equals("406"))
            {
                CommonUtility.ShowErrorDialog(_culInfo, param.ResultText, this);
                base.Show();
            }
            else if (!string.IsNullOrEmpty(param.ResultStatus))
            {
                ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                CommonUtility.ShowMessage(rm.GetString("EXS40122", _culInfo), null, param.ResultText, this);
                base.Show();
            }
        }

        /// <summary>
        /// Carries the request to the worker and the result status and text back to the completion
        /// handler.
        /// </summary>
        class ChangeOrderAgrs
        {
            public string ResultStatus;
            public string ResultText;
            public List<Penguin.Data.OrderSearch> requestData { get; set; }
            public List<string> parameters { get; set; }
        }

        #endregion //PRIVATE METHODS

        /// <summary>
        /// This method is applied to set color and font
        /// </summary>
        private void SetThemes()
        {
            //FONT & BACK COLOR

            this.BackColor = DesignSetting.Instance().FormBackColor;
            // Form colours and fonts all come from the shared DesignSetting instance.
            chbDisplayConfirm.ForeColor = DesignSetting.Instance().FormForeColor;
            chbRemainOrder.ForeColor = DesignSetting.Instance().FormForeColor;
            flPanelMain.BackColor = DesignSetting.Instance().FormBackColor;
            panelBottom.BackColor = DesignSetting.Instance().FormBackColor;
            panelContainer.BackColor = DesignSetting.Instance().FormBackColor;
            panelCurrencyPairBox.BackColor = DesignSetting.Instance().FormBackColor;
            panelDiffCloseOrder.BackColor = DesignSetting.Instance().FormBackColor;
            panelCloseOrder.BackColor = DesignSetting.Instance().FormBackColor;

            rdbSell.ForeColor = rdbBuy.ForeColor = lblCrossOrder.ForeColor = crossOrderYesRadButton.ForeColor = lblPossibleLotExplain.ForeColor = lblPossibleLotTitle.ForeColor =
            crossOrderNoneRadButton.ForeColor = lblChangeCloseLotNumber.ForeColor = lblLotNumber.ForeColor = lotUnitLabel.ForeColor = DesignSetting.Instance().FormForeColor;

            // Both drop-down arrow buttons use the same image whether enabled or disabled.
            btnLotValue.Image = Properties.Resources.lot_tri;
            btnLotValue.ImageDisabled = Properties.Resources.lot_tri;
            btnTriggerPriceValue_extend.Image = Penguin.Properties.Resources.lot_tri;
            btnTriggerPriceValue_extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;

            //FONT
            chbDisplayConfirm.Font = DesignSetting.Instance().FormFont;
            chbRemainOrder.Font = DesignSetting.Instance().FormFont;
            cbbCurrencyPair.Font = lblPossibleLotTitle.Font = lblPossibleLotExplain.Font = btnPossibleLot.Font = DesignSetting.Instance().FormFont;
            btnOrder.Font = DesignSetting.Instance().FormFont;
            btnCancel.Font = DesignSetting.Instance().FormFont;
            chkTriggerPrice.ForeColor = DesignSetting.Instance().FormForeColor;

            // Pair, cross-order and side inputs are disabled, so these values stay as Init loaded
            // them and the user edits only the other fields.
            cbbCurrencyPair.Enabled = crossOrderYesRadButton.Enabled =
            crossOrderNoneRadButton.Enabled = rdbSell.Enabled = rdbBuy.Enabled = false;
        }

        /// <summary>
        /// Stores the state that the MouseEnter handlers re-apply and passes it to the active child
        /// controls. DIFFCUSTODY is not listed in either switch, so its controls get no call here.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            toolTipHRSFX61000.Active = enable;
            IsEnableToolTip = enable;
            if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_OPEN)
            {
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                        if (normalUserCtrl != null)
                        {
                            normalUserCtrl.Tooltip(enable);
                        }
                        break;

                    case (int)Common.ORDER_METHODS.OCO:
                        if (ocoUserCtrl != null)
                        {
                            ocoUserCtrl.Tooltip(enable);
                        }
                        break;

                    case (int)Common.ORDER_METHODS.IFD:
                        if (ifDoneUserCtrl != null)
                        {
                            ifDoneUserCtrl.Tooltip(enable);
                        }
                        break;

                    case (int)Common.ORDER_METHODS.IFO:
                        if (ifOcoUserCtrl != null)
                        {
                            ifOcoUserCtrl.Tooltip(enable);
                        }
                        break;
                }
            }
            else if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
            {
                switch (m_OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.NORMAL:
                        if (postionPanelCtrl != null)
                        {
                            postionPanelCtrl.Tooltip(enable);
                        }
                        if (normalSpecCloseCtrl != null)
                        {
                            normalSpecCloseCtrl.Tooltip(enable);
                        }
                        break;

                    case (int)Common.ORDER_METHODS.IFD:
                        if (postionPanelCtrl != null)
                        {
                            postionPanelCtrl.Tooltip(enable);
                        }
                        if (ifDoneSpecCloseCtrl != null)
                        {
                            ifDoneSpecCloseCtrl.Tooltip(enable);
                        }
                        break;

                    case (int)Common.ORDER_METHODS.OCO:
                    case (int)Common.ORDER_METHODS.IFO:
                        if (postionPanelCtrl != null)
                        {
                            postionPanelCtrl.Tooltip(enable);
                        }
                        if (ifOCOSpecCloseCtrl != null)
                        {
                            ifOCOSpecCloseCtrl.Tooltip(enable);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs in the constructor, before Init. Besides setting localized texts it sets the
        /// radio-button tags: Sell 2 and Buy 1 (passed to the currency box as the side) and
        /// cross-order None 2 and Yes 1 (read by CrossOrder and InitDataForCbbCrossOrder).
        /// </summary>
        protected override void setupControlsEN()
        {
            // Theme 1 gives the selected tab a silver border with black text, replacing the white
            // set at design time.
            if (_theme == 1)
            {
                orderMethodsTabHeader.SelectedTabBorderColor = Color.Silver;
                orderMethodsTabHeader.SelectedTabForeColor = Color.Black;
            }

            var rm = new System.Resources.ResourceManager(typeof(Penguin.Languages.Order));
            this.Text = rm.GetString("str_title_change", _culInfo);

            this.rdbSell.Tag = 2;
            this.rdbSell.Text = rm.GetString("str_sell_radio_button", _culInfo);

            this.rdbBuy.Text = rm.GetString("str_byu_radio_button", _culInfo);
            this.rdbBuy.Tag = 1;
            this.lblCrossOrder.Text = rm.GetString("str_manage_label", _culInfo);
            this.crossOrderNoneRadButton.Text = Common.dicCrossOrder[(int)Common.CROSS_ORDER.NO];
            this.crossOrderNoneRadButton.Tag = 2;
            this.crossOrderYesRadButton.Text = Common.dicCrossOrder[(int)Common.CROSS_ORDER.YES];
            this.crossOrderYesRadButton.Tag = 1;
            this.lblLotNumber.Text = rm.GetString("str_lot_number", _culInfo);
            this.lblChangeCloseLotNumber.Text = rm.GetString("str_lot_number", _culInfo);
            this.chbDisplayConfirm.Text = rm.GetString("str_display_confirm", _culInfo);
            this.chbRemainOrder.Text = rm.GetString("込型注文にする", _culInfo);
            this.btnOrder.Text = rm.GetString("str_order_button", _culInfo);
            this.btnCancel.Text = rm.GetString("str_cancel_button", _culInfo);

            this.lblCrossOrder.Font = this.crossOrderNoneRadButton.Font = this.crossOrderYesRadButton.Font = this.rdbSell.Font = this.rdbBuy.Font =
            this.lblChangeCloseLotNumber.Font = lblLotNumber.Font = nudLotNumber.Font = nudChangeCloseLotNumber.Font = DesignSetting.Instance().FormFont;
            lotUnitLabel.Font = DesignSetting.Instance().SmallFont;

            chkTriggerPrice.Text = rm.GetString("str_trigger_price", _culInfo);
            btnTriggerPriceValue_1.Text = rm.GetString("pip_label", _culInfo);
            lblPossibleLotTitle.Text = rm.GetString("str_possible_lot", _culInfo);
            lblPossibleLotExplain.Text = rm.GetString("str_possiblelot_ratio", _culInfo);

            btnOrder.EnableFocus = true;
            btnCancel.EnableFocus = true;
        }

        #region FUNCTION

        /// <summary>
        /// Handles a pushed quote. A quote for this pair updates the rate fields and recalculates.
        /// A quote for another symbol only recalculates when its text equals this pair's second
        /// currency plus "/" (for "AAA/BBB" that is "BBB/"). Pairs whose text contains "Mini"
        /// ignore other symbols. All exceptions are swallowed.
        /// </summary>
        protected void LoadData()
        {
            try
            {
                if (cbbCurrencyPair.SelectedValue == null)
                {
                    return;
                }
                string _symbolCode = cbbCurrencyPair.SelectedValue.ToString();
                if (newRate.MarketCondition.SymbolCode != _symbolCode)
                {
                    string _symbolForwardReverse = string.Empty;
                    // With no currency box yet, or for a "Mini" pair, a quote for another symbol
                    // is ignored.
                    if (currencyPairBox != null && !currencyPairBox.GetMarketCondtion().SymbolText.Contains("Mini"))
                    {
                        _symbolForwardReverse = currencyPairBox.GetMarketCondtion().SymbolText.Split('/')[1] + "/";
                    }
                    else
                    {
                        return;
                    }

                    if (newRate.MarketCondition.SymbolText.Equals(_symbolForwardReverse))
                    {
                        UpdateCalculateByRate();
                    }
                    return;
                }

                strBidRate = newRate.PriceQuotation.BidRate;
                strAskRate = newRate.PriceQuotation.AskRate;
                // Parsing needs numeric rate text. A failure is swallowed by the catch, so the
                // recalculation below is skipped for that push.
                currentBidRate = double.Parse(strBidRate);
                currentAskRate = double.Parse(strAskRate);

                UpdateCalculateByRate();
            }
            catch
            {
            }
        }

        #region ---- show some information----

        /// <summary>
        /// The acceptance message appears only when the deal-acceptance setting is on.
        /// </summary>
        private void ShowSuccessMessage()
        {
            if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)Common.USE.ON)
            {
                ResourceManager rm = new ResourceManager(typeof(OrderMessages));
                CommonUtility.ShowMessage(rm.GetString("MHS60070", _culInfo),
                                          null,
                                          rm.GetString("MHS60050", this._culInfo),
                                          this);
            }
        }

        #endregion

        /// <summary>
        /// Turns one edited leg into the request item. Which price, trigger, trail and expiry
        /// fields are filled depends on the leg's execution condition and sub ID, as the steps
        /// below show.
        /// </summary>
        private Penguin.Data.OrderSearch GetInuputOrderData(OrderParas orderData)
        {
            var searchData = new Penguin.Data.OrderSearch();
            searchData.OrderId = orderData.OrderID;
            searchData.OrderSubId = orderData.orderMethod.ToString();
            // The open/close kind comes from the form's cross-order choice and the leg's sub ID.
            searchData.OpenClose = (CommonUtility.GetOrderKind(this.CrossOrder, orderData.orderMethod)).ToString();
            searchData.OrderQty = orderData.lotNumber;
            // Only IFO, OCO and IFD conditions carry an activation price.
            if (orderData.executionCondition == (int)Common.ORDER_TYPE.IFO ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.OCO ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.IFD)
            {
                searchData.ActivatePrice = orderData.activePrice;
            }

            // Close changes send the lot from the edited position data instead of the leg's own
            // lot.
            if (m_ChangeOrderType == (int)Common.CHANGE_ORDER_TYPE.CHANGE_CLOSE)
            {
                searchData.OrderQty = m_OrderDataAfterEdit.PositionParas.dealingLotNumber;
            }

            // For these conditions the rate goes into OrderPrice. DONE, DONE_OCO1 and DONE_OCO2
            // legs always send their own rate. Other legs send their own rate without
            // confirmation, and with confirmation send m_strTempPrice1, or m_strTempPrice2 for the
            // OCO2 leg.
            if (orderData.executionCondition == (int)Common.ORDER_TYPE.MARKET_GROUP_ORDER ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.IFD ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.SETTLE_COMPELLED_BY_DATE_TIME)
            {
                if (orderData.orderMethod != (int)ORDER_SUB_ID.DIFFCUSTODY_SUB_ID //決済定額決済注文
                    && orderData.orderMethod != (int)ORDER_SUB_ID.IFO2_SUB_ID
                    && orderData.orderMethod != (int)ORDER_SUB_ID.IFO3_SUB_ID
                    )
                {
                    if (orderData.orderMethod != (int)ORDER_SUB_ID.OCO2_SUB_ID)
                    {
                        if (!chbDisplayConfirm.Checked)
                        {
                            searchData.OrderPrice = orderData.specifiedRate;
                        }
                        else
                        {
                            searchData.OrderPrice = m_strTempPrice1;
                        }
                    }
                    else
                    {
                        if (!chbDisplayConfirm.Checked)
                        {
                            searchData.OrderPrice = orderData.specifiedRate;
                        }
                        else
                        {
                            searchData.OrderPrice = m_strTempPrice2;
                        }
                    }
                }
                else
                {
                    searchData.OrderPrice = orderData.specifiedRate;
                }

                searchData.PipSpread = orderData.pipSpread;
            }

            // Same selection as above, but the rate goes into TriggerPrice. IFD fills OrderPrice
            // above and IFO fills TriggerPrice here.
            if (orderData.executionCondition == (int)Common.ORDER_TYPE.LIMIT_EXECUTE ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.LIMIT_OR_MORE ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.IFO ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.LESS_THAN_EQUAL_BID)
            {
                if (orderData.orderMethod != (int)ORDER_SUB_ID.DIFFCUSTODY_SUB_ID //決済定額決済注文
                    && orderData.orderMethod != (int)ORDER_SUB_ID.IFO2_SUB_ID
                    && orderData.orderMethod != (int)ORDER_SUB_ID.IFO3_SUB_ID
                 )
                {
                    if (orderData.orderMethod != (int)ORDER_SUB_ID.OCO2_SUB_ID)
                    {
                        if (!chbDisplayConfirm.Checked)
                        {
                            searchData.TriggerPrice = orderData.specifiedRate;
                        }
                        else
                        {
                            searchData.TriggerPrice = m_strTempPrice1;
                        }
                    }
                    else
                    {
                        if (!chbDisplayConfirm.Checked)
                        {
                            searchData.TriggerPrice = orderData.specifiedRate;
                        }
                        else
                        {
                            searchData.TriggerPrice = m_strTempPrice2;
                        }
                    }
                }
                else
                {
                    searchData.TriggerPrice = orderData.specifiedRate;
                }
                
                searchData.PipSpread = orderData.pipSpread;
            }

            // Trailing-stop and OCO conditions send the trail as AdjPrice.
            if (orderData.executionCondition == (int)Common.ORDER_TYPE.TRAILING_STOP ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.OCO)
            {
                searchData.AdjPrice = orderData.trail;
            }

            if (orderData.executionCondition == (int)Common.ORDER_TYPE.MARKET_GROUP_ORDER
                ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.LIMIT_EXECUTE
                ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.LIMIT_OR_MORE
                ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.OCO
                ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.IFO
                ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.IFD
                ||
                orderData.executionCondition == (int)Common.ORDER_TYPE.TRAILING_STOP)
            {
                // OCO2 and DONE_OCO2 legs get no expiry type. The check below then sees null or
                // empty, as long as OrderSearch leaves the field null, and sends no expiry date
                // either.
                if (int.Parse(searchData.OrderSubId) != (int)ORDER_SUB_ID.OCO2_SUB_ID 
                    && int.Parse(searchData.OrderSubId) != (int)ORDER_SUB_ID.IFO3_SUB_ID)
                    searchData.OrderExpireType = orderData.expirationType.ToString();

                if (searchData.OrderExpireType != null && searchData.OrderExpireType != string.Empty)
                {
                    // A MONTH expiry sends only a date. A DATE_TIME expiry sends a date and a
                    // time.
                    if (orderData.expirationType == (int)Common.ORDER_TIME_TYPE.MONTH)
                    {
                        DateTime? expDate = null;
                        try
                        {
                            // The expiry date is the yyyy/MM/dd before any space (a time may
                            // follow it). A mismatch is logged and reported, and the expiry date
                            // is left unset.
                            expDate = DateTime.ParseExact(orderData.expirationText.Split(' ')[0], Common.DateFormat, CultureInfo.InvariantCulture,
                                                      DateTimeStyles.NoCurrentDateDefault);
                        }
                        catch (Exception ex)
                        {
                            CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                            expDate = null;
                            CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "EXS40130", this);
                        }

                        if (expDate.HasValue)
                        {
                            // The date is sent as eight digits, yyyyMMdd.
                            searchData.OrderExpireDate = expDate.Value.ToString("yyyyMMdd", DateTexts.Culture);
                        }
                    }
                    else if (orderData.expirationType == (int)Common.ORDER_TIME_TYPE.DATE_TIME)
                    {
                        // Date-time expiry text must contain a space between the date and the
                        // time. The time is sent as HHmm, built from the parts around ':', each
                        // padded to two digits. For example, "9:05" becomes "0905".
                        String stringonlyDate = orderData.expirationText.Split(' ')[0];
                        String stringonlyTime = orderData.expirationText.Split(' ')[1];

                        DateTime? expDate = null;
                        try
                        {
                            expDate = DateTime.ParseExact(stringonlyDate, Common.DateFormat,
                                                      CultureInfo.InvariantCulture,
                                                      DateTimeStyles.NoCurrentDateDefault);
                        }
                        catch (Exception ex)
                        {
                            CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                            expDate = null;
                            CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "EXS40130", this);
                        }

                        if (expDate.HasValue)
                        {
                            searchData.OrderExpireDate = expDate.Value.ToString("yyyyMMdd", DateTexts.Culture);
                            searchData.OrderExpireTime = stringonlyTime.Split(':')[0].PadLeft(2, '0') + stringonlyTime.Split(':')[1].PadLeft(2, '0');
                        }
                    }
                }
            }
            else if (orderData.executionCondition == (int)Common.ORDER_TYPE.MORE_THAN_EQUAL_BID ||
                     orderData.executionCondition == (int)Common.ORDER_TYPE.SETTLE_COMPELLED_BY_DATE_TIME ||
                     orderData.executionCondition == (int)Common.ORDER_TYPE.IFD ||
                     orderData.executionCondition == (int)Common.ORDER_TYPE.IFO ||
                     orderData.executionCondition == (int)Common.ORDER_TYPE.LESS_THAN_EQUAL_BID)
            {
                DateTime? expDate = null;
                try
                {
                    // The specified time must match yyyy/MM/dd followed by H:mm:00. It is sent
                    // as a date plus "HHmm". For example, 9:05 becomes "0905".
                    expDate = DateTime.ParseExact(orderData.specifyingTime, "yyyy/MM/dd H:mm:00",
                                                      CultureInfo.InvariantCulture,
                                                      DateTimeStyles.NoCurrentDateDefault);
                }
                catch (Exception ex)
                {
                    // A time that does not parse is logged and reported as EXS40130. The leg is
                    // still returned without an expiry.
                    CommonUtility.WriteLog(ex.StackTrace, ThemeStore.GetInstance().LogFilePath);
                    expDate = null;
                    CommonUtility.ShowErrorCodeMessage(_culInfo, this.Name, "EXS40130", this);
                }
                if (expDate.HasValue)
                {
                    searchData.OrderExpireDate = expDate.Value.ToString("yyyyMMdd", DateTexts.Culture);
                    searchData.OrderExpireTime = expDate.Value.ToString("HHmm");
                }
            }
            return searchData;
        }

        #endregion

        #region EVENT

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            ProccessOrder();
        }

        /// <summary>
        /// Hides any tooltip shown by hand once the mouse leaves the bottom panel.
        /// </summary>
        private void panelBottom_MouseLeave(object sender, EventArgs e)
        {
            if (_currentToolTipControl != null)
                toolTipHRSFX61000.Hide(_currentToolTipControl);
            _currentToolTipControl = null;
        }

        /// <summary>
        /// A disabled control raises no mouse events of its own, so its tooltip would not appear.
        /// The parent panel finds a disabled check box under the cursor and shows that box's
        /// tooltip by hand for 5 seconds. Only a child whose exact type is CustomCheckbox matches.
        /// </summary>
        private void panelBottom_MouseMove(object sender, MouseEventArgs e)
        {
            if (panelBottom.GetChildAtPoint(e.Location) != null)
            {
                CustomCheckbox cbb = null;
                if (panelBottom.GetChildAtPoint(e.Location).GetType() == typeof(CustomCheckbox))
                {
                    cbb = (CustomCheckbox)panelBottom.GetChildAtPoint(e.Location);
                }
                if (cbb != null)
                {
                    if (!cbb.Enabled && _currentToolTipControl == null)
                    {
                        string text = toolTipHRSFX61000.GetToolTip(cbb);
                        // Cursor.Current.HotSpot is the hot-spot offset inside the cursor image.
                        // The tooltip is placed at that offset relative to the check box, 20
                        // pixels lower.
                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y;
                        toolTipHRSFX61000.Show(text, cbb, x, y + 20, 5000);
                        _currentToolTipControl = cbb;
                    }
                }
                else
                {
                    if (_currentToolTipControl != null)
                        toolTipHRSFX61000.Hide(_currentToolTipControl);
                    _currentToolTipControl = null;
                }
            }
            else
            {
                if (_currentToolTipControl != null)
                    toolTipHRSFX61000.Hide(_currentToolTipControl);
                _currentToolTipControl = null;
            }
        }

        private void panelCommon_MouseLeave(object sender, EventArgs e)
        {
            if (_currentToolTipControl != null)
                toolTipHRSFX61000.Hide(_currentToolTipControl);
            _currentToolTipControl = null;
        }

        /// <summary>
        /// Same manual tooltip for disabled controls in the lot and currency area, matching only a
        /// child whose exact type is ComboBox. The first block moves a tooltip already shown for
        /// another control to this combo.
        /// </summary>
        private void panelDiffCloseOrder_MouseMove(object sender, MouseEventArgs e)
        {
            if (panelDiffCloseOrder.GetChildAtPoint(e.Location) != null)
            {
                ComboBox cbb = null;
                if (panelDiffCloseOrder.GetChildAtPoint(e.Location).GetType() == typeof(ComboBox))
                {
                    cbb = (ComboBox)panelDiffCloseOrder.GetChildAtPoint(e.Location);
                }
                if (cbb != null)
                {
                    if (!cbb.Enabled && _currentToolTipControl != cbb && _currentToolTipControl != null)
                    {
                        toolTipHRSFX61000.Hide(_currentToolTipControl);
                        {
                            string text = toolTipHRSFX61000.GetToolTip(cbb);
                            int x = Cursor.Current.HotSpot.X;
                            int y = Cursor.Current.HotSpot.Y;
                            toolTipHRSFX61000.Show(text, cbb, x, y + 20, 5000);
                            _currentToolTipControl = cbb;
                        }
                    }
                    if (!cbb.Enabled && _currentToolTipControl == null)
                    {
                        string text = toolTipHRSFX61000.GetToolTip(cbb);
                        int x = Cursor.Current.HotSpot.X;
                        int y = Cursor.Current.HotSpot.Y;
                        toolTipHRSFX61000.Show(text, cbb, x, y + 20, 5000);
                        _currentToolTipControl = cbb;
                    }
                }
                else
                {
                    if (_currentToolTipControl != null)
                        toolTipHRSFX61000.Hide(_currentToolTipControl);
                    _currentToolTipControl = null;
                }
            }
            else
            {
                if (_currentToolTipControl != null)
                    toolTipHRSFX61000.Hide(_currentToolTipControl);
                _currentToolTipControl = null;
            }
        }

        private void panelDiffCloseOrder_MouseLeave(object sender, EventArgs e)
        {
            if (_currentToolTipControl != null)
                toolTipHRSFX61000.Hide(_currentToolTipControl);
            _currentToolTipControl = null;
        }

        /// <summary>
        /// Wires the paint and side handlers and takes the up-downs' edit boxes (child index 1 of
        /// each up-down). It then runs Init, fills the lot presets and configures the trigger price
        /// from the pair's digit count. The lot TextChanged handler is attached after Init so the
        /// values Init loads do not trigger it.
        /// </summary>
        private void HRSFX061000_Load(object sender, EventArgs e)
        {
            sellBuyPanel.Paint += ControlBorder_Paint;
            crossOrderPanel.Paint += ControlBorder_Paint;
            // The side handler is attached before Init sets SellBuyType. At that point
            // currencyPairBox does not exist yet, so the handler does nothing.
            rdbSell.CheckedChanged += sellBuy_CheckedChanged;
            rdbBuy.CheckedChanged += sellBuy_CheckedChanged;

            ctmnsLotList.Closed += ctmnsLotList_Closed;

            txtTempLotNumber = (TextBox)this.nudLotNumber.Controls[1];
            txtTempChangeCloseLotNumber = (TextBox)this.nudChangeCloseLotNumber.Controls[1];
            this.txtTempLotNumber.ImeMode = this.txtTempChangeCloseLotNumber.ImeMode = ImeMode.Disable;
            Init();
            InitLotList();
            txtTempLotNumber.TextChanged += txtTempLotNumber_TextChanged;

            string symbolCode = ChangeOrderParas.ListOrderParas[0].currencyPairCode;
            GetCurrencyPairData(symbolCode);

            int effectDigit = 0;
            int.TryParse(m_CurrencyPair.DecimalEffectDigit, out effectDigit);

            // The digit count sets the trigger range and step. For 3 digits the coefficient is
            // 1000, Maximum is 9999999.999, the step is 0.001 and 3 decimals are shown.
            decimal coefficientValue = (decimal)Math.Pow(10, effectDigit);
            nudTriggerPrice.Maximum = 9999999999m / coefficientValue;
            nudTriggerPrice.Minimum = decimal.Zero;
            nudTriggerPrice.Increment = (decimal)1 / coefficientValue;
            nudTriggerPrice.DecimalPlaces = effectDigit;
            nudTriggerPrice.DecimalPlaceFormat = effectDigit;
            var expDigit = 6 - effectDigit;
            // The decimal placeholder is replaced by the digit count. With 3 digits "1234.567"
            // matches and "1234.5678" does not, because a fourth decimal is refused.
            _triggerPriceRegex = @"^(\d{0,4},?(\d{4},?)*)(\.\d{0,<<decimalnumbers>>})?$"
                .Replace("<<expdigit>>", expDigit.ToString())
                .Replace("<<decimalnumbers>>", effectDigit.ToString());
            this.txtTempTriggerPrice = ((TextBox)this.nudTriggerPrice.Controls[1]);
            this.txtTempTriggerPrice.TextChanged += txtTempTriggerPrice_TextChanged;
            txtTempChangeCloseLotNumber.TextChanged += txtTempChangeCloseLotNumber_TextChanged;

            HRSFX002000.MakeValidFormLocation(this);

            // Orders that are still being accepted or are unconfirmed cannot have their trigger
            // price changed.
            if (m_ChangeOrderParas.ListOrderParas[0].OrderStatus == ((int)Common.ORDER_STATUS.ORDER_ACCEPTING).ToString()
                || m_ChangeOrderParas.ListOrderParas[0].OrderStatus == ((int)Common.ORDER_STATUS.UNCONFIRMED).ToString())
            {
                pnlTriggerPrice.Enabled = false;
                btnTriggerPriceValue_1.Enabled = false;
                btnTriggerPriceValue_2.Enabled = false;
                btnTriggerPriceValue_3.Enabled = false;
            }
        }

        /// <summary>
        /// An empty close-lot box becomes 0 with empty text. An integer above the position cap has
        /// its text restored from the current Value. Either way the close control recalculates.
        /// </summary>
        private void txtTempChangeCloseLotNumber_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTempChangeCloseLotNumber.Text))
            {
                nudChangeCloseLotNumber.Value = decimal.Zero;
                txtTempChangeCloseLotNumber.Text = string.Empty;
            }
            else
            {
                int tempValue = 0;
                if (int.TryParse(txtTempChangeCloseLotNumber.Text, out tempValue))
                {
                    if (tempValue > nudChangeCloseLotNumber.Maximum)
                    {
                        txtTempChangeCloseLotNumber.Text = nudChangeCloseLotNumber.Value.ToString();
                    }
                }
            }
            UpdateCalculateByClosingLot();
        }

        /// <summary>
        /// Same empty and cap handling for the main lot box. IFD and IFO controls also receive the
        /// new lot and recompute expected profit/loss, and return early if their control does not
        /// exist.
        /// </summary>
        private void txtTempLotNumber_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTempLotNumber.Text))
            {
                nudLotNumber.Value = decimal.Zero;
                txtTempLotNumber.Text = string.Empty;
            }
            else
            {
                int tempValue = 0;
                if (int.TryParse(txtTempLotNumber.Text, out tempValue))
                {
                    if (tempValue > nudLotNumber.Maximum)
                    {
                        txtTempLotNumber.Text = nudLotNumber.Value.ToString();
                    }
                }
            }
            switch (iOrderMethod)
            {
                case (int)Common.ORDER_METHODS.NORMAL:
                case (int)Common.ORDER_METHODS.DIFFCUSTODY:
                    break;

                case (int)Common.ORDER_METHODS.IFD:
                    if (ifDoneUserCtrl == null)
                    {
                        return;
                    }
                    ifDoneUserCtrl.UpdateLotNumber(nudLotNumber.Value);
                    ifDoneUserCtrl.CaculateExpectedProfitLoss();
                    break;

                case (int)Common.ORDER_METHODS.IFO:
                    if (ifOcoUserCtrl == null)
                    {
                        return;
                    }
                    ifOcoUserCtrl.UpdateLotNumber(nudLotNumber.Value);
                    ifOcoUserCtrl.CaculateExpectedProfitLoss();
                    break;
            }
            UpdateCalculateByClosingLot();
        }

        /// <summary>
        /// Puts the first four lot presets on the four buttons and the rest into the drop-down
        /// menu. The arrow button appears only when there are more than four presets.
        /// </summary>
        public void InitLotList()
        {

            Penguin.AppCode.Data.Setting.LotNumberSetting myLot = AppCode.Data.Setting.LotNumberSetting.Instance();
            ctmnsLotList.Items.Clear();
            this.lot1Button.Visible = lot2Button.Visible = lot3Button.Visible = lot4Button.Visible = this.btnLotValue.Visible = false;

            int i;
            for (i = 0; i < myLot.LstLotSetting.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        this.lot1Button.Visible = true;
                        this.lot1Button.Text = myLot.LstLotSetting[i].ToString();
                        break;

                    case 1:
                        this.lot2Button.Visible = true;
                        this.lot2Button.Text = myLot.LstLotSetting[i].ToString();
                        break;

                    case 2:
                        this.lot3Button.Visible = true;
                        this.lot3Button.Text = myLot.LstLotSetting[i].ToString();
                        break;

                    case 3:
                        this.lot4Button.Visible = true;
                        this.lot4Button.Text = myLot.LstLotSetting[i].ToString();
                        break;

                    default:
                        ToolStripMenuItem tsmi = new ToolStripMenuItem();
                        tsmi.Text = myLot.LstLotSetting[i].ToString();
                        ctmnsLotList.Items.Add(tsmi);
                        break;
                }

            }

            if (i > 4)
            {
                this.btnLotValue.Visible = true;
                // The menu height fits every item. For example, six presets leave two menu items,
                // so the height is twice the first item's height plus 5.
                ctmnsLotList.Height = ctmnsLotList.Items[0].Height * ctmnsLotList.Items.Count + 5;
            }
        }

        /// <summary>
        /// Removes the rate and settings handlers attached in the constructor before the form is
        /// disposed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);


            Collection.Raw.UpdateRate -= Raw_UpdateRate;
            ColorSetting.RemoveEventDesignSettingSaved(SettingsSavingEventHandler);

            this.Dispose();
        }

        /// <summary>
        /// Each side change fires for both radio buttons, so the event of the button being
        /// unchecked is ignored. The checked button's tag (2 sell, 1 buy) is passed to the currency
        /// box. OCO updates its second leg, then the common control recalculates, and errors from
        /// that call, such as the null common control of a close change, are swallowed.
        /// </summary>
        private void sellBuy_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rad = (RadioButton)sender;
            if (rad == null || !rad.Checked)
            {
                return;
            }

            int index = int.Parse(rad.Tag.ToString());
            if (currencyPairBox != null)
            {
                currencyPairBox.SetBidAskImage(index);
                switch (OrderMethod)
                {
                    case (int)Common.ORDER_METHODS.OCO:
                        ocoUserCtrl.UpdateStatusOCO2();
                        break;

                    case (int)Common.ORDER_METHODS.IFD:
                        break;

                    case (int)Common.ORDER_METHODS.IFO:
                        break;
                }
                if (ctrlCommon == null)
                {
                    ctrlCommon = GetCommonControl(OrderMethod);
                }
                try
                {
                    ctrlCommon.CalculateRateOrRatePip();
                }
                catch { }
            }
        }

        /// <summary>
        /// When the menu closes after being opened by the button, the auto-close flag is cleared.
        /// </summary>
        private void ctmnsLotList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed)
                m_IsAutoClose = false;
        }

        /// <summary>
        /// Opens the extra-lot menu 15 pixels right of the click point. The else branch only resets
        /// the two flags.
        /// </summary>
        private void btnLotValue_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                ctmnsLotList.Show(btnLotValue, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// A menu item's text is the preset lot value.
        /// </summary>
        private void ctmnsLotList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            nudLotNumber.Value = decimal.Parse(e.ClickedItem.Text);
            ctmnsLotList.Close();
            ctmnsLotList.Visible = false;
        }

        /// <summary>
        /// A numeric item adds that many pips. One pip is 10 to the minus DecimalPlaceFormat, so 5
        /// pips at 3 places add 0.005, capped at Maximum. Any other item resets the trigger to the
        /// current quote side from BidAskRate.
        /// </summary>
        private void ctmnsTriggerPriceList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int pip = 0;
            if (CommonUtility.TryParseInt(e.ClickedItem.Text, ref pip))
            {
                decimal digitValue = (decimal)Math.Pow(10, -nudTriggerPrice.DecimalPlaceFormat);   //計算結果が１×１０═４なので　　-4へ
                if (nudTriggerPrice.Maximum < (nudTriggerPrice.Value + pip * digitValue))
                {
                    nudTriggerPrice.Value = nudTriggerPrice.Maximum;
                }
                else
                {
                    nudTriggerPrice.Value += (decimal)pip * digitValue;
                }
                ctmnsTriggerPriceList.Close();
                ctmnsTriggerPriceList.Visible = false;
            }
            else
            {
                nudTriggerPrice.Value = decimal.Parse(BidAskRate);
                txtTempTriggerPrice.Text = nudTriggerPrice.Value.ToString();
            }
        }

        /// <summary>
        /// Same pip step and reset rule as the trigger menu, driven by the three step buttons'
        /// text.
        /// </summary>
        private void btnTriggerPriceValue_Click(object sender, EventArgs e)
        {
            int pip = 0;
            if (CommonUtility.TryParseInt(((PCButton)sender).Text, ref pip))
            {
                decimal digitValue = (decimal)Math.Pow(10, -nudTriggerPrice.DecimalPlaceFormat);   //計算結果が１×１０═４なので　　-4へ
                if (nudTriggerPrice.Maximum < (nudTriggerPrice.Value + pip * digitValue))
                {
                    nudTriggerPrice.Value = nudTriggerPrice.Maximum;
                }
                else
                {
                    nudTriggerPrice.Value += (decimal)pip * digitValue;
                }
            }
            else
            {
                nudTriggerPrice.Value = decimal.Parse(BidAskRate);
                txtTempTriggerPrice.Text = nudTriggerPrice.Value.ToString();
            }
        }

        /// <summary>
        /// Same open behaviour as the lot arrow, for the trigger-price menu.
        /// </summary>
        private void btnTriggerPriceValueExtend_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                ctmnsTriggerPriceList.Show(btnTriggerPriceValue_extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// Menu state shared by both arrow buttons and the lot menu's Closed handler.
        /// </summary>
        private bool m_IsMenuShowed;
        private bool m_IsAutoClose;

        /// <summary>
        /// Rebuilds the trigger step buttons and has each existing open-change control reload its
        /// input settings.
        /// </summary>
        public void InitRateList()
        {
            CommonUtility.SetupRateButtons(btnTriggerPriceValue_1, btnTriggerPriceValue_2, btnTriggerPriceValue_3, btnTriggerPriceValue_extend, ctmnsTriggerPriceList, _culInfo);

            ctrlCommon = GetCommonControl(iOrderMethod);
            if (ctrlCommon != null)
            {
                ctrlCommon.InitInputSetting();
            }

            if (ocoUserCtrl != null)
            {
                ocoUserCtrl.InitInputSetting();
            }

            if (ifDoneUserCtrl != null)
            {
                ifDoneUserCtrl.InitInputSetting();
            }

            if (ifOcoUserCtrl != null)
            {
                ifOcoUserCtrl.InitInputSetting();
            }
        }

        /// <summary>
        /// A preset button's text becomes the lot. Text that does not parse is ignored.
        /// </summary>
        private void lotButton_Click(object sender, EventArgs e)
        {
            try
            {
                nudLotNumber.Value = decimal.Parse(((PCButton)sender).Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the tab marker in pFlowLayoutPanel1 under the selected tab and records its key in
        /// iOrderMethod. It does not rebuild the child control, which still follows m_OrderMethod.
        /// </summary>
        private void orderMethodsTabHeader_SelectedChanged(object sender, EventArgs e)
        {
            if (orderMethodsTabHeader.TabCount == 0)
            {
                return;
            }
            pFlowLayoutPanel1.XSelectedT = orderMethodsTabHeader.SelectedItem.Location.X;
            pFlowLayoutPanel1.WidhtSelectedT = orderMethodsTabHeader.SelectedItem.Size.Width;

            int tmp = int.Parse(orderMethodsTabHeader.SelectedValue);
            if (iOrderMethod == tmp)
            {
                return;
            }
            iOrderMethod = tmp;
        }

        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawControlBorder(sender, e);
        }

        /// <summary>
        /// Removes the position and margin handlers attached in AddControls and OnShown.
        /// </summary>
        private void HRSFX061000_FormClosed(object sender, FormClosedEventArgs e)
        {
            PositionUpdateManager.PositionListRefreshed -= PushPositionThread_UpdatePositionRate;
            AccountInfoWorker.AccountMarginUpdated -= PushMarginThread_UpdateMargin;
        }

        /// <summary>
        /// Copies the matching position's total profit/loss into both the position data and the
        /// panel, stopping at the first position whose ID matches.
        /// </summary>
        private void PushPositionThread_UpdatePositionRate(object sender, PositionUpdateManager.PositionListRefreshEventArgs e)
        {
            if (m_ChangeOrderParas.PositionParas == null)
            {
                return;
            }

            if (e.Positions == null || postionPanelCtrl == null)
            {
                return;
            }
            for (int i = 0; i < e.Positions.Length; i++)
            {
                if (m_ChangeOrderParas.PositionParas.positionID.Equals(e.Positions[i].PositionId))
                {
                    m_ChangeOrderParas.PositionParas.appraisalProfitLoss = postionPanelCtrl.AppraisalProfitLoss = e.Positions[i].TotalProfitLoss;
                    break;
                }
            }

        }

        #endregion //UI EVENT

        private void customPanel1_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawTopLine(sender as Panel, e, 1);
        }

        private void nudTriggerPrice_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the trigger price to the current quote side and writes the same text into the
        /// edit box.
        /// </summary>
        private void btnClearTriggerPrice_Click(object sender, EventArgs e)
        {
            nudTriggerPrice.Value = decimal.Parse(BidAskRate);
            txtTempTriggerPrice.Text = BidAskRate.ToString();
        }

        /// <summary>
        /// Rejects edits that do not match _triggerPriceRegex by restoring the last accepted text
        /// and the caret. Writing Text re-enters this handler, but the restored text equals
        /// _triggerPriceTmp, so the nested call does nothing. Cleared text sets the value to 0.
        /// </summary>
        private void txtTempTriggerPrice_TextChanged(object sender, EventArgs e)
        {
            if (txtTempTriggerPrice.Text != _triggerPriceTmp)
            {
                var textBoxSender = (TextBox)sender;
                var text = textBoxSender.Text;
                var regex1 = new Regex(_triggerPriceRegex);
                if (!string.IsNullOrEmpty(text) && !regex1.IsMatch(text))
                {
                    txtTempTriggerPrice.Text = _triggerPriceTmp;
                    txtTempTriggerPrice.SelectionStart = this.startIndex;
                }
                else
                {
                    _triggerPriceTmp = txtTempTriggerPrice.Text;
                    if (txtTempTriggerPrice.Text == string.Empty)
                    {
                        nudTriggerPrice.Value = decimal.Zero;
                        txtTempTriggerPrice.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Adds 100 pips, capped at Maximum. For 3 digits that is +0.1.
        /// </summary>
        private void btnAddTriggerPrice_Click(object sender, EventArgs e)
        {
            decimal digitValue = (decimal)Math.Pow(10, -nudTriggerPrice.DecimalPlaceFormat);
            if (nudTriggerPrice.Maximum < (nudTriggerPrice.Value + m_defaultValueOfPipLarge * digitValue))
            {
                nudTriggerPrice.Value = nudTriggerPrice.Maximum;
            }
            else
            {
                nudTriggerPrice.Value += m_defaultValueOfPipLarge * digitValue;
            }
        }

        /// <summary>
        /// Subtracts 100 pips, or the whole value when it is smaller, so the value never goes below
        /// 0. For example, 0.05 with a 0.1 step becomes 0.
        /// </summary>
        private void btnSubTriggerPrice_Click(object sender, EventArgs e)
        {
            if (nudTriggerPrice.Visible)
            {
                decimal digitValue = (decimal)Math.Pow(10, -nudTriggerPrice.DecimalPlaceFormat);
                nudTriggerPrice.Value -= nudTriggerPrice.Value < (m_defaultValueOfPipLarge * digitValue) ? nudTriggerPrice.Value : m_defaultValueOfPipLarge * digitValue;
            }
        }

        /// <summary>
        /// Common.setTextBtnOrder receives the new check state to update the order button's text
        /// and tooltip.
        /// </summary>
        private void chbDisplayConfirm_CheckedChanged(object sender, EventArgs e)
        {
            Common.setTextBtnOrder(btnOrder, toolTipHRSFX61000, chbDisplayConfirm.Checked, _culInfo);
        }

        #region Designer

        /// <summary>
        /// Container for components that are not controls (the tooltip and both context menus).
        /// Dispose releases them.
        /// </summary>
        private IContainer components;
        private Panel panelCurrencyPairBox;
        private ToolTip toolTipHRSFX61000;
        private PFlowLayoutPanel pFlowLayoutPanel1;
        private Label lotUnitLabel;
        private Label lblLotNumber;
        private PCButton lot4Button;
        private PCNumericUpDown nudLotNumber;
        private PCButton lot3Button;
        private PCCircleButton btnLotValue;
        private PCButton lot2Button;
        private PCButton lot1Button;
        private TabHeaderControl orderMethodsTabHeader;
        private ContextMenuStrip ctmnsLotList;
        private Panel panelLotControl;
        private Panel panelCloseOrder;
        private PictureBox pictureBoxSellBuyForChangeClose;
        private PFlowLayoutPanel panelDiffCloseOrder;
        private Panel sellBuyPanel;
        private PCRadioButton rdbBuy;
        private PCRadioButton rdbSell;
        private MultipleColorTextCombobox cbbCurrencyPair;
        private Panel crossOrderPanel;
        private PCRadioButton crossOrderNoneRadButton;
        private PCRadioButton crossOrderYesRadButton;
        private Label lblCrossOrder;
        private Panel panelBottom;
        private PCButton btnOrder;
        private PCButton btnCancel;
        private PCCheckBox chbDisplayConfirm;
        private PCCheckBox chbRemainOrder;
        private Panel panelContainer;
        private FlowLayoutPanel flPanelMain;
        private Panel panelChangeCloseLotNumber;
        private Label lblChangeCloseLotNumber;
        private PCNumericUpDown nudChangeCloseLotNumber;
        private CustomPanel pnlTriggerPrice;
        private PCButton btnTriggerPriceValue_1;
        private PCButton btnTriggerPriceValue_2;
        private PCButton btnTriggerPriceValue_3;
        private PCCircleButton btnTriggerPriceValue_extend;
        private PCNumericUpDown nudTriggerPrice;
        private PCCheckBox chkTriggerPrice;
        private ContextMenuStrip ctmnsTriggerPriceList;
        private Panel pnPossibleLot;
        private Label lblPossibleLotTitle;
        private PCButton btnPossibleLot;
        private Label lblPossibleLotExplain;
        private Panel pnCurrencySetting;

        /// <summary>
        /// Disposes the components container when disposing and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. flPanelMain stacks the pair box, the close-order panel, the tab
        /// header and pFlowLayoutPanel1 from top to bottom. pFlowLayoutPanel1 stacks the lot and
        /// currency row, the close-lot row, the trigger panel, the child container and the bottom
        /// buttons. The trigger panel starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HRSFX061000));
            this.panelCurrencyPairBox = new Panel();
            this.panelCloseOrder = new Panel();
            this.orderMethodsTabHeader = new TabHeaderControl();
            this.pFlowLayoutPanel1 = new PFlowLayoutPanel();
            this.panelDiffCloseOrder = new PFlowLayoutPanel();
            this.pnCurrencySetting = new Panel();
            this.sellBuyPanel = new Panel();
            this.rdbBuy = new PCRadioButton();
            this.rdbSell = new PCRadioButton();
            this.cbbCurrencyPair = new MultipleColorTextCombobox();
            this.crossOrderPanel = new Panel();
            this.crossOrderNoneRadButton = new PCRadioButton();
            this.crossOrderYesRadButton = new PCRadioButton();
            this.lblCrossOrder = new Label();
            this.pnPossibleLot = new Panel();
            this.lblPossibleLotTitle = new Label();
            this.btnPossibleLot = new PCButton();
            this.lblPossibleLotExplain = new Label();
            this.panelLotControl = new Panel();
            this.lblLotNumber = new Label();
            this.nudLotNumber = new PCNumericUpDown();
            this.lotUnitLabel = new Label();
            this.lot1Button = new PCButton();
            this.lot2Button = new PCButton();
            this.lot4Button = new PCButton();
            this.btnLotValue = new PCCircleButton();
            this.lot3Button = new PCButton();
            this.panelChangeCloseLotNumber = new Panel();
            this.pictureBoxSellBuyForChangeClose = new PictureBox();
            this.lblChangeCloseLotNumber = new Label();
            this.nudChangeCloseLotNumber = new PCNumericUpDown();
            this.pnlTriggerPrice = new CustomPanel();
            this.btnTriggerPriceValue_1 = new PCButton();
            this.btnTriggerPriceValue_2 = new PCButton();
            this.btnTriggerPriceValue_3 = new PCButton();
            this.btnTriggerPriceValue_extend = new PCCircleButton();
            this.nudTriggerPrice = new PCNumericUpDown();
            this.chkTriggerPrice = new PCCheckBox();
            this.panelContainer = new Panel();
            this.panelBottom = new Panel();
            this.btnOrder = new PCButton();
            this.btnCancel = new PCButton();
            this.chbDisplayConfirm = new PCCheckBox();
            this.chbRemainOrder = new PCCheckBox();
            this.toolTipHRSFX61000 = new ToolTip(this.components);
            this.ctmnsLotList = new ContextMenuStrip(this.components);
            this.ctmnsTriggerPriceList = new ContextMenuStrip(this.components);
            this.flPanelMain = new FlowLayoutPanel();
            this.pFlowLayoutPanel1.SuspendLayout();
            this.panelDiffCloseOrder.SuspendLayout();
            this.pnCurrencySetting.SuspendLayout();
            this.sellBuyPanel.SuspendLayout();
            this.crossOrderPanel.SuspendLayout();
            this.pnPossibleLot.SuspendLayout();
            this.panelLotControl.SuspendLayout();
            this.panelChangeCloseLotNumber.SuspendLayout();
            this.pnlTriggerPrice.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.flPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mdidlg
            // 
            this.mdidlg.AutoSize = true;
            this.mdidlg.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mdidlg.BackgroundImage = (Image)resources.GetObject("mdidlg.BackgroundImage");
            this.mdidlg.Size = new Size(386, 20);
            // 
            // panelCurrencyPairBox
            // 
            this.panelCurrencyPairBox.Anchor = AnchorStyles.None;
            this.panelCurrencyPairBox.Location = new Point(45, 0);
            this.panelCurrencyPairBox.Margin = new Padding(0);
            this.panelCurrencyPairBox.Name = "panelCurrencyPairBox";
            this.panelCurrencyPairBox.Size = new Size(292, 86);
            this.panelCurrencyPairBox.TabIndex = 99;
            // 
            // panelCloseOrder
            // 
            this.panelCloseOrder.Anchor = AnchorStyles.None;
            this.panelCloseOrder.Location = new Point(0, 89);
            this.panelCloseOrder.Margin = new Padding(0, 3, 0, 3);
            this.panelCloseOrder.Name = "panelCloseOrder";
            this.panelCloseOrder.Size = new Size(382, 53);
            this.panelCloseOrder.TabIndex = 0;
            this.panelCloseOrder.TabStop = true;
            // 
            // orderMethodsTabHeader
            // 
            this.orderMethodsTabHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.orderMethodsTabHeader.BackColor = Color.Transparent;
            this.orderMethodsTabHeader.Location = new Point(3, 145);
            this.orderMethodsTabHeader.Margin = new Padding(3, 0, 3, 0);
            this.orderMethodsTabHeader.Name = "orderMethodsTabHeader";
            this.orderMethodsTabHeader.SelectedItem = null;
            this.orderMethodsTabHeader.SelectedTabBorderColor = Color.White;
            this.orderMethodsTabHeader.SelectedTabForeColor = Color.White;
            this.orderMethodsTabHeader.Size = new Size(376, 29);
            this.orderMethodsTabHeader.TabIndex = 100;
            this.orderMethodsTabHeader.SelectedChanged += new EventHandler(this.orderMethodsTabHeader_SelectedChanged);
            // 
            // pFlowLayoutPanel1
            // 
            this.pFlowLayoutPanel1.AutoSize = true;
            this.pFlowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pFlowLayoutPanel1.BorderStyle = BorderStyle.Fixed3D;
            this.pFlowLayoutPanel1.Controls.Add(this.panelDiffCloseOrder);
            this.pFlowLayoutPanel1.Controls.Add(this.panelChangeCloseLotNumber);
            this.pFlowLayoutPanel1.Controls.Add(this.pnlTriggerPrice);
            this.pFlowLayoutPanel1.Controls.Add(this.panelContainer);
            this.pFlowLayoutPanel1.Controls.Add(this.panelBottom);
            this.pFlowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.pFlowLayoutPanel1.Location = new Point(3, 174);
            this.pFlowLayoutPanel1.Margin = new Padding(3, 0, 3, 3);
            this.pFlowLayoutPanel1.Name = "pFlowLayoutPanel1";
            this.pFlowLayoutPanel1.Padding = new Padding(2);
            this.pFlowLayoutPanel1.Size = new Size(376, 234);
            this.pFlowLayoutPanel1.TabIndex = 7;
            // 
            // panelDiffCloseOrder
            // 
            this.panelDiffCloseOrder.AutoSize = true;
            this.panelDiffCloseOrder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelDiffCloseOrder.Controls.Add(this.pnCurrencySetting);
            this.panelDiffCloseOrder.Controls.Add(this.pnPossibleLot);
            this.panelDiffCloseOrder.Controls.Add(this.panelLotControl);
            this.panelDiffCloseOrder.FlowDirection = FlowDirection.TopDown;
            this.panelDiffCloseOrder.Location = new Point(2, 2);
            this.panelDiffCloseOrder.Margin = new Padding(0);
            this.panelDiffCloseOrder.Name = "panelDiffCloseOrder";
            this.panelDiffCloseOrder.Size = new Size(332, 86);
            this.panelDiffCloseOrder.TabIndex = 1;
            // 
            // pnCurrencySetting
            // 
            this.pnCurrencySetting.Controls.Add(this.sellBuyPanel);
            this.pnCurrencySetting.Controls.Add(this.cbbCurrencyPair);
            this.pnCurrencySetting.Controls.Add(this.crossOrderPanel);
            this.pnCurrencySetting.Location = new Point(0, 0);
            this.pnCurrencySetting.Margin = new Padding(0);
            this.pnCurrencySetting.Name = "pnCurrencySetting";
            this.pnCurrencySetting.Size = new Size(317, 25);
            this.pnCurrencySetting.TabIndex = 1;
            // 
            // sellBuyPanel
            // 
            this.sellBuyPanel.Controls.Add(this.rdbBuy);
            this.sellBuyPanel.Controls.Add(this.rdbSell);
            this.sellBuyPanel.Location = new Point(110, 3);
            this.sellBuyPanel.Name = "sellBuyPanel";
            this.sellBuyPanel.Size = new Size(81, 20);
            this.sellBuyPanel.TabIndex = 108;
            // 
            // rdbBuy
            // 
            this.rdbBuy.AutoSize = true;
            this.rdbBuy.DisableForeColor = Color.Empty;
            this.rdbBuy.Location = new Point(39, 1);
            this.rdbBuy.Name = "rdbBuy";
            this.rdbBuy.Size = new Size(39, 17);
            this.rdbBuy.TabIndex = 105;
            this.rdbBuy.TabStop = true;
            this.rdbBuy.UseVisualStyleBackColor = true;
            // 
            // rdbSell
            // 
            this.rdbSell.AutoSize = true;
            this.rdbSell.DisableForeColor = Color.Empty;
            this.rdbSell.Location = new Point(3, 1);
            this.rdbSell.Name = "rdbSell";
            this.rdbSell.Size = new Size(38, 17);
            this.rdbSell.TabIndex = 104;
            this.rdbSell.TabStop = true;
            this.rdbSell.UseVisualStyleBackColor = true;
            // 
            // cbbCurrencyPair
            // 
            this.cbbCurrencyPair.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbbCurrencyPair.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbCurrencyPair.FormattingEnabled = true;
            this.cbbCurrencyPair.Location = new Point(3, 3);
            this.cbbCurrencyPair.Name = "cbbCurrencyPair";
            this.cbbCurrencyPair.Size = new Size(105, 20);
            this.cbbCurrencyPair.TabIndex = 1;
            // 
            // crossOrderPanel
            // 
            this.crossOrderPanel.Controls.Add(this.crossOrderNoneRadButton);
            this.crossOrderPanel.Controls.Add(this.crossOrderYesRadButton);
            this.crossOrderPanel.Controls.Add(this.lblCrossOrder);
            this.crossOrderPanel.Location = new Point(193, 3);
            this.crossOrderPanel.Name = "crossOrderPanel";
            this.crossOrderPanel.Size = new Size(118, 20);
            this.crossOrderPanel.TabIndex = 101;
            // 
            // crossOrderNoneRadButton
            // 
            this.crossOrderNoneRadButton.AutoSize = true;
            this.crossOrderNoneRadButton.DisableForeColor = Color.Empty;
            this.crossOrderNoneRadButton.Location = new Point(74, 1);
            this.crossOrderNoneRadButton.Name = "crossOrderNoneRadButton";
            this.crossOrderNoneRadButton.Size = new Size(34, 16);
            this.crossOrderNoneRadButton.TabIndex = 7;
            this.crossOrderNoneRadButton.UseVisualStyleBackColor = true;
            // 
            // crossOrderYesRadButton
            // 
            this.crossOrderYesRadButton.AutoSize = true;
            this.crossOrderYesRadButton.Checked = true;
            this.crossOrderYesRadButton.DisableForeColor = Color.Empty;
            this.crossOrderYesRadButton.Location = new Point(33, 1);
            this.crossOrderYesRadButton.Name = "crossOrderYesRadButton";
            this.crossOrderYesRadButton.Size = new Size(39, 16);
            this.crossOrderYesRadButton.TabIndex = 6;
            this.crossOrderYesRadButton.TabStop = true;
            this.crossOrderYesRadButton.UseVisualStyleBackColor = true;
            // 
            // lblCrossOrder
            // 
            this.lblCrossOrder.Location = new Point(3, 3);
            this.lblCrossOrder.Name = "lblCrossOrder";
            this.lblCrossOrder.Size = new Size(63, 13);
            this.lblCrossOrder.TabIndex = 5;
            // 
            // pnPossibleLot
            // 
            this.pnPossibleLot.Controls.Add(this.lblPossibleLotTitle);
            this.pnPossibleLot.Controls.Add(this.btnPossibleLot);
            this.pnPossibleLot.Controls.Add(this.lblPossibleLotExplain);
            this.pnPossibleLot.Location = new Point(3, 25);
            this.pnPossibleLot.Margin = new Padding(3, 0, 3, 0);
            this.pnPossibleLot.Name = "pnPossibleLot";
            this.pnPossibleLot.Size = new Size(286, 22);
            this.pnPossibleLot.TabIndex = 115;
            // 
            // lblPossibleLotTitle
            // 
            this.lblPossibleLotTitle.AutoSize = true;
            this.lblPossibleLotTitle.Location = new Point(4, 4);
            this.lblPossibleLotTitle.Name = "lblPossibleLotTitle";
            this.lblPossibleLotTitle.Size = new Size(69, 13);
            this.lblPossibleLotTitle.TabIndex = 106;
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
            // lblPossibleLotExplain
            // 
            this.lblPossibleLotExplain.AutoSize = true;
            this.lblPossibleLotExplain.Location = new Point(159, 4);
            this.lblPossibleLotExplain.Name = "lblPossibleLotExplain";
            this.lblPossibleLotExplain.Size = new Size(69, 13);
            this.lblPossibleLotExplain.TabIndex = 106;
            // 
            // panelLotControl
            // 
            this.panelLotControl.Controls.Add(this.lblLotNumber);
            this.panelLotControl.Controls.Add(this.nudLotNumber);
            this.panelLotControl.Controls.Add(this.lotUnitLabel);
            this.panelLotControl.Controls.Add(this.lot1Button);
            this.panelLotControl.Controls.Add(this.lot2Button);
            this.panelLotControl.Controls.Add(this.lot4Button);
            this.panelLotControl.Controls.Add(this.btnLotValue);
            this.panelLotControl.Controls.Add(this.lot3Button);
            this.panelLotControl.Location = new Point(3, 3);
            this.panelLotControl.Margin = new Padding(3, 0, 3, 0);
            this.panelLotControl.Name = "panelLotControl";
            this.panelLotControl.Size = new Size(286, 25);
            this.panelLotControl.TabIndex = 101;
            // 
            // lblLotNumber
            // 
            this.lblLotNumber.AutoSize = true;
            this.lblLotNumber.Location = new Point(4, 1);
            this.lblLotNumber.Name = "lblLotNumber";
            this.lblLotNumber.Size = new Size(69, 13);
            this.lblLotNumber.TabIndex = 106;
            // 
            // nudLotNumber
            // 
            this.nudLotNumber.BorderStyle = BorderStyle.FixedSingle;
            this.nudLotNumber.DecimalPlaceFormat = 0;
            this.nudLotNumber.ImeMode = ImeMode.Disable;
            this.nudLotNumber.Location = new Point(63, 3);
            this.nudLotNumber.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudLotNumber.Name = "nudLotNumber";
            this.nudLotNumber.NeedToResetValueWhenTextEmpty = true;
            this.nudLotNumber.Size = new Size(56, 19);
            this.nudLotNumber.TabIndex = 102;
            this.nudLotNumber.TextAlign = HorizontalAlignment.Right;
            this.nudLotNumber.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // lotUnitLabel
            // 
            this.lotUnitLabel.AutoSize = true;
            this.lotUnitLabel.Location = new Point(4, 14);
            this.lotUnitLabel.Name = "lotUnitLabel";
            this.lotUnitLabel.Size = new Size(46, 13);
            this.lotUnitLabel.TabIndex = 113;
            // 
            // lot1Button
            // 
            this.lot1Button.BackColor = Color.Transparent;
            this.lot1Button.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.lot1Button.Location = new Point(121, 3);
            this.lot1Button.Name = "lot1Button";
            this.lot1Button.ReadOnly = false;
            this.lot1Button.Size = new Size(36, 20);
            this.lot1Button.TabIndex = 109;
            this.lot1Button.UseVisualStyleBackColor = true;
            this.lot1Button.Click += new EventHandler(this.lotButton_Click);
            // 
            // lot2Button
            // 
            this.lot2Button.BackColor = Color.Transparent;
            this.lot2Button.FlatAppearance.BorderColor = Color.White;
            this.lot2Button.Location = new Point(157, 3);
            this.lot2Button.Name = "lot2Button";
            this.lot2Button.ReadOnly = false;
            this.lot2Button.Size = new Size(36, 20);
            this.lot2Button.TabIndex = 110;
            this.lot2Button.UseVisualStyleBackColor = true;
            this.lot2Button.Click += new EventHandler(this.lotButton_Click);
            // 
            // lot4Button
            // 
            this.lot4Button.BackColor = Color.Transparent;
            this.lot4Button.Location = new Point(229, 3);
            this.lot4Button.Name = "lot4Button";
            this.lot4Button.ReadOnly = false;
            this.lot4Button.Size = new Size(36, 20);
            this.lot4Button.TabIndex = 112;
            this.lot4Button.UseVisualStyleBackColor = true;
            this.lot4Button.Click += new EventHandler(this.lotButton_Click);
            // 
            // btnLotValue
            // 
            this.btnLotValue.BackColor = Color.Transparent;
            this.btnLotValue.BackgroundImageLayout = ImageLayout.Center;
            this.btnLotValue.Location = new Point(267, 7);
            this.btnLotValue.Name = "btnLotValue";
            this.btnLotValue.ReadOnly = false;
            this.btnLotValue.Size = new Size(14, 15);
            this.btnLotValue.TabIndex = 103;
            this.btnLotValue.TabStop = false;
            this.btnLotValue.Text = null;
            this.btnLotValue.UseVisualStyleBackColor = false;
            this.btnLotValue.Click += new EventHandler(this.btnLotValue_Click);
            // 
            // lot3Button
            // 
            this.lot3Button.BackColor = Color.Transparent;
            this.lot3Button.Location = new Point(193, 3);
            this.lot3Button.Name = "lot3Button";
            this.lot3Button.ReadOnly = false;
            this.lot3Button.Size = new Size(36, 20);
            this.lot3Button.TabIndex = 111;
            this.lot3Button.UseVisualStyleBackColor = true;
            this.lot3Button.Click += new EventHandler(this.lotButton_Click);
            // 
            // panelChangeCloseLotNumber
            // 
            this.panelChangeCloseLotNumber.Controls.Add(this.pictureBoxSellBuyForChangeClose);
            this.panelChangeCloseLotNumber.Controls.Add(this.lblChangeCloseLotNumber);
            this.panelChangeCloseLotNumber.Controls.Add(this.nudChangeCloseLotNumber);
            this.panelChangeCloseLotNumber.Location = new Point(2, 88);
            this.panelChangeCloseLotNumber.Margin = new Padding(0);
            this.panelChangeCloseLotNumber.Name = "panelChangeCloseLotNumber";
            this.panelChangeCloseLotNumber.Size = new Size(372, 28);
            this.panelChangeCloseLotNumber.TabIndex = 9;
            // 
            // pictureBoxSellBuyForChangeClose
            // 
            this.pictureBoxSellBuyForChangeClose.Location = new Point(8, 4);
            this.pictureBoxSellBuyForChangeClose.Name = "pictureBoxSellBuyForChangeClose";
            this.pictureBoxSellBuyForChangeClose.Size = new Size(22, 22);
            this.pictureBoxSellBuyForChangeClose.TabIndex = 103;
            this.pictureBoxSellBuyForChangeClose.TabStop = false;
            // 
            // lblChangeCloseLotNumber
            // 
            this.lblChangeCloseLotNumber.AutoSize = true;
            this.lblChangeCloseLotNumber.Location = new Point(33, 7);
            this.lblChangeCloseLotNumber.Name = "lblChangeCloseLotNumber";
            this.lblChangeCloseLotNumber.Size = new Size(69, 13);
            this.lblChangeCloseLotNumber.TabIndex = 106;
            // 
            // nudChangeCloseLotNumber
            // 
            this.nudChangeCloseLotNumber.BorderStyle = BorderStyle.FixedSingle;
            this.nudChangeCloseLotNumber.DecimalPlaceFormat = 0;
            this.nudChangeCloseLotNumber.ImeMode = ImeMode.Disable;
            this.nudChangeCloseLotNumber.Location = new Point(98, 4);
            this.nudChangeCloseLotNumber.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudChangeCloseLotNumber.Name = "nudChangeCloseLotNumber";
            this.nudChangeCloseLotNumber.NeedToResetValueWhenTextEmpty = true;
            this.nudChangeCloseLotNumber.Size = new Size(56, 19);
            this.nudChangeCloseLotNumber.TabIndex = 102;
            this.nudChangeCloseLotNumber.TextAlign = HorizontalAlignment.Right;
            this.nudChangeCloseLotNumber.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // pnlTriggerPrice
            // 
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerPriceValue_1);
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerPriceValue_2);
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerPriceValue_3);
            this.pnlTriggerPrice.Controls.Add(this.btnTriggerPriceValue_extend);
            this.pnlTriggerPrice.Controls.Add(this.nudTriggerPrice);
            this.pnlTriggerPrice.Controls.Add(this.chkTriggerPrice);
            this.pnlTriggerPrice.Location = new Point(5, 119);
            this.pnlTriggerPrice.Name = "pnlTriggerPrice";
            this.pnlTriggerPrice.Size = new Size(303, 26);
            this.pnlTriggerPrice.TabIndex = 10;
            this.pnlTriggerPrice.Visible = false;
            this.pnlTriggerPrice.Paint += new PaintEventHandler(this.customPanel1_Paint);
            // 
            // btnTriggerPriceValue_1
            // 
            this.btnTriggerPriceValue_1.BackColor = Color.Transparent;
            this.btnTriggerPriceValue_1.Location = new Point(156, 3);
            this.btnTriggerPriceValue_1.Name = "btnTriggerPriceValue_1";
            this.btnTriggerPriceValue_1.ReadOnly = false;
            this.btnTriggerPriceValue_1.Size = new Size(44, 21);
            this.btnTriggerPriceValue_1.TabIndex = 68;
            this.btnTriggerPriceValue_1.UseVisualStyleBackColor = true;
            this.btnTriggerPriceValue_1.Click += new EventHandler(this.btnTriggerPriceValue_Click);
            // 
            // btnTriggerPriceValue_2
            // 
            this.btnTriggerPriceValue_2.BackColor = Color.Transparent;
            this.btnTriggerPriceValue_2.Location = new Point(200, 3);
            this.btnTriggerPriceValue_2.Name = "btnTriggerPriceValue_2";
            this.btnTriggerPriceValue_2.ReadOnly = false;
            this.btnTriggerPriceValue_2.Size = new Size(44, 21);
            this.btnTriggerPriceValue_2.TabIndex = 69;
            this.btnTriggerPriceValue_2.UseVisualStyleBackColor = true;
            this.btnTriggerPriceValue_2.Click += new EventHandler(this.btnTriggerPriceValue_Click);
            // 
            // btnTriggerPriceValue_3
            // 
            this.btnTriggerPriceValue_3.BackColor = Color.Transparent;
            this.btnTriggerPriceValue_3.Location = new Point(243, 3);
            this.btnTriggerPriceValue_3.Name = "btnTriggerPriceValue_3";
            this.btnTriggerPriceValue_3.ReadOnly = false;
            this.btnTriggerPriceValue_3.Size = new Size(44, 21);
            this.btnTriggerPriceValue_3.TabIndex = 70;
            this.btnTriggerPriceValue_3.UseVisualStyleBackColor = true;
            this.btnTriggerPriceValue_3.Click += new EventHandler(this.btnTriggerPriceValue_Click);
            // 
            // btnTriggerPriceValue_extend
            // 
            this.btnTriggerPriceValue_extend.BackColor = Color.Transparent;
            this.btnTriggerPriceValue_extend.BackgroundImageLayout = ImageLayout.Center;
            this.btnTriggerPriceValue_extend.Location = new Point(288, 6);
            this.btnTriggerPriceValue_extend.Name = "btnTriggerPriceValue_extend";
            this.btnTriggerPriceValue_extend.ReadOnly = false;
            this.btnTriggerPriceValue_extend.Size = new Size(14, 15);
            this.btnTriggerPriceValue_extend.TabIndex = 103;
            this.btnTriggerPriceValue_extend.TabStop = false;
            this.btnTriggerPriceValue_extend.Text = null;
            this.btnTriggerPriceValue_extend.UseVisualStyleBackColor = false;
            this.btnTriggerPriceValue_extend.Click += new EventHandler(this.btnTriggerPriceValueExtend_Click);
            // 
            // nudTriggerPrice
            // 
            this.nudTriggerPrice.BorderStyle = BorderStyle.FixedSingle;
            this.nudTriggerPrice.DecimalPlaceFormat = 0;
            this.nudTriggerPrice.ImeMode = ImeMode.Disable;
            this.nudTriggerPrice.Increment = new decimal(new int[] { 1, 0, 0, 327680 });
            this.nudTriggerPrice.Location = new Point(94, 5);
            this.nudTriggerPrice.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudTriggerPrice.Name = "nudTriggerPrice";
            this.nudTriggerPrice.NeedToResetValueWhenTextEmpty = true;
            this.nudTriggerPrice.Size = new Size(60, 19);
            this.nudTriggerPrice.TabIndex = 67;
            this.nudTriggerPrice.TextAlign = HorizontalAlignment.Right;
            this.nudTriggerPrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudTriggerPrice.ValueChanged += new EventHandler(this.nudTriggerPrice_ValueChanged);
            // 
            // chkTriggerPrice
            // 
            this.chkTriggerPrice.AutoSize = true;
            this.chkTriggerPrice.DisableForeColor = Color.Empty;
            this.chkTriggerPrice.Location = new Point(6, 8);
            this.chkTriggerPrice.Name = "chkTriggerPrice";
            this.chkTriggerPrice.Size = new Size(114, 16);
            this.chkTriggerPrice.TabIndex = 66;
            this.chkTriggerPrice.UseVisualStyleBackColor = true;
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelContainer.Location = new Point(5, 151);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new Size(366, 22);
            this.panelContainer.TabIndex = 8;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = AnchorStyles.Top;
            this.panelBottom.Controls.Add(this.btnOrder);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.chbDisplayConfirm);
            this.panelBottom.Controls.Add(this.chbRemainOrder);
            this.panelBottom.Location = new Point(32, 176);
            this.panelBottom.Margin = new Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(312, 56);
            this.panelBottom.TabIndex = 7;
            // 
            // btnOrder
            // 
            this.btnOrder.BackColor = Color.Transparent;
            this.btnOrder.Location = new Point(44, 25);
            this.btnOrder.Margin = new Padding(20, 3, 3, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.ReadOnly = false;
            this.btnOrder.Size = new Size(100, 23);
            this.btnOrder.TabIndex = 5;
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Location = new Point(170, 25);
            this.btnCancel.Margin = new Padding(3, 3, 20, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnly = false;
            this.btnCancel.Size = new Size(100, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // chbDisplayConfirm
            // 
            this.chbDisplayConfirm.AutoSize = true;
            this.chbDisplayConfirm.DisableForeColor = Color.Empty;
            this.chbDisplayConfirm.Location = new Point(172, 6);
            this.chbDisplayConfirm.Name = "chbDisplayConfirm";
            this.chbDisplayConfirm.Size = new Size(97, 16);
            this.chbDisplayConfirm.TabIndex = 4;
            this.chbDisplayConfirm.UseVisualStyleBackColor = true;
            this.chbDisplayConfirm.CheckedChanged += new EventHandler(this.chbDisplayConfirm_CheckedChanged);
            // 
            // chbRemainOrder
            // 
            this.chbRemainOrder.AutoSize = true;
            this.chbRemainOrder.DisableForeColor = Color.Empty;
            this.chbRemainOrder.Location = new Point(36, 6);
            this.chbRemainOrder.Name = "chbRemainOrder";
            this.chbRemainOrder.Size = new Size(87, 16);
            this.chbRemainOrder.TabIndex = 3;
            this.chbRemainOrder.UseVisualStyleBackColor = true;
            // 
            // toolTipHRSFX61000
            // 
            this.toolTipHRSFX61000.ShowAlways = true;
            // 
            // ctmnsLotList
            // 
            this.ctmnsLotList.ImageScalingSize = new Size(20, 20);
            this.ctmnsLotList.Name = "ctmnsLotList";
            this.ctmnsLotList.Size = new Size(61, 4);
            this.ctmnsLotList.ItemClicked += new ToolStripItemClickedEventHandler(this.ctmnsLotList_ItemClicked);
            // 
            // ctmnsTriggerPriceList
            // 
            this.ctmnsTriggerPriceList.ImageScalingSize = new Size(20, 20);
            this.ctmnsTriggerPriceList.Name = "ctmnsTriggerPriceList";
            this.ctmnsTriggerPriceList.Size = new Size(61, 4);
            this.ctmnsTriggerPriceList.ItemClicked += new ToolStripItemClickedEventHandler(this.ctmnsTriggerPriceList_ItemClicked);
            // 
            // flPanelMain
            // 
            this.flPanelMain.AutoSize = true;
            this.flPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flPanelMain.Controls.Add(this.panelCurrencyPairBox);
            this.flPanelMain.Controls.Add(this.panelCloseOrder);
            this.flPanelMain.Controls.Add(this.orderMethodsTabHeader);
            this.flPanelMain.Controls.Add(this.pFlowLayoutPanel1);
            this.flPanelMain.FlowDirection = FlowDirection.TopDown;
            this.flPanelMain.Location = new Point(0, 26);
            this.flPanelMain.Name = "flPanelMain";
            this.flPanelMain.Size = new Size(382, 411);
            this.flPanelMain.TabIndex = 0;
            // 
            // HRSFX061000
            // 
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(386, 438);
            this.Controls.Add(this.flPanelMain);
            this.DoubleBuffered = true;
            this.Name = "HRSFX061000";
            this.PLocation = new Point(15, 15);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.HRSFX061000_FormClosed);
            this.Load += new EventHandler(this.HRSFX061000_Load);
            this.Controls.SetChildIndex(this.flPanelMain, 0);
            this.Controls.SetChildIndex(this.mdidlg, 0);
            this.pFlowLayoutPanel1.ResumeLayout(false);
            this.panelDiffCloseOrder.ResumeLayout(false);
            this.pnCurrencySetting.ResumeLayout(false);
            this.sellBuyPanel.ResumeLayout(false);
            this.sellBuyPanel.PerformLayout();
            this.crossOrderPanel.ResumeLayout(false);
            this.crossOrderPanel.PerformLayout();
            this.pnPossibleLot.ResumeLayout(false);
            this.pnPossibleLot.PerformLayout();
            this.panelLotControl.ResumeLayout(false);
            this.panelLotControl.PerformLayout();
            this.panelChangeCloseLotNumber.ResumeLayout(false);
            this.panelChangeCloseLotNumber.PerformLayout();
            this.pnlTriggerPrice.ResumeLayout(false);
            this.pnlTriggerPrice.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.flPanelMain.ResumeLayout(false);
            this.flPanelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
