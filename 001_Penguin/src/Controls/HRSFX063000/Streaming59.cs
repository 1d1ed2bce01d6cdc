/*
 * Shows a streaming order panel with two quote tiles: the bid on the sell tile and the ask on the
 * buy tile. It also has numeric inputs for allowed slip and, optionally, accept spread. The
 * constructor subscribes to the static Raw.UpdateRate event and starts a colour-animation timer.
 * Load runs Init once, which fills the inputs from the currency-pair master and shows the current
 * quote. Each rate tick flashes the tile whose price moved and sets a countdown that the timer
 * fades back to the theme colours. A left click on the one enabled tile copies that tile's quote
 * into OrderPrice, SeqNumber and CalcTime, then calls the parent form's ProccessOrder, which can
 * call ValidateInputtedInfor.
 */
#region Using Directives

using System;
using System.Web;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Resources;
using System.Globalization;
using System.Text.RegularExpressions;

using Penguin.Data;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data;
using PenguinWin2Activator = Penguin.AppCode.ThemeManager;
using Penguin.Languages;
using Penguin.Forms;

#endregion

namespace Penguin.Controls.HRSFX063000
{
    /// <summary>
    /// Order Type 5 & 9 (STREAMING) -> Type 5 Order - UI
    /// </summary>
    public partial class Streaming59 : ControlOrder
    {
        #region private variants

        /// <summary>
        /// Inner TextBox of nudAllowedSplit (its Controls[1]), watched directly so each edit can be
        /// checked against a regex before it is kept.
        /// </summary>
        private TextBox txtTempAllowedSplit;
        /// <summary>
        /// Last allowed-slip text that passed the regex; a rejected edit is rolled back to it, and
        /// ValidateInputtedInfor treats an empty snapshot as missing input.
        /// </summary>
        private string strTempAllowedSplit;
        /// <summary>
        /// Regex pattern for allowed-slip input, built in the constructor with the digit
        /// placeholder replaced by 9.
        /// </summary>
        private string strExpAllowedSplip;

        /// <summary>
        /// Inner TextBox of nudAcceptSpread, handled the same way as txtTempAllowedSplit.
        /// </summary>
        private TextBox txtTempAcceptSpread;
        /// <summary>
        /// Last accepted accept-spread text, used for rollback the same way as strTempAllowedSplit.
        /// </summary>
        private string strTempAcceptSpread;
        private string strExpAcceptSpread;

        /// <summary>
        /// Caret position saved on KeyDown, so a rejected edit puts the caret back where it was.
        /// </summary>
        private int startIndex;

        /// <summary>
        /// Latest parsed bid and ask, updated on every tick and on every UpdateBidAskRate call.
        /// </summary>
        private decimal m_ValueSellNow;
        private decimal m_ValueBuyNow;

        /// <summary>
        /// Side this panel trades: 1 enables only the buy tile (currencyControl2), 2 enables only
        /// the sell tile (currencyControl1); the constructor maps a position type of 2 to 1 and
        /// anything else to 2.
        /// </summary>
        private int m_SellBuyType;
        /// <summary>
        /// Quote captured by the last accepted tile click, read by the parent through OrderPrice,
        /// SeqNumber and CalcTime.
        /// </summary>
        private decimal m_OrderPrice;
        private string m_SeqNumber;
        private string m_CalcTime;

        // color
        private Color ColorBgDown;
        /// <summary>
        /// Theme colours loaded by initDefaultColors; the Bg pair drives the flash gradient and the
        /// general pair is the resting look.
        /// </summary>
        private Color ColorBgUp;
        private Color TextColorDown;
        private Color TextColorUp;
        private Color ColorBackground;
        private Color TextColor;

        /// <summary>
        /// Set at the end of Init so a later Load event does not initialise the panel a second
        /// time.
        /// </summary>
        private bool m_IsLoadComplete;

        /// <summary>
        /// Flash countdowns: OnTickData sets +6 on a rise or -6 on a fall, and each timer tick
        /// moves the value one step toward 0.
        /// </summary>
        private int arrowBid;
        private int arrowAsk;

        /// <summary>
        /// Previous bid and ask; OnTickData compares against them to decide the flash direction,
        /// and ValidateInputtedInfor uses them for the spread check.
        /// </summary>
        private decimal m_lastBidRate;
        private decimal m_lastAskRate;
        private Timer _animationTimer;

        /// <summary>
        /// 許容値幅表示フラグ
        /// </summary>
        private bool isShowAcceptSpread;

        /// <summary>
        /// Owning form; it supplies the selected currency pair, the culture for messages, and
        /// ProccessOrder.
        /// </summary>
        private Penguin.Forms.HRSFX063000 _parentForm;
        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// 許容スリップ
        /// </summary>
        public string StrAllowedSplit
        {
            // Returns the numeric value, not the typed text, so a blank box reads as "0";
            // validation relies on strTempAllowedSplit for the blank case.
            get { return nudAllowedSplit.Value.ToString(); }
        }

        /// <summary>
        /// 許容値幅
        /// </summary>
        public string StrAcceptSpread
        {
            get
            {
                // Returns null while the accept-spread panel is hidden, so callers can tell "not
                // used" from an entered value.
                if (isShowAcceptSpread)
                {
                    return this.txtTempAcceptSpread.Text;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 注文レート
        /// </summary>
        public decimal OrderPrice
        {
            get { return m_OrderPrice; }
        }

        /// <summary>
        /// タイムスタンプ情報
        /// </summary>
        public string SeqNumber
        {
            get { return m_SeqNumber; }
        }

        /// <summary>
        /// タイムスタンプ情報（時刻）
        /// </summary>
        public string CalcTime
        {
            get { return m_CalcTime; }
        }
        #endregion

        #region Construct
        public Streaming59(int positionSellBuyType, Penguin.Forms.HRSFX063000 parentForm)
        {
            this._parentForm = parentForm;
            // The tradable tile is the opposite side to the position being closed: position type 2
            // gives side 1 (buy), any other value gives side 2 (sell).
            if (positionSellBuyType == 2)
            {
                this.m_SellBuyType = 1;
            }
            else
            {
                this.m_SellBuyType = 2;
            }

            // Must run before the next lines, which read the designer-created currency controls
            // and numeric up-downs.
            InitializeComponent();

            this.initDefaultColors();

            // Controls[1] of each PCNumericUpDown is taken to be its edit TextBox; the casts throw
            // if the child order differs.
            this.txtTempAllowedSplit = (TextBox)this.nudAllowedSplit.Controls[1];
            this.txtTempAcceptSpread = (TextBox)this.nudAcceptSpread.Controls[1];

            // Both input patterns allow up to 9 digits, matching the designer Maximum of
            // 999999999.
            int numberInputDigit = 9;
            this.strExpAllowedSplip =
                CommonConstants.NumericWithArbitraryDigits
                .Replace(CommonConstants.rpDigit, numberInputDigit.ToString());
            this.txtTempAllowedSplit.TextChanged += this.txtTempAllowedSplit_TextChanged;

            this.strExpAcceptSpread =
                CommonConstants.NumericWithArbitraryDigits
                .Replace(CommonConstants.rpDigit, numberInputDigit.ToString()); ;
            this.txtTempAcceptSpread.TextChanged += this.txtTempAcceptSpread_TextChanged;

            // Raw.UpdateRate is static, so the event holds this instance until
            // Streaming59_Disposed removes the handler.
            Raw.UpdateRate += Raw_UpdateRate;
            this._animationTimer = new Timer();
            // The tick interval comes from the theme, so one fade step (see AnimationAction_Tick)
            // lasts one interval.
            this._animationTimer.Interval = PenguinWin2Activator.Instance().AnimationInterval;
            this._animationTimer.Tick += AnimationAction_Tick;
            this._animationTimer.Start();
            this.Disposed += Streaming59_Disposed;
        }

        /// <summary>
        /// Stops the timer and removes the static rate handler; otherwise ticks and rate updates
        /// would keep arriving on a disposed control and keep it reachable.
        /// </summary>
        private void Streaming59_Disposed(object sender, EventArgs e)
        {
            if (this._animationTimer != null)
            {
                this._animationTimer.Stop();
                this._animationTimer.Dispose();
            }
            Raw.UpdateRate -= Raw_UpdateRate;
        }
        #endregion

        #region Method
        // COLOR_ANIMATION
        private void AnimationAction_Tick(object sender, EventArgs e)
        {

            // Each tick advances both countdowns one step; while a countdown is non-zero its tile
            // gets a gradient colour, and once it reaches zero the tile returns to the theme
            // colours. Example: after a bid rise (arrowBid = 6), ticks one to five paint gradient
            // steps 6 down to 2, and tick six returns 0 and resets the tile. The Reset and Update
            // methods repaint only when a colour actually changes, so idle ticks draw nothing.
            try
            {
                Color colorArrow;
                arrowBid = this.ArrowColor(arrowBid, this.ColorBackground, out colorArrow);
                if (arrowBid != 0)
                {
                    this.UpdateCurrencySellColor(colorArrow, arrowBid > 0 ? this.TextColorUp : this.TextColorDown);
                }
                else if (arrowBid == 0)
                {
                    this.ResetCurrencySellColor();
                }
                Color colorArrow2;
                arrowAsk = this.ArrowColor(arrowAsk, this.ColorBackground, out colorArrow2);
                if (arrowAsk != 0)
                {
                    this.UpdateCurrencyBuyColor(colorArrow2,
                        arrowAsk > 0 ? TextColorUp : TextColorDown);
                }
                else if (arrowAsk == 0)
                {
                    this.ResetCurrencyBuyColor();
                }
            }
            catch (Exception exp)
            {
                // Errors in the animation are written to the console and swallowed, so the timer
                // keeps running.
                Console.WriteLine(exp.StackTrace);
            }
        }

        //init default color
        public void initDefaultColors()
        {
            // Reads the current theme, then asks both tiles to reload their own defaults and
            // repaint; call again after a theme change.
            this.ColorBgUp = ColorSetting.CurrentThemeSetting.SOIncreasedValueBackgroundColor;
            this.ColorBgDown = ColorSetting.CurrentThemeSetting.SODecreasedValueBackgroundColor;
            this.TextColorDown = ColorSetting.CurrentThemeSetting.SODecreasedValueTextColor;
            this.TextColorUp = ColorSetting.CurrentThemeSetting.SOIncreasedValueTextColor;
            this.ColorBackground = ColorSetting.CurrentThemeSetting.SOGeneralBackgroundColor;
            this.TextColor = ColorSetting.CurrentThemeSetting.SOGeneralTextColor;

            this.currencyControl1.initDefaultColors();
            this.currencyControl1.Invalidate();

            this.currencyControl2.initDefaultColors();
            this.currencyControl2.Invalidate();
        }

        private void Raw_UpdateRate(object sender, TranferEvent e)
        {
            // The event is shared by every subscriber, so only quotes for this panel's symbol
            // (m_MarketCondition from the base class) are forwarded.
            if (e.Current.MarketCondition.SymbolCode.Equals(m_MarketCondition.SymbolCode))
            {
                this.OnTickData(
                    e.Current.PriceQuotation.BidRate,
                    e.Current.PriceQuotation.AskRate,
                    e.Current.PriceQuotation.Seq,
                    e.Current.PriceQuotation.CalcTime);
            }
        }

        /// <summary>
        /// ArrowColor
        /// </summary>
        /// <param name="arrow"></param>
        /// <param name="backgroundColor"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        private int ArrowColor(int arrow, Color backgroundColor, out Color color)
        {
            // Returns the countdown one step closer to 0 and outputs the gradient colour for its
            // current value; at 0 it returns 0 and outputs an empty Color, which the caller
            // ignores because it resets instead.
            color = new Color();
            if (arrow > 0)
            {
                color = CommonUtility.GetGradientColor(arrow, backgroundColor, this.ColorBgDown, this.ColorBgUp);
                arrow--;
            }
            else if (arrow < 0)
            {
                color = CommonUtility.GetGradientColor(arrow, backgroundColor, this.ColorBgDown, this.ColorBgUp);
                arrow++;
            }

            return arrow;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        private void Init()
        {
            // Enables only the tile for this panel's side, so a click on the other tile cannot
            // place an order.
            if (this.m_SellBuyType == 2)
            {
                this.currencyControl1.Enabled = true;
                this.currencyControl2.Enabled = false;
            }
            else if (this.m_SellBuyType == 1)
            {
                this.currencyControl1.Enabled = false;
                this.currencyControl2.Enabled = true;
            }

            //Reset txt allowed split
            string currencyPairSelected = this._parentForm.currencyPairBox.GetMarketCondtion().SymbolCode;

            // Looks up the selected symbol in the master list; if it is absent, both inputs keep
            // their designer defaults.
            int currencyPairIndex = CurencyPairs.Instance().Master.FindIndex(curTemp => curTemp.SymbolCode == currencyPairSelected);
            if (currencyPairIndex >= 0)
            {
                CURRENCYPAIR curMaster = CurencyPairs.Instance().Master[currencyPairIndex];

                decimal value;
                // TryParse leaves value at 0 when the master text is empty or not a number.
                decimal.TryParse(curMaster.AllowedSlip, out value);
                this.nudAllowedSplit.Value = value;
                // An empty master setting should show as a blank box rather than "0", so the text
                // is cleared after the value is set.
                if (curMaster.AllowedSlip == string.Empty)
                {
                    this.txtTempAllowedSplit.Text = string.Empty;
                }
                // Records the loaded text as the accepted snapshot, so later edits are compared
                // against it and a blank master value fails validation.
                this.strTempAllowedSplit = this.txtTempAllowedSplit.Text;

                //Reset txt accept Spread
                decimal value2;
                decimal.TryParse(curMaster.AcceptSpread, out value2);
                this.nudAcceptSpread.Value = value2;
                try
                {
                    // Trim throws when AcceptSpread is null; the catch treats that the same as an
                    // empty setting.
                    if (curMaster.AcceptSpread.Trim() == string.Empty)
                    {
                        this.txtTempAcceptSpread.Text = string.Empty;
                    }
                }
                catch
                {
                    this.txtTempAcceptSpread.Text = string.Empty;
                }

                this.strTempAcceptSpread = this.txtTempAcceptSpread.Text;
            }


            this.SetThemes();
            // Seeds both the current and previous rates from the latest quote, so the first tick
            // flashes only if the price actually differs from this one.
            PriceAndQuotation curPriceInfo = Raw.Instance().GetPriceAndQuotation(currencyPairSelected);
            string bidRate = curPriceInfo.BidRate;
            string askRate = curPriceInfo.AskRate;

            decimal.TryParse(bidRate, out this.m_ValueSellNow);
            decimal.TryParse(askRate, out this.m_ValueBuyNow);

            decimal.TryParse(bidRate, out m_lastBidRate);
            decimal.TryParse(askRate, out m_lastAskRate);

            this.SetAskBidRate(bidRate, askRate, curPriceInfo.Seq, curPriceInfo.CalcTime);

            // The accept-spread input is shown only when the operation setting equals 1;
            // isShowAcceptSpread copies the result for StrAcceptSpread and validation.
            if (OperationSetting.Instance().AcceptSpread == 1)
            {
                this.pnlAcceptSpread.Visible = true;
            }
            else
            {
                this.pnlAcceptSpread.Visible = false;
            }

            isShowAcceptSpread = this.pnlAcceptSpread.Visible;
            this.m_IsLoadComplete = true;
        }

        public override void OnTickData(string strBidRate,
            string strAskRate,
            string strSeqNumber,
            string strCalcTime)
        {
            // Skips updates while the control is not attached to a top-level window.
            if (TopLevelControl == null) return;
            try
            {
                decimal bidRate1;
                decimal askRate1;
                decimal.TryParse(strBidRate, out bidRate1);
                decimal.TryParse(strAskRate, out askRate1);

                // An empty string is skipped and leaves the flash unchanged; a non-empty string
                // that is not a number makes decimal.Parse throw, and the catch below ends the
                // update.
                if (!string.IsNullOrEmpty(strBidRate))
                {
                    if (m_lastBidRate < decimal.Parse(strBidRate))
                    {
                        // Starts the countdown and paints the full-strength colour at once; the
                        // timer then fades it.
                        arrowBid = 6;
                        UpdateCurrencySellColor(this.ColorBgUp, this.TextColorDown);
                    }
                    else if (m_lastBidRate > decimal.Parse(strBidRate))
                    {
                        arrowBid = -6;
                        UpdateCurrencySellColor(this.ColorBgDown, this.TextColorUp);
                    }
                }
                if (!string.IsNullOrEmpty(strAskRate))
                {
                    if (m_lastAskRate < decimal.Parse(strAskRate))
                    {
                        arrowAsk = 6;
                        UpdateCurrencyBuyColor(this.ColorBgUp, this.TextColorDown);
                    }
                    else if (m_lastAskRate > decimal.Parse(strAskRate))
                    {
                        arrowAsk = -6;
                        UpdateCurrencyBuyColor(this.ColorBgDown, this.TextColorUp);
                    }
                }

                // The new rates become the baseline for the next comparison; a failed TryParse
                // stores 0.
                m_lastBidRate = bidRate1;
                m_lastAskRate = askRate1;

                //時刻情報及びシ−ケンス番号更新
                string strTemp = bidRate1.ToString();
                if (strTemp.Equals("-") || strTemp.Length < 5)
                {
                    currencyControl1.LblValueCurrency3 = "";
                    currencyControl1.LblValueCurrency2 = "";
                    currencyControl1.LblValueCurrency1 = "-";
                }
                else
                {
                    currencyControl1.LblValueCurrency3 = strTemp.Substring(strTemp.Length - 1, 1);
                    currencyControl1.LblValueCurrency2 = strTemp.Substring(strTemp.Length - 3, 2);
                    currencyControl1.LblValueCurrency1 = strTemp.Substring(0, strTemp.Length - 3);
                }

                // Each tile also carries the quote's sequence number and calculation time.
                currencyControl1.SequenceNumber = strSeqNumber;
                currencyControl1.CalcTime = strCalcTime;

                m_ValueSellNow = bidRate1;

                strTemp = askRate1.ToString();
                if (strTemp.Equals("-") || strTemp.Length < 5)
                {
                    currencyControl2.LblValueCurrency3 = "";
                    currencyControl2.LblValueCurrency2 = "";
                    currencyControl2.LblValueCurrency1 = "-";
                }
                else
                {
                    currencyControl2.LblValueCurrency3 = strTemp.Substring(strTemp.Length - 1, 1);
                    currencyControl2.LblValueCurrency2 = strTemp.Substring(strTemp.Length - 3, 2);
                    currencyControl2.LblValueCurrency1 = strTemp.Substring(0, strTemp.Length - 3);
                }

                currencyControl2.SequenceNumber = strSeqNumber;
                currencyControl2.CalcTime = strCalcTime;
                m_ValueBuyNow = askRate1;

                // Hands the raw strings to the base class, which updates its own state from the
                // quote.
                this.SetAskBidRate(strBidRate, strAskRate, strSeqNumber, strCalcTime);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Streaming59 OnTickData err" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns false after showing a message for the first rule that fails. Allowed slip must
        /// be non-negative, non-blank and at most 999. When accept spread is shown, it must be at
        /// most 999. If it is filled in, it must also not be below the current spread in points,
        /// unless the user has turned that warning off.
        /// </summary>
        public bool ValidateInputtedInfor()
        {
            ResourceManager rm = new ResourceManager(
                typeof(OrderMessages));

            // Messages use the parent form's culture, not the thread culture.
            CultureInfo currentCul = _parentForm.Culture;

            string strCaption = rm.GetString(OrderMessages.STREAMING59_Error, currentCul);
            string strContent = "";

            // strTempAllowedSplit, not the numeric value, catches a blank box, because a blank box
            // reads as 0.
            if (this.nudAllowedSplit.Value < 0
                || string.IsNullOrEmpty(this.strTempAllowedSplit))
            {
                strContent = rm.GetString(OrderMessages.STREAMING59_EnterValidAllowedSlip, currentCul);
                CommonUtility.ShowMessage(strCaption, CommonConstants.FX_TITLE, strContent, this._parentForm);
                return false;
            }

            if (this.nudAllowedSplit.Value > 999)
            {
                // The message format gets 999 as argument {0} and a line break as argument {1}.
                strContent = string.Format(
                    rm.GetString(OrderMessages.STREAMING59_AllowedSlip999, currentCul),
                                       999m,
                                       System.Environment.NewLine);
                CommonUtility.ShowMessage(strCaption, CommonConstants.FX_TITLE, strContent, this._parentForm);
                return false;
            }

            if (this.isShowAcceptSpread)
            {
                if (this.nudAcceptSpread.Value > 999)
                {
                    strContent = rm.GetString(OrderMessages.STREAMING59_AcceptSpread999, currentCul);
                    CommonUtility.ShowMessage(strCaption, CommonConstants.FX_TITLE, strContent, this._parentForm);
                    return false;
                }
                else if (this.txtTempAcceptSpread.Text != string.Empty)
                {
                    //Check top rate
                    decimal currentCheckRate =
                        Math.Abs(this.m_lastAskRate - this.m_lastBidRate) *
                        (decimal)Math.Pow(10, int.Parse(m_MarketCondition.DecimalEffectDigit));

                    // An accept spread below the live spread is refused with a dialog that can be
                    // suppressed; OnCloseDialog records that choice, and the order is still
                    // refused this time.
                    if (this.nudAcceptSpread.Value < currentCheckRate &&
                        !PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting)//Check accept spread value
                    {
                        CommonUtility.ShowCheckMessage(
                            rm.GetString(OrderMessages.STREAMING59_Cans, currentCul),
                            null,
                            rm.GetString(OrderMessages.STREAMING59_CarSp, currentCul),
                            rm.GetString(OrderMessages.STREAMING59_NotShowAgain, currentCul),
                            _parentForm, OnCloseDialog, false);
                        return false;
                    }
                }
            }
            return true;
        }

        private void OnCloseDialog(bool isShowAgain)
        {
            // Only a true result is written back, so once set, the spread warning stays off; this
            // method never sets it back to false.
            if (isShowAgain)
            {
                PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting = isShowAgain;
            }
        }

        public override void ResetAskBidRate()
        {
            // Restores both tiles to the theme colours when their text colours differ from each
            // other or either background is not the theme background.
            if (this.currencyControl1.TextColor != this.currencyControl2.TextColor ||
                this.currencyControl1.BackGroundColor != this.ColorBackground ||
                this.currencyControl2.BackGroundColor != this.ColorBackground)
            {
                this.currencyControl1.TextColor =
                    this.currencyControl2.TextColor = this.TextColor;
                this.currencyControl1.BackGroundColor = this.ColorBackground;
                this.currencyControl2.BackGroundColor = this.ColorBackground;
                this.currencyControl1.Invalidate();
                this.currencyControl2.Invalidate();
            }
        }

        public void ResetCurrencySellColor()
        {
            // Compares before writing, so timer ticks on an idle tile cause no repaint.
            if (this.currencyControl1.TextColor != this.TextColor ||
                this.currencyControl1.BackGroundColor != this.ColorBackground)
            {
                this.currencyControl1.TextColor = this.TextColor;
                this.currencyControl1.BackGroundColor = this.ColorBackground;
                this.currencyControl1.Invalidate();
            }
        }

        public void ResetCurrencyBuyColor()
        {
            if (this.currencyControl2.TextColor != this.TextColor ||
                    this.currencyControl2.BackGroundColor != this.ColorBackground)
            {
                this.currencyControl2.TextColor = this.TextColor;
                this.currencyControl2.BackGroundColor = this.ColorBackground;
                this.currencyControl2.Invalidate();
            }
        }

        public void UpdateCurrencySellColor(Color bgColor, Color fgColor)
        {
            // Repaints only when the background or text colour actually changes.
            if (this.currencyControl1.BackGroundColor != bgColor || this.currencyControl1.TextColor != fgColor)
            {
                this.currencyControl1.BackGroundColor = bgColor;
                this.currencyControl1.TextColor = fgColor;
                this.currencyControl1.Invalidate();
            }
        }

        public void UpdateCurrencyBuyColor(Color bgColor, Color fgColor)
        {
            if (this.currencyControl2.BackGroundColor != bgColor || this.currencyControl2.TextColor != fgColor)
            {
                this.currencyControl2.BackGroundColor = bgColor;
                this.currencyControl2.TextColor = fgColor;
                this.currencyControl2.Invalidate();
            }
        }

        /// <summary>
        /// Refreshes the tiles after the currency pair changes. It stamps the sequence number and
        /// time, reloads only the allowed slip from the master for m_MarketCondition's symbol, and
        /// then shows the new rates.
        /// </summary>
        public void UpdateByCurrencyPair(string bidRate,
            string askRate,
            string seqNumber,
            string calcTime)
        {
            this.currencyControl1.SequenceNumber = seqNumber;
            this.currencyControl1.CalcTime = calcTime;

            this.currencyControl2.SequenceNumber = seqNumber;
            this.currencyControl2.CalcTime = calcTime;

            //Update Slip
            CURRENCYPAIR curMaster = CurencyPairs.GetMasterCurrencyPair(this.m_MarketCondition.SymbolCode);
            if (curMaster != null)
            {
                // The text box is written directly; an empty master value forces the value to 0
                // and keeps the box blank, matching Init.
                this.txtTempAllowedSplit.Text = curMaster.AllowedSlip;
                if (curMaster.AllowedSlip == string.Empty)
                {
                    this.nudAllowedSplit.Value = 0;
                    this.txtTempAllowedSplit.Text = string.Empty;
                }
            }

            this.UpdateBidAskRate(bidRate, askRate);
        }

        public void UpdateBidAskRate(string strBidRate, string strAskRate)
        {
            // Resets the previous rates without starting a flash, so the first tick after a pair
            // change compares against these rates.
            decimal.TryParse(strBidRate, out this.m_lastBidRate);
            decimal.TryParse(strAskRate, out this.m_lastAskRate);

            // Unlike OnTickData, this splits the raw string as passed in. Example: "110.123" gives
            // "110.", "12" and "3"; "-" or anything shorter than 5 characters shows "-".
            string strTemp = strBidRate;
            if (strTemp.Equals("-") || strTemp.Length < 5)
            {
                currencyControl1.LblValueCurrency3 = "";
                currencyControl1.LblValueCurrency2 = "";
                currencyControl1.LblValueCurrency1 = "-";
            }
            else
            {
                currencyControl1.LblValueCurrency3 = strTemp.Substring(strTemp.Length - 1, 1);
                currencyControl1.LblValueCurrency2 = strTemp.Substring(strTemp.Length - 3, 2);
                currencyControl1.LblValueCurrency1 = strTemp.Substring(0, strTemp.Length - 3);
            }

            m_ValueSellNow = this.m_lastBidRate;

            strTemp = strAskRate;
            if (strTemp.Equals("-") || strTemp.Length < 5)
            {
                currencyControl2.LblValueCurrency3 = "";
                currencyControl2.LblValueCurrency2 = "";
                currencyControl2.LblValueCurrency1 = "-";
            }
            else
            {
                currencyControl2.LblValueCurrency3 = strTemp.Substring(strTemp.Length - 1, 1);
                currencyControl2.LblValueCurrency2 = strTemp.Substring(strTemp.Length - 3, 2);
                currencyControl2.LblValueCurrency1 = strTemp.Substring(0, strTemp.Length - 3);
            }

            m_ValueBuyNow = this.m_lastAskRate;
        }

        private void SetThemes()
        {
            // Applies the current theme background, label colour and default font; Init calls this
            // before showing the first quote.
            this.BackColor = PenguinWin2Activator.Instance().BackgroundColor;
            this.flowLayoutPanel1.BackColor = PenguinWin2Activator.Instance().BackgroundColor;
            this.lblAllowedSlip.ForeColor = PenguinWin2Activator.Instance().LabelForeColor;
            this.lblAcceptSpread.ForeColor = PenguinWin2Activator.Instance().LabelForeColor;
            this.lblAllowedSlip.Font = PenguinWin2Activator.Instance().DefaultFont;
            this.lblAcceptSpread.Font = PenguinWin2Activator.Instance().DefaultFont;
            this.nudAllowedSplit.Font = PenguinWin2Activator.Instance().DefaultFont;
            this.nudAcceptSpread.Font = PenguinWin2Activator.Instance().DefaultFont;
            this.currencyControl1.Font = PenguinWin2Activator.Instance().DefaultFont;
            this.currencyControl2.Font = PenguinWin2Activator.Instance().DefaultFont;
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            // Sets the base class text first, then this panel's labels and the tile captions for
            // sell and buy from the Order resources.
            base.ApplyLanguage(info);

            ResourceManager rm = new ResourceManager(typeof(Order));
            this.lblAllowedSlip.Text = rm.GetString("ORDER_Allowed_Slip", info);
            this.lblAcceptSpread.Text = rm.GetString("ORDER_Accept_Spread", info);
            this.currencyControl1.LblCurrencyName = rm.GetString("ORDER_Sell", info);
            this.currencyControl2.LblCurrencyName = rm.GetString("ORDER_Buy", info);
        }
        #endregion

        #region EVENT HANDLES

        /// <summary>
        /// Setting Text inside this handler raises TextChanged again; the first check makes that
        /// second call do nothing, because the text then equals the snapshot.
        /// </summary>
        private void txtTempAllowedSplit_TextChanged(object sender, EventArgs e)
        {
            if (this.txtTempAllowedSplit.Text != this.strTempAllowedSplit)
            {
                string currentText = ((TextBox)sender).Text;
                Regex regex = new Regex(this.strExpAllowedSplip);
                // A rejected edit restores the last accepted text and puts the caret back at the
                // position saved on KeyDown.
                if (!regex.IsMatch(currentText))
                {
                    this.txtTempAllowedSplit.Text = this.strTempAllowedSplit;
                    this.txtTempAllowedSplit.SelectionStart = this.startIndex;
                    return;
                }

                this.strTempAllowedSplit = this.txtTempAllowedSplit.Text;

                // Clearing the box sets the value to 0, then blanks the text again so the box
                // shows empty rather than "0".
                if (this.txtTempAllowedSplit.Text == string.Empty)
                {
                    this.nudAllowedSplit.Value = 0;
                    this.txtTempAllowedSplit.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same accept-or-rollback logic as txtTempAllowedSplit_TextChanged, applied to the
        /// accept-spread box with its own snapshot.
        /// </summary>
        private void txtTempAcceptSpread_TextChanged(object sender, EventArgs e)
        {
            if (this.txtTempAcceptSpread.Text != this.strTempAcceptSpread)
            {
                string currentText = ((TextBox)sender).Text;

                Regex regex = new Regex(this.strExpAcceptSpread);
                if (!regex.IsMatch(currentText))
                {
                    this.txtTempAcceptSpread.Text = this.strTempAcceptSpread;
                    this.txtTempAcceptSpread.SelectionStart = this.startIndex;
                    return;
                }

                this.strTempAcceptSpread = this.txtTempAcceptSpread.Text;

                if (this.txtTempAcceptSpread.Text == string.Empty)
                {
                    this.nudAcceptSpread.Value = 0;
                    this.txtTempAcceptSpread.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Saves the caret before the key changes the text, so a rejected edit can restore it.
        /// </summary>
        private void nudAllowedSplit_KeyDown(object sender, KeyEventArgs e)
        {
            this.startIndex = this.txtTempAllowedSplit.SelectionStart;
        }

        /// <summary>
        /// Saves the accept-spread caret position into the shared startIndex.
        /// </summary>
        private void nudAcceptSpread_KeyDown(object sender, KeyEventArgs e)
        {
            this.startIndex = this.txtTempAcceptSpread.SelectionStart;
        }

        private void currencyControl1_Click(object sender, EventArgs e)
        {
            // The casts assume a mouse click and a TagInfo in the tile's Tag. The order proceeds
            // only on a left click while this panel trades the sell side.
            if (((MouseEventArgs)e).Button == System.Windows.Forms.MouseButtons.Left &&
                this.m_SellBuyType == 2)
            {
                CtrlCurrency.TagInfo tagInfo = (CtrlCurrency.TagInfo)this.currencyControl1.Tag;

                // Copies the quote the tile showed, not the latest tick, so the order uses the
                // displayed price with its sequence number and time.
                this.m_OrderPrice = decimal.Parse(tagInfo.Price);
                this.m_SeqNumber = tagInfo.SeqNumber;
                this.m_CalcTime = tagInfo.CalcTime;

                // The parent then reads OrderPrice, SeqNumber and CalcTime to build the order.
                this._parentForm.ProccessOrder();
            }
        }

        private void currencyControl2_Click(object sender, EventArgs e)
        {
            // Mirror of currencyControl1_Click for the buy tile; it acts only while the side is 1.
            if (((MouseEventArgs)e).Button == System.Windows.Forms.MouseButtons.Left &&
                this.m_SellBuyType == 1)
            {
                CtrlCurrency.TagInfo tagInfo = (CtrlCurrency.TagInfo)this.currencyControl2.Tag;

                this.m_OrderPrice = decimal.Parse(tagInfo.Price);
                this.m_SeqNumber = tagInfo.SeqNumber;
                this.m_CalcTime = tagInfo.CalcTime;

                this._parentForm.ProccessOrder();
            }
        }

        private void Streaming59_Load(object sender, EventArgs e)
        {
            // Init needs the parent form's currency pair box and the live quote, so it runs on the
            // first Load rather than in the constructor.
            if (!this.m_IsLoadComplete)
            {
                this.Init();
            }
        }
        #endregion
    }
}
