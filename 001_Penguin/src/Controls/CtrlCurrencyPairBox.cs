using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data.Setting;
using Penguin.Data;

namespace Penguin.Controls
{
    /// <summary>
    /// Currency pair box at the top of the order screens: the pair, then the sell (bid) rate on
    /// the left and the buy (ask) rate on the right, each with an arrow for its last move. The
    /// side being ordered (1 buy, 2 sell, as the screens' side tags) carries its badge, and a
    /// frame while the frame is on. The rates are drawn on the inner panel (getContainPanel), in
    /// rectBidBackground and rectAskBackground, so the screens can tell which rate a click hit.
    /// </summary>
    public class CtrlCurrencyPairBox : ControlBase
    {
        private const int TitleHeight = 20;
        private const int RateHeight = 38;
        private const int Gap = 4;

        private readonly Panel panelContainer;
        private MarketConditions marketCondition;
        private int sellBuyType;
        private string nowBidRate = string.Empty;
        private string nowAskRate = string.Empty;
        private string lastBidRate = string.Empty;
        private string lastAskRate = string.Empty;
        private Common.RateChangeEnum bidChanged = Common.RateChangeEnum.UnChanged;
        private Common.RateChangeEnum askChanged = Common.RateChangeEnum.UnChanged;
        private bool isShowUpDown;
        private bool isShowBidAskImage = true;
        private bool isDrawFrame = true;
        private Color textColor;
        private Color sellColor;
        private Color buyColor;
        private Font titleFont;
        private Font rateFont;

        public Rectangle rectBidBackground;
        public Rectangle rectAskBackground;

        public CtrlCurrencyPairBox(int sellBuyType)
        {
            this.sellBuyType = sellBuyType;
            this.panelContainer = new Panel();
            this.panelContainer.Dock = DockStyle.Fill;
            this.panelContainer.Paint += new PaintEventHandler(panelContainer_Paint);
            this.panelContainer.Resize += delegate { LayoutRates(); panelContainer.Invalidate(); };
            this.Controls.Add(this.panelContainer);
            this.Margin = new Padding(0);
            this.Size = new Size(300, TitleHeight + RateHeight + Gap);
            this.DoubleBuffered = true;
            initDefaultColors();
            SetCurrencyStyle();
            LayoutRates();
        }

        public string NowBidRate
        {
            get { return nowBidRate; }
            set { nowBidRate = value ?? string.Empty; }
        }

        public string NowAskRate
        {
            get { return nowAskRate; }
            set { nowAskRate = value ?? string.Empty; }
        }

        public Panel getContainPanel()
        {
            return panelContainer;
        }

        public void SetMarketCondition(MarketConditions marketCondition)
        {
            this.marketCondition = marketCondition;
            panelContainer.Invalidate();
        }

        public MarketConditions GetMarketCondtion()
        {
            return marketCondition;
        }

        public int GetDecimalPlaces()
        {
            int decimalPlaces;
            int.TryParse(marketCondition.DecimalEffectDigit, out decimalPlaces);
            return decimalPlaces;
        }

        public int GetOrderMaxLot()
        {
            int maxLot;
            int.TryParse(marketCondition.OrderMaxlot, out maxLot);
            return maxLot;
        }

        /// <summary>
        /// The rate an order of the side deals at: a sell at the bid, a buy at the ask. A rate
        /// not yet received gives 0.
        /// </summary>
        public decimal GetBidOrAskRate(int sellBuyType)
        {
            decimal rate;
            decimal.TryParse(sellBuyType == (int)Common.SellBuyType.Sell ? nowBidRate : nowAskRate, NumberStyles.Number, CultureInfo.InvariantCulture, out rate);
            return rate;
        }

        public decimal GetBidOrAskRate()
        {
            return GetBidOrAskRate(sellBuyType);
        }

        /// <summary>
        /// Takes the rates set in NowBidRate and NowAskRate; a rate that moved keeps its arrow
        /// until it moves again.
        /// </summary>
        public void UpdateCurrencyPairData()
        {
            bidChanged = CompareRate(lastBidRate, nowBidRate, bidChanged);
            askChanged = CompareRate(lastAskRate, nowAskRate, askChanged);
            lastBidRate = nowBidRate;
            lastAskRate = nowAskRate;
            panelContainer.Invalidate();
        }

        public void UpdateCurrencyPairData(string bidRate, string askRate)
        {
            NowBidRate = bidRate;
            NowAskRate = askRate;
            UpdateCurrencyPairData();
        }

        private static Common.RateChangeEnum CompareRate(string lastRate, string newRate, Common.RateChangeEnum current)
        {
            decimal last, now;
            if (!decimal.TryParse(lastRate, NumberStyles.Number, CultureInfo.InvariantCulture, out last)
                || !decimal.TryParse(newRate, NumberStyles.Number, CultureInfo.InvariantCulture, out now))
            {
                return Common.RateChangeEnum.UnChanged;
            }
            if (now > last)
            {
                return Common.RateChangeEnum.ChangedUp;
            }
            if (now < last)
            {
                return Common.RateChangeEnum.ChangedDown;
            }
            return current;
        }

        public void showUpDownIcon()
        {
            isShowUpDown = true;
            UpdateCurrencyPairData();
        }

        public void SetBidAskImage(int sellBuyType)
        {
            this.sellBuyType = sellBuyType;
            SetBidAskImage();
        }

        public void SetBidAskImage()
        {
            isShowBidAskImage = true;
            panelContainer.Invalidate();
        }

        public void HideBidAskImage()
        {
            isShowBidAskImage = false;
            panelContainer.Invalidate();
        }

        public void SetDrawFrame()
        {
            isDrawFrame = true;
            panelContainer.Invalidate();
        }

        public void DisableDrawFrame()
        {
            isDrawFrame = false;
            panelContainer.Invalidate();
        }

        public void initDefaultColors()
        {
            panelContainer.BackColor = this.BackColor = ThemeStore.GetInstance().BackColor;
            textColor = ThemeStore.GetInstance().TextColor;
            sellColor = ThemeStore.GetInstance().SellTextColor;
            buyColor = ThemeStore.GetInstance().BuyTextColor;
        }

        public void SetCurrencyStyle()
        {
            titleFont = ThemeStore.GetInstance().BaseFont;
            rateFont = ThemeStore.GetInstance().FontLarge;
        }

        private void LayoutRates()
        {
            int width = (panelContainer.ClientSize.Width - Gap) / 2;
            rectBidBackground = new Rectangle(0, TitleHeight, width, RateHeight);
            rectAskBackground = new Rectangle(width + Gap, TitleHeight, width, RateHeight);
        }

        private void panelContainer_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush text = new SolidBrush(textColor))
            {
                g.DrawString(marketCondition.SymbolText ?? string.Empty, titleFont, text, 2, 2);
            }
            DrawRate(g, rectBidBackground, nowBidRate, bidChanged, sellColor, (int)Common.SellBuyType.Sell);
            DrawRate(g, rectAskBackground, nowAskRate, askChanged, buyColor, (int)Common.SellBuyType.Buy);
        }

        private void DrawRate(Graphics g, Rectangle rect, string rate, Common.RateChangeEnum changed, Color color, int side)
        {
            bool selected = side == sellBuyType;
            using (Pen border = new Pen(color, selected && isDrawFrame ? 2f : 1f))
            {
                g.DrawRectangle(border, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
            if (selected && isShowBidAskImage)
            {
                Image badge = side == (int)Common.SellBuyType.Sell ? ColorSetting.getSellImageDefault() : ColorSetting.getBuyImageDefault();
                if (badge != null)
                {
                    g.DrawImage(badge, rect.X + 3, rect.Y + (rect.Height - badge.Height) / 2);
                }
            }
            using (SolidBrush text = new SolidBrush(textColor))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                g.DrawString(rate, rateFont, text, new RectangleF(rect.X, rect.Y, rect.Width - 14, rect.Height), format);
            }
            if (isShowUpDown)
            {
                CommonUtility.DrawRateArrow(g, new RectangleF(rect.Right - 13, rect.Y + rect.Height / 2 - 6, 10, 12), changed, color);
            }
        }
    }
}
