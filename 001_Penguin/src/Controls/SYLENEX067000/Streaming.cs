/*
 * Shows a live bid (sell) and ask (buy) price next to each other, with the spread between them
 * drawn in a middle panel, and turns a click on either price into an order. Rates come from the
 * static Raw.UpdateRate event. Raw_UpdateRate keeps only ticks for this control's symbol and
 * passes them to OnTickData. OnTickData compares each side with the stored value, starts a colored
 * flash, then calls InitControl to split the rates into label parts and repaint the spread. A
 * timer started in the constructor fades each flash back to the theme colors, and disposal stops
 * that timer and drops the event subscription.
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
using System.Windows.Forms;
using System.Drawing.Text;
using System.Globalization;
using System.Resources;
using Penguin.Languages;

namespace Penguin.Controls.SYLENEX067000
{
    public partial class Streaming : ControlOrder
    {
        /// <summary>
        /// Last bid and ask shown, as decimals. OnTickData compares the next tick against them to
        /// pick the flash direction; they start at 0, so the first positive tick counts as a rise.
        /// </summary>
        private decimal m_ValueSellNow;
        private decimal m_ValueBuyNow;

        /// <summary>
        /// Filled by currencyControl_SendOrder just before it calls the parent's SendOrder, so the
        /// parent can read side, price, sequence and calc time during that call.
        /// </summary>
        public int m_OrderSellBuy;
        public decimal m_OrderPrice;
        public string m_SeqNumber;
        public string m_CalcTime;

        //Animation
        private Timer _animationTimer;
        /// <summary>
        /// Flash countdowns for each side. A tick sets one to +6 on a rise or -6 on a fall. Each
        /// timer tick moves it one step toward zero, and zero means the default colors are back.
        /// </summary>
        private int arrowBid;
        private int arrowAsk;
        /// <summary>
        /// Gates clicks: a price click sends nothing while IsSafety() returns false.
        /// </summary>
        private OrderSafetyTimer _orderSafetyTimer = new OrderSafetyTimer();

        /// <summary>
        /// Double copies of the last rates, parsed again on every tick and in InitControl and read
        /// by the spread painter; a string that fails to parse leaves 0.
        /// </summary>
        private double m_lastBidRate;
        private double m_lastAskRate;

        private Color ColorBgDown;
        private Color ColorBgUp;
        private Color TextColorDown;
        private Color TextColorUp;
        private Color ColorBackground;
        private Color TextColor;
        private bool m_IsDraw;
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

        public string SequenceNumber
        {
            get { return currencyCtrlBuy.SequenceNumber; }
        }

        public string CalcTime
        {
            get { return currencyCtrlBuy.CalcTime; }
        }

        private OrderForm _parentForm;

        /// <summary>
        /// InitializeComponent must run before initDefaultColors, which touches the child price
        /// controls. The static UpdateRate subscription holds this control until Streaming_Disposed
        /// removes it.
        /// </summary>
        public Streaming(OrderForm parentForm)
        {
            _parentForm = parentForm;
            InitializeComponent();
            initDefaultColors();
            // Subscript event Update data
            Raw.UpdateRate += Raw_UpdateRate;

            spreadPanel.DoubleBuffered(true);

            //Drawing Spread
            spreadPanel.Paint += spreadPanel_Paint;

            //Animation
            _animationTimer = new Timer();
            // The interval comes from the theme, so it sets how fast a flash fades: six ticks from
            // a fresh ±6 to the reset.
            _animationTimer.Interval = ThemeManager.GetInstance().AnimationInterval;
            _animationTimer.Tick += AnimationAction_Tick;
            _animationTimer.Start();
            this.Disposed += Streaming_Disposed;
        }

        /// <summary>
        /// Stops and frees the timer and unsubscribes from the static rate event, so no tick or
        /// animation reaches a disposed control.
        /// </summary>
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
        /// Trace for arrowBid = 6: ArrowColor returns the gradient for 6 and leaves 5, and the
        /// color is applied. The same happens for 5 down to 2. At 1, ArrowColor returns 0, so
        /// ResetBidColor runs instead. Later ticks call the reset again, but it changes nothing
        /// once the colors match.
        /// </summary>
        private void AnimationAction_Tick(object sender, EventArgs e)
        {
            try
            {
                Color color;
                arrowBid = ArrowColor(arrowBid, ColorBackground, out color);
                if (arrowBid != 0)
                {
                    // While fading, the text uses TextColorUp for a positive countdown and
                    // TextColorDown for a negative one.
                    var tmpTxtColor = arrowBid > 0 ? TextColorUp : TextColorDown;
                    UpdateCurrencySellColor(color, tmpTxtColor);
                }
                else
                {
                    ResetBidColor();
                }

                arrowAsk = ArrowColor(arrowAsk, ColorBackground, out color);
                if (arrowAsk != 0)
                {
                    var tmpTxtColor = arrowAsk > 0 ? TextColorUp : TextColorDown;
                    UpdateCurrencyBuyColor(color, tmpTxtColor);
                }
                else
                {
                    ResetAskColor();
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the console, and the animation simply runs again on
                // the next tick.
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// The flag is pushed to both price controls; currencyControl_SendOrder sets it while an
        /// order is being sent.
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

        public double BidRate => m_lastBidRate;
        public double AskRate => m_lastAskRate;

        public override Size GetPreferredSize(Size proposedSize)
        {
            // Sized as two price controls (both taken at the sell control's width) plus the spread
            // panel, and one pixel taller than a price control.
            return new Size(currencyCtrlSell.Width * 2 + spreadPanel.Width, currencyCtrlSell.Height + 1);
        }

        private void spreadPanel_Paint(object sender, PaintEventArgs e)
        {
            var pnlSpread = sender as Panel;

            if (pnlSpread == null)
                return;

            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

            using (var brush = new SolidBrush(ColorSetting.CurrentThemeSetting.SOGeneralTextColor))
            {
                //Draw Spread
                Font customFont = new Font(ThemeManager.GetInstance().FontNormal.FontFamily, 17.333332f, FontStyle.Regular, GraphicsUnit.Pixel);
                // m_MarketCondition.DecimalEffectDigit must parse as an integer. Example: bid
                // 110.123, ask 110.126 and digit "3" give 0.003 × 10² = 0.3, shown as "0.30".
                double spreadValue = Math.Abs(m_lastBidRate - m_lastAskRate) * Math.Pow(10d, int.Parse(m_MarketCondition.DecimalEffectDigit) - 1);
                string spread = spreadValue.ToString("N2");
                float width = e.Graphics.MeasureString(spread, customFont).Width;
                // The text is centered horizontally, shifted one pixel left, at y = 30. That lies
                // inside the area InitControl invalidates.
                e.Graphics.DrawString(spread, customFont, brush, new PointF((pnlSpread.Width - width) / 2 - 1, 30f));
            }
        }

        /// <summary>
        /// Reads the rate, sequence and calc-time fields and splits each rate into three label
        /// parts. decimal keeps the scale it was parsed with, so "110.120" stays "110.120".
        /// </summary>
        public void InitControl()
        {
            decimal vBidRate;
            decimal vAskRate;
            decimal.TryParse(_bidRate, out vBidRate);
            decimal.TryParse(_askRate, out vAskRate);
            double.TryParse(_bidRate, out m_lastBidRate);
            double.TryParse(_askRate, out m_lastAskRate);

            string strVal = vBidRate.ToString();

            // Example: 110.123 becomes "110.123", giving part1 "110.", part2 "12" and part3 "3". A
            // value whose text is under five characters, such as 0 from a failed parse, shows only
            // "-".
            if (strVal.Equals("-") || strVal.Length < 5)
            {
                currencyCtrlSell.LblValueCurrency3 = "";
                currencyCtrlSell.LblValueCurrency2 = "";
                currencyCtrlSell.LblValueCurrency1 = "-";
            }
            else
            {
                currencyCtrlSell.LblValueCurrency3 = strVal.Substring(strVal.Length - 1, 1);
                currencyCtrlSell.LblValueCurrency2 = strVal.Substring(strVal.Length - 3, 2);
                currencyCtrlSell.LblValueCurrency1 = strVal.Substring(0, strVal.Length - 3);
            }

            strVal = vAskRate.ToString();

            if (strVal.Equals("-") || strVal.Length < 5)
            {
                currencyCtrlBuy.LblValueCurrency3 = "";
                currencyCtrlBuy.LblValueCurrency2 = "";
                currencyCtrlBuy.LblValueCurrency1 = "-";
            }
            else
            {
                currencyCtrlBuy.LblValueCurrency3 = strVal.Substring(strVal.Length - 1, 1);
                currencyCtrlBuy.LblValueCurrency2 = strVal.Substring(strVal.Length - 3, 2);
                currencyCtrlBuy.LblValueCurrency1 = strVal.Substring(0, strVal.Length - 3);
            }
            currencyCtrlSell.SequenceNumber = _seqNumber;
            currencyCtrlSell.CalcTime = _calcTime;

            currencyCtrlBuy.SequenceNumber = _seqNumber;
            currencyCtrlBuy.CalcTime = _calcTime;

            m_ValueSellNow = vBidRate;
            m_ValueBuyNow = vAskRate;
            // Only the region from y = 29 down is repainted, which covers the spread text.
            spreadPanel.Invalidate(new Rectangle(0, 29, spreadPanel.Width, spreadPanel.Height - 29));
        }

        public void initDefaultColors()
        {
            // In the designer, fixed colors are used instead of the theme settings. TextColor is
            // assigned twice there, so it ends as white.
            var isDesignTimeDesign = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (isDesignTimeDesign)
            {
                ColorBgUp = Color.FromArgb(255, 0, 72);
                ColorBgDown = TextColor = Color.FromArgb(0, 72, 255);

                TextColorDown = Color.FromArgb(255, 255, 255);
                TextColorUp = TextColor = Color.White;

                ColorBackground = Color.FromArgb(24, 24, 24);
            }
            else
            {
                ColorBgUp = ColorSetting.CurrentThemeSetting.SOIncreasedValueBackgroundColor;
                ColorBgDown = ColorSetting.CurrentThemeSetting.SODecreasedValueBackgroundColor;

                TextColorDown = ColorSetting.CurrentThemeSetting.SODecreasedValueTextColor;
                TextColorUp = ColorSetting.CurrentThemeSetting.SOIncreasedValueTextColor;

                ColorBackground = ColorSetting.CurrentThemeSetting.SOGeneralBackgroundColor;
                TextColor = ColorSetting.CurrentThemeSetting.SOGeneralTextColor;
            }

            // The child price controls load their own defaults and repaint after this control's
            // colors are set.
            currencyCtrlSell.initDefaultColors();
            currencyCtrlSell.Invalidate();
            currencyCtrlBuy.initDefaultColors();
            currencyCtrlBuy.Invalidate();
        }

        /// <summary>
        /// Computes the gradient color from the countdown as it is before the step, then returns
        /// the countdown moved one step toward zero. At zero it returns the default Color, which
        /// callers do not use.
        /// </summary>
        private int ArrowColor(int arrow, Color backgroundColor, out Color color)
        {
            color = new Color();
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
        /// Changes colors and invalidates only when something differs, so repeated calls from the
        /// timer do not repaint.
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
        /// Returns the sell side to the general theme colors, and repaints only if they differ.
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

        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            // Both price captions come from the Order resources for the given culture.
            ResourceManager res_man = new System.Resources.ResourceManager(typeof(Languages.Order));
            currencyCtrlSell.LblCurrencyName = res_man.GetString("MIDLOWBIDLABEL", info);//Sell
            currencyCtrlBuy.LblCurrencyName = res_man.GetString("MIDHIGHOFFERLABEL", info);
        }

        /// <summary>
        /// An empty rate string leaves that side's flash alone. An equal value starts no new flash,
        /// and any running countdown continues. A non-empty string that fails to parse reads as 0,
        /// so it counts as a fall.
        /// </summary>
        public override void OnTickData(string strBidRate, string strAskRate, string strSeqNumber,
            string strCalcTime)
        {
            decimal vValueSellNew;
            decimal vValueBuyNew;

            decimal.TryParse(strBidRate, out vValueSellNew);
            decimal.TryParse(strAskRate, out vValueBuyNew);
            double.TryParse(strBidRate, out m_lastBidRate);
            double.TryParse(strAskRate, out m_lastAskRate);

            if (!string.IsNullOrEmpty(strBidRate))
            {
                // The compare must happen before InitControl overwrites m_ValueSellNow with the
                // new value. A rise shows ColorBgUp with TextColorDown.
                if (m_ValueSellNow < vValueSellNew)
                {
                    arrowBid = 6;
                    UpdateCurrencySellColor(ColorBgUp, TextColorDown);
                }
                else if (m_ValueSellNow > vValueSellNew)
                {
                    arrowBid = -6;
                    UpdateCurrencySellColor(ColorBgDown, TextColorUp);
                }
            }

            if (!string.IsNullOrEmpty(strAskRate))
            {
                if (m_ValueBuyNow < vValueBuyNew)
                {
                    arrowAsk = 6;
                    UpdateCurrencyBuyColor(ColorBgUp, TextColorDown);
                }
                else if (m_ValueBuyNow > vValueBuyNew)
                {
                    arrowAsk = -6;
                    UpdateCurrencyBuyColor(ColorBgDown, TextColorUp);
                }
            }
            // InitControl reads _bidRate, _askRate, _seqNumber and _calcTime, so the tick is
            // handed to SetAskBidRate first.
            SetAskBidRate(strBidRate, strAskRate, strSeqNumber, strCalcTime);

            InitControl();
        }

        /// <summary>
        /// The Tag of the clicked price control must be a TagInfo whose Price parses as a decimal.
        /// IsDraw stays true after a send and goes back to false when the parent is null or
        /// validation is off.
        /// </summary>
        private void currencyControl_SendOrder(SellBuyType sbType,
            CtrlCurrency.TagInfo tagInfor)
        {
            IsDraw = true;

            var orderForm = (IQuickOrder)_parentForm;
            if (orderForm != null && orderForm.IsCheckValidation == true)
            {
                m_OrderSellBuy = (int)sbType;
                m_OrderPrice = decimal.Parse(tagInfor.Price);
                m_SeqNumber = tagInfor.SeqNumber;
                m_CalcTime = tagInfor.CalcTime;
                orderForm.SendOrder();
            }
            else
            {
                IsDraw = false;
            }
        }

        private void currencyCtrlSell_Click(object sender, EventArgs e)
        {
            // The cast assumes Click is raised with MouseEventArgs. Right clicks and clicks
            // blocked by the safety timer are ignored.
            var mouseArg = (MouseEventArgs)e;
            if (mouseArg.Button != MouseButtons.Left || !_orderSafetyTimer.IsSafety())
                return;
            
            // Only these three parent form types log the click, with MouseDownAskOrder for the
            // sell side; any other parent still sends the order without logging.
            if (_parentForm is Penguin.Forms.HRSFX067000)
            {
                ((Penguin.Forms.HRSFX067000)_parentForm).ExportLogInformation(LogInformationConst.MouseDownAskOrder);
            }
            else if (_parentForm is Penguin.Forms.HRSFX067001)
            {
                ((Penguin.Forms.HRSFX067001)_parentForm).ExportLogInformation(LogInformationConst.MouseDownAskOrder);
            }
            else if (_parentForm is Penguin.Forms.HRSFX067002)
            {
                ((Penguin.Forms.HRSFX067002)_parentForm).ExportLogInformation(LogInformationConst.MouseDownAskOrder);
            }

            currencyControl_SendOrder(SellBuyType.Sell, (CtrlCurrency.TagInfo)currencyCtrlSell.Tag);
        }

        private void currencyCtrlBuy_Click(object sender, EventArgs e)
        {
            var mouseArg = (MouseEventArgs)e;
            // Same guard as the sell side; a buy click logs MouseDownBidOrder before sending.
            if (mouseArg.Button != MouseButtons.Left || !_orderSafetyTimer.IsSafety())
                return;
            
            if (_parentForm is Penguin.Forms.HRSFX067000)
            {
                ((Penguin.Forms.HRSFX067000)_parentForm).ExportLogInformation(LogInformationConst.MouseDownBidOrder);
            }
            else if (_parentForm is Penguin.Forms.HRSFX067001)
            {
                ((Penguin.Forms.HRSFX067001)_parentForm).ExportLogInformation(LogInformationConst.MouseDownBidOrder);
            }
            else if (_parentForm is Penguin.Forms.HRSFX067002)
            {
                ((Penguin.Forms.HRSFX067002)_parentForm).ExportLogInformation(LogInformationConst.MouseDownBidOrder);
            }

            currencyControl_SendOrder(SellBuyType.Buy, (CtrlCurrency.TagInfo)currencyCtrlBuy.Tag);
        }

        private void Raw_UpdateRate(object sender, TranferEvent e)
        {
            // m_MarketCondition must be set before rates arrive, because every tick is matched
            // against its SymbolCode.
            if (e.Current.MarketCondition.SymbolCode.Equals(m_MarketCondition.SymbolCode))
            {
                OnTickData(e.Current.PriceQuotation.BidRate, e.Current.PriceQuotation.AskRate, e.Current.PriceQuotation.Seq,
                    e.Current.PriceQuotation.CalcTime);
            }
        }
    }
}
