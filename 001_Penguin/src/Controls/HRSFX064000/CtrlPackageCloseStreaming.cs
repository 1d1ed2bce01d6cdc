/*
 * Shows a live sell (bid) and buy (ask) quote for one currency pair, with allowed-slip and
 * accept-spread inputs, and turns a click on the active price into a package-close order for the
 * parent HRSFX064000 form. The constructor builds the UI, subscribes to the static Raw.UpdateRate
 * feed and starts a timer that fades price-change highlights. OnLoad runs Init once, which loads
 * slip and spread defaults from the currency-pair master and seeds the quote. Each tick for the
 * same symbol updates both price displays and arms a six-step highlight countdown on the side
 * being traded. A click stores price, sequence and time, then calls the parent's ProccessOrder.
 * ValidateInputtedInfor and GetOrderData expose the checked inputs and the order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using System.Collections.Generic;
using Penguin.Languages;
using OrderData = Penguin.AppCode.Data.OrderData;
using System.Text.RegularExpressions;
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using System.Globalization;
using Penguin.AppCode.Data;
using Penguin.Data;

namespace Penguin.Controls.HRSFX064000
{
    public class CtrlPackageCloseStreaming : ControlOrder
    {
        #region variables
        /// <summary>
        /// Previous bid and ask. OnTickData compares the new tick against these to pick the
        /// highlight direction, then overwrites them.
        /// </summary>
        private decimal                 m_ValueSellNow;
        private decimal                 m_ValueBuyNow;
        /// <summary>
        /// The TextBox inside the numeric up-down and the last text that passed the regex. An edit
        /// that fails the pattern is rolled back to this text.
        /// </summary>
        private TextBox                 txtTempAllowedSlip = null;
        private string                  strTempAllowedSlip = null;
        private TextBox                 txtTempAcceptSpread = null;
        private string                  strTempAcceptSpread = null;
        /// <summary>
        /// Regex patterns built in the constructor from the shared template, with 9 substituted for
        /// the max-digit token.
        /// </summary>
        private string                  strExpAllowedSlip = null;
        private string                  strExpAcceptSpread = null;
        /// <summary>
        /// Caret position captured on KeyDown by either input, so a rolled-back edit can put the
        /// caret back where it was.
        /// </summary>
        private int                     startIndex = 0;
        private int                     m_SellBuyType = 0;
        private decimal                 m_OrderPrice = 0;
        /// <summary>
        /// Sequence number and calc time taken from the clicked price's tag, passed on in
        /// GetOrderData.
        /// </summary>
        private string                  m_SeqNumber = null;
        private string                  m_CalcTime = null;
        private Color                   ColorBgDown;
        private Color                   TextColorUp;
        private Color                   ColorBgUp;
        private Color                   TextColorDown;
        private Color                   ColorBackground;
        private Color                   TextColor;
        private bool                    m_IsLoadComplete = false;
        /// <summary>
        /// Highlight countdowns. A tick sets them to +6 or -6, and each timer tick moves them one
        /// step toward zero. The sign selects the up or down text color.
        /// </summary>
        private int                     arrowBid = 0, arrowAsk = 0;
        /// <summary>
        /// Last known bid and ask, used only by the spread check in ValidateInputtedInfor. They are
        /// set in Init and UpdateBidAskRate, not in OnTickData.
        /// </summary>
        private decimal                 m_lastBidRate, m_lastAskRate;
        private Timer                   _animationTimer = null;
        /// <summary>
        /// Copy of pnlAcceptSpread.Visible taken at the end of Init. It gates the AcceptSpread
        /// property, the order field and the spread validation.
        /// </summary>
        private bool                    isShowAcceptSpread;
        private Forms.HRSFX064000       _parentForm;

        private System.ComponentModel.IContainer components = null;
        private UserControl2 userCtrlStreammingTitle;
        private System.Windows.Forms.Label lblAllowedSlipTitle;
        private PCNumericUpDown nudAllowedSplit;
        private System.Windows.Forms.Label lblDispSellBuy;
        private System.Windows.Forms.Label lblSellBuyTitle;
        private CtrlCurrency currencyControl2;
        private CtrlCurrency currencyControl1;
        private System.Windows.Forms.ToolTip toolTipStreaming;
        private System.Windows.Forms.Label lblAcceptSpread;
        private PCNumericUpDown nudAcceptSpread;
        private CustomPanel panel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlAcceptSpread;
        private System.Windows.Forms.Panel panel2;
        #endregion

        #region Event Handler
        public int SellBuyType
        {
            get { return m_SellBuyType; }
            set { m_SellBuyType = value; }
        }

        /// <summary>
        /// Returns the up-down's numeric Value as a string, not the raw text the user typed.
        /// </summary>
        public string AllowedSplit
        {
            get { return nudAllowedSplit.Value.ToString(); }
        }

        /// <summary>
        /// Returns the raw inner text, so an empty box yields an empty string. Returns null
        /// whenever the accept-spread row is hidden.
        /// </summary>
        public string AcceptSpread
        {
            get 
            {
                if(isShowAcceptSpread)
                {
                    return txtTempAcceptSpread.Text; 
                }
                return null;
            }
        }

        public decimal OrderPrice
        {
            get { return m_OrderPrice; }
            set { m_OrderPrice = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The order matters. InitializeComponent creates the controls that initDefaultColors
        /// touches, and SetThemes reads ColorBackground and TextColor, which initDefaultColors has
        /// just loaded.
        /// </summary>
        public CtrlPackageCloseStreaming(int sellBuyType, Forms.HRSFX064000 parentForm)
        {
            _parentForm = parentForm;
            m_SellBuyType = sellBuyType;
            InitializeComponent();

            initDefaultColors();
            SetThemes();

            // The up-down's child at index 1 is cast to TextBox. The cast throws if that child is
            // of another type.
            txtTempAllowedSlip = (TextBox)nudAllowedSplit.Controls[1];
            txtTempAcceptSpread = (TextBox)nudAcceptSpread.Controls[1];

            int max = 9;
            strExpAllowedSlip = StringManager.Common_AllowedSlip_ExpressionTemplate.Replace(StringManager.Common_MaxDigit, max.ToString());
            strExpAcceptSpread = StringManager.Common_AllowedSlip_ExpressionTemplate.Replace(StringManager.Common_MaxDigit, max.ToString());
            
            txtTempAllowedSlip.TextChanged += txtTempAllowedSplit_TextChanged;
            txtTempAcceptSpread.TextChanged += txtTempAcceptSpread_TextChanged;

            // Raw.UpdateRate is a static event, so this subscription keeps the instance reachable
            // until CtrlPackageCloseStreaming_Disposed removes it.
            Raw.UpdateRate += Raw_UpdateRate;
            
            // Create and setup timer to show color of static value of Sell-Buy.
            _animationTimer = new Timer();
            // The fade speed comes from the current theme's AnimationInterval, and the timer runs
            // for the control's whole lifetime.
            _animationTimer.Interval = ThemeManager.Instance().CurrentThemeData.AnimationInterval;
            _animationTimer.Tick += AnimationAction_Tick;
            _animationTimer.Start();

            this.Disposed += CtrlPackageCloseStreaming_Disposed;
        }
        #endregion

        #region Event handler -> override
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // m_IsLoadComplete is set only at the end of Init, so a repeated OnLoad does not
            // reload the defaults or the quote.
            if (!m_IsLoadComplete)
            {
                Init();
            }
        }
        #endregion

        #region Events Handler
        private void txtTempAcceptSpread_TextChanged(object sender, EventArgs e)
        {
            // Skipped before Init completes and when the text equals the last accepted value. A
            // rollback write therefore raises TextChanged again without looping.
            if (m_IsLoadComplete && txtTempAcceptSpread.Text != strTempAcceptSpread)
            {
                string text = ((TextBox)sender).Text;
                Regex reg = new Regex(strExpAcceptSpread);

                if (!reg.IsMatch(text))
                {
                    // A failed match restores the last accepted text and the caret that was saved
                    // on KeyDown.
                    txtTempAcceptSpread.Text = strTempAcceptSpread;
                    txtTempAcceptSpread.SelectionStart = startIndex;
                    return;
                }
                strTempAcceptSpread = txtTempAcceptSpread.Text;

                if (txtTempAcceptSpread.Text == string.Empty)
                {
                    // For an empty box, Value is reset to 0 and the text is cleared again, so the
                    // box stays blank instead of showing the reset value.
                    nudAcceptSpread.Value = 0;
                    txtTempAcceptSpread.Text = string.Empty;
                }
            }
        }

        private void CtrlPackageCloseStreaming_Disposed(object sender, EventArgs e)
        {
            // Stops the fade timer and detaches from the static quote feed. Without the detach,
            // the feed would keep calling into a disposed control.
            if (_animationTimer != null)
            {
                _animationTimer.Stop();
                _animationTimer.Dispose();
            }

            Raw.UpdateRate -= Raw_UpdateRate;
        }

        /// <summary>
        /// Each tick steps both countdowns toward zero and paints the matching gradient. For
        /// example, after arrowBid = 6 the next five ticks paint levels 6 to 2. On the sixth tick
        /// ArrowColor returns 0, so the defaults are restored instead.
        /// </summary>
        private void AnimationAction_Tick(object sender, EventArgs e)
        {
            try
            {
                Color        color;
                
                color = Color.Transparent;
                arrowBid = ArrowColor(arrowBid, ColorBackground, out color);

                if (arrowBid != 0)
                {
                    UpdateCurrencySellColor(color, (arrowBid > 0) ? TextColorUp : TextColorDown);
                }
                else if (arrowBid == 0)
                {
                    ResetCurrencySellColor();
                }

                color = Color.Transparent;
                arrowAsk = ArrowColor(arrowAsk, ColorBackground, out color);

                if (arrowAsk != 0)
                {
                    UpdateCurrencyBuyColor(color, (arrowAsk > 0) ? TextColorUp : TextColorDown);
                }
                else if (arrowAsk == 0)
                {
                    ResetCurrencyBuyColor();
                }
            }
            catch (Exception ex)
            {
                // Any exception during repainting is written to the console and the timer keeps
                // running.
                Console.WriteLine(ex.StackTrace);
            }
            
        }

        /// <summary>
        /// Loads the six highlight and default colors from the current theme. It then has both
        /// price controls reload their own colors and repaint.
        /// </summary>
        public void initDefaultColors()
        {
            #region Init color
            ColorBgUp = ColorSetting.CurrentThemeSetting.SOIncreasedValueBackgroundColor;
            ColorBgDown = ColorSetting.CurrentThemeSetting.SODecreasedValueBackgroundColor;
            TextColorDown = ColorSetting.CurrentThemeSetting.SODecreasedValueTextColor;
            TextColorUp = ColorSetting.CurrentThemeSetting.SOIncreasedValueTextColor;
            ColorBackground = ColorSetting.CurrentThemeSetting.SOGeneralBackgroundColor;
            TextColor = ColorSetting.CurrentThemeSetting.SOGeneralTextColor;
            #endregion

            currencyControl1.initDefaultColors();
            currencyControl1.Invalidate();
            currencyControl2.initDefaultColors();
            currencyControl2.Invalidate();
        }

        private void Raw_UpdateRate(object sender, TranferEvent e)
        {
            // Quotes for other symbols are ignored. Only those matching m_MarketCondition's symbol
            // reach OnTickData.
            if (e.Current.MarketCondition.SymbolCode.Equals(m_MarketCondition.SymbolCode))
            {
                OnTickData(e.Current.PriceQuotation.BidRate, e.Current.PriceQuotation.AskRate, e.Current.PriceQuotation.Seq,
                            e.Current.PriceQuotation.CalcTime);
            }
        }

        /// <summary>
        /// Picks a gradient color for the current step and moves the counter one step toward zero.
        /// A zero counter returns 0 and Color.Empty.
        /// </summary>
        private int ArrowColor(int arrow, Color backgroundColor, out Color color)
        {
            color = Color.Empty;
            if (arrow > 0)
            {
                color = CommonUtility.GetGradientColor(arrow, backgroundColor, ColorBgDown, ColorBgUp);
                arrow--;
            }
            else if (arrow < 0)
            {
                color = CommonUtility.GetGradientColor(arrow, backgroundColor, ColorBgDown, ColorBgUp);
                arrow++;
            }
            return arrow;
        }

        /// <summary>
        /// Repaints both price controls only if some color differs from the defaults, so calling it
        /// repeatedly costs nothing once they are reset.
        /// </summary>
        public override void ResetAskBidRate()
        {
            if (currencyControl1.TextColor != TextColor || currencyControl2.TextColor != TextColor ||
                currencyControl1.BackGroundColor != ColorBackground || currencyControl2.BackGroundColor != ColorBackground)
            {
                currencyControl1.TextColor = TextColor;
                currencyControl2.TextColor = TextColor;
                currencyControl1.BackGroundColor = ColorBackground;
                currencyControl2.BackGroundColor = ColorBackground;
                currencyControl1.Invalidate();
                currencyControl2.Invalidate();
            }
        }

        public void ResetCurrencySellColor()
        {
            if (currencyControl1.TextColor != TextColor || currencyControl1.BackGroundColor != ColorBackground)
            {
                currencyControl1.TextColor = TextColor;
                currencyControl1.BackGroundColor = ColorBackground;
                currencyControl1.Invalidate();
            }
        }

        public void ResetCurrencyBuyColor()
        {
            if (currencyControl2.TextColor != TextColor || currencyControl2.BackGroundColor != ColorBackground)
            {
                currencyControl2.TextColor = TextColor;
                currencyControl2.BackGroundColor = ColorBackground;
                currencyControl2.Invalidate();
            }
        }

        /// <summary>
        /// These setters invalidate only when a color actually changes. The timer calls them on
        /// every tick, so unchanged colors cause no repaint.
        /// </summary>
        public void UpdateCurrencySellColor(Color bgColor, Color fgColor)
        {
            if (currencyControl1.BackGroundColor != bgColor || currencyControl1.TextColor != fgColor)
            {
                currencyControl1.BackGroundColor = bgColor;
                currencyControl1.TextColor = fgColor;
                currencyControl1.Invalidate();
            }
        }

        public void UpdateCurrencyBuyColor(Color bgColor, Color fgColor)
        {
            if (currencyControl2.BackGroundColor != bgColor || currencyControl2.TextColor != fgColor)
            {
                currencyControl2.BackGroundColor = bgColor;
                currencyControl2.TextColor = fgColor;
                currencyControl2.Invalidate();
            }
        }

        private void txtTempAllowedSplit_TextChanged(object sender, EventArgs e)
        {
            // Unlike the accept-spread handler, this one has no load-complete guard, so it also
            // validates text changes made during Init and UpdateByCurrencyPair.
            if (txtTempAllowedSlip.Text != strTempAllowedSlip)
            {
                string text = ((TextBox)sender).Text;
                Regex reg = new Regex(strExpAllowedSlip);

                if (!reg.IsMatch(text))
                {
                    txtTempAllowedSlip.Text = strTempAllowedSlip;
                    txtTempAllowedSlip.SelectionStart = startIndex;
                    return;
                }
                strTempAllowedSlip = txtTempAllowedSlip.Text;

                if (txtTempAllowedSlip.Text == string.Empty)
                {
                    nudAllowedSplit.Value = 0;
                    txtTempAllowedSlip.Text = string.Empty;
                }
            }
        }

        private void Init()
        {
            #region Sell-Buy type
            // Any value other than SELL_TYPE shows the buy label. Only the two known types change
            // which price control is enabled.
            if (m_SellBuyType == (int)SELLBUY_TYPE.SELL_TYPE)
            {
                lblDispSellBuy.Text = Common.SellTextValue;
            }
            else
            {
                lblDispSellBuy.Text = Common.BuyTextValue;
            }

            if (m_SellBuyType == (int)SELLBUY_TYPE.SELL_TYPE)
            {
                currencyControl1.Enabled = true;
                currencyControl2.Enabled = false;
            }
            else if (m_SellBuyType == (int)SELLBUY_TYPE.BUY_TYPE)
            {
                currencyControl1.Enabled = false;
                currencyControl2.Enabled = true;
            }
            #endregion

            #region Allowed slip
            // The symbol comes from the parent form's currency-pair box here, while tick filtering
            // uses m_MarketCondition.
            string _SymbolCode = _parentForm.currencyPairBox.GetMarketCondtion().SymbolCode;

            int index = CurencyPairs.Instance().Master.FindIndex(curTemp => curTemp.SymbolCode == _SymbolCode);
            // If the symbol is not in the master list, both inputs keep their designer defaults
            // and strTempAllowedSlip stays null. ValidateInputtedInfor then rejects the slip until
            // the user edits it.
            if (index >= 0)
            {
                CURRENCYPAIR temp = CurencyPairs.Instance().Master[index];

                decimal _tempAllowedSlip = 0;
                // An unparsable value leaves 0. An empty master value also clears the text, so the
                // box shows blank rather than 0.
                decimal.TryParse(temp.AllowedSlip, out _tempAllowedSlip);

                nudAllowedSplit.Value = _tempAllowedSlip;
                if (temp.AllowedSlip == string.Empty && txtTempAllowedSlip != null)
                {
                    txtTempAllowedSlip.Text = string.Empty;
                }
                // Records the loaded text as the rollback baseline for later edits.
                strTempAllowedSlip = txtTempAllowedSlip.Text;

                decimal _tempAcceptSpread = 0;
                decimal.TryParse(temp.AcceptSpread, out _tempAcceptSpread);

                nudAcceptSpread.Value = _tempAcceptSpread;
                if (temp.AcceptSpread == string.Empty && txtTempAcceptSpread != null)
                {
                    txtTempAcceptSpread.Text = string.Empty;
                }
                strTempAcceptSpread = txtTempAcceptSpread.Text;
            }
            #endregion

            #region Bid-Ask Quotation Rate
            // Both the tick-comparison baseline and the spread-check rates are seeded from this
            // snapshot. A string that fails to parse leaves 0.
            PriceAndQuotation item = Raw.Instance().GetPriceAndQuotation(_SymbolCode);
            string strBidRate = item.BidRate;
            string strAskRate = item.AskRate;
            decimal.TryParse(strBidRate, out m_ValueSellNow);
            decimal.TryParse(strAskRate, out m_ValueBuyNow);
            decimal.TryParse(strBidRate, out m_lastBidRate);
            decimal.TryParse(strAskRate, out m_lastAskRate);

            SetAskBidRate(strBidRate, strAskRate, item.Seq, item.CalcTime);
            #endregion

            #region Show accept spread
            
            // The accept-spread row is shown only when the operation setting is CURRENT_SPREAD.
            if (OperationSetting.Instance().AcceptSpread == (int)ACCEPT_SPREAD.CURRENT_SPREAD)
            {
                pnlAcceptSpread.Visible = true;
            }
            else
            {
                pnlAcceptSpread.Visible = false;
            }

            isShowAcceptSpread = pnlAcceptSpread.Visible;
            #endregion

            // Set last, so the accept-spread handler ignores the text writes made above.
            m_IsLoadComplete = true;
        }

        public override void OnTickData(string strBidRate, string strAskRate, string strSeqNumber, string strCalcTime)
        {
            // Nothing is updated while the control is not inside a top-level window.
            if(TopLevelControl == null)
            {
                return;
            }
            decimal _bidRate = 0, _askRate = 0;

            // A string that fails to parse becomes 0. The value "0" is shorter than 5 characters,
            // so it displays as Common_QuotationNull.
            decimal.TryParse(strBidRate, out _bidRate);
            decimal.TryParse(strAskRate, out _askRate);

            // Only the traded side flashes. A lower bid arms -6 and a higher one +6, and an
            // unchanged bid leaves the running countdown alone.
            if (m_SellBuyType == (int)SELLBUY_TYPE.SELL_TYPE)
            {
                if (_bidRate < m_ValueSellNow)
                {
                    arrowBid = -6;
                    UpdateCurrencySellColor(ColorBgDown, TextColorUp);
                }
                else if (_bidRate > m_ValueSellNow)
                {
                    arrowBid = 6;
                    UpdateCurrencySellColor(ColorBgUp, TextColorDown);
                }
            }

            String temp = _bidRate.ToString();
            // The decimal's text is split into three display parts. For example, "110.125" gives
            // Currency1 "110.", Currency2 "12" and Currency3 "5". Text shorter than 5 characters
            // shows the null-quotation marker instead.
            if (temp.Equals(StringManager.Common_QuotationNull) || temp.Length < 5)
            {
                currencyControl1.LblValueCurrency3 = "";
                currencyControl1.LblValueCurrency2 = "";
                currencyControl1.LblValueCurrency1 = StringManager.Common_QuotationNull;
            }
            else
            {
                currencyControl1.LblValueCurrency3 = temp.Substring(temp.Length - 1, 1);
                currencyControl1.LblValueCurrency2 = temp.Substring(temp.Length - 3, 2);
                currencyControl1.LblValueCurrency1 = temp.Substring(0, temp.Length - 3);
            }

            currencyControl1.SequenceNumber = strSeqNumber;
            currencyControl1.CalcTime = strCalcTime;

            // Stored after the comparison, so the next tick is compared with this one.
            m_ValueSellNow = _bidRate;

            if (m_SellBuyType == (int)SELLBUY_TYPE.BUY_TYPE)
            {
                if (_askRate < m_ValueBuyNow)
                {
                    arrowAsk = -6;
                    UpdateCurrencyBuyColor(ColorBgDown, TextColorUp);
                }
                else if (_askRate > m_ValueBuyNow)
                {
                    arrowAsk = 6;
                    UpdateCurrencyBuyColor(ColorBgUp, TextColorDown);
                }
            }
            
            // Same split for the ask. Both sides' labels update on every tick, whichever side is
            // traded.
            temp = _askRate.ToString();
            if (temp.Equals(StringManager.Common_QuotationNull) || temp.Length < 5)
            {
                currencyControl2.LblValueCurrency3 = "";
                currencyControl2.LblValueCurrency2 = "";
                currencyControl2.LblValueCurrency1 = StringManager.Common_QuotationNull;
            }
            else
            {
                currencyControl2.LblValueCurrency3 = temp.Substring(temp.Length - 1, 1);
                currencyControl2.LblValueCurrency2 = temp.Substring(temp.Length - 3, 2);
                currencyControl2.LblValueCurrency1 = temp.Substring(0, temp.Length - 3);
            }

            currencyControl2.SequenceNumber = strSeqNumber;
            currencyControl2.CalcTime = strCalcTime;

            m_ValueBuyNow = _askRate;
        }

        public List<OrderData> GetOrderData()
        {
            // Always returns a one-element list with sub type PACKAGE_DELETE. The rate is the
            // price captured by the last click, or 0 if no click has happened yet.
            OrderData _order = new OrderData();

            _order.OrderSubID = (int)ORDER_SUB_TYPE.PACKAGE_DELETE;
            _order.SellBuyType = m_SellBuyType;
            _order.AllowedSlip = this.AllowedSplit;
            if(isShowAcceptSpread)
            {
                _order.AcceptSpread = this.AcceptSpread;
            }
            _order.Rate = m_OrderPrice.ToString();
            _order.seqNumber = m_SeqNumber;
            _order.calcTime = m_CalcTime;
            return new List<OrderData>() { _order };
        }
        
        public bool ValidateInputtedInfor()
        {
            // Messages come from the OrderMessages resources in the parent form's culture. The
            // first failing check shows its message and returns false.
            ResourceManager rm = new ResourceManager(typeof(OrderMessages));
            CultureInfo culture = _parentForm.Culture;

            string msgTitle = rm.GetString("msgTitle", culture);

            string msgContent = "";
            // A null or empty rollback baseline fails here even if Value is 0.
            if (nudAllowedSplit.Value < 0 || string.IsNullOrEmpty(strTempAllowedSlip))
            {
                msgContent = rm.GetString("msgOrderInvalidAllowedSlip", culture);
                CommonUtility.ShowMessage(msgTitle, StringManager.Common_Error, msgContent, _parentForm);
                return false;
            }
            if (nudAllowedSplit.Value > 999)
            {
                msgContent = string.Format(rm.GetString("msgPositionAllowedSlip", culture), 999, Environment.NewLine);
                CommonUtility.ShowMessage(msgTitle, StringManager.Common_Error, msgContent, _parentForm);
                return false;
            }
            if (isShowAcceptSpread)
            {
                if (nudAcceptSpread.Value > 999)
                {
                    msgContent = rm.GetString("msgPositionAcceptSpread", culture);
                    CommonUtility.ShowMessage(msgTitle, StringManager.Common_Error, msgContent, _parentForm);
                    return false;
                }
                if (txtTempAcceptSpread.Text != string.Empty)
                {
                    // The current spread in points is |ask - bid| × 10^DecimalEffectDigit. For
                    // example, bid 110.120, ask 110.125 and 3 digits give 0.005 × 1000 = 5. An
                    // accepted spread of 3 then fails. int.Parse throws if DecimalEffectDigit is
                    // not an integer.
                    decimal _spreadCurrentPrice = Math.Abs(m_lastAskRate - m_lastBidRate) * (decimal)Math.Pow(10, int.Parse(m_MarketCondition.DecimalEffectDigit));
                    
                    // Once ShowSpreadErrorSetting is true, this check is skipped and a spread
                    // below the current one passes.
                    if (nudAcceptSpread.Value < _spreadCurrentPrice
                        && !PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting)
                    {
                        CommonUtility.ShowCheckMessage(rm.GetString("msgSpreadError", culture), null,
                            rm.GetString("msgContent", culture), rm.GetString("msgDoNotShowMessame", culture), _parentForm, 
                            OnCloseDialog, false);
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region Control Method
        private void OnCloseDialog(bool isShowAgain)
        {
            // The setting is only ever written as true here. A false result from the dialog leaves
            // it unchanged.
            if (isShowAgain)
            {
                PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting = isShowAgain;
            }
        }

        /// <summary>
        /// Refreshes sequence and time on both prices and reloads slip and spread from the master
        /// pair. It then redraws the rates through UpdateBidAskRate.
        /// </summary>
        public void UpdateByCurrencyPair(string bidRate, string askRate, string seqNumber,
                                            string calcTime)
        {
            #region Quotation label
            currencyControl1.SequenceNumber = seqNumber;
            currencyControl1.CalcTime = calcTime;
            currencyControl2.SequenceNumber = seqNumber;
            currencyControl2.CalcTime = calcTime;
            #endregion

            #region Set allowed slip and accept spread
			CURRENCYPAIR _pair = CurencyPairs.GetMasterCurrencyPair(m_MarketCondition.SymbolCode);

			if (_pair != null)
            {
                // Writing the text raises the TextChanged handler. Text that fails the regex is
                // rolled back to the previous baseline.
                txtTempAllowedSlip.Text = _pair.AllowedSlip;
                if (_pair.AllowedSlip == string.Empty)
                {
                    nudAllowedSplit.Value = 0;
                    txtTempAllowedSlip.Text = string.Empty;
                }

                txtTempAcceptSpread.Text = _pair.AcceptSpread;
                try
                {
                    // A null AcceptSpread makes Trim throw, and the catch treats that the same as
                    // empty: Value 0 and a blank box.
                    if (_pair.AcceptSpread.Trim() == string.Empty)
                    {
                        nudAcceptSpread.Value = 0;
                        txtTempAcceptSpread.Text = string.Empty;
                    }
                }
                catch
                {
                    nudAcceptSpread.Value = 0;
                    txtTempAcceptSpread.Text = string.Empty;
                }
            }
            #endregion

			UpdateBidAskRate(bidRate, askRate);
        }

        public void UpdateBidAskRate(string strBidRate, string strAskRate)
		{
            // decimal.Parse throws on text that is not a number, unlike the TryParse used in Init
            // and OnTickData.
            m_lastBidRate = decimal.Parse(strBidRate);
            m_lastAskRate = decimal.Parse(strAskRate);

			// The raw strings are split rather than the parsed decimals, so the digits show
			// exactly as received. No highlight is armed here.
			String temp = strBidRate;
			if (temp.Equals(StringManager.Common_QuotationNull) || temp.Length < 5)
			{
				currencyControl1.LblValueCurrency3 = "";
				currencyControl1.LblValueCurrency2 = "";
				currencyControl1.LblValueCurrency1 = StringManager.Common_QuotationNull;
			}
			else
			{
				currencyControl1.LblValueCurrency3 = temp.Substring(temp.Length - 1, 1);
				currencyControl1.LblValueCurrency2 = temp.Substring(temp.Length - 3, 2);
				currencyControl1.LblValueCurrency1 = temp.Substring(0, temp.Length - 3);
			}

			// Keeps the tick-comparison baseline in line with the new rates, so the next tick
			// flashes relative to them.
			m_ValueSellNow = m_lastBidRate;

			temp = strAskRate;
			if (temp.Equals(StringManager.Common_QuotationNull) || temp.Length < 5)
			{
				currencyControl2.LblValueCurrency3 = "";
				currencyControl2.LblValueCurrency2 = "";
				currencyControl2.LblValueCurrency1 = StringManager.Common_QuotationNull;
			}
			else
			{
				currencyControl2.LblValueCurrency3 = temp.Substring(temp.Length - 1, 1);
				currencyControl2.LblValueCurrency2 = temp.Substring(temp.Length - 3, 2);
				currencyControl2.LblValueCurrency1 = temp.Substring(0, temp.Length - 3);
			}

			m_ValueBuyNow = m_lastAskRate;
		}

        private void SetThemes()
        {
            // Labels and fonts come from ThemeManager. The price colors use ColorBackground and
            // TextColor, already loaded by initDefaultColors.
            this.BackColor = ThemeManager.Instance().CurrentThemeData.SOFormBackColor;
            panel.BackColor = ThemeManager.Instance().CurrentThemeData.SOFormBackColor;
            lblAllowedSlipTitle.ForeColor = ThemeManager.Instance().CurrentThemeData.SOLabelForeColor;
            lblAcceptSpread.ForeColor = ThemeManager.Instance().CurrentThemeData.SOLabelForeColor;
            lblDispSellBuy.ForeColor = ThemeManager.Instance().CurrentThemeData.SOLabelForeColor;
            lblSellBuyTitle.ForeColor = ThemeManager.Instance().CurrentThemeData.SOLabelForeColor;

            currencyControl1.BackColor = ColorBackground;
            currencyControl2.BackColor = ColorBackground;
            currencyControl1.TextColor = TextColor;
            currencyControl2.TextColor = TextColor;

            lblAllowedSlipTitle.Font = ThemeManager.Instance().CurrentThemeData.Secondary10NFont;
            lblAcceptSpread.Font = ThemeManager.Instance().CurrentThemeData.Secondary10NFont;
            lblDispSellBuy.Font = ThemeManager.Instance().CurrentThemeData.Secondary10NFont;
            lblSellBuyTitle.Font = ThemeManager.Instance().CurrentThemeData.Secondary10NFont;
            userCtrlStreammingTitle.Label.Font = ThemeManager.Instance().CurrentThemeData.Secondary10NFont;
            nudAllowedSplit.Font = ThemeManager.Instance().CurrentThemeData.Secondary10NFont;
        }

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);

            // Titles and price captions are read from the Order resources for the given culture.
            ResourceManager rm = new ResourceManager(typeof(Order));

            userCtrlStreammingTitle.Label.Text = rm.GetString("ctrlStreaming", info);
            lblSellBuyTitle.Text = rm.GetString("lblSellBuyType", info);
            lblAllowedSlipTitle.Text = rm.GetString("lblAllowedSlip", info);
            lblAcceptSpread.Text = rm.GetString("lblAcceptSpread", info);
            
            currencyControl1.LblCurrencyName = rm.GetString("ORDER_Sell", info);
            currencyControl2.LblCurrencyName = rm.GetString("lblOptionBuy", info);
        }
        #endregion

        #region On Click
        //Price button.
        private void currencyControl1_Click(object sender, EventArgs e)
        {
            // Click's EventArgs is cast to MouseEventArgs. Only a left click on the price of the
            // traded side captures its tag data and asks the parent to process the order.
            if (((System.Windows.Forms.MouseEventArgs)e).Button == MouseButtons.Left && m_SellBuyType == (int)SELLBUY_TYPE.SELL_TYPE)
            {
                CtrlCurrency.TagInfo _tagInfo = (CtrlCurrency.TagInfo)currencyControl1.Tag;
                m_OrderPrice = decimal.Parse(_tagInfo.Price);
                m_SeqNumber = _tagInfo.SeqNumber;
                m_CalcTime = _tagInfo.CalcTime;

                _parentForm.ProccessOrder();
            }
        }

        private void currencyControl2_Click(object sender, EventArgs e)
        {
            // Buy-side twin of the sell click. The price in the tag is parsed with decimal.Parse,
            // which throws on non-numeric text.
            if (((System.Windows.Forms.MouseEventArgs)e).Button == MouseButtons.Left && m_SellBuyType == (int)SELLBUY_TYPE.BUY_TYPE)
            {
                CtrlCurrency.TagInfo _tagInfo = (CtrlCurrency.TagInfo)currencyControl2.Tag;
                m_OrderPrice = decimal.Parse(_tagInfo.Price);
                m_SeqNumber = _tagInfo.SeqNumber;
                m_CalcTime = _tagInfo.CalcTime;

                _parentForm.ProccessOrder();
            }
        }
        #endregion

        #region Key Event
        private void nudAllowedSplit_KeyDown(object sender, KeyEventArgs e)
        {
            // Saves the caret before the key changes the text, so a rejected edit can restore it.
            startIndex = txtTempAllowedSlip.SelectionStart;
        }

        private void nudAcceptSpread_KeyDown(object sender, KeyEventArgs e)
        {
            startIndex = txtTempAcceptSpread.SelectionStart;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Frees only designer components. The timer and the feed subscription are released in
        /// CtrlPackageCloseStreaming_Disposed.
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
        /// Builds the layout: a title bar over a top-down flow of the slip row, the accept-spread
        /// row and the two price boxes. Both up-downs allow up to 999999999, while
        /// ValidateInputtedInfor limits them to 999.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel = new CustomPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nudAllowedSplit = new PCNumericUpDown();
            this.lblAllowedSlipTitle = new System.Windows.Forms.Label();
            this.lblSellBuyTitle = new System.Windows.Forms.Label();
            this.lblDispSellBuy = new System.Windows.Forms.Label();
            this.pnlAcceptSpread = new System.Windows.Forms.Panel();
            this.nudAcceptSpread = new PCNumericUpDown();
            this.lblAcceptSpread = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.currencyControl2 = new CtrlCurrency();
            this.currencyControl1 = new CtrlCurrency();
            this.userCtrlStreammingTitle = new UserControl2();
            this.toolTipStreaming = new System.Windows.Forms.ToolTip(this.components);
            this.panel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlAcceptSpread.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Controls.Add(this.flowLayoutPanel1);
            this.panel.Controls.Add(this.userCtrlStreammingTitle);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panel.Name = "panel";
            this.panel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.panel.Size = new System.Drawing.Size(320, 180);
            this.panel.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.pnlAcceptSpread);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 20);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(229, 160);
            this.flowLayoutPanel1.TabIndex = 70;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.nudAllowedSplit);
            this.panel1.Controls.Add(this.lblAllowedSlipTitle);
            this.panel1.Controls.Add(this.lblSellBuyTitle);
            this.panel1.Controls.Add(this.lblDispSellBuy);
            this.panel1.Location = new System.Drawing.Point(0, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(206, 52);
            this.panel1.TabIndex = 0;
            // 
            // nudAllowedSplit
            // 
            this.nudAllowedSplit.DecimalPlaceFormat = 0;
            this.nudAllowedSplit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudAllowedSplit.Location = new System.Drawing.Point(106, 27);
            this.nudAllowedSplit.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudAllowedSplit.Name = "nudAllowedSplit";
            this.nudAllowedSplit.NeedToResetValueWhenTextEmpty = true;
            this.nudAllowedSplit.Size = new System.Drawing.Size(100, 22);
            this.nudAllowedSplit.TabIndex = 0;
            this.nudAllowedSplit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAllowedSplit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudAllowedSplit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudAllowedSplit_KeyDown);
            // 
            // lblAllowedSlipTitle
            // 
            this.lblAllowedSlipTitle.AutoSize = true;
            this.lblAllowedSlipTitle.Location = new System.Drawing.Point(2, 30);
            this.lblAllowedSlipTitle.Name = "lblAllowedSlipTitle";
            this.lblAllowedSlipTitle.Size = new System.Drawing.Size(79, 17);
            this.lblAllowedSlipTitle.TabIndex = 65;
            this.lblAllowedSlipTitle.Text = "";
            // 
            // lblSellBuyTitle
            // 
            this.lblSellBuyTitle.AutoSize = true;
            this.lblSellBuyTitle.Location = new System.Drawing.Point(2, 8);
            this.lblSellBuyTitle.Name = "lblSellBuyTitle";
            this.lblSellBuyTitle.Size = new System.Drawing.Size(55, 17);
            this.lblSellBuyTitle.TabIndex = 66;
            this.lblSellBuyTitle.Text = "";
            // 
            // lblDispSellBuy
            // 
            this.lblDispSellBuy.AutoSize = true;
            this.lblDispSellBuy.Location = new System.Drawing.Point(103, 8);
            this.lblDispSellBuy.Name = "lblDispSellBuy";
            this.lblDispSellBuy.Size = new System.Drawing.Size(101, 17);
            this.lblDispSellBuy.TabIndex = 67;
            this.lblDispSellBuy.Text = "";
            // 
            // pnlAcceptSpread
            // 
            this.pnlAcceptSpread.Controls.Add(this.nudAcceptSpread);
            this.pnlAcceptSpread.Controls.Add(this.lblAcceptSpread);
            this.pnlAcceptSpread.Location = new System.Drawing.Point(0, 61);
            this.pnlAcceptSpread.Name = "pnlAcceptSpread";
            this.pnlAcceptSpread.Size = new System.Drawing.Size(206, 23);
            this.pnlAcceptSpread.TabIndex = 1;
            // 
            // nudAcceptSpread
            // 
            this.nudAcceptSpread.DecimalPlaceFormat = 0;
            this.nudAcceptSpread.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.nudAcceptSpread.Location = new System.Drawing.Point(106, 0);
            this.nudAcceptSpread.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.nudAcceptSpread.Name = "nudAcceptSpread";
            this.nudAcceptSpread.NeedToResetValueWhenTextEmpty = true;
            this.nudAcceptSpread.Size = new System.Drawing.Size(100, 22);
            this.nudAcceptSpread.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAcceptSpread.TabIndex = 68;
            this.nudAcceptSpread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAcceptSpread.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudAcceptSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudAcceptSpread_KeyDown);
            // 
            // lblAcceptSpread
            // 
            this.lblAcceptSpread.AutoSize = true;
            this.lblAcceptSpread.Location = new System.Drawing.Point(2, 3);
            this.lblAcceptSpread.Name = "lblAcceptSpread";
            this.lblAcceptSpread.Size = new System.Drawing.Size(101, 17);
            this.lblAcceptSpread.TabIndex = 69;
            this.lblAcceptSpread.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.currencyControl2);
            this.panel2.Controls.Add(this.currencyControl1);
            this.panel2.Location = new System.Drawing.Point(3, 90);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(223, 67);
            this.panel2.TabIndex = 2;
            // 
            // currencyControl2
            // 
            this.currencyControl2.BackColor = System.Drawing.Color.Black;
            this.currencyControl2.BackGroundColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.currencyControl2.IsDraw = false;
            this.currencyControl2.LblCurrencyName = "";
            this.currencyControl2.LblValueCurrency1 = "";
            this.currencyControl2.LblValueCurrency2 = "";
            this.currencyControl2.LblValueCurrency3 = "";
            this.currencyControl2.Location = new System.Drawing.Point(114, 3);
            this.currencyControl2.Name = "currencyControl2";
            this.currencyControl2.PreventUpdate = false;
            this.currencyControl2.Size = new System.Drawing.Size(97, 59);
            this.currencyControl2.TabIndex = 2;
            this.currencyControl2.TabStop = false;
            this.currencyControl2.Tag = "";
            this.currencyControl2.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.currencyControl2.Click += new System.EventHandler(this.currencyControl2_Click);
            // 
            // currencyControl1
            // 
            this.currencyControl1.BackColor = System.Drawing.Color.Black;
            this.currencyControl1.BackGroundColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.currencyControl1.IsDraw = false;
            this.currencyControl1.LblCurrencyName = "";
            this.currencyControl1.LblValueCurrency1 = "";
            this.currencyControl1.LblValueCurrency2 = "";
            this.currencyControl1.LblValueCurrency3 = "";
            this.currencyControl1.Location = new System.Drawing.Point(11, 3);
            this.currencyControl1.Name = "currencyControl1";
            this.currencyControl1.PreventUpdate = false;
            this.currencyControl1.Size = new System.Drawing.Size(97, 59);
            this.currencyControl1.TabIndex = 1;
            this.currencyControl1.TabStop = false;
            this.currencyControl1.Tag = "";
            this.currencyControl1.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.currencyControl1.Click += new System.EventHandler(this.currencyControl1_Click);
            // 
            // userCtrlStreammingTitle
            // 
            this.userCtrlStreammingTitle.Location = new System.Drawing.Point(6, 0);
            this.userCtrlStreammingTitle.Margin = new System.Windows.Forms.Padding(0);
            this.userCtrlStreammingTitle.Name = "userCtrlStreammingTitle";
            this.userCtrlStreammingTitle.Size = new System.Drawing.Size(320, 20);
            this.userCtrlStreammingTitle.TabIndex = 0;
            this.userCtrlStreammingTitle.TabStop = false;
            // 
            // CtrlPackageCloseStreaming
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "CtrlPackageCloseStreaming";
            this.Size = new System.Drawing.Size(332, 180);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlAcceptSpread.ResumeLayout(false);
            this.pnlAcceptSpread.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
