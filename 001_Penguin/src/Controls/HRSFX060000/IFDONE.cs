/*
 * Builds a two-leg IF-DONE order entry panel. The IF leg lives in a CtrlCommon that the
 * constructor creates with execution condition 3. The DONE leg is chosen with four radio buttons
 * (limit, stop, trail, bid/ask stop) and is priced either through a RateAndPipDiff control or
 * through a trail-width numeric box. On the first Load, Init embeds the IF control, sets the
 * decimal places and selects limit, and AddEvent then wires the child controls. After that,
 * IF-side events push the IF rate and condition into the DONE control and recompute its rate, pip
 * and expected profit/loss. The DONE side is buy when the parent form is sell and sell otherwise.
 * Settings round-trip through SettingString and LoadSetting, and ValidateInputtedInfor guards
 * GetOrderData, which returns the IF entry followed by the DONE entry.
 */
using CustomRadioButton = Penguin.Controls.CustomRadiobutton;
using ThemeProperties = Penguin.AppCode.ThemeManager;
using Penguin.Controls.SYLENEX060000;
namespace Penguin.Controls.HRSFX060000
{
    using Penguin.AppCode;
    using Penguin.AppCode.Data;
    using Penguin.AppCode.Data.Collection;
    using Penguin.AppCode.Data.Setting;
    using Penguin.Controls.Components;
    using Penguin.Controls.CustomControl;
    using Penguin.Forms;
    using Penguin.Languages;
    using OrderData = Penguin.AppCode.Data.OrderData;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Linq;

    /// <summary>
    /// User control that owns the DONE-side widgets and delegates every IF-side call to the
    /// embedded CtrlCommon; it depends on the parent HRSFX060000 for symbol, decimal places, lot
    /// number and bid/ask rates.
    /// </summary>
    public class IFDONE : ControlBase
    {
        /// <summary>
        /// Side codes compared against the parent's SellBuyType and reported as the DONE side.
        /// </summary>
        private const int BuyOrder = 1;
        private const int SellOrder = 2;
        /// <summary>
        /// Order type codes for the DONE leg; the same numbers are written into the setting string,
        /// compared in LoadSetting and stored in OrderData.ExeCondition.
        /// </summary>
        private const int OrderTypeLimit = 2;
        private const int OrderTypeStop = 3;
        private const int OrderTypeTrail = 9;
        private const int OrderTypeBidAsk = 17;
        /// <summary>
        /// Execution condition codes of the IF leg as read from CtrlCommon.ExeConditionValue;
        /// ExecCondDone is what the constructor hands to CtrlCommon.
        /// </summary>
        private const int ExecCondMarket = 1;
        private const int ExecCondTrail = 9;
        private const int ExecCondDone = 3;
        /// <summary>
        /// Expiration type reported for every DONE order by DoneExpiration.
        /// </summary>
        private const int ExpirationTypeGtd = 3;
        /// <summary>
        /// OrderSubID stamped on the DONE OrderData built in GetOrderData.
        /// </summary>
        private const int OrderSubTypeDone = 10;

        private readonly int[] usedExpirationDone = new int[] { 2, 3, 9, 17 };
        private CtrlCommon m_CtrlCommon;
        private int m_defaultValue = 100;
        private string m_SymBolCode = string.Empty;
        /// <summary>
        /// Regex pattern rebuilt by UpdateDecimalPlaces and tested on every edit of the trail-width
        /// text.
        /// </summary>
        private string strExpTrailWidth;
        /// <summary>
        /// The edit TextBox inside nudTrailWidth, taken as Controls[1] in the constructor.
        /// </summary>
        private TextBox txtTempTrailWidth;
        /// <summary>
        /// Last trail-width text that passed the pattern, restored when an edit is rejected.
        /// </summary>
        private string strTempTrailWidth;
        /// <summary>
        /// Caret position captured on KeyDown so that a rejected edit can put the caret back where
        /// it was.
        /// </summary>
        private int startIndex;
        /// <summary>
        /// Set at the end of Init; it stops Load from running Init twice and keeps
        /// CalculateRateOrRatePip idle until setup is done.
        /// </summary>
        private bool m_IsLoadComplete;
        private bool _enableToolTip;

        /// <summary>
        /// Culture from the last ApplyLanguage, used by SetSellBuyLabel; it is null until
        /// ApplyLanguage runs, and ResourceManager then falls back to the current UI culture.
        /// </summary>
        private CultureInfo _culInfo;

        private HRSFX060000 _parentForm;
        /// <summary>
        /// Flags shared by the extend-button click and the menu Closed handler.
        /// </summary>
        private bool m_IsMenuShowed;
        private bool m_IsAutoClose;

        private IContainer components;
        private FlowLayoutPanel flPanelContainer;
        private Label lblDoneExeConditionTitle;
        private PCNumericUpDown nudTrailWidth;
        private ToolTip toolTipIFDONE;
        private Label lblDoneTrailTitle;
        private PictureBox pictureBoxSellBuyDone;
        private Label labelDoneTitle;
        private FlowLayoutPanel conditionFlowPanel;
        private Label labelIfTitle;
        private PCButton btnDoneTrailValue_1;
        private PCButton btnDoneTrailValue_3;
        private PCButton btnDoneTrailValue_2;
        private CustomRadioButton conditionLimitRadButton;
        private CustomRadioButton conditionStopLossRadButton;
        private CustomRadioButton conditionTrailRadButton;
        private CustomRadioButton conditionBidAskStopRadButton;
        private CustomPanel panelIfContainer;
        private CustomPanel panelDone;
        private CustomPanel panelTrail;
        private CustomPanel panelLimitStopLoss;
        private RateAndPipDiff ctrlDoneRateAndPipDiff;
        private PCCircleButton btnDoneTrailValue_Extend;
        private ContextMenuStrip ctmnsTrailList;

        public CtrlCommon ControlCommon => m_CtrlCommon;

        public string SymbolCode => m_SymBolCode;

        /// <summary>
        /// decimal.TryParse resets the out value to 0 on failure, so an empty or non-numeric DONE
        /// rate reads as 0, not MinValue; ValidateIfDone reports that 0 as ECM238.
        /// </summary>
        public decimal RateDone
        {
            get
            {
                decimal kq = decimal.MinValue;
                decimal.TryParse(this.ctrlDoneRateAndPipDiff.GetInfo().SpecRate, out kq);

                return kq;
            }
        }

        public int IFExeCondition
        {
            get { return ControlCommon.ExeConditionValue; }
        }

        /// <summary>
        /// The DONE leg takes the other side of the IF leg: a parent sell (2) yields buy (1), and
        /// any other parent value yields sell (2).
        /// </summary>
        public int DoneSellBuyType
        {
            get
            {
                if (_parentForm.SellBuyType != SellOrder)
                {
                    return SellOrder;
                }
                else
                {
                    return BuyOrder;
                }
            }
        }

        /// <summary>
        /// Returns the code of the first checked radio button, tested in the order limit, stop,
        /// trail, bid/ask stop; it returns -1 when none is checked or when reading the buttons
        /// throws.
        /// </summary>
        public int ExeConditionDone
        {
            get
            {
                try
                {
                    if (conditionLimitRadButton.Checked)
                    {
                        return OrderTypeLimit;
                    }
                    else if (conditionStopLossRadButton.Checked)
                    {
                        return OrderTypeStop;
                    }
                    else if (conditionTrailRadButton.Checked)
                    {
                        return OrderTypeTrail;
                    }
                    else if (conditionBidAskStopRadButton.Checked)
                    {
                        return OrderTypeBidAsk;
                    }

                    return -1;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
        }

        public decimal TrailWidthDone
        {
            get
            {
                return nudTrailWidth.Value;
            }
        }

        /// <summary>
        /// Constant GTD expiration (3); GetOrderData copies it into the DONE entry.
        /// </summary>
        public int DoneExpiration
        {
            get
            {
                return ExpirationTypeGtd;
            }
        }

        /// <summary>
        /// CtrlCommon is created and its events are subscribed before the designer controls exist.
        /// SetThemes must follow InitializeComponent because it styles those controls. Controls[1]
        /// of the numeric box is treated as its text editor, and the trail-width handler,
        /// SettingString and LoadSetting all rely on that.
        /// </summary>
        public IFDONE(OrderItem orderParas, HRSFX060000 parentForm)
        {
            this._parentForm = parentForm;
            m_CtrlCommon = new CtrlCommon(ExecCondDone, orderParas, parentForm);
            m_CtrlCommon.RaiseEventUpdateExpectedProfitLoss += new EventHandler(this.m_CtrlCommon_RaiseEventUpdateExpectedProfitLoss);
            m_CtrlCommon.ExeConditionChanged += new EventHandler(this.ExeConditionchanged);
            InitializeComponent();
            this.SetThemes();
            txtTempTrailWidth = (TextBox)this.nudTrailWidth.Controls[1];
            this.btnDoneTrailValue_Extend.Image = Penguin.Properties.Resources.lot_tri;
            this.btnDoneTrailValue_Extend.ImageDisabled = Penguin.Properties.Resources.lot_tri;
        }

        /// <summary>
        /// Runs once from IFDONE_Load, after Init has placed the IF control and initialized the
        /// DONE control.
        /// </summary>
        private void AddEvent()
        {
            m_CtrlCommon.AddEvent();
            this.ctrlDoneRateAndPipDiff.AddEventOnLoaded();
        }

        /// <summary>
        /// Reacts to a change of the IF execution condition. It forwards the new code to the DONE
        /// control, resets the DONE pip from the currency defaults when the IF is trail (9), and
        /// otherwise recomputes the DONE rate.
        /// </summary>
        private void ExeConditionchanged(object sender, EventArgs e)
        {
            this.ctrlDoneRateAndPipDiff.ChangeIfExeCondition(this.IFExeCondition);
            this.ctrlDoneRateAndPipDiff.SetStateRadioButtonByIfExe(this.IFExeCondition);
            if (IFExeCondition == ExecCondTrail)
            {
                SetPipDefaultValue();
            }
            else
            {
                this.SetValueRateDone();
            }
        }

        /// <summary>
        /// Finds the parent's current symbol in the currency master list and pushes its default pip
        /// into the DONE control. Stop and bid/ask stop use StopPip, while limit and trail use
        /// LimitPip. Nothing happens when the symbol is not in the list or when the pip text does
        /// not parse as a decimal.
        /// </summary>
        public void SetPipDefaultValue()
        {
            string selectedSymbolCode = this._parentForm.SymbolCode;
            CURRENCYPAIR cur = null;
            int indexFound = CurencyPairs.Instance().Master.FindIndex(delegate (CURRENCYPAIR curTemp) { return curTemp.SymbolCode == selectedSymbolCode; });
            if (indexFound >= 0)
            {
                cur = CurencyPairs.Instance().Master[indexFound];
            }

            if (cur != null)
            {
                // Set default value for DONE
                decimal kq = 0;
                if (this.conditionStopLossRadButton.Checked || this.conditionBidAskStopRadButton.Checked)
                {
                    if (decimal.TryParse(cur.StopPip, out kq))
                    {
                        this.ctrlDoneRateAndPipDiff.UpdatePip(cur.StopPip);
                    }
                }
                else
                {
                    if (decimal.TryParse(cur.LimitPip, out kq))
                    {
						this.ctrlDoneRateAndPipDiff.UpdatePip(cur.LimitPip);
					}
                }
            }
        }

        /// <summary>
        /// Called when the IF side reports a new rate. The IF rate is stored first, then the DONE
        /// rate is derived from the pip, and then expected profit/loss is computed from that
        /// result.
        /// </summary>
        private void m_CtrlCommon_RaiseEventUpdateExpectedProfitLoss(object sender, EventArgs e)
        {
            this.ctrlDoneRateAndPipDiff.UpdateIfRate(this.m_CtrlCommon.SpecRateValue);
            this.ctrlDoneRateAndPipDiff.CalculateRateByPip();
            this.ctrlDoneRateAndPipDiff.CaculateExpectedProfitLoss();
        }

        public void ShowHideProfitLoss(int use)
        {
            this.ctrlDoneRateAndPipDiff.ShowExpectedProfit(use);
        }

        public void CalculateRateByPip()
        {
            ctrlDoneRateAndPipDiff.CalculateRateByPip();
        }

        /// <summary>
        /// The trail TextChanged handler is attached only after UpdateDecimalPlaces has built the
        /// pattern and filled the box, so that initial text is not checked. Checking limit in
        /// InitDataForCbbExeConditionDone fires conditionRadButton_CheckedChanged before the DONE
        /// control is initialized here with no spec rate and rate mode on.
        /// </summary>
        private void Init()
        {
            // + Add the tab page to the panelIfContainer
            this.panelIfContainer.AutoSize = true;
            this.panelIfContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelIfContainer.Controls.Add(m_CtrlCommon);
            this.UpdateDecimalPlaces(false, false);

            this.txtTempTrailWidth.TextChanged += new EventHandler(TrailWidth_TextChanged);

            SetSellBuyLabel();
            InitDataForCbbExeConditionDone();
            this.ctrlDoneRateAndPipDiff.Initialization(null, this._parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(),
                this._parentForm.GetBidAskRate(this.DoneSellBuyType, this.ExeConditionDone),
                this._parentForm.LotNumberValue,
                true, this.DoneSellBuyType, this.m_CtrlCommon.SpecRateValue, this.m_CtrlCommon.ExeConditionValue, this.ExeConditionDone, null);

            // Update flag
            m_IsLoadComplete = true;
        }

        /// <summary>
        /// With tooltips enabled, Active is switched off and back on; with them disabled it is only
        /// switched off.
        /// </summary>
        private void ActiveToolTipOnControl()
        {
            if (this._enableToolTip)
            {
                this.toolTipIFDONE.Active = false;
                this.toolTipIFDONE.Active = true;
            }
            else
            {
                this.toolTipIFDONE.Active = false;
            }
        }

        private void cbbDoneExeCondition_MouseEnter(object sender, EventArgs e)
        {
            ActiveToolTipOnControl();
        }

        /// <summary>
        /// Refreshes symbol-dependent settings: the trail-width pattern, the DONE rates, the trail
        /// margin default and the numeric limits. With no currency pair box, the decimal places
        /// stay 0 and the pattern and trail text are left unchanged. Any exception is swallowed, so
        /// a failure part way through leaves the earlier steps applied.
        /// </summary>
        public void UpdateDecimalPlaces(bool isUpdateCtrlCommon, bool isRefreshFirstRate)
        {
            try
            {
                this.m_SymBolCode = this._parentForm.SymbolCode;

                if (isUpdateCtrlCommon)
                {
                    ControlCommon.UpdateDecimalPlaces(isRefreshFirstRate);
                }

                int decimalPlaces = 0;
                if (this._parentForm.CtrlCurrencyPairBox != null)
                {
                    decimalPlaces = this._parentForm.CtrlCurrencyPairBox.GetDecimalPlaces();
                    int heightPartExp = (10 - decimalPlaces);
                    // With 3 decimal places, heightPartExp is 7, so the pattern is
                    // ^\d{0,4}(\.\d{0,3})?$: up to four integer digits and up to three decimals,
                    // with both parts allowed to be empty.
                    this.strExpTrailWidth = @"^\d{0," + (heightPartExp - 3) + @"}(\.\d{0," + decimalPlaces + @"})?$";

                    ctrlDoneRateAndPipDiff.UpdateIfRate(m_CtrlCommon.SpecRateValue);
                    ctrlDoneRateAndPipDiff.UpdateDecimalPlaces(decimalPlaces, this._parentForm.GetBidAskRate(this.DoneSellBuyType, this.ExeConditionDone), this._parentForm.SymbolCode);
                    if (this._parentForm.CtrlCurrencyPairBox != null)
                    {
                        this.SetValueRateDone();
                    }

                    CURRENCYPAIR currencyPairObject = CurencyPairs.GetMasterCurrencyPair(this._parentForm.CurrencyPair.SymbolCode);
                    if (currencyPairObject != null)
                    {
                        decimal kqTrailMargin = 0;
                        // A trail margin that does not parse gives a Value of 0, but the raw
                        // TrailMargin text is still written into the box. A missing pair clears
                        // the text and leaves the Value unchanged.
                        decimal.TryParse(currencyPairObject.TrailMargin, out kqTrailMargin);

                        nudTrailWidth.Value = kqTrailMargin;
                        this.txtTempTrailWidth.Text = currencyPairObject.TrailMargin;
                    }
                    else
                    {
                        this.txtTempTrailWidth.Text = string.Empty;
                    }
                }

                // With 3 decimal places: Maximum is 9999999 / 1000 = 9999.999 and Increment is
                // 0.001. With 0 places they are 9999999 and 1.
                decimal tenXDecimalPlaces = ((decimal)Math.Pow(10, decimalPlaces));
                nudTrailWidth.Maximum = 9999999 / tenXDecimalPlaces;
                nudTrailWidth.Increment = 1 / tenXDecimalPlaces;
                nudTrailWidth.DecimalPlaces = decimalPlaces;
                nudTrailWidth.DecimalPlaceFormat = decimalPlaces;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts from the parent's bid/ask rate for the DONE side and condition, and that string
        /// must parse as a decimal. When the IF is not market, the start is replaced by
        /// SetRateDoneDefaults, the IF rate offset by the default pip. The result is only written
        /// when the DONE control is in rate mode rather than pip-difference mode.
        /// </summary>
        public void SetValueRateDone()
        {
            decimal rateLimitStop = decimal.Parse(this._parentForm.GetBidAskRate(this.DoneSellBuyType, this.ExeConditionDone));
            if (this.IFExeCondition != ExecCondMarket)
            {
                rateLimitStop = this.SetRateDoneDefaults();
            }

            if (this.ctrlDoneRateAndPipDiff.GetInfo().CheckSpecRateValue)
            {
                this.ctrlDoneRateAndPipDiff.SetValueRate(rateLimitStop);
            }
        }

        /// <summary>
        /// Acts only when the DONE side code is a key of Common.dicSellBuy. It sets the side image
        /// and the bid/ask-stop caption, then gives the DONE control the matching bid/ask rate and
        /// side.
        /// </summary>
        public void SetSellBuyLabel()
        {
            if (Common.dicSellBuy.ContainsKey(this.DoneSellBuyType))
            {
                ResourceManager res = new ResourceManager(typeof(Order));
                if (BuyOrder == this.DoneSellBuyType)
                {
                    this.pictureBoxSellBuyDone.Image = ColorSetting.getBuyImageDefault();
                    this.conditionBidAskStopRadButton.Text = res.GetString("R_Buy_Bid_Stop", this._culInfo);
                }
                else if (SellOrder == this.DoneSellBuyType)
                {
                    this.pictureBoxSellBuyDone.Image = ColorSetting.getSellImageDefault();
                    this.conditionBidAskStopRadButton.Text = res.GetString("R_Sell_Bid_Stop", this._culInfo);
                }

                this.ctrlDoneRateAndPipDiff.UpdateBidAskRate(this._parentForm.GetBidAskRate(this.DoneSellBuyType, this.ExeConditionDone));
                this.ctrlDoneRateAndPipDiff.SetSellBuyType(this.DoneSellBuyType);
            }
        }

        /// <summary>
        /// Checking the button raises CheckedChanged, so this also runs
        /// conditionRadButton_CheckedChanged.
        /// </summary>
        private void InitDataForCbbExeConditionDone()
        {
            conditionLimitRadButton.Checked = true;
        }

        /// <summary>
        /// Produces the IF settings, a COLON, and then the DONE part. A trail DONE is the code 9,
        /// COMMA and the raw trail-box text. Any other DONE is the type code, COMMA, and then
        /// either SpecRate followed by COMMAUPPER or SpecRateDiff followed by COMMALOWER. When no
        /// radio button is checked, the type code is left out.
        /// </summary>
        public string SettingString()
        {
            StringBuilder str = new StringBuilder();
            str.Append(m_CtrlCommon.SettingString());

            // + Done
            str.Append(Globals.COLON);

            if (conditionTrailRadButton.Checked)
            {
                str.Append(OrderTypeTrail);
                str.Append(Globals.COMMA);
                // The text is written as typed, not nudTrailWidth.Value, so a value that has not
                // been committed is saved as shown.
                str.Append(((TextBox)this.nudTrailWidth.Controls[1]).Text);
            }
            else
            {
                if (conditionLimitRadButton.Checked)
                {
                    str.Append(OrderTypeLimit);
                }
                else if (conditionStopLossRadButton.Checked)
                {
                    str.Append(OrderTypeStop);
                }
                else if (conditionBidAskStopRadButton.Checked)
                {
                    str.Append(OrderTypeBidAsk);
                }

                str.Append(Globals.COMMA);
                var info = ctrlDoneRateAndPipDiff.GetInfo();
                if (info.CheckSpecRateValue)
                {
                    str.Append(info.SpecRate);
                    str.Append(Globals.COMMAUPPER);
                }
                else
                {
                    str.Append(info.SpecRateDiff);
                    str.Append(Globals.COMMALOWER);
                }
            }

            return str.ToString();
        }

        /// <summary>
        /// Takes the IF and DONE settings as separate strings and reverses SettingString. A trail
        /// entry needs a second field and returns early, so the DONE control is not re-initialized
        /// for it. An unknown type code falls back to stop.
        /// </summary>
        public void LoadSetting(string strIFSetting, string strDONESetting)
        {
            ControlCommon.LoadSetting(strIFSetting);

            // + Done
            string[] configArrItemDONE = strDONESetting.Split(',');
            // Each radio change fires conditionRadButton_CheckedChanged, which recomputes defaults
            // before the stored values are passed to Initialization below.
            if (configArrItemDONE[0].Equals(OrderTypeTrail.ToString()))
            {
                conditionTrailRadButton.Checked = true;
                ((TextBox)this.nudTrailWidth.Controls[1]).Text = string.IsNullOrEmpty(configArrItemDONE[1]) ? string.Empty : configArrItemDONE[1];
                return;
            }
            else if (configArrItemDONE[0].Equals(OrderTypeLimit.ToString()))
            {
                conditionLimitRadButton.Checked = true;
            }
            else if (configArrItemDONE[0].Equals(OrderTypeBidAsk.ToString()))
            {
                conditionBidAskStopRadButton.Checked = true;
            }
            else
            {
                conditionStopLossRadButton.Checked = true;
            }

            bool isRate = false;
            string specRateTemp = string.Empty;
            string specRateDiffTemp = string.Empty;

            // The third field says whether the second field is a rate or a pip difference. With
            // fewer than three fields, both stay empty and pip-difference mode is used.
            if (configArrItemDONE.Length >= 3)
            {
                if (Globals.COMMA + configArrItemDONE[2] == Globals.COMMAUPPER)
                {
                    isRate = true;
                    specRateTemp = string.IsNullOrEmpty(configArrItemDONE[1]) ? string.Empty : configArrItemDONE[1];
                }
                else if (Globals.COMMA + configArrItemDONE[2] == Globals.COMMALOWER)
                {
                    isRate = false;
                    specRateDiffTemp = string.IsNullOrEmpty(configArrItemDONE[1]) ? string.Empty : configArrItemDONE[1];
                }
            }

            this.ctrlDoneRateAndPipDiff.Initialization(specRateTemp, this._parentForm.CtrlCurrencyPairBox.GetDecimalPlaces(),
                this._parentForm.GetBidAskRate(this.DoneSellBuyType, this.ExeConditionDone),
                this._parentForm.LotNumberValue,
                isRate, this.DoneSellBuyType, this.m_CtrlCommon.SpecRateValue, this.m_CtrlCommon.ExeConditionValue, this.ExeConditionDone, specRateDiffTemp);
        }

        /// <summary>
        /// Checks the DONE leg and shows one message before returning false; every message is shown
        /// with ECM238 as its code argument. Any exception returns false without a message.
        /// </summary>
        private bool ValidateIfDone()
        {
            try
            {
                ResourceManager res = new ResourceManager(typeof(OrderMessages));
                CultureInfo lang = this._parentForm.Culture;
                string sCaption = res.GetString("EMS003", lang);
                string message = "";

                // Limit, stop and bid/ask stop need a non-zero rate unless pip-difference mode is
                // on, which passes at once and skips the rate-order checks below. Every other
                // condition, trail or -1, is checked for a non-zero trail width.
                if (ExeConditionDone == OrderTypeLimit || ExeConditionDone == OrderTypeStop || ExeConditionDone == OrderTypeBidAsk)
                {
                    if (this.ctrlDoneRateAndPipDiff.GetInfo().CheckSpecRateDiffValue)
                    {
                        return true;
                    }

                    if (RateDone == 0)
                    {
                        message = res.GetString("ECM238", lang);
                        CommonUtility.ShowMessage(sCaption, "ECM238", message, this._parentForm);
                        return false;
                    }
                }
                else
                {
                    if (TrailWidthDone == 0)
                    {
                        message = res.GetString("ECM239", lang);
                        CommonUtility.ShowMessage(sCaption, "ECM238", message, this._parentForm);
                        return false;
                    }
                }

                // Rate order is checked only when the IF is not market, and only for limit and
                // stop-type DONE legs.
                if (ControlCommon.ExeConditionValue != ExecCondMarket)
                {
                    if (this.ctrlDoneRateAndPipDiff.GetInfo().CheckSpecRateDiffValue)
                    {
                        return true;
                    }

                    // For a parent sell (DONE buy), the limit must be below the IF rate and the
                    // stop above it; a parent buy is the reverse. Example: parent sell with IF
                    // 110.500 passes a DONE limit of 110.400 but rejects 110.600 with ECM236.
                    if (this._parentForm.SellBuyType == SellOrder)
                    {
                        // Nhỏ hơn
                        if (ExeConditionDone == OrderTypeLimit && ControlCommon.SpecRateValue <= RateDone)
                        {
                            message = res.GetString("ECM236", lang);
                            CommonUtility.ShowMessage(sCaption, "ECM238", message, this._parentForm);
                            return false;
                        }
                        // Lớn hơn
                        else if ((ExeConditionDone == OrderTypeStop || ExeConditionDone == OrderTypeBidAsk) && ControlCommon.SpecRateValue >= RateDone)
                        {
                            message = res.GetString("ECM235", lang);
                            CommonUtility.ShowMessage(sCaption, "ECM238", message, this._parentForm);
                            return false;
                        }
                    }
                    else
                    {
                        // Lớn hơn
                        if (ExeConditionDone == OrderTypeLimit && ControlCommon.SpecRateValue >= RateDone)
                        {
                            message = res.GetString("ECM235", lang);
                            CommonUtility.ShowMessage(sCaption, "ECM238", message, this._parentForm);
                            return false;
                        }
                        // Nhỏ hơn
                        else if ((ExeConditionDone == OrderTypeStop || ExeConditionDone == OrderTypeBidAsk) && ControlCommon.SpecRateValue <= RateDone)
                        {
                            message = res.GetString("ECM236", lang);
                            CommonUtility.ShowMessage(sCaption, "ECM238", message, this._parentForm);
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The IF leg is validated first, so at most one leg's message appears.
        /// </summary>
        public bool ValidateInputtedInfor()
        {
            // + IF
            if (!ControlCommon.ValidateInputtedInfor())
            {
                return false;
            }

            // + Done
            if (!ValidateIfDone())
            {
                return false;
            }

            return true;
        }

        public void CalculateRateOrRatePip()
        {
            // Does nothing until Init has completed, because the DONE control has not been
            // initialized before then.
            if (!m_IsLoadComplete) return;

            ControlCommon.CalculateRateOrRatePip();

            // + DONE
            this.ctrlDoneRateAndPipDiff.UpdateBidAskRate(this._parentForm.GetBidAskRate(this.DoneSellBuyType, this.ExeConditionDone));
        }

        /// <summary>
        /// Reads colors and fonts from the theme singleton; it is called once, from the
        /// constructor.
        /// </summary>
        private void SetThemes()
        {
            this.BackColor = ThemeProperties.Instance().BackColorControl;
            labelIfTitle.ForeColor = ThemeProperties.Instance().ForeColorLabel;
            labelDoneTitle.ForeColor = ThemeProperties.Instance().ForeColorLabel;
            lblDoneExeConditionTitle.ForeColor = ThemeProperties.Instance().ForeColorLabel;
            lblDoneTrailTitle.ForeColor = ThemeProperties.Instance().ForeColorLabel;

            conditionLimitRadButton.ForeColor = ThemeProperties.Instance().ForeColorLabel;
            conditionStopLossRadButton.ForeColor = ThemeProperties.Instance().ForeColorLabel;
            conditionTrailRadButton.ForeColor = ThemeProperties.Instance().ForeColorLabel;
            conditionBidAskStopRadButton.ForeColor = ThemeProperties.Instance().ForeColorLabel;

            conditionLimitRadButton.Font = ThemeProperties.Instance().FontStyleControlRadioButton;
            conditionStopLossRadButton.Font = ThemeProperties.Instance().FontStyleControlRadioButton;
            conditionTrailRadButton.Font = ThemeProperties.Instance().FontStyleControlRadioButton;
            conditionBidAskStopRadButton.Font = ThemeProperties.Instance().FontStyleControlRadioButton;
            this.nudTrailWidth.Font = ThemeProperties.Instance().FontStyleControlRadioButton;
        }

        /// <summary>
        /// Stores the flag for ActiveToolTipOnControl and passes it on to the IF control.
        /// </summary>
        public override void Tooltip(bool enable)
        {
            base.Tooltip(enable);
            this._enableToolTip = enable;
            this.toolTipIFDONE.Active = enable;
            if (ControlCommon != null)
            {
                ControlCommon.Tooltip(enable);
            }
        }

        /// <summary>
        /// Stores the culture for later SetSellBuyLabel calls. It relabels titles and radio
        /// buttons, with order type names taken from Common.dicOrderType by code, and picks the
        /// bid/ask-stop caption from the DONE side. It finishes by rebuilding the trail presets in
        /// the new language.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);

            if (ControlCommon != null)
            {
                ControlCommon.ApplyLanguage(info);
            }

            this._culInfo = info;

            ResourceManager res = new ResourceManager(typeof(Order));
            labelIfTitle.Text = res.GetString("R_If", info);
            labelDoneTitle.Text = res.GetString("R_Done", info);
            lblDoneExeConditionTitle.Text = res.GetString("R_Exe_Condition", info);
            lblDoneTrailTitle.Text = res.GetString("R_Range", info);

            conditionLimitRadButton.Text = Common.dicOrderType[OrderTypeLimit];
            conditionStopLossRadButton.Text = Common.dicOrderType[OrderTypeStop];
            conditionTrailRadButton.Text = Common.dicOrderType[OrderTypeTrail];
            this.ctrlDoneRateAndPipDiff.ApplyLanguage(info);

            if (this.DoneSellBuyType == SellOrder)
            {
                conditionBidAskStopRadButton.Text = res.GetString("R_Sell_Bid_Stop", info);
            }
            else
            {
                conditionBidAskStopRadButton.Text = res.GetString("R_Buy_Bid_Stop", info);
            }

            InitInputSetting();
        }

        /// <summary>
        /// Passes the theme on to the base control and to the IF control.
        /// </summary>
        public override void ApplyTheme(int theme)
        {
            base.ApplyTheme(theme);

            if (ControlCommon != null)
            {
                ControlCommon.ApplyTheme(theme);
            }
        }

        /// <summary>
        /// Returns two entries: the IF entry from CtrlCommon first, then the DONE entry with sub id
        /// 10, the DONE side and the DONE condition.
        /// </summary>
        public List<OrderData> GetOrderData()
        {
            int decimalPlaces = 0;

            decimalPlaces = this._parentForm.CtrlCurrencyPairBox.GetDecimalPlaces();

            List<OrderData> orderDatas = new List<OrderData>();
            orderDatas.Add(ControlCommon.GetOrderData());

            OrderData orderData = new OrderData();
            orderData.OrderSubID = OrderSubTypeDone;
            orderData.SellBuyType = DoneSellBuyType;

            orderData.ExeCondition = ExeConditionDone;
            // In rate mode, the rate is formatted to the pair's decimal places and PipSpread is
            // null; in pip-difference mode, Rate is null and the pip difference is sent instead.
            // Trail sets only Trail, and a -1 condition sets none of the three.
            if (orderData.ExeCondition == OrderTypeLimit || orderData.ExeCondition == OrderTypeStop || orderData.ExeCondition == OrderTypeBidAsk)
            {
                var info = ctrlDoneRateAndPipDiff.GetInfo();
                if (info.CheckSpecRateValue)
                {
                    orderData.Rate = CommonUtility.FormatDecimalText(RateDone.ToString(), decimalPlaces);
                    orderData.PipSpread = null;
                }
                else
                {
                    orderData.Rate = null;
                    orderData.PipSpread = info.SpecRateDiff;
                }
            }
            else if (orderData.ExeCondition == OrderTypeTrail)
            {
                orderData.Trail = CommonUtility.FormatDecimalText(TrailWidthDone.ToString(), decimalPlaces);
            }

            orderData.ExpirationType = DoneExpiration;

            orderDatas.Add(orderData);

            return orderDatas;
        }

        // Reset the IF rate after an order has been sent
        public void ResetRate()
        {
            // Only the IF leg is reset; the DONE control keeps its values.
            if (m_CtrlCommon != null)
            {
                m_CtrlCommon.ResetRate();
            }
        }

        /// <summary>
        /// Accepts an edit only if the whole text matches strExpTrailWidth. A rejected edit
        /// restores the last accepted text and the caret saved on KeyDown. The restore re-enters
        /// this handler, but the text then equals strTempTrailWidth, so it is skipped. Example with
        /// 3 places: typing "12.3456" after "12.345" reverts to "12.345".
        /// </summary>
        private void TrailWidth_TextChanged(object sender, EventArgs e)
        {
            if (txtTempTrailWidth.Text != strTempTrailWidth)
            {
                string strCheck = ((TextBox)sender).Text;
                Regex rteTextBox = new Regex(strExpTrailWidth);
                if (!rteTextBox.IsMatch(strCheck))
                {
                    txtTempTrailWidth.Text = strTempTrailWidth;
                    txtTempTrailWidth.SelectionStart = this.startIndex;
                    return;
                }

                strTempTrailWidth = txtTempTrailWidth.Text;
                // Empty text matches the pattern; the numeric value is forced to 0 and the box
                // stays blank rather than showing 0.
                if (txtTempTrailWidth.Text == string.Empty)
                {
                    nudTrailWidth.Value = 0;
                    txtTempTrailWidth.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Runs before the key changes the text, so the caret position is the one from before the
        /// edit.
        /// </summary>
        private void nudTrailWidth_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempTrailWidth.SelectionStart;
        }

        /// <summary>
        /// Runs the setup once, because the Load event can fire again when the control is
        /// re-parented. Bid/ask-stop visibility comes from the parent form.
        /// </summary>
        private void IFDONE_Load(object sender, EventArgs e)
        {
            // + Check flag
            if (!m_IsLoadComplete)
            {
                // + Load data for UI
                Init();

                // + Add event
                AddEvent();

                this.conditionBidAskStopRadButton.Visible = this._parentForm.IsShowBidAskStop;
            }
        }

        /// <summary>
        /// CheckedChanged fires for both the button that was unchecked and the one that was
        /// checked; only the checked one does the work. Limit and stop-type choices show the rate
        /// panel and tell the DONE control the new type, while trail shows the trail panel. Rate,
        /// bid/ask rate, pip and profit/loss are then recomputed in that order, inside one
        /// suspended layout pass.
        /// </summary>
        private void conditionRadButton_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                SuspendLayout();

                this.panelLimitStopLoss.Visible = this.conditionLimitRadButton.Checked || this.conditionStopLossRadButton.Checked || this.conditionBidAskStopRadButton.Checked;
                this.panelTrail.Visible = this.conditionTrailRadButton.Checked;

                // Only the first preset button is toggled here; the other two keep their enabled
                // state.
                this.btnDoneTrailValue_1.Enabled = this.conditionTrailRadButton.Checked;

                if (this.conditionLimitRadButton.Checked)
                {
                    this.ctrlDoneRateAndPipDiff.UpdateExecutionCondition(OrderTypeLimit);
                }
                else if (this.conditionStopLossRadButton.Checked)
                {
                    this.ctrlDoneRateAndPipDiff.UpdateExecutionCondition(OrderTypeStop);
                }
                else if (this.conditionBidAskStopRadButton.Checked)
                {
                    this.ctrlDoneRateAndPipDiff.UpdateExecutionCondition(OrderTypeBidAsk);
                }

                this.SetValueRateDone();
                this.ctrlDoneRateAndPipDiff.UpdateBidAskRate(this._parentForm.GetBidAskRate(this.DoneSellBuyType, this.ExeConditionDone));
                this.ctrlDoneRateAndPipDiff.CalculateRateByPip();
                this.ctrlDoneRateAndPipDiff.CaculateExpectedProfitLoss();

                ResumeLayout();
            }
        }

        /// <summary>
        /// Menu items hold integer step counts in units of the last decimal place. Example with
        /// DecimalPlaceFormat 3, Value 1.200 and item "50": 1.200 + 50 × 0.001 = 1.250, capped at
        /// Maximum. A non-numeric item sets the value to 0 and leaves the menu to close on its own.
        /// </summary>
        private void ctmnsTrailList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int intVal;
            //kiểm tra có phải là số không? Nếu không phải là số thì set giá thành 0
            if (int.TryParse(e.ClickedItem.Text, out intVal))
            {
                decimal tenXDecimalPlaces = ((decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat));
                //nếu trailWidth.Maximum nhỏ hơn (giá trị hiện có của control + intVal * tenXDecimalPlaces) thì set lại giá trị trailWidth.Maximum
                if (nudTrailWidth.Maximum < nudTrailWidth.Value + intVal * tenXDecimalPlaces)
                {
                    nudTrailWidth.Value = nudTrailWidth.Maximum;
                }
                else //ngược lại thì set giá trị hiện có của control + intVal * tenXDecimalPlaces
                {
                    nudTrailWidth.Value = nudTrailWidth.Value + intVal * tenXDecimalPlaces;
                }
                ctmnsTrailList.Close();
                ctmnsTrailList.Visible = false;
                return;
            }
            else
            {
                nudTrailWidth.Value = 0;
            }
        }

        /// <summary>
        /// Opens the trail menu 15 pixels right of the click point on the extend button. The event
        /// arguments are cast to MouseEventArgs for that point, so this expects a mouse click.
        /// </summary>
        private void btnTrailValueExtend_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                ctmnsTrailList.Show(btnDoneTrailValue_Extend, ((MouseEventArgs)e).X + 15, ((MouseEventArgs)e).Y);
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// Shared by the three preset buttons; each button's text is the step count, applied as in
        /// the menu handler and capped at Maximum. Non-numeric text clears both the value and the
        /// box.
        /// </summary>
        private void btTrailValue_Click(object sender, EventArgs e)
        {
            int intVal;
            if (int.TryParse(((PCButton)sender).Text, out intVal))
            {
                decimal tenXDecimalPlaces = ((decimal)Math.Pow(10, -nudTrailWidth.DecimalPlaceFormat));
                if (nudTrailWidth.Maximum < nudTrailWidth.Value + intVal * tenXDecimalPlaces)
                {
                    nudTrailWidth.Value = nudTrailWidth.Maximum;
                }
                else
                {
                    nudTrailWidth.Value = nudTrailWidth.Value + intVal * tenXDecimalPlaces;
                }
            }
            else
            {
                nudTrailWidth.Value = 0;
                txtTempTrailWidth.Text = "";
            }
        }

        /// <summary>
        /// Clears the auto-close flag after a menu opened by the extend button closes.
        /// </summary>
        private void ctmnsTrailList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed)
            {
                m_IsAutoClose = false;
            }
        }

        /// <summary>
        /// Preset button captions and menu items are set up by CommonUtility in the parent's
        /// culture, and then the DONE control's own inputs are set up.
        /// </summary>
        public void InitInputSetting()
        {
            CommonUtility.SetupTrailButtons(this.btnDoneTrailValue_1, this.btnDoneTrailValue_2, this.btnDoneTrailValue_3, this.btnDoneTrailValue_Extend, this.ctmnsTrailList, this._parentForm.Culture);

            if (ctrlDoneRateAndPipDiff != null)
            {
                ctrlDoneRateAndPipDiff.InitInputSetting();
            }
        }

        public void UpdateLotNumber(decimal _lotNumber)
        {
            ctrlDoneRateAndPipDiff.UpdateLotNumber(_lotNumber);
        }

        public void CaculateExpectedProfitLoss()
        {
            ctrlDoneRateAndPipDiff.CaculateExpectedProfitLoss();
        }

        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawControlBorder(sender, e);
        }

        /// <summary>
        /// Draws a top line at y = 1 and another 2 pixels above panelDone, which separates the IF
        /// part from the DONE part.
        /// </summary>
        private void flPanelContainer_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawTopLine(flPanelContainer, e, 1);
            if (panelDone != null)
            {
                FormHelper.DrawTopLine(flPanelContainer, e, panelDone.Location.Y - 2);
            }
        }

        /// <summary>
        /// Computes a default DONE rate from the IF rate and the master default pip, converted to
        /// price with 10 raised to the decimal places. It returns 0 when the symbol is not in the
        /// master list, when the pip does not parse, or when the DONE condition is trail.
        /// </summary>
        private decimal SetRateDoneDefaults()
        {
            string selectedSymbolCode = this._parentForm.SymbolCode;
            CURRENCYPAIR cur = null;
            int indexFound = CurencyPairs.Instance().Master.FindIndex(
                delegate (CURRENCYPAIR curTemp) { return curTemp.SymbolCode == selectedSymbolCode; });

            if (indexFound >= 0)
            {
                cur = CurencyPairs.Instance().Master[indexFound];
            }

            decimal valueRate = 0;
            int folderIndex = this._parentForm.CtrlCurrencyPairBox.GetDecimalPlaces();
            decimal ifRate = ControlCommon.SpecRateValue;
            decimal pip = 0;

            if (cur != null)
            {
                // A buy DONE puts the limit below and the stop above the IF rate, and a sell DONE
                // does the opposite. Example with 3 places: IF 110.500, buy limit, LimitPip "50"
                // gives 110.500 − 50/1000 = 110.450.
                if (BuyOrder == this.DoneSellBuyType)
                {
                    if (ExeConditionDone == OrderTypeLimit)
                    {
                        if (decimal.TryParse(cur.LimitPip, out pip))
                        {
                            valueRate = ifRate - (pip / decimal.Parse(string.Format(Math.Pow(10, folderIndex).ToString(), CultureInfo.InvariantCulture)));
                        }
                    }
                    else if (ExeConditionDone == OrderTypeStop || ExeConditionDone == OrderTypeBidAsk)
                    {
                        if (decimal.TryParse(cur.StopPip, out pip))
                        {
                            valueRate = ifRate + (pip / decimal.Parse(string.Format(Math.Pow(10, folderIndex).ToString(), CultureInfo.InvariantCulture)));
                        }
                    }
                }
                else if (SellOrder == this.DoneSellBuyType)
                {
                    if (ExeConditionDone == OrderTypeLimit)
                    {
                        if (decimal.TryParse(cur.LimitPip, out pip))
                        {
                            valueRate = ifRate + (pip / decimal.Parse(string.Format(Math.Pow(10, folderIndex).ToString(), CultureInfo.InvariantCulture)));
                        }
                    }
                    else if (ExeConditionDone == OrderTypeStop || ExeConditionDone == OrderTypeBidAsk)
                    {
                        if (decimal.TryParse(cur.StopPip, out pip))
                        {
                            valueRate = ifRate - (pip / decimal.Parse(string.Format(Math.Pow(10, folderIndex).ToString(), CultureInfo.InvariantCulture)));
                        }
                    }
                }
            }
            return valueRate;
        }

        /// <summary>
        /// Disposes the designer container, which holds the tooltip created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a top-down flow panel stacks the IF title, the IF host, the DONE header
        /// with the radio buttons, the rate panel and the trail panel. All four radio buttons share
        /// one CheckedChanged handler, and the three preset buttons share one Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flPanelContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.labelIfTitle = new System.Windows.Forms.Label();
            this.panelIfContainer = new Penguin.Controls.CustomControl.CustomPanel();
            this.panelDone = new Penguin.Controls.CustomControl.CustomPanel();
            this.pictureBoxSellBuyDone = new System.Windows.Forms.PictureBox();
            this.labelDoneTitle = new System.Windows.Forms.Label();
            this.conditionFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.conditionLimitRadButton = new CustomRadioButton();
            this.conditionStopLossRadButton = new CustomRadioButton();
            this.conditionTrailRadButton = new CustomRadioButton();
            this.conditionBidAskStopRadButton = new CustomRadioButton();
            this.lblDoneExeConditionTitle = new System.Windows.Forms.Label();
            this.panelLimitStopLoss = new Penguin.Controls.CustomControl.CustomPanel();
            this.ctrlDoneRateAndPipDiff = new RateAndPipDiff();
            this.panelTrail = new Penguin.Controls.CustomControl.CustomPanel();
            this.lblDoneTrailTitle = new System.Windows.Forms.Label();
            this.nudTrailWidth = new Penguin.Controls.Components.PCNumericUpDown();
            this.btnDoneTrailValue_1 = new Penguin.Controls.Components.PCButton();
            this.btnDoneTrailValue_3 = new Penguin.Controls.Components.PCButton();
            this.btnDoneTrailValue_2 = new Penguin.Controls.Components.PCButton();
            this.btnDoneTrailValue_Extend = new Penguin.Controls.Components.PCCircleButton();
            this.ctmnsTrailList = new System.Windows.Forms.ContextMenuStrip();
            this.toolTipIFDONE = new System.Windows.Forms.ToolTip(this.components);
            this.flPanelContainer.SuspendLayout();
            this.panelDone.SuspendLayout();
            this.conditionFlowPanel.SuspendLayout();
            this.panelLimitStopLoss.SuspendLayout();
            this.panelTrail.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctmnsTrailList
            // 
            this.ctmnsTrailList.Name = "ctmnsTrailList";
            this.ctmnsTrailList.Size = new System.Drawing.Size(61, 4);
            this.ctmnsTrailList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctmnsTrailList_ItemClicked);
            this.ctmnsTrailList.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ctmnsTrailList_Closed);
            // 
            // flPanelContainer
            // 
            this.flPanelContainer.AutoSize = true;
            this.flPanelContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flPanelContainer.Controls.Add(this.labelIfTitle);
            this.flPanelContainer.Controls.Add(this.panelIfContainer);
            this.flPanelContainer.Controls.Add(this.panelDone);
            this.flPanelContainer.Controls.Add(this.panelLimitStopLoss);
            this.flPanelContainer.Controls.Add(this.panelTrail);
            this.flPanelContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flPanelContainer.Location = new System.Drawing.Point(0, 0);
            this.flPanelContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flPanelContainer.Name = "flPanelContainer";
            this.flPanelContainer.Size = new System.Drawing.Size(300, 226);
            this.flPanelContainer.TabIndex = 0;
            this.flPanelContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.flPanelContainer_Paint);
            // 
            // labelIfTitle
            // 
            this.labelIfTitle.AutoSize = true;
            this.labelIfTitle.Location = new System.Drawing.Point(3, 6);
            this.labelIfTitle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelIfTitle.Name = "labelIfTitle";
            this.labelIfTitle.Padding = new System.Windows.Forms.Padding(3);
            this.labelIfTitle.Size = new System.Drawing.Size(78, 23);
            this.labelIfTitle.TabIndex = 69;
            this.labelIfTitle.Text = "labelIfTitle";
            // 
            // panelIfContainer
            // 
            this.panelIfContainer.Location = new System.Drawing.Point(0, 32);
            this.panelIfContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelIfContainer.MinimumSize = new System.Drawing.Size(300, 0);
            this.panelIfContainer.Name = "panelIfContainer";
            this.panelIfContainer.Size = new System.Drawing.Size(300, 25);
            this.panelIfContainer.TabIndex = 1;
            // 
            // panelDone
            // 
            this.panelDone.AutoSize = true;
            this.panelDone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDone.Controls.Add(this.pictureBoxSellBuyDone);
            this.panelDone.Controls.Add(this.labelDoneTitle);
            this.panelDone.Controls.Add(this.conditionFlowPanel);
            this.panelDone.Controls.Add(this.lblDoneExeConditionTitle);
            this.panelDone.Location = new System.Drawing.Point(0, 63);
            this.panelDone.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panelDone.Name = "panelDone";
            this.panelDone.Size = new System.Drawing.Size(265, 63);
            this.panelDone.TabIndex = 2;
            // 
            // pictureBoxSellBuyDone
            // 
            this.pictureBoxSellBuyDone.Location = new System.Drawing.Point(76, 3);
            this.pictureBoxSellBuyDone.Name = "pictureBoxSellBuyDone";
            this.pictureBoxSellBuyDone.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxSellBuyDone.TabIndex = 69;
            this.pictureBoxSellBuyDone.TabStop = false;
            // 
            // labelDoneTitle
            // 
            this.labelDoneTitle.AutoSize = true;
            this.labelDoneTitle.Location = new System.Drawing.Point(3, 3);
            this.labelDoneTitle.Name = "labelDoneTitle";
            this.labelDoneTitle.Padding = new System.Windows.Forms.Padding(3);
            this.labelDoneTitle.Size = new System.Drawing.Size(105, 23);
            this.labelDoneTitle.TabIndex = 68;
            this.labelDoneTitle.Text = "labelDoneTitle";
            // 
            // conditionFlowPanel
            // 
            this.conditionFlowPanel.AutoSize = true;
            this.conditionFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.conditionFlowPanel.Controls.Add(this.conditionLimitRadButton);
            this.conditionFlowPanel.Controls.Add(this.conditionStopLossRadButton);
            this.conditionFlowPanel.Controls.Add(this.conditionTrailRadButton);
            this.conditionFlowPanel.Controls.Add(this.conditionBidAskStopRadButton);
            this.conditionFlowPanel.Location = new System.Drawing.Point(76, 26);
            this.conditionFlowPanel.Margin = new System.Windows.Forms.Padding(1);
            this.conditionFlowPanel.MaximumSize = new System.Drawing.Size(200, 99);
            this.conditionFlowPanel.Name = "conditionFlowPanel";
            this.conditionFlowPanel.Size = new System.Drawing.Size(188, 36);
            this.conditionFlowPanel.TabIndex = 104;
            this.conditionFlowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // conditionLimitRadButton
            // 
            this.conditionLimitRadButton.AutoSize = true;
            this.conditionLimitRadButton.DisableForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.conditionLimitRadButton.Location = new System.Drawing.Point(3, 1);
            this.conditionLimitRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionLimitRadButton.Name = "conditionLimitRadButton";
            this.conditionLimitRadButton.Size = new System.Drawing.Size(48, 16);
            this.conditionLimitRadButton.TabIndex = 6;
            this.conditionLimitRadButton.Text = "";
            this.conditionLimitRadButton.UseVisualStyleBackColor = true;
            this.conditionLimitRadButton.CheckedChanged += new System.EventHandler(this.conditionRadButton_CheckedChanged);
            // 
            // conditionStopLossRadButton
            // 
            this.conditionStopLossRadButton.AutoSize = true;
            this.conditionStopLossRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.conditionStopLossRadButton.Location = new System.Drawing.Point(57, 1);
            this.conditionStopLossRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionStopLossRadButton.Name = "conditionStopLossRadButton";
            this.conditionStopLossRadButton.Size = new System.Drawing.Size(76, 16);
            this.conditionStopLossRadButton.TabIndex = 7;
            this.conditionStopLossRadButton.Text = "";
            this.conditionStopLossRadButton.UseVisualStyleBackColor = true;
            this.conditionStopLossRadButton.CheckedChanged += new System.EventHandler(this.conditionRadButton_CheckedChanged);
            // 
            // conditionTrailRadButton
            // 
            this.conditionTrailRadButton.AutoSize = true;
            this.conditionTrailRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.conditionTrailRadButton.Location = new System.Drawing.Point(139, 1);
            this.conditionTrailRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionTrailRadButton.Name = "conditionTrailRadButton";
            this.conditionTrailRadButton.Size = new System.Drawing.Size(46, 16);
            this.conditionTrailRadButton.TabIndex = 8;
            this.conditionTrailRadButton.Text = "";
            this.conditionTrailRadButton.UseVisualStyleBackColor = true;
            this.conditionTrailRadButton.CheckedChanged += new System.EventHandler(this.conditionRadButton_CheckedChanged);
            // 
            // conditionBidAskStopRadButton
            // 
            this.conditionBidAskStopRadButton.AutoSize = true;
            this.conditionBidAskStopRadButton.DisableForeColor = System.Drawing.Color.Empty;
            this.conditionBidAskStopRadButton.Location = new System.Drawing.Point(3, 19);
            this.conditionBidAskStopRadButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.conditionBidAskStopRadButton.Name = "conditionBidAskStopRadButton";
            this.conditionBidAskStopRadButton.Size = new System.Drawing.Size(117, 16);
            this.conditionBidAskStopRadButton.TabIndex = 9;
            this.conditionBidAskStopRadButton.Text = "";
            this.conditionBidAskStopRadButton.UseVisualStyleBackColor = true;
            this.conditionBidAskStopRadButton.CheckedChanged += new System.EventHandler(this.conditionRadButton_CheckedChanged);
            // 
            // lblDoneExeConditionTitle
            // 
            this.lblDoneExeConditionTitle.AutoSize = true;
            this.lblDoneExeConditionTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDoneExeConditionTitle.Location = new System.Drawing.Point(3, 26);
            this.lblDoneExeConditionTitle.Name = "lblDoneExeConditionTitle";
            this.lblDoneExeConditionTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblDoneExeConditionTitle.Size = new System.Drawing.Size(96, 23);
            this.lblDoneExeConditionTitle.TabIndex = 59;
            this.lblDoneExeConditionTitle.Text = "";
            this.lblDoneExeConditionTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // panelLimitStopLoss
            // 
            this.panelLimitStopLoss.AutoSize = true;
            this.panelLimitStopLoss.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLimitStopLoss.Controls.Add(this.ctrlDoneRateAndPipDiff);
            this.panelLimitStopLoss.Location = new System.Drawing.Point(0, 126);
            this.panelLimitStopLoss.Margin = new System.Windows.Forms.Padding(0);
            this.panelLimitStopLoss.Name = "panelLimitStopLoss";
            this.panelLimitStopLoss.Size = new System.Drawing.Size(300, 74);
            this.panelLimitStopLoss.TabIndex = 109;
            // 
            // ctrlDoneRateAndPipDiff
            // 
            this.ctrlDoneRateAndPipDiff.AutoSize = true;
            this.ctrlDoneRateAndPipDiff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlDoneRateAndPipDiff.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlDoneRateAndPipDiff.Location = new System.Drawing.Point(0, 0);
            this.ctrlDoneRateAndPipDiff.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDoneRateAndPipDiff.Name = "ctrlDoneRateAndPipDiff";
            this.ctrlDoneRateAndPipDiff.PreventUpdate = false;
            this.ctrlDoneRateAndPipDiff.Size = new System.Drawing.Size(300, 65);
            this.ctrlDoneRateAndPipDiff.TabIndex = 0;
            // 
            // panelTrail
            // 
            this.panelTrail.Controls.Add(this.lblDoneTrailTitle);
            this.panelTrail.Controls.Add(this.nudTrailWidth);
            this.panelTrail.Controls.Add(this.btnDoneTrailValue_1);
            this.panelTrail.Controls.Add(this.btnDoneTrailValue_3);
            this.panelTrail.Controls.Add(this.btnDoneTrailValue_2);
            this.panelTrail.Controls.Add(this.btnDoneTrailValue_Extend);
            this.panelTrail.Location = new System.Drawing.Point(0, 200);
            this.panelTrail.Margin = new System.Windows.Forms.Padding(0);
            this.panelTrail.Name = "panelTrail";
            this.panelTrail.Size = new System.Drawing.Size(300, 26);
            this.panelTrail.TabIndex = 0;
            // 
            // lblDoneTrailTitle
            // 
            this.lblDoneTrailTitle.AutoSize = true;
            this.lblDoneTrailTitle.Location = new System.Drawing.Point(3, 4);
            this.lblDoneTrailTitle.Name = "lblDoneTrailTitle";
            this.lblDoneTrailTitle.Padding = new System.Windows.Forms.Padding(3);
            this.lblDoneTrailTitle.Size = new System.Drawing.Size(76, 23);
            this.lblDoneTrailTitle.TabIndex = 67;
            this.lblDoneTrailTitle.Text = "";
            this.lblDoneTrailTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlBorder_Paint);
            // 
            // nudTrailWidth
            // 
            this.nudTrailWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudTrailWidth.DecimalPlaceFormat = 0;
            this.nudTrailWidth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudTrailWidth.Location = new System.Drawing.Point(76, 3);
            this.nudTrailWidth.Maximum = 999999999M;
            this.nudTrailWidth.Name = "nudTrailWidth";
            this.nudTrailWidth.NeedToResetValueWhenTextEmpty = true;
            this.nudTrailWidth.Size = new System.Drawing.Size(60, 22);
            this.nudTrailWidth.TabIndex = 1;
            this.nudTrailWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTrailWidth.Value = 0M;
            this.nudTrailWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudTrailWidth_KeyDown);
            // 
            // btnDoneTrailValue_1
            // 
            this.btnDoneTrailValue_1.BackColor = System.Drawing.Color.Transparent;
            this.btnDoneTrailValue_1.Location = new System.Drawing.Point(138, 3);
            this.btnDoneTrailValue_1.Name = "btnDoneTrailValue_1";
            this.btnDoneTrailValue_1.ReadOnly = false;
            this.btnDoneTrailValue_1.Size = new System.Drawing.Size(44, 20);
            this.btnDoneTrailValue_1.TabIndex = 109;
            this.btnDoneTrailValue_1.Text = "";
            this.btnDoneTrailValue_1.UseVisualStyleBackColor = true;
            this.btnDoneTrailValue_1.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // btnDoneTrailValue_3
            // 
            this.btnDoneTrailValue_3.BackColor = System.Drawing.Color.Transparent;
            this.btnDoneTrailValue_3.Location = new System.Drawing.Point(226, 3);
            this.btnDoneTrailValue_3.Name = "btnDoneTrailValue_3";
            this.btnDoneTrailValue_3.ReadOnly = false;
            this.btnDoneTrailValue_3.Size = new System.Drawing.Size(44, 20);
            this.btnDoneTrailValue_3.TabIndex = 111;
            this.btnDoneTrailValue_3.Text = "";
            this.btnDoneTrailValue_3.UseVisualStyleBackColor = true;
            this.btnDoneTrailValue_3.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // btnDoneTrailValue_Extend
            // 
            this.btnDoneTrailValue_Extend.BackColor = System.Drawing.Color.Transparent;
            this.btnDoneTrailValue_Extend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDoneTrailValue_Extend.Location = new System.Drawing.Point(272, 6);
            this.btnDoneTrailValue_Extend.Name = "btnDoneTrailValue_Extend";
            this.btnDoneTrailValue_Extend.ReadOnly = false;
            this.btnDoneTrailValue_Extend.Size = new System.Drawing.Size(14, 15);
            this.btnDoneTrailValue_Extend.TabIndex = 112;
            this.btnDoneTrailValue_Extend.TabStop = false;
            this.btnDoneTrailValue_Extend.Text = null;
            this.btnDoneTrailValue_Extend.UseVisualStyleBackColor = false;
            this.btnDoneTrailValue_Extend.Click += new System.EventHandler(this.btnTrailValueExtend_Click);
            // 
            // btnDoneTrailValue_2
            // 
            this.btnDoneTrailValue_2.BackColor = System.Drawing.Color.Transparent;
            this.btnDoneTrailValue_2.Location = new System.Drawing.Point(182, 3);
            this.btnDoneTrailValue_2.Name = "btnDoneTrailValue_2";
            this.btnDoneTrailValue_2.ReadOnly = false;
            this.btnDoneTrailValue_2.Size = new System.Drawing.Size(44, 20);
            this.btnDoneTrailValue_2.TabIndex = 110;
            this.btnDoneTrailValue_2.Text = "";
            this.btnDoneTrailValue_2.UseVisualStyleBackColor = true;
            this.btnDoneTrailValue_2.Click += new System.EventHandler(this.btTrailValue_Click);
            // 
            // toolTipIFDONE
            // 
            this.toolTipIFDONE.ShowAlways = true;
            // 
            // IFDONE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flPanelContainer);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IFDONE";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.Size = new System.Drawing.Size(300, 226);
            this.Load += new System.EventHandler(this.IFDONE_Load);
            this.flPanelContainer.ResumeLayout(false);
            this.flPanelContainer.PerformLayout();
            this.panelDone.ResumeLayout(false);
            this.panelDone.PerformLayout();
            this.conditionFlowPanel.ResumeLayout(false);
            this.conditionFlowPanel.PerformLayout();
            this.panelLimitStopLoss.ResumeLayout(false);
            this.panelLimitStopLoss.PerformLayout();
            this.panelTrail.ResumeLayout(false);
            this.panelTrail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
