/*
 * Shows one position as two stacked tables: a header row of column titles above one row of values
 * for number, currency pair, sell/buy image, remaining lot, closing lot, dealing price and
 * valuation profit/loss. Callers use either the full constructor, which parses string inputs and
 * sets every value, or the color-only constructor followed by property assignments. Each setter
 * stores its value and writes it straight into the matching label, so the display changes only
 * through the setters. SetThemes applies ThemeManager colors and fonts and replaces the tables'
 * built-in borders with custom CellPaint drawing. ApplyLanguage fills the header texts from
 * resources, and IsShowExpectedProfitLoss can drop the profit/loss column from both tables.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Penguin.Controls.HRSFX061001
{
    public class CtrlConfirmPositionPanel : ControlBase
    {
        //利益評価損益　文字色カスタマイズ
        Color minusValueTextColor = AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
        /// <summary>
        /// Like the minus color above, these sign colors are read from the current theme once, when
        /// the instance is built, so a later theme change does not recolor this control's
        /// profit/loss value.
        /// </summary>
        Color zeroValueTextColor = AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
        Color plusValueTextColor = AppCode.Data.Setting.ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
        string m_PositionNumber;
        string m_CurrencyPair;
        int m_SellBuyType;
        decimal m_RemainingLotNumber;
        decimal m_DealingPrice;
        decimal m_ClosingLotNumber;
        //期待利益損失のtable layoyt内位置
        const int EXPECTED_PROFIT_AND_LOSS = 6;
        /// <summary>
        /// Text colors passed to the constructors. They must be assigned before SetThemes runs,
        /// because SetThemes copies commonTextColor onto the value labels and
        /// currencyPairsTextColor onto the currency pair label.
        /// </summary>
        Color currencyPairsTextColor;
        Color commonTextColor;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Write-only. Assigning false removes column 6 (profit/loss) from both tables, covering
        /// its column style and its control. Controls.RemoveAt(6) hits the profit/loss labels only
        /// because they were the seventh control added to each table in InitializeComponent. After
        /// the first removal each table has 6 column styles, so the Count &gt; 6 guard turns
        /// repeated false assignments into no-ops. Assigning true does nothing and cannot restore
        /// the column.
        /// </summary>
        public bool IsShowExpectedProfitLoss
        {
            set
            {
                if (!value)
                {
                    // Both tables lose the same column, so their column counts stay equal;
                    // tblPanelRow_CellPaint relies on this when it reads the header's count.
                    if (tblPanelHeader.ColumnStyles.Count > EXPECTED_PROFIT_AND_LOSS)
                    {
                        tblPanelHeader.ColumnStyles.RemoveAt(EXPECTED_PROFIT_AND_LOSS);
                        tblPanelHeader.Controls.RemoveAt(EXPECTED_PROFIT_AND_LOSS);
                        tblPanelRow.ColumnStyles.RemoveAt(EXPECTED_PROFIT_AND_LOSS);
                        tblPanelRow.Controls.RemoveAt(EXPECTED_PROFIT_AND_LOSS);
                        // Dealing price becomes the last column, so its right margin is set to 1
                        // to match the old last column. The paint handlers then draw the closing
                        // right border on column 5, because ColumnStyles.Count - 1 is now 5.
                        lblDealingPrice.Margin = new Padding(1, 3, 1, 3);
                        lblHeaderDealingPrice.Margin = new Padding(1 + 1, 3, 1, 3);
                    }
                }
            }
        }

        public string PositionNumber
        {
            get { return m_PositionNumber; }
            set
            {
                m_PositionNumber = value;
                this.lblPositionNumber.Text = this.m_PositionNumber;
            }
        }
        /// <summary>
        /// DealingPrice reads this value to format its text, so assign the currency pair first.
        /// Changing it later does not reformat a price already shown.
        /// </summary>
        public string CurrencyPair
        {
            get { return m_CurrencyPair; }
            set
            {
                m_CurrencyPair = value;
                this.lblCurrencyPair.Text = this.m_CurrencyPair;
            }
        }

        /// <summary>
        /// A value of 2 selects the sell image; any other value, including 0 or an unknown code,
        /// shows the buy image.
        /// </summary>
        public int SellBuyType
        {
            get { return m_SellBuyType; }
            set
            {
                m_SellBuyType = value;
                //売り
                if (m_SellBuyType == 2)
                {
                    picBoxSellBuy.Image = ColorSetting.getSellImageDefault();
                }
                else
                {
                    picBoxSellBuy.Image = ColorSetting.getBuyImageDefault();
                }
            }
        }
        /// <summary>
        /// Shown with decimal.ToString under the current culture, with no extra formatting.
        /// </summary>
        public decimal RemainingLotNumber
        {
            get { return m_RemainingLotNumber; }
            set
            {
                m_RemainingLotNumber = value;
                this.lblRemainingLotNumber.Text = this.m_RemainingLotNumber.ToString();
            }
        }
        public decimal ClosingLotNumber
        {
            get { return m_ClosingLotNumber; }
            set
            {
                m_ClosingLotNumber = value;
                this.lblColsingLot.Text = this.m_ClosingLotNumber.ToString();
            }
        }
        /// <summary>
        /// When a currency pair is already set, the text goes through
        /// CommonUtility.FormatTextBySymbol with that pair. Otherwise the raw decimal string is
        /// shown.
        /// </summary>
        public decimal DealingPrice
        {
            get { return m_DealingPrice; }
            set
            {
                m_DealingPrice = value;
                if (!String.IsNullOrEmpty(m_CurrencyPair))
                {
                    lblDealingPrice.Text = CommonUtility.FormatTextBySymbol(m_DealingPrice.ToString(), m_CurrencyPair);
                }
                else
                {
                    lblDealingPrice.Text = m_DealingPrice.ToString();
                }
            }
        }
        /// <summary>
        /// Write-only. The text is formatted by CommonUtility.FormatAmount, and the raw string is
        /// then parsed as a double to pick the sign color. For example, "-1500" parses to -1500 and
        /// takes the minus color, while "0" takes the zero color. If formatting or parsing throws,
        /// for a null or non-numeric value, the empty catch swallows the exception. In that case
        /// the label keeps whatever text and color it had at that point.
        /// </summary>
        public string AppraisalProfitLoss
        {
            set
            {
                try
                {
                    this.lblAppraisalProfitLoss.Text = CommonUtility.FormatAmount(value);
                    double objValue = double.Parse(value.ToString());
                    if (objValue > 0)
                    {
                        this.lblAppraisalProfitLoss.ForeColor = this.plusValueTextColor;
                    }
                    else if (objValue == 0)
                    {
                        this.lblAppraisalProfitLoss.ForeColor = this.zeroValueTextColor;
                    }
                    else
                    {
                        this.lblAppraisalProfitLoss.ForeColor = this.minusValueTextColor;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Values stay at the designer placeholder texts until the properties are assigned.
        /// InitializeComponent must run before SetThemes, because SetThemes touches the labels it
        /// creates.
        /// </summary>
        public CtrlConfirmPositionPanel(Color currencyColor, Color commonColor)
        {
            currencyPairsTextColor = currencyColor;
            commonTextColor = commonColor;
            InitializeComponent();
            SetThemes();
        }

        /// <summary>
        /// A string that fails to parse leaves its value at 0. Lots are parsed as int before the
        /// cast to decimal, so a lot string such as "1.5" shows 0.
        /// </summary>
        public CtrlConfirmPositionPanel(string positionNumber, string currencyPair,
            int sellBuyType,string remainingLot, string closingLot, string dealingPrice,
            string appraisalProfitLoss,Color currencyColor, Color commonColor)
        {
            currencyPairsTextColor = currencyColor;
            commonTextColor = commonColor;
            InitializeComponent();
            decimal tmpDealingPrice = 0;
            int tmpRemainingLot = 0;
            int tmpClosingLot = 0;
            decimal.TryParse(dealingPrice, out tmpDealingPrice);
            int.TryParse(remainingLot, out tmpRemainingLot);
            int.TryParse(closingLot, out tmpClosingLot);
            this.PositionNumber = positionNumber;
            // CurrencyPair is assigned before DealingPrice so the price is formatted for that
            // pair.
            this.CurrencyPair = currencyPair;
            this.SellBuyType = sellBuyType;
            this.RemainingLotNumber = (decimal)tmpRemainingLot;
            this.ClosingLotNumber = (decimal)tmpClosingLot;
            this.DealingPrice = tmpDealingPrice;
            // SetThemes must run before AppraisalProfitLoss. It sets the profit/loss label's
            // ForeColor to commonTextColor, which would otherwise overwrite the sign color.
            SetThemes();
            this.AppraisalProfitLoss = appraisalProfitLoss;
        }

        /// <summary>
        /// Gives every header label the theme header back color, fore color and default font, and
        /// every value label the cell back color and the constructor's text colors. It then
        /// switches the tables' own cell borders off and hooks the CellPaint handlers that draw
        /// borders instead. Several lines use chained assignment, so the label on the first line
        /// takes the same value as the one below it.
        /// </summary>
        void SetThemes()
        {
            lblHeaderAppraisalProfitLoss.BackColor =
            this.tblPanelHeader.BackColor = ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderClosingLot.BackColor = ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderCurrencyPair.BackColor = ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderDealingPrice.BackColor = ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderPositonNumber.BackColor = ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderRemainingLot.BackColor = ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderSellBuy.BackColor = ThemeManager.GetInstance().HeaderBackColor;
            this.lblHeaderAppraisalProfitLoss.ForeColor =
            this.lblHeaderClosingLot.ForeColor = ThemeManager.GetInstance().HeaderForeColor;
            this.lblHeaderCurrencyPair.ForeColor = ThemeManager.GetInstance().HeaderForeColor;
            this.lblHeaderDealingPrice.ForeColor = ThemeManager.GetInstance().HeaderForeColor;
            this.lblHeaderPositonNumber.ForeColor = ThemeManager.GetInstance().HeaderForeColor;
            this.lblHeaderRemainingLot.ForeColor = ThemeManager.GetInstance().HeaderForeColor;
            this.lblHeaderSellBuy.ForeColor = ThemeManager.GetInstance().HeaderForeColor;

            this.lblAppraisalProfitLoss.BackColor =
            this.tblPanelRow.BackColor = ThemeManager.GetInstance().CellBackColor;
            this.lblCurrencyPair.BackColor = ThemeManager.GetInstance().CellBackColor;
            this.lblDealingPrice.BackColor = ThemeManager.GetInstance().CellBackColor;
            this.lblPositionNumber.BackColor = ThemeManager.GetInstance().CellBackColor;
            this.lblRemainingLotNumber.BackColor = ThemeManager.GetInstance().CellBackColor;

            this.lblCurrencyPair.BackColor = ThemeManager.GetInstance().CellBackColor;
            this.lblRemainingLotNumber.BackColor = ThemeManager.GetInstance().CellBackColor;
            this.lblColsingLot.BackColor = ThemeManager.GetInstance().CellBackColor;
            lblAppraisalProfitLoss.ForeColor =
            this.lblDealingPrice.ForeColor = commonTextColor;
            this.lblPositionNumber.ForeColor = commonTextColor;
            this.lblRemainingLotNumber.ForeColor = commonTextColor;
            this.lblCurrencyPair.ForeColor = currencyPairsTextColor;
            this.lblRemainingLotNumber.ForeColor = commonTextColor;
            this.lblColsingLot.ForeColor = commonTextColor;

            this.lblHeaderAppraisalProfitLoss.Font =
            this.lblHeaderClosingLot.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderCurrencyPair.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderDealingPrice.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderPositonNumber.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderRemainingLot.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderSellBuy.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderClosingLot.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderCurrencyPair.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderDealingPrice.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderPositonNumber.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderRemainingLot.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblHeaderSellBuy.Font = ThemeManager.GetInstance().DefaultFont;

            this.lblAppraisalProfitLoss.Font = lblCurrencyPair.Font= ThemeManager.GetInstance().DefaultFont;
            this.lblDealingPrice.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblPositionNumber.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblRemainingLotNumber.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblCurrencyPair.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblRemainingLotNumber.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblColsingLot.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblCurrencyPair.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblDealingPrice.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblPositionNumber.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblRemainingLotNumber.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblCurrencyPair.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblRemainingLotNumber.Font = ThemeManager.GetInstance().DefaultFont;
            this.lblColsingLot.Font = ThemeManager.GetInstance().DefaultFont;

            // With CellBorderStyle None, the only lines between cells are the ones drawn by the
            // two CellPaint handlers.
            this.tblPanelHeader.CellBorderStyle =
            this.tblPanelRow.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            this.tblPanelHeader.CellPaint += tblPanelHeader_CellPaint;
            this.tblPanelRow.CellPaint += tblPanelRow_CellPaint;
        }

        #region Table Paint Events

        /// <summary>
        /// Paints borders for each value cell. A border-colored line runs along the bottom edge,
        /// and a dark line runs down the right edge. For cell bounds X=0, Y=0, Width=120,
        /// Height=28, the bottom line goes from (0,27) to (120,27) and the dark line from (120,0)
        /// to (120,26). Column 0 also gets a left border. The last column, found from the header
        /// table's column count, gets a border one pixel inside its right edge.
        /// </summary>
        private void tblPanelRow_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Pen borderPen = new Pen(ThemeManager.GetInstance().BorderColor);
            Pen lightPen = new Pen(ThemeManager.GetInstance().LightLineColor);
            Pen rightPen = new Pen(ThemeManager.GetInstance().CellBackColor);
            Pen darkPen = new Pen(ThemeManager.GetInstance().DarkLineColor);
            Rectangle rec = e.CellBounds;
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            Point left = new Point(rec.X, rec.Y);
            Point leftBox = new Point(rec.X, rec.Y + rec.Height - 1);
            Point right = new Point(rec.X + rec.Width, rec.Y);
            Point rightBox = new Point(rec.X + rec.Width, rec.Y + rec.Height - 1);
            Point rightDarkBox = new Point(rec.X + rec.Width, rec.Y + rec.Height - 2);

            g.DrawLine(borderPen, leftBox, rightBox);
            g.DrawLine(darkPen, right, rightDarkBox);

            if (e.Column==0)
                g.DrawLine(borderPen, left, leftBox);
            else if (e.Column == tblPanelHeader.ColumnStyles.Count - 1)
                {
                Point topRight = new Point(rec.X + rec.Width - 1, rec.Y);
                Point downRight = new Point(rec.X + rec.Width - 1, rec.Y + rec.Height - 1);
                g.DrawLine(borderPen, topRight, downRight);
            }
        }

        /// <summary>
        /// Paints each header cell as a border rectangle two pixels shorter than the cell, with
        /// light lines along the left and top edges one pixel inside. For bounds X=0, Y=0,
        /// Width=120, Height=29, the rectangle spans 120 by 27 and the light lines run from (1,1)
        /// down to (1,26) and across to (119,1).
        /// </summary>
        private void tblPanelHeader_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Pen borderPen = new Pen(ThemeManager.GetInstance().BorderColor);
            Pen lightPen = new Pen(ThemeManager.GetInstance().LightLineColor);
            Pen rightPen = new Pen(ThemeManager.GetInstance().CellBackColor);
            Pen darkPen = new Pen(ThemeManager.GetInstance().DarkLineColor);
            Rectangle rec = e.CellBounds;
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            Point leftTop = new Point(rec.X + 1, rec.Y + 1);
            Point leftBottom = new Point(rec.X + 1, rec.Y + rec.Height - 3);
            Point rightTop = new Point(rec.X + rec.Width - 1, rec.Y + 1);
            Point rightBottom = new Point(rec.X + rec.Width - 1, rec.Y + rec.Height - 3);

            // In the last column the rectangle is one pixel narrower, so its right edge falls
            // inside the cell bounds and stays visible. The right edge is then redrawn in border
            // color over the light top line's end.
            if (e.Column == tblPanelHeader.ColumnStyles.Count - 1)
            {
                g.DrawRectangle(borderPen,
                  e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 2);
            }
            else
            {
                g.DrawRectangle(borderPen,
                   e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height - 2);
            }
            g.DrawLine(lightPen, leftTop, leftBottom);
            g.DrawLine(lightPen, leftTop, rightTop);
            if (e.Column == tblPanelHeader.ColumnStyles.Count - 1)
            {
                g.DrawLine(borderPen, rightTop, rightBottom);
            }
        }
        #endregion

        #region Multi-Language Support

        /// <summary>
        /// Header titles come from the Languages.Order resources for the given culture. The
        /// profit/loss header label is still assigned after IsShowExpectedProfitLoss has removed it
        /// from the table, though it is then not displayed.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(Languages.Order));
            this.lblHeaderClosingLot.Text = rm.GetString("CLOSING_LOT", info);
            this.lblHeaderCurrencyPair.Text = rm.GetString("CURRENCY_PAIR", info);
            this.lblHeaderDealingPrice.Text = rm.GetString("DEALINGPRICE", info);
            this.lblHeaderPositonNumber.Text = rm.GetString("NUMBER", info);
            this.lblHeaderRemainingLot.Text = rm.GetString("REMAININGLOT", info);
            this.lblHeaderSellBuy.Text = rm.GetString("BUYSELL", info);
            this.lblHeaderAppraisalProfitLoss.Text = rm.GetString("G_COL_EVALUATION_PROFIT_LOSS", info);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the components container when present, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// 設計者のサポートに必要なメソッドです。このメソッドの内容を 
        /// コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDealingPrice = new System.Windows.Forms.Label();
            this.tblPanelRow = new System.Windows.Forms.TableLayoutPanel();
            this.lblRemainingLotNumber = new System.Windows.Forms.Label();
            this.lblCurrencyPair = new System.Windows.Forms.Label();
            this.lblPositionNumber = new System.Windows.Forms.Label();
            this.picBoxSellBuy = new System.Windows.Forms.PictureBox();
            this.lblColsingLot = new System.Windows.Forms.Label();
            this.lblAppraisalProfitLoss = new System.Windows.Forms.Label();
            this.tblPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeaderDealingPrice = new System.Windows.Forms.Label();
            this.lblHeaderClosingLot = new System.Windows.Forms.Label();
            this.lblHeaderRemainingLot = new System.Windows.Forms.Label();
            this.lblHeaderSellBuy = new System.Windows.Forms.Label();
            this.lblHeaderCurrencyPair = new System.Windows.Forms.Label();
            this.lblHeaderPositonNumber = new System.Windows.Forms.Label();
            this.lblHeaderAppraisalProfitLoss = new System.Windows.Forms.Label();
            this.tblPanelRow.SuspendLayout();
            this.tblPanelHeader.SuspendLayout();
            this.SuspendLayout(); 
            //
            // lblDealingPrice
            //
            this.lblDealingPrice.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblDealingPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDealingPrice.Location = new System.Drawing.Point(397, 4);
            this.lblDealingPrice.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblDealingPrice.Name = "lblDealingPrice";
            this.lblDealingPrice.Size = new System.Drawing.Size(78, 20);
            this.lblDealingPrice.TabIndex = 6;
            this.lblDealingPrice.Text = "123456.123";
            this.lblDealingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
            //
            // tblPanelRow
            //
            this.tblPanelRow.AutoSize = true;
            this.tblPanelRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblPanelRow.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tblPanelRow.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblPanelRow.ColumnCount = 7;
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblPanelRow.Controls.Add(this.lblDealingPrice, 5, 0);
            this.tblPanelRow.Controls.Add(this.lblRemainingLotNumber, 3, 0);
            this.tblPanelRow.Controls.Add(this.lblCurrencyPair, 1, 0);
            this.tblPanelRow.Controls.Add(this.lblPositionNumber, 0, 0);
            this.tblPanelRow.Controls.Add(this.picBoxSellBuy, 2, 0);
            this.tblPanelRow.Controls.Add(this.lblColsingLot, 4, 0);
            this.tblPanelRow.Controls.Add(this.lblAppraisalProfitLoss, 6, 0);
            this.tblPanelRow.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblPanelRow.Location = new System.Drawing.Point(0, 25);
            this.tblPanelRow.Margin = new System.Windows.Forms.Padding(0);
            this.tblPanelRow.Name = "tblPanelRow";
            this.tblPanelRow.RowCount = 1;
            this.tblPanelRow.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblPanelRow.Size = new System.Drawing.Size(563, 28);
            this.tblPanelRow.TabIndex = 11;
            //
            // lblRemainingLotNumber
            //
            this.lblRemainingLotNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblRemainingLotNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemainingLotNumber.Location = new System.Drawing.Point(255, 4);
            this.lblRemainingLotNumber.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblRemainingLotNumber.Name = "lblRemainingLotNumber";
            this.lblRemainingLotNumber.Size = new System.Drawing.Size(58, 20);
            this.lblRemainingLotNumber.TabIndex = 4;
            this.lblRemainingLotNumber.Text = "1234";
            this.lblRemainingLotNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblCurrencyPair
            //
            this.lblCurrencyPair.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblCurrencyPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrencyPair.Location = new System.Drawing.Point(123, 4);
            this.lblCurrencyPair.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.lblCurrencyPair.Name = "lblCurrencyPair";
            this.lblCurrencyPair.Size = new System.Drawing.Size(79, 20);
            this.lblCurrencyPair.TabIndex = 2;
            this.lblCurrencyPair.Text = "EUR/RMB";
            this.lblCurrencyPair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblPositionNumber
            //
            this.lblPositionNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblPositionNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPositionNumber.Location = new System.Drawing.Point(2, 4);
            this.lblPositionNumber.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.lblPositionNumber.Name = "lblPositionNumber";
            this.lblPositionNumber.Size = new System.Drawing.Size(119, 20);
            this.lblPositionNumber.TabIndex = 1;
            this.lblPositionNumber.Text = "TK000155201605311600250048";
            this.lblPositionNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // picBoxSellBuy
            //

            this.picBoxSellBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxSellBuy.Location = new System.Drawing.Point(204, 2);
            this.picBoxSellBuy.Margin = new System.Windows.Forms.Padding(1);
            this.picBoxSellBuy.Name = "picBoxSellBuy";
            this.picBoxSellBuy.Size = new System.Drawing.Size(48, 24);
            this.picBoxSellBuy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxSellBuy.TabIndex = 8;
            this.picBoxSellBuy.TabStop = false;
            //
            // lblColsingLot
            //
            this.lblColsingLot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColsingLot.Location = new System.Drawing.Point(316, 4);
            this.lblColsingLot.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblColsingLot.Name = "lblColsingLot";
            this.lblColsingLot.Size = new System.Drawing.Size(78, 20);
            this.lblColsingLot.TabIndex = 9;
            this.lblColsingLot.Text = "lblColsingLot";
            this.lblColsingLot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblAppraisalProfitLoss
            //
            this.lblAppraisalProfitLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAppraisalProfitLoss.Location = new System.Drawing.Point(478, 4);
            this.lblAppraisalProfitLoss.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblAppraisalProfitLoss.Name = "lblAppraisalProfitLoss";
            this.lblAppraisalProfitLoss.Size = new System.Drawing.Size(83, 20);
            this.lblAppraisalProfitLoss.TabIndex = 10;
            this.lblAppraisalProfitLoss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tblPanelHeader
            //
            this.tblPanelHeader.AutoSize = true;
            this.tblPanelHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblPanelHeader.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tblPanelHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblPanelHeader.ColumnCount = 7;
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblPanelHeader.Controls.Add(this.lblHeaderDealingPrice, 5, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderClosingLot, 4, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderRemainingLot, 3, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderSellBuy, 2, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderCurrencyPair, 1, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderPositonNumber, 0, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderAppraisalProfitLoss, 6, 0);
            this.tblPanelHeader.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.tblPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tblPanelHeader.Name = "tblPanelHeader";
            this.tblPanelHeader.RowCount = 1;
            this.tblPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblPanelHeader.Size = new System.Drawing.Size(563, 29);
            this.tblPanelHeader.TabIndex = 9;
            //
            // lblHeaderDealingPrice
            //
            this.lblHeaderDealingPrice.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderDealingPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderDealingPrice.Location = new System.Drawing.Point(398, 4);
            this.lblHeaderDealingPrice.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderDealingPrice.Name = "lblHeaderDealingPrice";
            this.lblHeaderDealingPrice.Size = new System.Drawing.Size(78, 20);
            this.lblHeaderDealingPrice.TabIndex = 6;
            this.lblHeaderDealingPrice.Text = "約定価格";
            this.lblHeaderDealingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblHeaderClosingLot
            //
            this.lblHeaderClosingLot.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderClosingLot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderClosingLot.Location = new System.Drawing.Point(317, 4);
            this.lblHeaderClosingLot.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderClosingLot.Name = "lblHeaderClosingLot";
            this.lblHeaderClosingLot.Size = new System.Drawing.Size(78, 20);
            this.lblHeaderClosingLot.TabIndex = 5;
            this.lblHeaderClosingLot.Text = "決済数量";
            this.lblHeaderClosingLot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblHeaderRemainingLot
            //
            this.lblHeaderRemainingLot.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderRemainingLot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderRemainingLot.Location = new System.Drawing.Point(256, 4);
            this.lblHeaderRemainingLot.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderRemainingLot.Name = "lblHeaderRemainingLot";
            this.lblHeaderRemainingLot.Size = new System.Drawing.Size(58, 20);
            this.lblHeaderRemainingLot.TabIndex = 4;
            this.lblHeaderRemainingLot.Text = "残数";
            this.lblHeaderRemainingLot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblHeaderSellBuy
            //
            this.lblHeaderSellBuy.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderSellBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderSellBuy.Location = new System.Drawing.Point(205, 4);
            this.lblHeaderSellBuy.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderSellBuy.Name = "lblHeaderSellBuy";
            this.lblHeaderSellBuy.Size = new System.Drawing.Size(48, 20);
            this.lblHeaderSellBuy.TabIndex = 3;
            this.lblHeaderSellBuy.Text = "売買";
            this.lblHeaderSellBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblHeaderCurrencyPair
            //
            this.lblHeaderCurrencyPair.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderCurrencyPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderCurrencyPair.Location = new System.Drawing.Point(124, 4);
            this.lblHeaderCurrencyPair.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderCurrencyPair.Name = "lblHeaderCurrencyPair";
            this.lblHeaderCurrencyPair.Size = new System.Drawing.Size(78, 20);
            this.lblHeaderCurrencyPair.TabIndex = 2;
            this.lblHeaderCurrencyPair.Text = "通貨ペア";
            this.lblHeaderCurrencyPair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblHeaderPositonNumber
            //
            this.lblHeaderPositonNumber.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderPositonNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderPositonNumber.Location = new System.Drawing.Point(3, 4);
            this.lblHeaderPositonNumber.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderPositonNumber.Name = "lblHeaderPositonNumber";
            this.lblHeaderPositonNumber.Size = new System.Drawing.Size(118, 20);
            this.lblHeaderPositonNumber.TabIndex = 1;
            this.lblHeaderPositonNumber.Text = "番号";
            this.lblHeaderPositonNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblHeaderAppraisalProfitLoss
            //
            this.lblHeaderAppraisalProfitLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderAppraisalProfitLoss.Location = new System.Drawing.Point(479, 4);
            this.lblHeaderAppraisalProfitLoss.Margin = new System.Windows.Forms.Padding(2, 3, 1, 3);
            this.lblHeaderAppraisalProfitLoss.Name = "lblHeaderAppraisalProfitLoss";
            this.lblHeaderAppraisalProfitLoss.Size = new System.Drawing.Size(82, 20);
            this.lblHeaderAppraisalProfitLoss.TabIndex = 7;
            this.lblHeaderAppraisalProfitLoss.Text = "lblHeaderAppraisalProfitLoss";
            this.lblHeaderAppraisalProfitLoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // CtrlConfirmPositionPanel
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tblPanelRow);
            this.Controls.Add(this.tblPanelHeader);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlConfirmPositionPanel";
            this.Size = new System.Drawing.Size(563, 53);
            this.tblPanelRow.ResumeLayout(false);
            this.tblPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lblDealingPrice;
        /// <summary>
        /// Both tables use the same seven absolute column widths (120, 90, 50, 60, 80, 80, 85), so
        /// each header title lines up over its value. The columns run: number, currency pair,
        /// sell/buy image, remaining lot, closing lot, dealing price, profit/loss.
        /// </summary>
        private TableLayoutPanel tblPanelRow;
        private Label lblRemainingLotNumber;
        private Label lblCurrencyPair;
        private Label lblPositionNumber;
        private TableLayoutPanel tblPanelHeader;
        private Label lblHeaderDealingPrice;
        private Label lblHeaderClosingLot;
        private Label lblHeaderRemainingLot;
        private Label lblHeaderSellBuy;
        private Label lblHeaderCurrencyPair;
        private Label lblHeaderPositonNumber;
        private PictureBox picBoxSellBuy;
        private Label lblColsingLot;
        private Label lblAppraisalProfitLoss;
        private Label lblHeaderAppraisalProfitLoss;
    }
}
