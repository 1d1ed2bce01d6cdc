/*
 * Shows one position as a two-table user control (a header row of captions and a data row of
 * values) and checks a closing lot against it; ClosedStatus, declared alongside, is a plain holder
 * of public fields with no logic. The constructor stores the parent form and the pair/common text
 * colors, builds the child controls, then Init loads the plus/zero/minus colors from the theme,
 * applies theme colors and fonts, and replaces the built-in cell borders with custom painting.
 * SetData then fills the labels. updateColorSetting re-applies new colors later, and
 * ValidateInputtedInfor reads the remaining lot back from its label.
 */
using Penguin.AppCode;
using static Penguin.AppCode.Common;
using Penguin.AppCode.Data.Setting;
using Penguin.Forms;
using Penguin.Languages;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using ColorThemeSetting = Penguin.AppCode.ThemeManager;

namespace Penguin.Controls.HRSFX063000
{
   /// <summary>
   /// Only field initial values apply here: flags start false, the int fields 0, the nullable dates
   /// null and the strings null until a caller sets them.
   /// </summary>
   public class ClosedStatus
    {
        public bool RateCheck = false;
        public bool ExpProfitLossCheck = false;
        public bool RateDiffCheck = false;
        public string RateValue;
        public string RateDiffValue;

        public string ExpProfitLossValue;

        public int ExeCondition = 0;
        public int PreviousExeCondition = 0;

        public int ExpirationType = 0;

        public DateTime? ExpirationDate = null;
        public string Hour;
        public string Minute;
        public DateTime? SpecifiledTime = null;
        public bool IsFromNormalSpcifiedTab = false;
    }

    public partial class CtrlClosePositionPanel : ControlBase
    {
        /// <summary>
        /// currencyPairsTextColor and commonTextColor come from the constructor or
        /// updateColorSetting; the plus/zero/minus colors are loaded by Init and replaced by
        /// updateColorSetting.
        /// </summary>
        private Color currencyPairsTextColor;
        private Color commonTextColor;
        private Color minusValueTextColor;
        private Color zeroValueTextColor;
        private Color plusValueTextColor;

        /// <summary>
        /// Parses the label text back with decimal.TryParse, so any text it rejects (empty, or
        /// formatted in a way the current culture cannot read) yields 0 rather than an exception.
        /// </summary>
        public decimal DealingPrice
        {
            get
            {
                decimal o = 0;
                decimal.TryParse(lblDealingPrice.Text, out o);
                return o;
            }
        }

        /// <summary>
        /// Write-only: sets the formatted text, then colors it by sign, e.g. "12.5" gives the plus
        /// color, "0" the zero color and "-3" the minus color.
        /// </summary>
        public string AppraisalProfitLoss
        {
            set
            {
                try
                {
                    // A null value throws here before the text changes; the catch below swallows
                    // it and the label keeps its old text and color.
                    lblAppraisalProfitLoss.Text = value.ToString().ToSeparateFormat();
                    // If this parse throws, the text is already updated but the color stays as it
                    // was.
                    Double dValue = double.Parse(value.ToString());

                    if (dValue > 0)
                    {
                        lblAppraisalProfitLoss.ForeColor = plusValueTextColor;
                    }
                    else if (dValue == 0)
                    {
                        lblAppraisalProfitLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lblAppraisalProfitLoss.ForeColor = minusValueTextColor;
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Supplies the culture for messages and is passed as the owner of message boxes.
        /// </summary>
        private Forms.HRSFX063000 _parentForm;
        /// <summary>
        /// Kept by SetData so updateColorSetting can reload the matching sell or buy image.
        /// </summary>
        private int sellBuyTypes;

        public CtrlClosePositionPanel(string positionId, string symbolText, int sellBuyType, string remainLot, string closeLot, string dealingPrice, string appraisalProfitLoss, Color curr, Color comm, Forms.HRSFX063000 parentForm)
        {
            // The colors must be stored before Init runs, because SetThemes inside Init reads
            // them.
            _parentForm = parentForm;
            currencyPairsTextColor = curr;
            commonTextColor = comm;

            InitializeComponent();
            Init();
            // SetData runs after Init, so its sign-based color for the profit/loss label overrides
            // the common color SetThemes gave it.
            SetData(positionId, symbolText, sellBuyType, remainLot, closeLot, dealingPrice, appraisalProfitLoss);
        }

        /// <summary>
        /// Re-applies colors without rebuilding the control; the profit/loss label is recolored by
        /// passing its current text back through the AppraisalProfitLoss setter, which formats that
        /// text again.
        /// </summary>
        public void updateColorSetting(Color curr, Color comm, Color plusColor, Color zeroColor, Color minusColor)
        {
            currencyPairsTextColor = curr;
            commonTextColor = comm;

            plusValueTextColor = plusColor;
            zeroValueTextColor = zeroColor;
            minusValueTextColor = minusColor;

            lblDealingPrice.ForeColor = commonTextColor;
            lblPositionNumber.ForeColor = commonTextColor;
            lblRemainingLotNumber.ForeColor = commonTextColor;

            lblCurrencyPair.ForeColor = currencyPairsTextColor;
            lblRemainingLotNumber.ForeColor = commonTextColor;

            AppraisalProfitLoss = lblAppraisalProfitLoss.Text;

            // Reloads the sell or buy image from ColorSetting using the type stored by SetData.
            if (sellBuyTypes == (int)SymbolCommon.SELLBUY_TYPE.SELL)
            {
                picBoxSellBuy.Image = ColorSetting.getSellImageDefault();

            }
            else
            {
                picBoxSellBuy.Image = ColorSetting.getBuyImageDefault();
            }
        }

        public void SetData(string positionId, string symbolText, int sellBuyType, string remainLot, string closeLot, string dealingPrice, string appraisalProfitLoss)
        {
            // Stored so later color updates can pick the same image.
            this.sellBuyTypes = sellBuyType;
            lblPositionNumber.Text = positionId;
            lblCurrencyPair.Text = symbolText;

            if (sellBuyType == (int)SymbolCommon.SELLBUY_TYPE.SELL)
            {
                picBoxSellBuy.Image = ColorSetting.getSellImageDefault();
            }
            else
            {
                picBoxSellBuy.Image = ColorSetting.getBuyImageDefault();
            }

            lblRemainingLotNumber.Text = remainLot;
            // Price formatting depends on the symbol text, so the same symbol passed for the pair
            // label is reused here.
            lblDealingPrice.Text = dealingPrice.ToSeperateCurrencyRateFormat(symbolText);
            AppraisalProfitLoss = appraisalProfitLoss;
        }

        /// <summary>
        /// Called from the constructor; each further call would subscribe the paint handlers again.
        /// </summary>
        public void Init()
        {
            minusValueTextColor = ColorSetting.CurrentThemeSetting.LSMinusValueTextColor;
            zeroValueTextColor = ColorSetting.CurrentThemeSetting.LSZeroValueTextColor;
            plusValueTextColor = ColorSetting.CurrentThemeSetting.LSPlusValueTextColor;

            SetThemes();
            // The designer sets Single borders; turning them off leaves only the lines drawn by
            // the CellPaint handlers below.
            tblPanelHeader.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tblPanelRow.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            tblPanelHeader.CellPaint += tblPanelHeader_CellPaint;
            tblPanelRow.CellPaint += tblPanelRow_CellPaint;
        }

        /// <summary>
        /// For each row cell, draws a bottom line and a right-hand divider. With X=0, Y=0,
        /// Width=103, Height=26, the bottom line runs (0,25)-(103,25) and the gray divider
        /// (103,0)-(103,24), one pixel short of the bottom line.
        /// </summary>
        private void tblPanelRow_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {

            Pen penLine = new Pen(ColorThemeSetting.GetInstance().LSBottomLineDividingTableColor);
            Pen penGray = new Pen(ColorThemeSetting.GetInstance().LSRightLineTable);

            System.Drawing.Rectangle bounds = e.CellBounds;
            Graphics g = e.Graphics;

            g.SmoothingMode = SmoothingMode.HighSpeed;

            System.Drawing.Point lineLeftBottom = new System.Drawing.Point(bounds.X, bounds.Y + bounds.Height - 1);
            System.Drawing.Point lineRightTop = new System.Drawing.Point(bounds.X + bounds.Width, bounds.Y);
            System.Drawing.Point lineRightBottom = new System.Drawing.Point(bounds.X + bounds.Width, bounds.Y + bounds.Height - 1);
            System.Drawing.Point lineRightBottom2 = new System.Drawing.Point(bounds.X + bounds.Width, bounds.Y + bounds.Height - 2);

            g.DrawLine(penLine, lineLeftBottom, lineRightBottom);
            g.DrawLine(penGray, lineRightTop, lineRightBottom2);

            // The first and last columns (0 and 5 of the six) also get an outer edge; the last
            // column's edge is at X+Width-1 so it stays inside the cell.
            if (e.Column == 0)
            {
                System.Drawing.Point lineLeftTop = new System.Drawing.Point(bounds.X, bounds.Y);
                g.DrawLine(penLine, lineLeftTop, lineLeftBottom);
            }
            else if (e.Column == 5)
            {
                System.Drawing.Point lineRight1 = new System.Drawing.Point(bounds.X + bounds.Width - 1, bounds.Y);
                System.Drawing.Point lineRight2 = new System.Drawing.Point(bounds.X + bounds.Width - 1, bounds.Y + bounds.Height - 1);
                g.DrawLine(penLine, lineRight1, lineRight2);
            }
        }

        /// <summary>
        /// Outlines each header cell two pixels short of its height, then draws light top and left
        /// lines inset by one pixel.
        /// </summary>
        private void tblPanelHeader_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Pen penLine = new Pen(ColorThemeSetting.GetInstance().LSBottomLineDividingTableColor);
            Pen penWhite = new Pen(ColorThemeSetting.GetInstance().LSTopLineDividingTableColor);

            System.Drawing.Rectangle bounds = e.CellBounds;
            Graphics g = e.Graphics;

            g.SmoothingMode = SmoothingMode.HighSpeed;

            System.Drawing.Point lineLeftTop = new System.Drawing.Point(bounds.X + 1, bounds.Y + 1);
            System.Drawing.Point lineLeftBottom = new System.Drawing.Point(bounds.X + 1, bounds.Y + bounds.Height - 3);
            System.Drawing.Point lineRightTop = new System.Drawing.Point(bounds.X + bounds.Width - 1, bounds.Y + 1);


            if (e.Column == 5)
            {
                //右下
                System.Drawing.Point lineRightBottom = new System.Drawing.Point(bounds.X + bounds.Width - 1, bounds.Y + bounds.Height - 3);
                // In the last column the rectangle is one pixel narrower so its right edge stays
                // inside the control, and a separate right line is drawn from the inset top.
                g.DrawRectangle(penLine, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 2);
                g.DrawLine(penWhite, lineLeftTop, lineLeftBottom);
                g.DrawLine(penWhite, lineLeftTop, lineRightTop);
                g.DrawLine(penLine, lineRightTop, lineRightBottom);
            }
            else
            {
                g.DrawRectangle(penLine, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height - 2);
                g.DrawLine(penWhite, lineLeftTop, lineLeftBottom);
                g.DrawLine(penWhite, lineLeftTop, lineRightTop);
            }
        }

        /// <summary>
        /// Returns false after showing a message on the parent form when the lot is zero or
        /// negative, or larger than the remaining lot; a lot equal to the remaining lot passes.
        /// </summary>
        public bool ValidateInputtedInfor(decimal closingLotNum)
        {
            // Messages use the parent form's culture, not this control's.
            System.Globalization.CultureInfo ci = _parentForm.Culture;
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(OrderMessages));
            String Title = rm.GetString("ClosingPosition", ci); ;
            String Message = "";

            if (closingLotNum <= 0)
            {
                Message = rm.GetString("PleaseInputClosingLot", ci);
                CommonUtility.ShowMessage(Title, null, Message, _parentForm);
                return false;
            }

            decimal remainLot;
            remainLot = 0;
            // The remaining lot is read from its label; text TryParse rejects gives 0, so then
            // every positive lot fails the check below.
            decimal.TryParse(lblRemainingLotNumber.Text, out remainLot);

            if (closingLotNum > remainLot)
            {
                Message = rm.GetString("PleaseInputClosingLot2", ci);
                CommonUtility.ShowMessage(Title, null, Message, _parentForm);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Chained assignments give all header cells one back color and foreground color, all row
        /// value cells another back color, and every label the same font from the theme instance.
        /// </summary>
        private void SetThemes()
        {

            lblHeaderRemainingLot.BackColor =
            lblHeaderSellBuy.BackColor =
            lblHeaderPositonNumber.BackColor =
            lblHeaderDealingPrice.BackColor =
            lblHeaderCurrencyPair.BackColor =
            tblPanelHeader.BackColor =
            lblHeaderAppraisalProfitLoss.BackColor = ColorThemeSetting.GetInstance().LSEmptyColumntx;

            lblHeaderSellBuy.ForeColor =
            lblHeaderRemainingLot.ForeColor =
            lblHeaderPositonNumber.ForeColor =
            lblHeaderDealingPrice.ForeColor =
            lblHeaderCurrencyPair.ForeColor =
            lblHeaderAppraisalProfitLoss.ForeColor = ColorThemeSetting.GetInstance().LSTextHeaderTable;


            lblRemainingLotNumber.BackColor =
            lblCurrencyPair.BackColor =
            lblRemainingLotNumber.BackColor =

            lblPositionNumber.BackColor =
            lblDealingPrice.BackColor =
            lblCurrencyPair.BackColor =
            tblPanelRow.BackColor =
            lblAppraisalProfitLoss.BackColor = ColorThemeSetting.GetInstance().LSNumberColumnBackColor;


            // The profit/loss label gets the common color here only until its value is set, which
            // recolors it by sign.
            lblRemainingLotNumber.ForeColor =
            lblPositionNumber.ForeColor =
            lblDealingPrice.ForeColor =
            lblAppraisalProfitLoss.ForeColor = commonTextColor;


            lblCurrencyPair.ForeColor = currencyPairsTextColor;




            lblHeaderAppraisalProfitLoss.Font =
            lblHeaderCurrencyPair.Font =
            lblHeaderDealingPrice.Font =
            lblHeaderPositonNumber.Font =
            lblHeaderRemainingLot.Font =
            lblHeaderSellBuy.Font =
            lblAppraisalProfitLoss.Font =
            lblCurrencyPair.Font =
            lblDealingPrice.Font =
            lblPositionNumber.Font =
            lblRemainingLotNumber.Font =
            ColorThemeSetting.GetInstance().CLStatus;

        }

        /// <summary>
        /// Calls the base first, then loads each header caption from the Order resources for the
        /// given culture.
        /// </summary>
        public override void ApplyLanguage(System.Globalization.CultureInfo info)
        {
            base.ApplyLanguage(info);
            System.Resources.ResourceManager rmOrder = new System.Resources.ResourceManager(typeof(Order));

            lblHeaderPositonNumber.Text = rmOrder.GetString("Symbols", info);
            lblHeaderCurrencyPair.Text = rmOrder.GetString("OrderIssueTime", info);
            lblHeaderSellBuy.Text = rmOrder.GetString("SellBuy", info);
            lblHeaderRemainingLot.Text = rmOrder.GetString("RemainingLot", info);
            lblHeaderDealingPrice.Text = rmOrder.GetString("AverageExecutionPrice", info);
            lblHeaderAppraisalProfitLoss.Text = rmOrder.GetString("PositionProfitAndLoss", info);
        }

    }
}
