/*
 * Shows one trading position as a small two-row table: a header row of localized column titles and
 * a data row with position ID, currency pair, sell/buy image, remaining lot, dealing price and
 * appraisal profit/loss. The four-argument constructor stores the colors and position data, builds
 * the controls, then calls Init, which fills the labels, applies the theme and turns on custom
 * cell painting. The owning HRSFX061000 form supplies the lot number and culture.
 * ValidateInputtedInfor checks that lot against the remaining lot, and SaveChangeData copies it
 * into a change-order request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Setting;
using Penguin.Forms;
using Penguin.Languages;

namespace Penguin.Controls.HRSFX061000
{
    public class CtrlPositionPanel : ControlBase
    {
        /// <summary>
        /// Text color for the currency pair cell; the other data cells use commonTextColor.
        /// </summary>
        private Color currencyPairsTextColor;

        private Color commonTextColor;

        /// <summary>
        /// Sign colors read from the current theme; the AppraisalProfitLoss setter picks one of
        /// them by the sign of the parsed value.
        /// </summary>
        private Color minusValueTextColor;

        private Color zeroValueTextColor;

        private Color plusValueTextColor;

        /// <summary>
        /// Position being shown; Init, DealingPrice, ValidateInputtedInfor and updateColorSetting
        /// all read it.
        /// </summary>
        private Penguin.AppCode.Data.PositionParas m_PositionParas;

        private string strExpColsingLot;

        /// <summary>
        /// Owning form; it supplies LotNumberValue and Culture for validation and saving.
        /// </summary>
        private Penguin.Forms.HRSFX061000 _parentForm;

        private IContainer components = null;

        private Label lblDealingPrice;

        private TableLayoutPanel tblPanelRow;

        private Label lblRemainingLotNumber;

        private Label lblCurrencyPair;

        private Label lblPositionNumber;

        private TableLayoutPanel tblPanelHeader;

        private Label lblHeaderDealingPrice;

        private Label lblHeaderRemainingLot;

        private Label lblHeaderSellBuy;

        private Label lblHeaderCurrencyPair;

        private Label lblHeaderPositonNumber;

        private PictureBox picBoxSellBuy;

        private Label lblHeaderAppraisalProfitLoss;

        private Label lblAppraisalProfitLoss;

        /// <summary>
        /// Parses the stored dealing price string; when TryParse fails, including on null, the
        /// result is 0.
        /// </summary>
        public decimal DealingPrice
        {
            get
            {
                decimal result = default(decimal);
                decimal.TryParse(m_PositionParas.dealingPrice, out result);
                return result;
            }
        }

        /// <summary>
        /// Write-only: sets the label text through FormatLongValue, then colors it by sign, so
        /// "-12.5" gets the minus color, "0" the zero color and "3" the plus color.
        /// </summary>
        public string AppraisalProfitLoss
        {
            set
            {
                try
                {
                    lblAppraisalProfitLoss.Text = CommonUtility.FormatLongValue(value);
                    double profitLoss = double.Parse(value);
                    if (profitLoss > 0.0)
                    {
                        lblAppraisalProfitLoss.ForeColor = plusValueTextColor;
                    }
                    else if (profitLoss == 0.0)
                    {
                        lblAppraisalProfitLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lblAppraisalProfitLoss.ForeColor = minusValueTextColor;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Only builds the child controls; m_PositionParas stays unset and Init is not called.
        /// </summary>
        public CtrlPositionPanel(Penguin.Forms.HRSFX061000 parentForm)
        {
            _parentForm = parentForm;
            InitializeComponent();
        }

        /// <summary>
        /// Colors are stored before InitializeComponent and Init because SetThemes, run from Init,
        /// reads them.
        /// </summary>
        public CtrlPositionPanel(Penguin.AppCode.Data.PositionParas positionParas, Color currencyColor, Color commonColor, Penguin.Forms.HRSFX061000 parentForm)
        {
            _parentForm = parentForm;
            currencyPairsTextColor = currencyColor;
            commonTextColor = commonColor;
            minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            m_PositionParas = positionParas;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Reapplies the label colors and the sell/buy image; the sign colors are reread from the
        /// current theme.
        /// </summary>
        public void updateColorSetting(Color currencyColor, Color commonColor, Color plusColor, Color zeroColor, Color minusColor)
        {
            currencyPairsTextColor = currencyColor;
            commonTextColor = commonColor;
            minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;
            lblDealingPrice.ForeColor = commonTextColor;
            lblPositionNumber.ForeColor = commonTextColor;
            lblRemainingLotNumber.ForeColor = commonTextColor;
            lblCurrencyPair.ForeColor = currencyPairsTextColor;
            lblRemainingLotNumber.ForeColor = commonTextColor;
            // Feeds the label's own text back through the setter so the profit/loss cell is
            // recolored with the new sign colors.
            AppraisalProfitLoss = lblAppraisalProfitLoss.Text;
            // sellBuyType 2 shows the sell image; any other value shows the buy image.
            if (m_PositionParas.sellBuyType == 2)
            {
                picBoxSellBuy.Image = ColorSetting.getSellImageDefault();
            }
            else
            {
                picBoxSellBuy.Image = ColorSetting.getBuyImageDefault();
            }
        }

        /// <summary>
        /// SetThemes runs first and gives the profit/loss label the common color; the sign color
        /// set afterwards by AppraisalProfitLoss overrides it, so swapping these steps would lose
        /// the sign coloring.
        /// </summary>
        public void Init()
        {
            SetThemes();
            int lotDigits = 9;
            // The replacement turns the pattern into "###,###,###,##9".
            strExpColsingLot = "###,###,###,##9(9)".Replace("9(9)", lotDigits.ToString());
            lblPositionNumber.Text = m_PositionParas.positionID;
            lblRemainingLotNumber.Text = CommonUtility.FormatLongValue(m_PositionParas.remainLotNumber);
            lblCurrencyPair.Text = m_PositionParas.currencyPair;
            lblDealingPrice.Text = CommonUtility.FormatTextBySymbol(m_PositionParas.dealingPrice, m_PositionParas.currencyPair);
            if (m_PositionParas.sellBuyType == 2)
            {
                picBoxSellBuy.Image = ColorSetting.getSellImageDefault();
            }
            else
            {
                picBoxSellBuy.Image = ColorSetting.getBuyImageDefault();
            }
            // A null profit/loss leaves the cell blank, colored with the common color.
            if (m_PositionParas.appraisalProfitLoss == null)
            {
                lblAppraisalProfitLoss.Text = string.Empty;
            }
            else
            {
                AppraisalProfitLoss = m_PositionParas.appraisalProfitLoss;
            }
            decimal result = default(decimal);
            decimal.TryParse(m_PositionParas.dealingLotNumber, out result);
            // The built-in cell borders are turned off so that only the CellPaint handlers draw
            // lines; each call to Init adds one more subscription to each handler.
            tblPanelHeader.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tblPanelRow.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tblPanelHeader.CellPaint += tblPanelHeader_CellPaint;
            tblPanelRow.CellPaint += tblPanelRow_CellPaint;
        }

        /// <summary>
        /// Draws each data cell's bottom border at Height-1 and a right-hand separator in the
        /// alternating-row color that stops at Height-2. For bounds (0,0,103,26), that is a border
        /// from (0,25) to (103,25) and a separator from (103,0) to (103,24). Column 0 adds the left
        /// edge; column 5, the last, adds a right edge at Width-1.
        /// </summary>
        private void tblPanelRow_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Pen borderPen = new Pen(ThemeStore.GetInstance().PanelBorderColor);
            Pen separatorPen = new Pen(ThemeStore.GetInstance().AlternatingRowBackColor);
            Rectangle cellBounds = e.CellBounds;
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            Point bottomLeft = new Point(cellBounds.X, cellBounds.Y + cellBounds.Height - 1);
            Point topRight = new Point(cellBounds.X + cellBounds.Width, cellBounds.Y);
            Point bottomRight = new Point(cellBounds.X + cellBounds.Width, cellBounds.Y + cellBounds.Height - 1);
            Point separatorEnd = new Point(cellBounds.X + cellBounds.Width, cellBounds.Y + cellBounds.Height - 2);
            graphics.DrawLine(borderPen, bottomLeft, bottomRight);
            graphics.DrawLine(separatorPen, topRight, separatorEnd);
            if (e.Column == 0)
            {
                Point topLeft = new Point(cellBounds.X, cellBounds.Y);
                graphics.DrawLine(borderPen, topLeft, bottomLeft);
            }
            else if (e.Column == 5)
            {
                Point rightEdgeTop = new Point(cellBounds.X + cellBounds.Width - 1, cellBounds.Y);
                Point rightEdgeBottom = new Point(cellBounds.X + cellBounds.Width - 1, cellBounds.Y + cellBounds.Height - 1);
                graphics.DrawLine(borderPen, rightEdgeTop, rightEdgeBottom);
            }
        }

        /// <summary>
        /// Outlines each header cell two pixels short of its height and draws highlight lines along
        /// the inner top and left. Column 5 is drawn one pixel narrower so its right edge stays
        /// inside the panel, and it gets an extra inner right line in the border color.
        /// </summary>
        private void tblPanelHeader_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Pen borderPen = new Pen(ThemeStore.GetInstance().PanelBorderColor);
            Pen highlightPen = new Pen(ThemeStore.GetInstance().HighlightLineColor);
            Rectangle cellBounds = e.CellBounds;
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            Point innerTopLeft = new Point(cellBounds.X + 1, cellBounds.Y + 1);
            Point innerBottomLeft = new Point(cellBounds.X + 1, cellBounds.Y + cellBounds.Height - 3);
            Point innerTopRight = new Point(cellBounds.X + cellBounds.Width - 1, cellBounds.Y + 1);
            if (e.Column == 5)
            {
                Point innerBottomRight = new Point(cellBounds.X + cellBounds.Width - 1, cellBounds.Y + cellBounds.Height - 3);
                graphics.DrawRectangle(borderPen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 2);
                graphics.DrawLine(highlightPen, innerTopLeft, innerBottomLeft);
                graphics.DrawLine(highlightPen, innerTopLeft, innerTopRight);
                graphics.DrawLine(borderPen, innerTopRight, innerBottomRight);
            }
            else
            {
                graphics.DrawRectangle(borderPen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height - 2);
                graphics.DrawLine(highlightPen, innerTopLeft, innerBottomLeft);
                graphics.DrawLine(highlightPen, innerTopLeft, innerTopRight);
            }
        }

        /// <summary>
        /// Returns true, after storing the parent form's lot, only when it differs from the
        /// request's dealingLotNumber. The comparison is on strings, so "10" and 10.0m ("10.0")
        /// count as different.
        /// </summary>
        public bool SaveChangeData(Penguin.AppCode.Data.ChangeOrderParas changeOrderParas)
        {
            if (changeOrderParas.PositionParas.dealingLotNumber != _parentForm.LotNumberValue.ToString())
            {
                changeOrderParas.PositionParas.dealingLotNumber = _parentForm.LotNumberValue.ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows an error through the parent form and returns false when the lot is zero or
        /// negative, or exceeds the remaining lot; the zero check runs first. If remainLotNumber
        /// does not parse, it counts as 0, so any positive lot fails the second check. For example,
        /// remaining "5" with lot 6 fails.
        /// </summary>
        public bool ValidateInputtedInfor()
        {
            ResourceManager resourceManager = new ResourceManager(typeof(OrderMessages));
            System.Globalization.CultureInfo culture = _parentForm.Culture;
            string title = resourceManager.GetString("OrderMessages_INF_CONFIRM", culture);
            string message = "";
            if (_parentForm.LotNumberValue <= decimal.Zero)
            {
                message = resourceManager.GetString("OrderMessages_INF_NOINTPUT_ZEROLOT", culture);
                CommonUtility.ShowMessage(title, "OrderMessages_ERR_VALIDATION", message, _parentForm);
                return false;
            }
            decimal result = default(decimal);
            decimal.TryParse(m_PositionParas.remainLotNumber, out result);
            if (_parentForm.LotNumberValue > result)
            {
                message = resourceManager.GetString("OrderMessages_INF_DEALINGLOT_AND_REMAININGLOT", culture);
                CommonUtility.ShowMessage(title, "OrderMessages_ERR_VALIDATION", message, _parentForm);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Header labels and panel take the theme's header back color and text color, data labels
        /// take the row back color, and every label gets the theme's base font. The sell/buy
        /// picture box is not themed here.
        /// </summary>
        private void SetThemes()
        {
            Color headerBackColor = ThemeStore.GetInstance().HeaderBackColor;
            lblHeaderSellBuy.BackColor = headerBackColor;
            lblHeaderRemainingLot.BackColor = headerBackColor;
            lblHeaderPositonNumber.BackColor = headerBackColor;
            lblHeaderDealingPrice.BackColor = headerBackColor;
            lblHeaderCurrencyPair.BackColor = headerBackColor;
            tblPanelHeader.BackColor = headerBackColor;
            lblHeaderAppraisalProfitLoss.BackColor = headerBackColor;
            Color headerForeColor = ThemeStore.GetInstance().TextColor;
            lblHeaderSellBuy.ForeColor = headerForeColor;
            lblHeaderRemainingLot.ForeColor = headerForeColor;
            lblHeaderPositonNumber.ForeColor = headerForeColor;
            lblHeaderDealingPrice.ForeColor = headerForeColor;
            lblHeaderCurrencyPair.ForeColor = headerForeColor;
            lblHeaderAppraisalProfitLoss.ForeColor = headerForeColor;
            Color rowBackColor = ThemeStore.GetInstance().RowBackColor;
            lblRemainingLotNumber.BackColor = rowBackColor;
            lblCurrencyPair.BackColor = rowBackColor;
            lblPositionNumber.BackColor = rowBackColor;
            lblDealingPrice.BackColor = rowBackColor;
            tblPanelRow.BackColor = rowBackColor;
            lblAppraisalProfitLoss.BackColor = rowBackColor;
            lblRemainingLotNumber.ForeColor = commonTextColor;
            lblPositionNumber.ForeColor = commonTextColor;
            lblDealingPrice.ForeColor = commonTextColor;
            lblAppraisalProfitLoss.ForeColor = commonTextColor;
            lblCurrencyPair.ForeColor = currencyPairsTextColor;
            Font font = ThemeStore.GetInstance().BaseFont;
            lblRemainingLotNumber.Font = font;
            lblPositionNumber.Font = font;
            lblDealingPrice.Font = font;
            lblCurrencyPair.Font = font;
            lblAppraisalProfitLoss.Font = font;
            lblHeaderSellBuy.Font = font;
            lblHeaderRemainingLot.Font = font;
            lblHeaderPositonNumber.Font = font;
            lblHeaderDealingPrice.Font = font;
            lblHeaderCurrencyPair.Font = font;
            lblHeaderAppraisalProfitLoss.Font = font;
        }

        /// <summary>
        /// Only the header titles are localized, from the Order resources for the given culture;
        /// the data cells keep their values.
        /// </summary>
        public override void ApplyLanguage(CultureInfo info)
        {
            base.ApplyLanguage(info);
            ResourceManager resourceManager = new ResourceManager(typeof(Penguin.Languages.Order));
            lblHeaderCurrencyPair.Text = resourceManager.GetString("Order_LBL_CURRENCY_PAIR", info);
            lblHeaderDealingPrice.Text = resourceManager.GetString("Order_LBL_DEALING_PRICE", info);
            lblHeaderPositonNumber.Text = resourceManager.GetString("Order_LBL_POSITION_NUMBER", info);
            lblHeaderRemainingLot.Text = resourceManager.GetString("Order_LBL_REMAINING_LOT", info);
            lblHeaderSellBuy.Text = resourceManager.GetString("Order_LBL_SELL_BUY", info);
            lblHeaderAppraisalProfitLoss.Text = resourceManager.GetString("Order_LBL_APPRAISAL_PROFIT_LOSS", info);
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the child controls.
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
        /// Builds two fixed one-row, six-column tables with identical absolute column widths (103,
        /// 90, 31, 48, 55, 75) so header and data columns line up, with the header at y 0 and the
        /// row at y 25. Column index 5 is the profit/loss cell that both paint handlers treat as
        /// the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDealingPrice = new System.Windows.Forms.Label();
            this.tblPanelRow = new System.Windows.Forms.TableLayoutPanel();
            this.lblPositionNumber = new System.Windows.Forms.Label();
            this.lblCurrencyPair = new System.Windows.Forms.Label();
            this.picBoxSellBuy = new System.Windows.Forms.PictureBox();
            this.lblRemainingLotNumber = new System.Windows.Forms.Label();
            this.lblAppraisalProfitLoss = new System.Windows.Forms.Label();
            this.tblPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeaderPositonNumber = new System.Windows.Forms.Label();
            this.lblHeaderCurrencyPair = new System.Windows.Forms.Label();
            this.lblHeaderSellBuy = new System.Windows.Forms.Label();
            this.lblHeaderRemainingLot = new System.Windows.Forms.Label();
            this.lblHeaderDealingPrice = new System.Windows.Forms.Label();
            this.lblHeaderAppraisalProfitLoss = new System.Windows.Forms.Label();
            this.tblPanelRow.SuspendLayout();
            this.tblPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDealingPrice
            // 
            this.lblDealingPrice.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblDealingPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDealingPrice.Location = new System.Drawing.Point(247, 4);
            this.lblDealingPrice.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblDealingPrice.Name = "lblDealingPrice";
            this.lblDealingPrice.Size = new System.Drawing.Size(53, 20);
            this.lblDealingPrice.TabIndex = 6;
            this.lblDealingPrice.Text = "220.00";
            this.lblDealingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblPanelRow
            // 
            this.tblPanelRow.AutoSize = true;
            this.tblPanelRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblPanelRow.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tblPanelRow.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblPanelRow.ColumnCount = 6;
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tblPanelRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblPanelRow.Controls.Add(this.lblPositionNumber, 0, 0);
            this.tblPanelRow.Controls.Add(this.lblCurrencyPair, 1, 0);
            this.tblPanelRow.Controls.Add(this.picBoxSellBuy, 2, 0);
            this.tblPanelRow.Controls.Add(this.lblRemainingLotNumber, 3, 0);
            this.tblPanelRow.Controls.Add(this.lblDealingPrice, 4, 0);
            this.tblPanelRow.Controls.Add(this.lblAppraisalProfitLoss, 5, 0);
            this.tblPanelRow.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblPanelRow.Location = new System.Drawing.Point(3, 25);
            this.tblPanelRow.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tblPanelRow.Name = "tblPanelRow";
            this.tblPanelRow.RowCount = 1;
            this.tblPanelRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblPanelRow.Size = new System.Drawing.Size(382, 28);
            this.tblPanelRow.TabIndex = 1;
            // 
            // lblPositionNumber
            // 
            this.lblPositionNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblPositionNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPositionNumber.Location = new System.Drawing.Point(2, 4);
            this.lblPositionNumber.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.lblPositionNumber.Name = "lblPositionNumber";
            this.lblPositionNumber.Size = new System.Drawing.Size(102, 20);
            this.lblPositionNumber.TabIndex = 1;
            this.lblPositionNumber.Text = "910248019";
            this.lblPositionNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrencyPair
            // 
            this.lblCurrencyPair.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblCurrencyPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrencyPair.Location = new System.Drawing.Point(106, 4);
            this.lblCurrencyPair.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.lblCurrencyPair.Name = "lblCurrencyPair";
            this.lblCurrencyPair.Size = new System.Drawing.Size(58, 20);
            this.lblCurrencyPair.TabIndex = 2;
            this.lblCurrencyPair.Text = "EUR/JPY";
            this.lblCurrencyPair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBoxSellBuy
            // 
            this.picBoxSellBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxSellBuy.Location = new System.Drawing.Point(166, 2);
            this.picBoxSellBuy.Margin = new System.Windows.Forms.Padding(1);
            this.picBoxSellBuy.Name = "picBoxSellBuy";
            this.picBoxSellBuy.Size = new System.Drawing.Size(29, 24);
            this.picBoxSellBuy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxSellBuy.TabIndex = 8;
            this.picBoxSellBuy.TabStop = false;
            // 
            // lblRemainingLotNumber
            // 
            this.lblRemainingLotNumber.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblRemainingLotNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRemainingLotNumber.Location = new System.Drawing.Point(198, 4);
            this.lblRemainingLotNumber.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.lblRemainingLotNumber.Name = "lblRemainingLotNumber";
            this.lblRemainingLotNumber.Size = new System.Drawing.Size(47, 20);
            this.lblRemainingLotNumber.TabIndex = 4;
            this.lblRemainingLotNumber.Text = "1000";
            this.lblRemainingLotNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAppraisalProfitLoss
            // 
            this.lblAppraisalProfitLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAppraisalProfitLoss.Location = new System.Drawing.Point(303, 4);
            this.lblAppraisalProfitLoss.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.lblAppraisalProfitLoss.Name = "lblAppraisalProfitLoss";
            this.lblAppraisalProfitLoss.Size = new System.Drawing.Size(77, 20);
            this.lblAppraisalProfitLoss.TabIndex = 9;
            this.lblAppraisalProfitLoss.Text = "46.00";
            this.lblAppraisalProfitLoss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblPanelHeader
            // 
            this.tblPanelHeader.AutoSize = true;
            this.tblPanelHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblPanelHeader.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tblPanelHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblPanelHeader.ColumnCount = 6;
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tblPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tblPanelHeader.Controls.Add(this.lblHeaderPositonNumber, 0, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderCurrencyPair, 1, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderSellBuy, 2, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderRemainingLot, 3, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderDealingPrice, 4, 0);
            this.tblPanelHeader.Controls.Add(this.lblHeaderAppraisalProfitLoss, 5, 0);
            this.tblPanelHeader.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblPanelHeader.Location = new System.Drawing.Point(3, 0);
            this.tblPanelHeader.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tblPanelHeader.Name = "tblPanelHeader";
            this.tblPanelHeader.RowCount = 1;
            this.tblPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblPanelHeader.Size = new System.Drawing.Size(382, 28);
            this.tblPanelHeader.TabIndex = 0;
            // 
            // lblHeaderPositonNumber
            // 
            this.lblHeaderPositonNumber.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderPositonNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderPositonNumber.Location = new System.Drawing.Point(3, 4);
            this.lblHeaderPositonNumber.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderPositonNumber.Name = "lblHeaderPositonNumber";
            this.lblHeaderPositonNumber.Size = new System.Drawing.Size(101, 20);
            this.lblHeaderPositonNumber.TabIndex = 1;
            this.lblHeaderPositonNumber.Text = "建玉No ";
            this.lblHeaderPositonNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderCurrencyPair
            // 
            this.lblHeaderCurrencyPair.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderCurrencyPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderCurrencyPair.Location = new System.Drawing.Point(107, 4);
            this.lblHeaderCurrencyPair.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderCurrencyPair.Name = "lblHeaderCurrencyPair";
            this.lblHeaderCurrencyPair.Size = new System.Drawing.Size(57, 20);
            this.lblHeaderCurrencyPair.TabIndex = 2;
            this.lblHeaderCurrencyPair.Text = "通貨ペア";
            this.lblHeaderCurrencyPair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderSellBuy
            // 
            this.lblHeaderSellBuy.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderSellBuy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderSellBuy.Location = new System.Drawing.Point(167, 4);
            this.lblHeaderSellBuy.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderSellBuy.Name = "lblHeaderSellBuy";
            this.lblHeaderSellBuy.Size = new System.Drawing.Size(29, 20);
            this.lblHeaderSellBuy.TabIndex = 3;
            this.lblHeaderSellBuy.Text = "売買";
            this.lblHeaderSellBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderRemainingLot
            // 
            this.lblHeaderRemainingLot.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderRemainingLot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderRemainingLot.Location = new System.Drawing.Point(199, 4);
            this.lblHeaderRemainingLot.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderRemainingLot.Name = "lblHeaderRemainingLot";
            this.lblHeaderRemainingLot.Size = new System.Drawing.Size(46, 20);
            this.lblHeaderRemainingLot.TabIndex = 4;
            this.lblHeaderRemainingLot.Text = "残 Lot";
            this.lblHeaderRemainingLot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderDealingPrice
            // 
            this.lblHeaderDealingPrice.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblHeaderDealingPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderDealingPrice.Location = new System.Drawing.Point(248, 4);
            this.lblHeaderDealingPrice.Margin = new System.Windows.Forms.Padding(2, 3, 0, 3);
            this.lblHeaderDealingPrice.Name = "lblHeaderDealingPrice";
            this.lblHeaderDealingPrice.Size = new System.Drawing.Size(53, 20);
            this.lblHeaderDealingPrice.TabIndex = 6;
            this.lblHeaderDealingPrice.Text = "約定 Rate";
            this.lblHeaderDealingPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderAppraisalProfitLoss
            // 
            this.lblHeaderAppraisalProfitLoss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderAppraisalProfitLoss.Location = new System.Drawing.Point(304, 4);
            this.lblHeaderAppraisalProfitLoss.Margin = new System.Windows.Forms.Padding(2, 3, 1, 3);
            this.lblHeaderAppraisalProfitLoss.Name = "lblHeaderAppraisalProfitLoss";
            this.lblHeaderAppraisalProfitLoss.Size = new System.Drawing.Size(76, 20);
            this.lblHeaderAppraisalProfitLoss.TabIndex = 7;
            this.lblHeaderAppraisalProfitLoss.Text = "評価損益";
            this.lblHeaderAppraisalProfitLoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlPositionPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tblPanelRow);
            this.Controls.Add(this.tblPanelHeader);
            this.Font = new System.Drawing.Font("ＭＳ 明朝", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlPositionPanel";
            this.Size = new System.Drawing.Size(382, 53);
            this.tblPanelRow.ResumeLayout(false);
            this.tblPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
