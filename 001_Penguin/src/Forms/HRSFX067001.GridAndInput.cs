/*
 * Builds the quick order form's two summary grids, checks the order inputs before they are used,
 * draws the grid borders and loads per-currency-pair defaults into the quick deal v2 inputs.
 * InitGridLayout fills the first grid with four cells per row and the second with two, over a
 * header row, a sell row and a buy row. It keeps the value labels in fields rather than locals, so
 * the rest of the class can reach them. ValidateInputtedInfor runs its checks in a fixed order and
 * stops at the first failure after showing one message. Both it and initData look up the selected
 * pair by m_SymbolCode in the CurencyPairs master list.
 */
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using ThemeColor = Penguin.AppCode.ThemeManager;
namespace Penguin.Forms
{
    /// <summary>
    /// Form for quick order
    /// </summary>
    public partial class HRSFX067001 : OrderForm, Penguin.AppCode.Interface.IQuickOrder
    {
        /// <summary>
        /// Init grid layout
        /// </summary>
        private void InitGridLayout()
        {
            // Column widths in pixels, read through a running columnIndex that goes 0 to 3 in the
            // first grid and 4 to 5 in the second within each row. Only those indexes of each
            // array are read, so changing a width affects only the grid that uses that index.
            int[] cellWidthFirstGrid = new[] { 70, 40, 60, 50, 46, 60 };
            int[] cellWidthSecondGrid = new[] { 70, 40, 60, 50, 46, 60 };

            // columnIndex is pre-incremented at each use, so starting at -1 makes the first cell
            // read index 0. left and top hold the pixel origin of the next cell and start one
            // pixel in from the border.
            int columnIndex = -1;
            int top = 1;
            int left = 1;

            // Row height is taken before the grid height is enlarged by two pixels below, so the
            // three rows share the original height. For example, a 60-pixel grid gives 20-pixel
            // rows placed at top 1, 21 and 41.
            int panelHeight = tlGridFirst.Height / 3;
            //Modify the layout.
            tlGridFirst.Height += 2;
            // The widths sum the same index ranges the rows read from each array (0 to 3 for the
            // first grid, 4 to 5 for the second), plus three pixels. Adding or moving a column
            // means changing the array, these ranges and the per-row cell code together.
            tlGridFirst.Width = SumSegment(cellWidthFirstGrid, 0, 3) + 3;
            tlGridSecond.Height += 2;
            tlGridSecond.Width = SumSegment(cellWidthSecondGrid, 4, 5) + 3;

            //--INIT HEADER--
            //EXPOSURE
            lbSummaryWithoutLockHeader = new Label() { Name = "QUICKORDERVIEW067001_POSITION_AND_EVALUATION_LOSS" };
            lbSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            lbSummaryWithoutLockHeader.TextAlign = ContentAlignment.MiddleCenter;
            lbSummaryWithoutLockHeader.BackColor = Color.Transparent;
            lbSummaryWithoutLockHeader.ForeColor = ThemeColor.MainTextColor;
            lbSummaryWithoutLockHeader.Text = rmForm67000.GetString("QUICKORDERVIEW067001_POSITION_AND_EVALUATION_LOSS", _culInfo);
            // Header cells pass (true, false) to MyPanelBar with the border colour and the full
            // cell size. Value cells further down pass false and shrink by one pixel. This
            // top-left cell is the only one placed at (0, 0) rather than at the running left and
            // top.
            Penguin.Controls.MyPanelBar pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(true, false,
                new Size(cellWidthFirstGrid[++columnIndex], panelHeight), ThemeColor.PanelBorderColor, new System.Drawing.Point(0, 0));
            // The exposure caption label is created, named and given its resource text but hidden,
            // so this cell shows only the bordered panel.
            lbSummaryWithoutLockHeader.Visible = false;
            pnlSummaryWithoutLockHeader.Margin = new Padding(0,0,0,0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            pnlSummaryWithoutLockHeader.Controls.Add(lbSummaryWithoutLockHeader);
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //PRICE
            Label priceHeader = new Label() { };
            priceHeader.Text = rmForm67000.GetString("QUICKORDERVIEW067001_DEAL_PRICE_Title", _culInfo);
            priceHeader.Dock = DockStyle.Fill;
            priceHeader.TextAlign = ContentAlignment.MiddleCenter;
            priceHeader.ForeColor = ThemeColor.MainTextColor;
            priceHeader.BackColor = Color.Transparent;
            // left moves right by the width of the column just placed before columnIndex advances.
            // With the widths above, the header cells start at x = 1, 71, 111 and 171.
            left += cellWidthFirstGrid[columnIndex];
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(true, false,
                new Size(cellWidthFirstGrid[++columnIndex], panelHeight), ThemeColor.PanelBorderColor, new System.Drawing.Point(left, top));
            pnlSummaryWithoutLockHeader.Controls.Add(priceHeader);

            pnlSummaryWithoutLockHeader.Margin = new Padding(0, 0, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //PIP
            priceHeader = new Label() { };
            priceHeader.Text = rmForm67000.GetString("QUICKORDERVIEW067001_PIP_DIFF_TITLE", _culInfo);
            priceHeader.Dock = DockStyle.Fill;
            priceHeader.TextAlign = ContentAlignment.MiddleCenter;
            priceHeader.ForeColor = ThemeColor.MainTextColor;
            priceHeader.BackColor = Color.Transparent;
            left += cellWidthFirstGrid[columnIndex];
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(true, false,
                new Size(cellWidthFirstGrid[++columnIndex], panelHeight), ThemeColor.PanelBorderColor, new System.Drawing.Point(left, top));
            pnlSummaryWithoutLockHeader.Controls.Add(priceHeader);

            pnlSummaryWithoutLockHeader.Margin = new Padding(0, 0, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //AMOUNT
            priceHeader = new Label() { };
            priceHeader.Text = rmForm67000.GetString("QUICKORDERVIEW067001_AMOUNT_TITLE", _culInfo);
            priceHeader.Dock = DockStyle.Fill;
            priceHeader.TextAlign = ContentAlignment.MiddleCenter;
            priceHeader.ForeColor = ThemeColor.MainTextColor;
            priceHeader.BackColor = Color.Transparent;
            left += cellWidthFirstGrid[columnIndex];
            // The last column of the first grid gets one extra pixel, so the amount header is 51
            // wide instead of 50.
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(true, false,
                new Size(cellWidthFirstGrid[++columnIndex]+1, panelHeight), ThemeColor.PanelBorderColor, new System.Drawing.Point(left, top));
            pnlSummaryWithoutLockHeader.Controls.Add(priceHeader);

            pnlSummaryWithoutLockHeader.Margin = new Padding(0, 0, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //TOTAL PROFIT
            priceHeader = new Label() { };
            priceHeader.Text = rmForm67000.GetString("QUICKORDERVIEW067001_TOTAL_PROFIT_TITLE", _culInfo);
            priceHeader.Dock = DockStyle.Fill;
            priceHeader.TextAlign = ContentAlignment.MiddleCenter;
            priceHeader.ForeColor = ThemeColor.MainTextColor;
            priceHeader.BackColor = Color.Transparent;
            // left goes back to 1 because the next cells belong to the second grid, but
            // columnIndex carries on to 4. That is why cellWidthSecondGrid is read from index 4
            // rather than 0.
            left = 1;
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(true, false,
                new Size(cellWidthSecondGrid[++columnIndex], panelHeight), ThemeColor.PanelBorderColor, new System.Drawing.Point(left, top));
            pnlSummaryWithoutLockHeader.Controls.Add(priceHeader);

            pnlSummaryWithoutLockHeader.Margin = new Padding(0, 0, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridSecond.Controls.Add(pnlSummaryWithoutLockHeader);
            //TOTAL PROFIT VALUE
            lblTotalProfitOrLoss = new Label() { };

            // lblTotalProfitOrLoss is a field with no text set here. It is the only header-row
            // cell that holds a value rather than a caption.
            lblTotalProfitOrLoss.Dock = DockStyle.Fill;
            lblTotalProfitOrLoss.TextAlign = ContentAlignment.MiddleRight;
            lblTotalProfitOrLoss.ForeColor = ThemeColor.MainTextColor;
            lblTotalProfitOrLoss.BackColor = Color.Transparent;
            left += cellWidthSecondGrid[columnIndex];
            // Value cells are shifted right by one pixel and narrowed by one pixel, and their
            // margin is (1, 1, 0, 0), which leaves a one-pixel strip between neighbouring cells.
            // Here the cell starts at x = 1 + 46 + 1 = 48 and is 60 - 1 = 59 wide.
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(false, true,
                new Size(cellWidthSecondGrid[++columnIndex] - 1, panelHeight), ThemeColor.PanelCapColor, new System.Drawing.Point(left + 1, top));
            pnlSummaryWithoutLockHeader.Controls.Add(lblTotalProfitOrLoss);

            pnlSummaryWithoutLockHeader.Margin = new Padding(1, 1, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridSecond.Controls.Add(pnlSummaryWithoutLockHeader);
            //SELL
            top += panelHeight;
            left = 1;
            columnIndex = -1;

            //SELL
            //Label title
            priceHeader = new Label() { };
            priceHeader.Dock = DockStyle.Fill;
            priceHeader.TextAlign = ContentAlignment.MiddleCenter;
            priceHeader.BackColor = Color.Transparent;
            priceHeader.ForeColor = ThemeColor.MainTextColor;
            priceHeader.Text = rmForm67000.GetString("QUICKORDERVIEW067001_SELLING_TITLE", _culInfo);
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(true, false,
                new Size(cellWidthFirstGrid[++columnIndex], panelHeight), ThemeColor.PanelBorderColor, new System.Drawing.Point(left, top));
            pnlSummaryWithoutLockHeader.Controls.Add(priceHeader);

            pnlSummaryWithoutLockHeader.Margin = new Padding(0, 0, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //SELL LOT 
            lbSellLot = new Label() { Name = "QUICKORDERVIEW067001_SELL_LOT" };
            // The lot and price value labels of the sell row use commonTextColor, while the pip
            // and profit labels use the theme's main text colour.
            lbSellLot.Dock = DockStyle.Fill;
            lbSellLot.TextAlign = ContentAlignment.MiddleRight;
            lbSellLot.ForeColor = commonTextColor;
            lbSellLot.BackColor = Color.Transparent;
            left += cellWidthFirstGrid[columnIndex];
            // Sell and buy value cells are one pixel shorter and one pixel lower than the row, as
            // well as one pixel narrower, so the row's border line stays visible above and left of
            // each value.
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(false, false,
                new Size(cellWidthFirstGrid[++columnIndex] - 1, panelHeight - 1), ThemeColor.PanelCapColor, new System.Drawing.Point(left + 1, top + 1));
            pnlSummaryWithoutLockHeader.Controls.Add(lbSellLot);

            pnlSummaryWithoutLockHeader.Margin = new Padding(1, 1, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //SELL PRICE
            lbSellAverage = new Label() { };

            lbSellAverage.Dock = DockStyle.Fill;
            lbSellAverage.TextAlign = ContentAlignment.MiddleRight;
            lbSellAverage.ForeColor = commonTextColor;
            lbSellAverage.BackColor = Color.Transparent;
            left += cellWidthFirstGrid[columnIndex];
            // The fill colour alternates between PanelCapColor and PanelAlternateColor across the
            // value cells of a row: cap for lot and pip, alternate for price and profit.
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(false, false,
                new Size(cellWidthFirstGrid[++columnIndex] - 1, panelHeight - 1), ThemeColor.PanelAlternateColor, new System.Drawing.Point(left + 1, top + 1));
            pnlSummaryWithoutLockHeader.Controls.Add(lbSellAverage);

            pnlSummaryWithoutLockHeader.Margin = new Padding(1, 1, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //SELL MARGIN PIP
            lbSellPip = new Label() { };
            lbSellPip.Dock = DockStyle.Fill;
            lbSellPip.TextAlign = ContentAlignment.MiddleRight;
            lbSellPip.ForeColor = ThemeColor.MainTextColor;
            lbSellPip.BackColor = Color.Transparent;
            left += cellWidthFirstGrid[columnIndex];
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(false, false,
                new Size(cellWidthFirstGrid[++columnIndex] - 1, panelHeight - 1), ThemeColor.PanelCapColor, new System.Drawing.Point(left + 1, top + 1));
            pnlSummaryWithoutLockHeader.Controls.Add(lbSellPip);

            pnlSummaryWithoutLockHeader.Margin = new Padding(1, 1, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //SELL MARGIN PIP VALUE
            Label lbSellMarginPLValue = new Label() { };
            // The two margin P/L caption labels are locals with fixed resource text, unlike the
            // value labels, which stay reachable through fields.
            lbSellMarginPLValue.Dock = DockStyle.Fill;
            lbSellMarginPLValue.TextAlign = ContentAlignment.MiddleRight;
            lbSellMarginPLValue.BackColor = Color.Transparent;
            lbSellMarginPLValue.ForeColor = ThemeColor.MainTextColor;
            lbSellMarginPLValue.Text = rmForm67000.GetString("QUICKORDERVIEW067001_SELL_MARGINPL_VALUE_TITLE", _culInfo);
            // The x origin restarts at 1 for the second grid, while columnIndex continues from 3
            // to 4.
            left = 1;
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(true, false,
                new Size(cellWidthSecondGrid[++columnIndex], panelHeight), ThemeColor.PanelBorderColor, new System.Drawing.Point(left, top));
            pnlSummaryWithoutLockHeader.Controls.Add(lbSellMarginPLValue);
            
            pnlSummaryWithoutLockHeader.Margin = new Padding(0, 0, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridSecond.Controls.Add(pnlSummaryWithoutLockHeader);
            //SELL MARGIN PIP VALUE
            lbSellProfitOrLoss = new Label() { };

            lbSellProfitOrLoss.Dock = DockStyle.Fill;
            lbSellProfitOrLoss.TextAlign = ContentAlignment.MiddleRight;
            lbSellProfitOrLoss.ForeColor = ThemeColor.MainTextColor;
            lbSellProfitOrLoss.BackColor = Color.Transparent;
            left += cellWidthSecondGrid[columnIndex];
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(false, false,
                new Size(cellWidthSecondGrid[++columnIndex] - 1, panelHeight - 1), ThemeColor.PanelAlternateColor, new System.Drawing.Point(left + 1, top + 1));
            pnlSummaryWithoutLockHeader.Controls.Add(lbSellProfitOrLoss);

            pnlSummaryWithoutLockHeader.Margin = new Padding(1, 1, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridSecond.Controls.Add(pnlSummaryWithoutLockHeader);

            // Third row: the same reset as before the sell row, placing the buy row at top = 1 + 2
            // × panelHeight.
            top += panelHeight;
            left = 1;
            columnIndex = -1;

            //BUY
            //Label title
            priceHeader = new Label() { };
            priceHeader.Dock = DockStyle.Fill;
            priceHeader.TextAlign = ContentAlignment.MiddleCenter;
            priceHeader.BackColor = Color.Transparent;
            priceHeader.ForeColor = ThemeColor.MainTextColor;
            priceHeader.Text = rmForm67000.GetString("QUICKORDERVIEW067001_BUYING_TITLE", _culInfo);
            // The caption cells of the buy row are one pixel taller than the other rows' cells,
            // which uses part of the two pixels added to the grid height at the start.
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(true, false,
                new Size(cellWidthFirstGrid[++columnIndex], panelHeight + 1), ThemeColor.PanelBorderColor, new System.Drawing.Point(left, top));
            pnlSummaryWithoutLockHeader.Controls.Add(priceHeader);

            pnlSummaryWithoutLockHeader.Margin = new Padding(0, 0, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //BUY LOT 
            lbBuyLot = new Label() { Name = "QUICKORDERVIEW067001_BUY_LOT" };
            // The buy row repeats the sell row cell for cell, with the same widths, colours and
            // offsets, filling lbBuyLot, lbBuyAverage, lbBuyPip and lbBuyProfitOrLoss.
            lbBuyLot.Dock = DockStyle.Fill;
            lbBuyLot.TextAlign = ContentAlignment.MiddleRight;
            lbBuyLot.ForeColor = commonTextColor;
            lbBuyLot.BackColor = Color.Transparent;
            left += cellWidthFirstGrid[columnIndex];
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(false, false,
                new Size(cellWidthFirstGrid[++columnIndex] - 1, panelHeight - 1), ThemeColor.PanelCapColor, new System.Drawing.Point(left + 1, top + 1));
            pnlSummaryWithoutLockHeader.Controls.Add(lbBuyLot);

            pnlSummaryWithoutLockHeader.Margin = new Padding(1, 1, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //BUY PRICE
            lbBuyAverage = new Label() { };

            lbBuyAverage.Dock = DockStyle.Fill;
            lbBuyAverage.TextAlign = ContentAlignment.MiddleRight;
            lbBuyAverage.ForeColor = commonTextColor;
            lbBuyAverage.BackColor = Color.Transparent;
            left += cellWidthFirstGrid[columnIndex];
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(false, false,
                new Size(cellWidthFirstGrid[++columnIndex] - 1, panelHeight - 1), ThemeColor.PanelAlternateColor, new System.Drawing.Point(left + 1, top + 1));
            pnlSummaryWithoutLockHeader.Controls.Add(lbBuyAverage);

            pnlSummaryWithoutLockHeader.Margin = new Padding(1, 1, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //BUY MARGIN PIP
            lbBuyPip = new Label() { };
            lbBuyPip.Dock = DockStyle.Fill;
            lbBuyPip.TextAlign = ContentAlignment.MiddleRight;
            lbBuyPip.ForeColor = ThemeColor.MainTextColor;
            lbBuyPip.BackColor = Color.Transparent;
            left += cellWidthFirstGrid[columnIndex];
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(false, false,
                new Size(cellWidthFirstGrid[++columnIndex] - 1, panelHeight - 1), ThemeColor.PanelCapColor, new System.Drawing.Point(left + 1, top + 1));
            pnlSummaryWithoutLockHeader.Controls.Add(lbBuyPip);

            pnlSummaryWithoutLockHeader.Margin = new Padding(1, 1, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridFirst.Controls.Add(pnlSummaryWithoutLockHeader);
            //BUY MARGIN PIP VALUE
            Label lbBuyMarginPLValue = new Label() { };
            lbBuyMarginPLValue.Dock = DockStyle.Fill;
            lbBuyMarginPLValue.TextAlign = ContentAlignment.MiddleRight;
            lbBuyMarginPLValue.BackColor = Color.Transparent;
            lbBuyMarginPLValue.ForeColor = ThemeColor.MainTextColor;
            lbBuyMarginPLValue.Text = rmForm67000.GetString("QUICKORDERVIEW067001_BUY_MARGINPL_VALUE_TITLE", _culInfo);
            left = 1;
            // Caption cell of the second grid for the buy row, again one pixel taller to match the
            // buy caption in the first grid.
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(true, false,
                new Size(cellWidthSecondGrid[++columnIndex], panelHeight + 1), ThemeColor.PanelBorderColor, new System.Drawing.Point(left, top));
            pnlSummaryWithoutLockHeader.Controls.Add(lbBuyMarginPLValue);

            pnlSummaryWithoutLockHeader.Margin = new Padding(0, 0, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridSecond.Controls.Add(pnlSummaryWithoutLockHeader);
            //BUY MARGIN PIP VALUE
            lbBuyProfitOrLoss = new Label() { };

            lbBuyProfitOrLoss.Dock = DockStyle.Fill;
            lbBuyProfitOrLoss.TextAlign = ContentAlignment.MiddleRight;
            lbBuyProfitOrLoss.ForeColor = ThemeColor.MainTextColor;
            lbBuyProfitOrLoss.BackColor = Color.Transparent;
            left += cellWidthSecondGrid[columnIndex];
            pnlSummaryWithoutLockHeader = new Penguin.Controls.MyPanelBar(false, false,
                new Size(cellWidthSecondGrid[++columnIndex] - 1, panelHeight - 1), ThemeColor.PanelAlternateColor, new System.Drawing.Point(left + 1, top + 1));
            pnlSummaryWithoutLockHeader.Controls.Add(lbBuyProfitOrLoss);

            pnlSummaryWithoutLockHeader.Margin = new Padding(1, 1, 0, 0);
            pnlSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            tlGridSecond.Controls.Add(pnlSummaryWithoutLockHeader);
        }

        /// <summary>
        /// Validate infor has been inputted
        /// </summary>
        /// <returns>Success of not</returns>
        public bool ValidateInputtedInfor(bool isDoten)
        {
            // Message texts come from the OrderMessages resources in the form's Culture. Each
            // failing check shows one message through CommonUtility.ShowMessage, or
            // ShowCheckMessage for the spread case, and returns false at once, so only the first
            // problem found is reported.
            ResourceManager resxManager = new ResourceManager(typeof(Languages.OrderMessages));
            CultureInfo cultureInfo = Culture;
            String strMessageDialog = resxManager.GetString("FORMPENGUIN067001_STRING_MB_CAPTION", cultureInfo);
            string message = "";

            //Warning message when the Lot hasn't been inputted.
            if (!isDoten)
            {
                // A lot field whose second child control shows nothing or only a minus sign counts
                // as not entered. This check, like the max-lot check on the lot box, is skipped
                // when isDoten is true.
                if (cbLotNumber.Controls[1].Text.Equals(string.Empty) || cbLotNumber.Controls[1].Text.Equals("-"))
                {
                    message = resxManager.GetString("FORMPENGUIN067001_STRING_MB_NO_LOT", cultureInfo);
                    Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);

                    return false;
                }
            }

            //Get MaxLot of deterrent order.
            int MaxLot = 0;
            // MaxLot comes from the first master entry whose SymbolCode equals m_SymbolCode. If no
            // entry matches, it stays 0 and every positive lot then fails the check below. A
            // non-numeric OrderMaxlot makes int.Parse throw instead of returning.
            for (int i = 0; i < Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master.Count; i++)
            {
                if (m_SymbolCode.Equals(Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master[i].SymbolCode))
                {
                    MaxLot = int.Parse(Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master[i].MarketCondition.OrderMaxlot);
                    break;
                }
            }

            //Warning message when the Standard Lot larger than Max Lot.
            if (!isDoten)
            {
                // Without isDoten the limit is compared with the lot box value. For example, with
                // OrderMaxlot "100" a lot of 150 fails, and the message is formatted with 100 and
                // a line break. With isDoten the field iSellBuyLot is compared instead, using
                // another message key and only MaxLot as argument.
                if (cbLotNumber.Value > MaxLot)
                {
                    message = string.Format(resxManager.GetString("FORMPENGUIN067001_STRING_MB_MAX_LOT", cultureInfo), MaxLot, Environment.NewLine);
                    Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);
                    return false;
                }
            }
            else
            {
                if (iSellBuyLot > MaxLot)
                {
                    String StrCaption = resxManager.GetString("FORMPENGUIN067001_STRING_MB_CAPTION", Culture);
                    string StrMessage = String.Format(resxManager.GetString("FORMPENGUIN050201_STRING_MB_MAX_LOT", Culture), MaxLot);
                    Penguin.AppCode.CommonUtility.ShowMessage(StrCaption, "FORMPENGUIN_CMS100_E0001", StrMessage, this);
                    
                    return false;
                }
            }

            //Warning message when the Allowed slip hasn't been inputted.
            if (string.IsNullOrEmpty(this.cbAllowedSlip.Controls[1].Text))
            {
                // Unlike the lot checks, the allowed slip checks run whatever the value of
                // isDoten.
                message = resxManager.GetString("FORMPENGUIN067001_STRING_MB_NO_ALLOWSLIP", cultureInfo);
                Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);

                return false;
            }

            //Warning message when the Allowed slip value large than max value.
            if (cbAllowedSlip.Value > 999)
            {
                // The allowed slip ceiling is a fixed 999, not taken from the pair master, and the
                // same number is passed into the message text.
                message = string.Format(resxManager.GetString("FORMPENGUIN028001_STRING_MB_NO_ALLOWSLIP", cultureInfo), 999, System.Environment.NewLine);
                Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);

                return false;
            }

            //Check accept spread of panel option.
            if (isShowAcceptSpread)
            {
                //Accept Spread over 999
                if (nudAcceptSpread.Value > 999)
                {
                    message = resxManager.GetString("FORMPENGUIN067001_STRING_MB_ALLOWSPREAD_MAX", cultureInfo);
                    Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);
                    return false;
                }

                //Error message when inputted out of the range of setting.
                if (txtAcceptSpread.Text != string.Empty)
                {
                    // The current spread is turned into points by scaling the absolute ask-bid gap
                    // by 10 to the power m_DecimalDegit. For example, ask 110.125, bid 110.120 and
                    // three digits give 0.005 × 1000 = 5, so an accepted spread below 5 fails.
                    // Math.Pow returns a double, which is cast to decimal before the
                    // multiplication.
                    Decimal BidAskRate = Math.Abs((Decimal)ctr_Streaming.AskRate - (Decimal)ctr_Streaming.BidRate) * ((decimal)Math.Pow(10, m_DecimalDegit));
                    // This minimum check runs only when txtAcceptSpread has text and the
                    // application setting ShowSpreadErrorSetting is false. The 999 ceiling above
                    // applies whenever isShowAcceptSpread is true.
                    if (nudAcceptSpread.Value < BidAskRate && !Penguin.AppCode.PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting)
                    {
                        // ShowCheckMessage receives OnCloseDialog as its close callback, and the
                        // method returns false straight after the call.
                        Penguin.AppCode.CommonUtility.ShowCheckMessage(resxManager.GetString("FORMPENGUIN067001_STRING_MB_ALLOWSPREAD_MIN", cultureInfo),
                                                null,
                                                resxManager.GetString("FORMPENGUIN067003_STRING_MB_CHECK_ROLLOVER", cultureInfo),
                                                resxManager.GetString("FORMPENGUIN067003_STRING_MB_KNOW_BOX", cultureInfo),
                                                this,
                                                OnCloseDialog,
                                                false);
                        return false;
                    }
                }
            }

            //Check>> Settlement Limit point
            if (cbSettlementLimit.Checked)
            {
                if (numSettlementLimit.Controls[1].Text.Equals(string.Empty))
                {
                    message = resxManager.GetString("", cultureInfo);
                    Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);

                    return false;
                }

                // The lower bound for the limit width defaults to 30. It is replaced by the pair's
                // effectiveCloseLimitRange when a pair is found and that value is not empty, and
                // decimal.Parse throws on text it cannot read. Here the pair is found through
                // GetMasterCurrencyPair, not through the loop used for MaxLot.
                Decimal EffectiveCloseLimitRange = 30;
                CURRENCYPAIR CP = CurencyPairs.GetMasterCurrencyPair(m_SymbolCode);
                if (CP != null
                    && !string.IsNullOrEmpty(CP.MarketCondition.effectiveCloseLimitRange))
                {
                    EffectiveCloseLimitRange = decimal.Parse(CP.MarketCondition.effectiveCloseLimitRange);
                }
                // A limit value below the bound fails; a value equal to it passes.
                if (EffectiveCloseLimitRange > numSettlementLimit.Value)
                {
                    message = string.Format(resxManager.GetString("FORMPENGUIN062002_STRING_MB_TARGET_POINT_ERROR", cultureInfo), EffectiveCloseLimitRange);
                    Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);

                    return false;
                }
            }

            //Check>> Settlement Stop Los Out 
            if (cbSettlementToplostTrail.Checked)
            {
                //Stop Loss Out or BidAsk Stop 
                if (radioButtonSettlementTopLost.Checked || radBidAskStop.Checked)
                {
                    // The stop-loss and bid-ask stop choices share one value box and use the same
                    // default of 30 and the same master override as the limit check above.
                    if (numSettlementToplost.Controls[1].Text.Equals(string.Empty))
                    {
                        message = resxManager.GetString("FORMPENGUIN067001_STRING_MB_NO_SETT_STOPLOSS", cultureInfo);
                        Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);

                        return false;
                    }

                    Decimal EffectiveCloseLimitRange = 30;
                    CURRENCYPAIR CP = CurencyPairs.GetMasterCurrencyPair(m_SymbolCode);
                    if (CP != null
                        && !string.IsNullOrEmpty(CP.MarketCondition.effectiveCloseLimitRange))
                    {
                        EffectiveCloseLimitRange = decimal.Parse(CP.MarketCondition.effectiveCloseLimitRange);
                    }
                    if (EffectiveCloseLimitRange > numSettlementToplost.Value)
                    {
                        message = string.Format(resxManager.GetString("FORMPENGUIN062002_STRING_MB_TARGET_POINT_ERROR", cultureInfo), EffectiveCloseLimitRange);
                        Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);

                        return false;
                    }
                }
                else if (radioButtonSettlementTrail.Checked)
                {
                    if (numSettlementTrail.Controls[1].Text.Equals(string.Empty))
                    {
                        message = resxManager.GetString("FORMPENGUIN062002_STRING_MB_NO_TARGET_POINT", cultureInfo);
                        Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);

                        return false;
                    }

                    // The trail value is held in price units rather than points, so the bound is
                    // scaled down by 10 to the power m_DecimalDegit. For example, 30 with three
                    // digits becomes 0.030, and a trail of 0.025 fails.
                    Decimal EffectiveCloseLimitRange;
                    CURRENCYPAIR CP = CurencyPairs.GetMasterCurrencyPair(m_SymbolCode);
                    if (CP != null
                        && !string.IsNullOrEmpty(CP.MarketCondition.effectiveCloseLimitRange))
                    {
                        EffectiveCloseLimitRange = (decimal.Parse(CP.MarketCondition.effectiveCloseLimitRange) * (decimal)Math.Pow(10, -m_DecimalDegit));
                    }
                    else
                    {
                        EffectiveCloseLimitRange = ((decimal)30 * (decimal)Math.Pow(10, -m_DecimalDegit));
                    }
                    if (EffectiveCloseLimitRange > numSettlementTrail.Value)
                    {
                        // The message key depends on whether a settlement limit is also checked.
                        // Both branches format it with the same scaled bound and both return
                        // false.
                        if (!cbSettlementLimit.Checked)
                        {
                            message = string.Format(resxManager.GetString("FORMPENGUIN062002_STRING_MB_TARGET_POINT_ERROR", cultureInfo), EffectiveCloseLimitRange);
                            Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);
                        }
                        else
                        {
                            message = string.Format(resxManager.GetString("FORMPENGUIN067001_STRING_MB_TARGET_POINT_ERROR", cultureInfo), EffectiveCloseLimitRange);
                            Penguin.AppCode.CommonUtility.ShowMessage(strMessageDialog, "FORMPENGUIN_CMS100_E0001", message, this);
                        }
                        return false;
                    }
                }
            }

            // Reached only when every active check has passed; checks for options that are not
            // checked are skipped entirely.
            return true;
        }

        #region Paint Events

        /// <summary>
        /// tlGrid_Paint Events
        /// </summary>
        private void tlGrid_Paint(object sender, PaintEventArgs e)
        {
            // The border is drawn around the clip rectangle passed to the paint event, shrunk by
            // one pixel in width and height so the right and bottom edges fall inside it. When
            // only part of the grid is repainted, the rectangle follows that part.
            e.Graphics.DrawRectangle(new Pen(ThemeColor.PanelSeparatorColor),
                                                e.ClipRectangle.Left,
                                                e.ClipRectangle.Top,
                                                e.ClipRectangle.Width - 1,
                                                e.ClipRectangle.Height - 1);
            base.OnPaint(e);
        }

        #endregion

        #region Function for Quick deal v2

        /// <summary>
        /// Attaches the quick deal v2 input handlers and loads the defaults of the pair matching
        /// m_SymbolCode into the lot, slip, spread and settlement controls, then calls
        /// InitDataControl. When no pair matches, the handlers are still attached but the value
        /// controls keep what they had.
        /// </summary>
        private void initData()
        {
            // The handler is attached before InitDataForCbbCurrencyPair runs, so a selection
            // change made by that call already raises it.
            this.cbCurrencyPair.SelectedIndexChanged += new EventHandler(cbCurrencyPair_SelectedIndexChanged);

            this.InitDataForCbbCurrencyPair(true);
            this.InitDataForCrossOrder();

            // Digit counts substituted into the explanation texts. trailPoint is reduced further
            // down by the pair's effective decimal digits.
            int limitWidth = 9;
            int stopWidth = 9;
            int trailPoint = 7;

            // {{DIGIT}} in the template is replaced with the digit count. Both texts use the same
            // template, so they differ only if limitWidth and stopWidth differ.
            strExpLimitWidth = "加えて幅を指定する場合\r\n未決済ポジションの許容損失幅は{{DIGIT}}桁です".Replace("{{DIGIT}}", limitWidth.ToString());
            strExpStopWidth = "加えて幅を指定する場合\r\n未決済ポジションの許容損失幅は{{DIGIT}}桁です".Replace("{{DIGIT}}", stopWidth.ToString());

            this.txtLotNumber.TextChanged += new EventHandler(this.txtLotNumber_TextChanged);
            this.txtAllowSlip.TextChanged += new EventHandler(this.txtAllowSlip_TextChanged);
            this.txtTempLimitWidth.TextChanged += new EventHandler(this.txtTempLimitWidth_TextChanged);
            this.txtTempStopWidth.TextChanged += new EventHandler(this.txtTempStopWidth_TextChanged);
            this.txtTempTrailWidth.TextChanged += new EventHandler(this.txtTempTrailWidth_TextChanged);

            // These key handlers only record a caret position in startIndex; see the handlers at
            // the end.
            this.numSettlementLimit.KeyDown += new KeyEventHandler(this.nudCloseLimitMargin_KeyDown);
            this.numSettlementToplost.KeyDown += new KeyEventHandler(nudCloseStopLossMargin_KeyDown);
            this.numSettlementTrail.KeyDown += new KeyEventHandler(nudCloseTrailMargin_KeyDown);

            decimal StardardLotNumber = 0;
            decimal AllowedSlip = 0;
            decimal AcceptSpread = 0;
            decimal LimitPip = 0;
            decimal StopPip = 0;
            decimal TrailPip = 0;

            Penguin.AppCode.Data.Collection.CURRENCYPAIR currencypair = null;
            // FindIndex returns -1 when no entry has this SymbolCode, which leaves currencypair
            // null and skips every default below.
            int index = Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master.FindIndex(delegate(Penguin.AppCode.Data.Collection.CURRENCYPAIR curTemp) { return curTemp.SymbolCode == m_SymbolCode; });
            if (index >= 0)
            {
                currencypair = Penguin.AppCode.Data.Collection.CurencyPairs.Instance().Master[index];
                // For example, an effective digit "3" gives 7 - 3 = 4 for {{DIGIT}} and "3" itself
                // for {{STANDARD}}. strExpTrailWidth is left untouched when no pair is found, and
                // int.Parse throws if DecimalEffectiveDigit is not a number.
                trailPoint = trailPoint - int.Parse(currencypair.DecimalEffectiveDigit);
                strExpTrailWidth = "～{{DIGIT}}桁を有効とします。({{STANDARD}}で指定された幅に変更します)".Replace("{{DIGIT}}", trailPoint.ToString());
                strExpTrailWidth = strExpTrailWidth.Replace("{{STANDARD}}", currencypair.DecimalEffectiveDigit);
            }
            
            if (currencypair != null)
            {
                // An empty standard lot sets the lot value to 0 and blanks the displayed text, so
                // the field reads as not entered. ValidateInputtedInfor then rejects it unless
                // isDoten is set.
                if (String.IsNullOrEmpty(currencypair.StardardLotNumber))
                {
                    cbLotNumber.Value = 0;
                    cbLotNumber.Controls[1].Text = string.Empty;
                }
                else
                {
                    // TryParse sets the out value to 0 on failure, so unreadable master text
                    // becomes a 0 default rather than an exception. The same holds for the slip,
                    // pip and spread values below.
                    decimal.TryParse(currencypair.StardardLotNumber, out StardardLotNumber);
                    cbLotNumber.Value = StardardLotNumber;
                }

                decimal.TryParse(currencypair.AllowedSlip, out AllowedSlip);
                cbAllowedSlip.Value = AllowedSlip;

                decimal.TryParse(currencypair.LimitPip, out LimitPip);
                decimal.TryParse(currencypair.StopPip, out StopPip);
                decimal.TryParse(currencypair.TrailPip, out TrailPip);
                decimal.TryParse(currencypair.AcceptSpread, out AcceptSpread);
                //WIDTH
                numSettlementLimit.Value = LimitPip;
                numSettlementToplost.Value = StopPip;
                // The stop default is also kept in the Tag of the stop-loss radio button.
                radioButtonSettlementTopLost.Tag = StopPip;
                // Increment is 10 to the power of the effective digits. With "3" it is 1000, which
                // gives the trail box a maximum of 9999999 / 1000 = 9999.999, a step of 0.001 and
                // three decimal places. These are set before Value, so the default is assigned
                // after the new range and precision are in place.
                decimal Increment = (decimal)Math.Pow(10, int.Parse(currencypair.DecimalEffectiveDigit));
                //TRAIL
                numSettlementTrail.Maximum = 9999999 / Increment;
                numSettlementTrail.Minimum = 0;
                numSettlementTrail.Increment = 1 / Increment;
                numSettlementTrail.DecimalPlaces = int.Parse(currencypair.DecimalEffectiveDigit);
                numSettlementTrail.DecimalPlaceFormat = int.Parse(currencypair.DecimalEffectiveDigit);
                // An empty TrailPip blanks the trail text instead of showing 0.
                if (string.IsNullOrEmpty(currencypair.TrailPip))
                {
                    numSettlementTrail.Controls[1].Text = string.Empty;
                }
                else 
                {
                    numSettlementTrail.Value = TrailPip;
                }

                // Trim is called on AcceptSpread, and assigning Value can fail too. The catch
                // turns any exception in this block into a blank spread field.
                try
                {
                    if (string.IsNullOrEmpty(currencypair.AcceptSpread.Trim()))
                    {
                        nudAcceptSpread.Value = 0;
                        nudAcceptSpread.Controls[1].Text = string.Empty;
                    }
                    else
                    {
                        nudAcceptSpread.Value = AcceptSpread;
                    }
                }
                catch { nudAcceptSpread.Controls[1].Text = string.Empty; }
            }

            // InitDataControl is called last, after every default above has been written.
            this.InitDataControl();
        }

        /// <summary>
        /// Labels the two cross-order radio buttons from Common.dicCrossOrder and stores entries 2
        /// and 1 in their Tags. Yes is checked only when the initial setting CrossOrder equals 1;
        /// any other value selects No. Any exception inside is swallowed, so the buttons may be
        /// left partly set up.
        /// </summary>
        private void InitDataForCrossOrder()
        {
            try
            {
                this.radioButtonCrossOrderNo.Text = Penguin.AppCode.Common.dicCrossOrder[2];
                this.radioButtonCrossOrderNo.Tag = 2;

                this.radioButtonCrossOrderYes.Text = Penguin.AppCode.Common.dicCrossOrder[1];
                this.radioButtonCrossOrderYes.Tag = 1;

                if (Penguin.AppCode.Data.Setting.InitValueSetting.Instance().CrossOrder == 1)
                {
                    this.radioButtonCrossOrderYes.Checked = true;
                }
                else
                {
                    this.radioButtonCrossOrderNo.Checked = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Emptying the slip text resets cbAllowedSlip to 0 and writes an empty text back. A log
        /// entry is exported on each text change, but only once m_isShowComplete is true.
        /// </summary>
        private void txtAllowSlip_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtAllowSlip.Text))
            {
                cbAllowedSlip.Value = 0;
                txtAllowSlip.Text = string.Empty;
            }
            if (m_isShowComplete)
            {
                this.ExportLogInformation("FORMPENGUIN067001_QUICK_DEAL_V2_001");
            }
        }

        /// <summary>
        /// Same pattern for the lot text, with its own log key, resetting cbLotNumber to 0.
        /// </summary>
        private void txtLotNumber_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtLotNumber.Text))
            {
                cbLotNumber.Value = 0;
                txtLotNumber.Text = string.Empty;
            }
            if (m_isShowComplete)
            {
                this.ExportLogInformation("FORMPENGUIN067001_QUICK_DEAL_V2_002");
            }
        }

        /// <summary>
        /// Stores the caret position of txtTempTrailWidth in startIndex when a key goes down in
        /// numSettlementTrail. The three KeyDown handlers share this one field, so among them the
        /// most recent key press decides its value.
        /// </summary>
        private void nudCloseTrailMargin_KeyDown(object sender, KeyEventArgs e)
        {
            this.startIndex = this.txtTempTrailWidth.SelectionStart;
        }

        /// <summary>
        /// Same as above for the stop box, reading the caret of txtTempStopWidth.
        /// </summary>
        private void nudCloseStopLossMargin_KeyDown(object sender, KeyEventArgs e)
        {
            this.startIndex = this.txtTempStopWidth.SelectionStart;
        }

        /// <summary>
        /// Same as above for the limit box, reading the caret of txtTempLimitWidth.
        /// </summary>
        private void nudCloseLimitMargin_KeyDown(object sender, KeyEventArgs e)
        {
            this.startIndex = this.txtTempLimitWidth.SelectionStart;
        }
        
        #endregion
    }
}
