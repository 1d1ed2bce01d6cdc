/*
 * Shows a live sell (bid) and buy (ask) price pair with the spread between them, flashes each
 * price's colors when it moves, and turns a left click on either price into an order on the parent
 * form. Rates arrive through Raw.UpdateRate, are filtered by symbol and passed to OnTickData.
 * OnTickData compares them with the last stored values, sets a flash countdown and colors, then
 * hands the strings to SetAskBidRate before InitControl rebuilds the labels and repaints the
 * spread. A WinForms timer started in the constructor fades each countdown back to the resting
 * colors. The Disposed handler stops the timer and unsubscribes from the rate event.
 */
using Penguin.AppCode;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX067000
{
    public partial class StreamingResizable : ControlOrder
    {

        /// <summary>
        /// Decimal copies of the last displayed bid and ask, written only by InitControl;
        /// OnTickData compares each new tick with them to decide between rise and fall. They stay 0
        /// until the first InitControl.
        /// </summary>
        private decimal m_ValueSellNow = 0;
        private decimal m_ValueBuyNow = 0;

        /// <summary>
        /// Order details filled in by currencyControl_SendOrder just before the parent form's
        /// SendOrder is called; m_OrderSellBuy holds the SellBuyType cast to int.
        /// </summary>
        public int m_OrderSellBuy = 0;
        public decimal m_OrderPrice = 0;
        public string m_SeqNumber;
        public string m_CalcTime;
        private System.Windows.Forms.Timer _animationTimer;
        /// <summary>
        /// Flash countdowns for the sell (bid) and buy (ask) sides. OnTickData sets them to 6 on a
        /// rise or -6 on a fall, each timer tick moves them one step toward zero, and zero means
        /// the side shows its resting colors.
        /// </summary>
        private int arrowBid = 0;
        private int arrowAsk = 0;

        /// <summary>
        /// Last rates as doubles, used only for the spread text and the BidRate/AskRate properties;
        /// a failed double.TryParse leaves them at 0.
        /// </summary>
        private double m_lastBidRate = 0f;
        private double m_lastAskRate = 0f;

        public double LastBidRate
        {
            get { return m_lastBidRate; }
            set { m_lastBidRate = value; }
        }

        public double LastAskRate
        {
            get { return m_lastAskRate; }
            set { m_lastAskRate = value; }
        }

        /// <summary>
        /// Both properties read the buy control only; InitControl gives both price controls the
        /// same sequence number and calc time.
        /// </summary>
        public string SequenceNumber => currencyCtrlBuy.SequenceNumber;

        public string CalcTime => currencyCtrlBuy.CalcTime;

        /// <summary>
        /// The parent's concrete type picks the spread font and position, the font ratio of the
        /// price controls and the log target; its IQuickOrder validation gates orders.
        /// </summary>
        private OrderForm _parentForm;
        #region Color default
        /// <summary>
        /// Loaded by initDefaultColors: the Bg up/down colors are used while a price flashes,
        /// ColorBackground and TextColor are the resting colors that ResetBidColor and
        /// ResetAskColor restore.
        /// </summary>
        Color ColorBgDown;
        Color ColorBgUp;
        Color TextColorDown;
        Color TextColorUp;
        Color ColorBackground;
        Color TextColor;
        #endregion
        private bool m_IsDraw;

        /// <summary>
        /// InitializeComponent must run before initDefaultColors, which calls into the two price
        /// controls it creates.
        /// </summary>
        public StreamingResizable(Penguin.Forms.OrderForm parentForm)
        {
            this._parentForm = parentForm;

            InitializeComponent();

            initDefaultColors();

            // Undone in Streaming_Disposed; without that, later rate events would still reach
            // OnTickData on a disposed control.
            Raw.UpdateRate += new Raw.UpdateRateEventHandler(Raw_UpdateRate);

            ExtensionMethods.DoubleBuffered(spreadPanel, true);
            spreadPanel.Paint += SpreadPanel_Paint;

            // The timer runs for the whole life of the control, even with no flash active; idle
            // ticks only reach the reset methods, which repaint nothing when colors are already at
            // rest.
            _animationTimer = new System.Windows.Forms.Timer();
            _animationTimer.Interval = ThemeManager.GetInstance().AnimationInterval;
            _animationTimer.Tick += AnimationAction_Tick;
            _animationTimer.Start();

            this.Disposed += Streaming_Disposed;
        }

        private void Streaming_Disposed(object sender, EventArgs e)
        {
            if (_animationTimer != null)
            {
                _animationTimer.Stop();
                _animationTimer.Dispose();
            }
            Raw.UpdateRate -= Raw_UpdateRate;
        }

        /// <summary>
        /// Draw mode 0 means color-only flashing; any other value makes the tick and OnTickData use
        /// the ArrowMode updaters, which also set IsArrowUp. Both sides always get the same mode
        /// and icon position here.
        /// </summary>
        public void SetDrawMode(int drawMode, QuickOrderRateIconMethod position = QuickOrderRateIconMethod.Bottom)
        {
            currencyCtrlBuy.DrawMode = drawMode;
            currencyCtrlSell.DrawMode = drawMode;
            currencyCtrlBuy.DrawIconPosition = position;
            currencyCtrlSell.DrawIconPosition = position;
        }

        /// <summary>
        /// Worked example: after a rise arrowBid is 6. Each tick ArrowColor computes the color for
        /// the current step and returns it one closer to zero, so ticks one to five show steps 6
        /// down to 2, and on the sixth tick the returned 0 makes ResetBidColor restore the resting
        /// colors.
        /// </summary>
        private void AnimationAction_Tick(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Color backgroundColor;
                backgroundColor = new Color();
                arrowBid = ArrowColor(arrowBid, ColorBackground, ref backgroundColor);
                if (arrowBid != 0)
                {
                    if (currencyCtrlSell.DrawMode == 0)
                        UpdateCurrencySellColor(backgroundColor, arrowBid > 0 ? TextColorUp : TextColorDown);
                    else
                        UpdateCurrencySellArrowMode(backgroundColor, arrowBid > 0 ? TextColorUp : TextColorDown, arrowBid > 0);
                }
                else
                {
                    ResetBidColor();
                }

                System.Drawing.Color backgroundColor2;
                backgroundColor2 = new Color();
                arrowAsk = ArrowColor(arrowAsk, ColorBackground, ref backgroundColor2);
                if (arrowAsk != 0)
                {
                    if (currencyCtrlBuy.DrawMode == 0)
                        UpdateCurrencyBuyColor(backgroundColor2, arrowAsk > 0 ? TextColorUp : TextColorDown);
                    else
                        UpdateCurrencyBuyArrowMode(backgroundColor2, arrowAsk > 0 ? TextColorUp : TextColorDown, arrowAsk > 0);
                }
                else
                {
                    ResetAskColor();
                }
            }
            catch (System.Exception ex)
            {
                // A failing tick is only written to the console, so the timer keeps running and
                // the next tick tries again.
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Mirrored into both price controls; currencyControl_SendOrder sets it true before sending
        /// and back to false when validation fails.
        /// </summary>
        public bool IsDraw
        {
            get { return m_IsDraw; }
            set
            {
                m_IsDraw = value;
                currencyCtrlBuy.IsDraw = value;
                currencyCtrlSell.IsDraw = value;
            }
        }

        /// <summary>
        /// Read-only views of the same fields LastBidRate and LastAskRate expose.
        /// </summary>
        public double BidRate
        {
            get { return m_lastBidRate; }
        }

        public double AskRate
        {
            get { return m_lastAskRate; }
        }

        /// <summary>
        /// Width counts the sell control twice plus the spread panel. With the designer sizes 97
        /// and 25 and height 57 this gives 97*2+25 = 219 by 58.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(this.currencyCtrlSell.Width * 2 + this.spreadPanel.Width, this.currencyCtrlSell.Height + 1);
        }

        /// <summary>
        /// Scales both the spread font size and its vertical offset; set by UpdateFontRatio.
        /// </summary>
        private float font_Ratio = 1;

        /// <summary>
        /// The spread is |bid - ask| * 10^(DecimalEffectDigit - 1), shown with two decimals and
        /// centred horizontally. Example: bid 118.367, ask 118.383 and DecimalEffectDigit "3" give
        /// 0.016 * 100 = 1.6, drawn as "1.60". int.Parse throws if DecimalEffectDigit is not an
        /// integer.
        /// </summary>
        private void SpreadPanel_Paint(object sender, PaintEventArgs e)
        {
            System.Windows.Forms.Panel p = sender as System.Windows.Forms.Panel;
            if (p == null)
                return;

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            using (System.Drawing.SolidBrush brush = new SolidBrush(ColorSetting.CurrentThemeSetting.SOGeneralTextColor))
            {
                // 16.333332 px is the default size; an HRSFX067001 parent gets 16 px instead. The
                // Y offsets below differ per parent type: 31.5, 40, or 35 with a one-pixel shift
                // to the left.
                System.Drawing.Font font = new System.Drawing.Font("Arial Bold", 16.333332f * font_Ratio, FontStyle.Regular, GraphicsUnit.Pixel);
                if (_parentForm != null && _parentForm is HRSFX067001)
                {
                    font = new System.Drawing.Font("Arial Bold", 16 * font_Ratio, FontStyle.Regular, GraphicsUnit.Pixel);
                }
                double spread_val = Math.Abs(m_lastBidRate - m_lastAskRate);
                spread_val = spread_val * Math.Pow(10, int.Parse(m_MarketCondition.DecimalEffectDigit) - 1);
                string spread_Str = spread_val.ToString("N2");
                float offset_X = e.Graphics.MeasureString(spread_Str, font).Width;
 
                if (_parentForm != null && _parentForm is HRSFX067002)
                {
                    e.Graphics.DrawString(spread_Str, font, brush, new System.Drawing.PointF((p.Width - offset_X) / 2, 31.5f * font_Ratio));
                }
                else if (_parentForm != null && _parentForm is HRSFX067001)
                {
                    e.Graphics.DrawString(spread_Str, font, brush, new System.Drawing.PointF((p.Width - offset_X) / 2, 40f * font_Ratio));
                }
                else
                {
                    e.Graphics.DrawString(spread_Str, font, brush, new System.Drawing.PointF((p.Width - offset_X) / 2 - 1, 35f * font_Ratio));
                }
            }
        }

        /// <summary>
        /// Parses _bidRate and _askRate as decimals for the labels and as doubles for the spread; a
        /// value that fails to parse becomes 0. Each decimal's text is split into three labels:
        /// last character, the two before it, and the rest. Example: "118.367" gives "7", "36" and
        /// "118.".
        /// </summary>
        public void InitControl()
        {
            decimal _bidRateVal, _askRateVal;
            _bidRateVal = _askRateVal = 0;
            decimal.TryParse(_bidRate, out _bidRateVal);
            decimal.TryParse(_askRate, out _askRateVal);
            double.TryParse(_bidRate, out m_lastBidRate);
            double.TryParse(_askRate, out m_lastAskRate);

            string strPrice;
            strPrice = _bidRateVal.ToString();
            // Text shorter than 5 characters, such as "0" after a failed parse, shows the
            // placeholder in the first label and blanks the other two instead of being split.
            if (strPrice.Equals(CPublicConstants.SPACE_VALUE) || strPrice.Length < 5)
            {
                currencyCtrlSell.LblValueCurrency3 = "";
                currencyCtrlSell.LblValueCurrency2 = "";
                currencyCtrlSell.LblValueCurrency1 = CPublicConstants.SPACE_VALUE;
            }
            else
            {
                currencyCtrlSell.LblValueCurrency3 = strPrice.Substring(strPrice.Length - 1, 1);
                currencyCtrlSell.LblValueCurrency2 = strPrice.Substring(strPrice.Length - 3, 2);
                currencyCtrlSell.LblValueCurrency1 = strPrice.Substring(0, strPrice.Length - 3);
            }

            strPrice = _askRateVal.ToString();
            if (strPrice.Equals(CPublicConstants.SPACE_VALUE) || strPrice.Length < 5)
            {
                currencyCtrlBuy.LblValueCurrency3 = "";
                currencyCtrlBuy.LblValueCurrency2 = "";
                currencyCtrlBuy.LblValueCurrency1 = CPublicConstants.SPACE_VALUE;
            }
            else
            {
                currencyCtrlBuy.LblValueCurrency3 = strPrice.Substring(strPrice.Length - 1, 1);
                currencyCtrlBuy.LblValueCurrency2 = strPrice.Substring(strPrice.Length - 3, 2);
                currencyCtrlBuy.LblValueCurrency1 = strPrice.Substring(0, strPrice.Length - 3);
            }

            currencyCtrlSell.SequenceNumber = _seqNumber;
            currencyCtrlSell.CalcTime = _calcTime;
            currencyCtrlBuy.SequenceNumber = _seqNumber;
            currencyCtrlBuy.CalcTime = _calcTime;
            // These become the reference values for the next OnTickData's rise/fall comparison.
            m_ValueSellNow = _bidRateVal;
            m_ValueBuyNow = _askRateVal;

            // Only the area from y 29 down is repainted, where SpreadPanel_Paint draws the spread
            // text at its scaled offsets.
            spreadPanel.Invalidate(new Rectangle(0, 29, spreadPanel.Width, spreadPanel.Height - 29));
        }

        /// <summary>
        /// At design time fixed colors are used so the designer can render without theme settings;
        /// at run time every color comes from ColorSetting.CurrentThemeSetting, so calling this
        /// again re-reads the current theme. The price controls then reload their own colors and
        /// repaint.
        /// </summary>
        public void initDefaultColors()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                ColorBgUp = Color.FromArgb(255, 0, 72);
                ColorBgDown = this.TextColor = Color.FromArgb(0, 72, 255);
                TextColorDown = Color.FromArgb(255, 255, 255);
                TextColorUp = this.TextColor = System.Drawing.Color.White;
                ColorBackground = Color.FromArgb(24, 24, 24);
            }
            else
            {

                ColorBgUp = ColorSetting.CurrentThemeSetting.SOIncreasedValueBackgroundColor;
                ColorBgDown = ColorSetting.CurrentThemeSetting.SODecreasedValueBackgroundColor;

                TextColorDown = ColorSetting.CurrentThemeSetting.SODecreasedValueTextColor;
                TextColorUp = ColorSetting.CurrentThemeSetting.SOIncreasedValueTextColor;
                ColorBackground = ColorSetting.CurrentThemeSetting.SOGeneralBackgroundColor;
                this.TextColor = ColorSetting.CurrentThemeSetting.SOGeneralTextColor;
            }

            currencyCtrlSell.initDefaultColors();
            currencyCtrlSell.Invalidate();
            currencyCtrlBuy.initDefaultColors();
            currencyCtrlBuy.Invalidate();
        }

        /// <summary>
        /// For a nonzero countdown, writes the gradient color for that step into color and returns
        /// the countdown one step closer to zero; for zero it leaves color untouched and returns 0.
        /// The sign of arrow is passed on to GetGradientColor along with both flash colors.
        /// </summary>
        private int ArrowColor(int arrow, System.Drawing.Color backgroundColor, ref System.Drawing.Color color)
        {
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
        /// Assigns and repaints only when a color differs, so ticks that produce the same colors
        /// cause no redraw.
        /// </summary>
        public void UpdateCurrencySellColor(Color bgColor, Color fgColor)
        {
            if (currencyCtrlSell.BackGroundColor != bgColor || currencyCtrlSell.TextColor != fgColor)
            {
                currencyCtrlSell.BackGroundColor = bgColor;
                currencyCtrlSell.TextColor = fgColor;
                currencyCtrlSell.Invalidate();
            }
        }

        /// <summary>
        /// IsArrowUp is written only when a color differs; a changed direction alone is not
        /// applied.
        /// </summary>
        public void UpdateCurrencySellArrowMode(Color bgColor, Color fgColor, bool isArrowUp)
        {
            if (currencyCtrlSell.BackGroundColor != bgColor || currencyCtrlSell.TextColor != fgColor)
            {
                currencyCtrlSell.BackGroundColor = bgColor;
                currencyCtrlSell.TextColor = fgColor;
                currencyCtrlSell.IsArrowUp = isArrowUp;
                currencyCtrlSell.Invalidate();
            }
        }

        #region buy/update currency
        public void UpdateCurrencyBuyArrowMode(Color bgColor, Color fgColor, bool isArrowUp)
        {
            if (currencyCtrlBuy.BackGroundColor != bgColor || currencyCtrlBuy.TextColor != fgColor)
            {
                currencyCtrlBuy.BackGroundColor = bgColor;
                currencyCtrlBuy.TextColor = fgColor;
                currencyCtrlBuy.IsArrowUp = isArrowUp;
                currencyCtrlBuy.Invalidate();
            }
        }

        public void UpdateCurrencyBuyColor(Color bgColor, Color fgColor)
        {
            if (currencyCtrlBuy.BackGroundColor != bgColor || currencyCtrlBuy.TextColor != fgColor)
            {
                currencyCtrlBuy.BackGroundColor = bgColor;
                currencyCtrlBuy.TextColor = fgColor;
                currencyCtrlBuy.Invalidate();
            }
        }

        /// <summary>
        /// Restores the resting colors; nothing is repainted when the control already shows them,
        /// which is the usual case on idle ticks.
        /// </summary>
        private void ResetBidColor()
        {
            if (currencyCtrlSell.TextColor != TextColor || currencyCtrlSell.BackGroundColor != ColorBackground)
            {
                currencyCtrlSell.TextColor = TextColor;
                currencyCtrlSell.BackGroundColor = ColorBackground;
                currencyCtrlSell.Invalidate();
            }
        }

        private void ResetAskColor()
        {
            if (currencyCtrlBuy.TextColor != TextColor || currencyCtrlBuy.BackGroundColor != ColorBackground)
            {
                currencyCtrlBuy.TextColor = TextColor;
                currencyCtrlBuy.BackGroundColor = ColorBackground;
                currencyCtrlBuy.Invalidate();
            }
        }
        #endregion
        /// <summary>
        /// The base class is updated first; the sell and buy captions then come from the Order
        /// resources for the given culture.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);

            ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.Order));

            this.currencyCtrlSell.LblCurrencyName = rm.GetString("LBL_EUR_SELL", info);
            this.currencyCtrlBuy.LblCurrencyName = rm.GetString("LBL_EUR_BUY", info);
        }

        /// <summary>
        /// A side whose rate string is null or empty starts no flash, though it is still parsed (to
        /// 0). An equal price leaves that side's countdown running. Example: stored sell 118.367
        /// and tick bid 118.370 set arrowBid to 6 and show ColorBgUp.
        /// </summary>
        public override void OnTickData(string strBidRate, string strAskRate, string strSeqNumber, string strCalcTime)
        {
            decimal _bidRateVal, _askRateVal;
            _bidRateVal = _askRateVal = 0;
            decimal.TryParse(strBidRate, out _bidRateVal);
            decimal.TryParse(strAskRate, out _askRateVal);
            double.TryParse(strBidRate, out m_lastBidRate);
            double.TryParse(strAskRate, out m_lastAskRate);
            if (!string.IsNullOrEmpty(strBidRate))
            {
                if (m_ValueSellNow < _bidRateVal)
                {
                    arrowBid = 6;
                    if (currencyCtrlSell.DrawMode == 0)
                        UpdateCurrencySellColor(ColorBgUp, TextColorDown);
                    else
                        UpdateCurrencySellArrowMode(ColorBgUp, TextColorDown, true);
                }
                else if (m_ValueSellNow > _bidRateVal)
                {
                    arrowBid = -6;
                    if (currencyCtrlSell.DrawMode == 0)
                        UpdateCurrencySellColor(ColorBgDown, TextColorUp);
                    else
                        UpdateCurrencySellArrowMode(ColorBgDown, TextColorUp, false);
                }
            }

            if (!string.IsNullOrEmpty(strAskRate))
            {
                if (m_ValueBuyNow < _askRateVal)
                {
                    arrowAsk = 6;
                    if (currencyCtrlSell.DrawMode == 0)
                        UpdateCurrencyBuyColor(ColorBgUp, TextColorDown);
                    else
                        UpdateCurrencyBuyArrowMode(ColorBgUp, TextColorDown, true);
                }
                else if (m_ValueBuyNow > _askRateVal)
                {
                    arrowAsk = -6;
                    if (currencyCtrlSell.DrawMode == 0)
                        UpdateCurrencyBuyColor(ColorBgDown, TextColorUp);
                    else
                        UpdateCurrencyBuyArrowMode(ColorBgDown, TextColorUp, false);
                }
            }

            // InitControl must follow SetAskBidRate: it reads _bidRate, _askRate, _seqNumber and
            // _calcTime, so the labels and the stored comparison values follow what that call left
            // there.
            SetAskBidRate(strBidRate, strAskRate, strSeqNumber, strCalcTime);
            this.InitControl();
        }

        /// <summary>
        /// Orders go out only when the parent implements IQuickOrder and its IsCheckValidation is
        /// true; otherwise IsDraw reverts to false. decimal.Parse throws if the tag's Price is not
        /// numeric.
        /// </summary>
        private void currencyControl_SendOrder(SellBuyType sbType, CtrlCurrency.TagInfo tagInfor)
        {
            IsDraw = true;
            IQuickOrder frmOrder = this._parentForm as IQuickOrder;
            if (frmOrder != null && frmOrder.IsCheckValidation)
            {
                //Send to order
                m_OrderSellBuy = (int)sbType;
                m_OrderPrice = decimal.Parse(tagInfor.Price);
                m_SeqNumber = tagInfor.SeqNumber;
                m_CalcTime = tagInfor.CalcTime;
                frmOrder.SendOrder();
            }
            else
                IsDraw = false;
        }

        /// <summary>
        /// An HRSFX067001 parent gets price controls at the ratio minus 0.08 (1.0 becomes 0.92),
        /// while the spread text keeps the full ratio.
        /// </summary>
        public void UpdateFontRatio(float _font_Ratio)
        {
            font_Ratio = _font_Ratio;
            if (_parentForm != null && _parentForm is HRSFX067001)
            {
                currencyCtrlBuy.UpdateFontRatio(_font_Ratio - 0.08f);
                currencyCtrlSell.UpdateFontRatio(_font_Ratio - 0.08f);
            }
            else
            {
                currencyCtrlBuy.UpdateFontRatio(_font_Ratio);
                currencyCtrlSell.UpdateFontRatio(_font_Ratio);
            }
            spreadPanel.Invalidate();
        }

        /// <summary>
        /// Passes the lot value on as the safety timer's interval.
        /// </summary>
        public void UpdateLotValue(int lotValue)
        {
            if (_orderSafetyTimer != null)
            {
                _orderSafetyTimer.SetTimerInterval(lotValue);
            }
        }

        /// <summary>
        /// Created with the control; a price click goes through only while its IsSafety returns
        /// true.
        /// </summary>
        private Penguin.AppCode.OrderSafetyTimer _orderSafetyTimer = new OrderSafetyTimer();

        /// <summary>
        /// Only left clicks that pass the safety timer are accepted. The click is logged through
        /// whichever of the three parent form types is present, then sent as a Sell using the sell
        /// control's tag.
        /// </summary>
        private void currencyCtrlSell_Click(object sender, EventArgs e)
        {
            if ((e as MouseEventArgs).Button == MouseButtons.Left && _orderSafetyTimer.IsSafety())
            {
                (sender as CtrlCurrencyResizable).IsAcceptClick = true;
                if (this._parentForm is Penguin.Forms.HRSFX067000)
                {
                    ((Penguin.Forms.HRSFX067000)_parentForm).ExportLogInformation("currencyControl_PriceSELLClick");
                }
                else if (this._parentForm is HRSFX067001)
                {
                    ((Penguin.Forms.HRSFX067001)_parentForm).ExportLogInformation("currencyControl_PriceSELLClick");
                }
                else if (this._parentForm is HRSFX067002)
                {
                    ((Penguin.Forms.HRSFX067002)_parentForm).ExportLogInformation("currencyControl_PriceSELLClick");
                }
                currencyControl_SendOrder(SellBuyType.Sell, this.currencyCtrlSell.Tag as Penguin.Controls.CtrlCurrency.TagInfo);
            }
        }

        /// <summary>
        /// Mirror of the sell handler: logs the buy click and sends a Buy with the buy control's
        /// tag.
        /// </summary>
        private void currencyCtrlBuy_Click(object sender, EventArgs e)
        {
            if ((e as MouseEventArgs).Button == MouseButtons.Left && _orderSafetyTimer.IsSafety())
            {
                (sender as CtrlCurrencyResizable).IsAcceptClick = true;
                if (this._parentForm is Penguin.Forms.HRSFX067000)
                {
                    ((Penguin.Forms.HRSFX067000)_parentForm).ExportLogInformation("currencyControl_PriceBUYClick");
                }
                else if (this._parentForm is HRSFX067001)
                {
                    ((Penguin.Forms.HRSFX067001)_parentForm).ExportLogInformation("currencyControl_PriceBUYClick");
                }
                else if (this._parentForm is HRSFX067002)
                {
                    ((Penguin.Forms.HRSFX067002)_parentForm).ExportLogInformation("currencyControl_PriceBUYClick");
                }
                currencyControl_SendOrder(SellBuyType.Buy, this.currencyCtrlBuy.Tag as Penguin.Controls.CtrlCurrency.TagInfo);
            }
        }

        /// <summary>
        /// Rate updates for other symbols are ignored; a match on SymbolCode feeds the quotation's
        /// bid, ask, sequence and calc time into OnTickData.
        /// </summary>
        private void Raw_UpdateRate(object sender, TranferEvent e)
        {
            if (e.Current.MarketCondition.SymbolCode.Equals(this.m_MarketCondition.SymbolCode))
            {
                OnTickData(e.Current.PriceQuotation.BidRate, e.Current.PriceQuotation.AskRate, e.Current.PriceQuotation.Seq, e.Current.PriceQuotation.CalcTime);
            }
        }
    }
}
