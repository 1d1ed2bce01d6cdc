/*
 * Builds the three-column summary grid of a quick-order window, handles the sell, buy and
 * all-position settle buttons, and validates order inputs. InitGridLayout creates value labels for
 * lot, average, pip difference and profit or loss on each side. The settle handlers read the lot
 * labels back as text to get a lot count. Each handler stores that count in iSellBuyLot and a side
 * code in m_Side, can ask for confirmation, then dispatches on QuickOrderSetting's sub-order id.
 * ValidateInputtedInfor, when called with isDoten true, checks iSellBuyLot instead of the lot box
 * against the pair's maximum lot. The _isRunDeleteOrder flag is shared by all three settle
 * handlers, so further clicks are ignored once a settle has started.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Penguin.AppCode;
using SIDE = Penguin.AppCode.Common.SellBuyType;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Controls;
using Penguin.Dialogs;
using System.Globalization;
using System.Resources;
using Penguin.Languages;
using FormDesignTheme = Penguin.AppCode.ThemeManager;

namespace Penguin.Forms {
    public partial class HRSFX067000 : OrderForm, IQuickOrder {

        /// <summary>
        /// Fills tlGrid with fifteen MyPanelBar containers, each holding one label, added in
        /// reading order. First comes a header row: sell, a hidden "without lock" header, then buy.
        /// Then come four rows of sell value, row header and buy value, for lot, average, pip
        /// difference and profit or loss. Every cell starts at a third of the grid width and a
        /// fifth of its height, so a 300×100 grid gives 100×20 cells. The first MyPanelBar argument
        /// is true for header cells and false for value cells.
        /// </summary>
        private void InitGridLayout() {
            int width = this.tlGrid.Width / 3;
            int height = this.tlGrid.Height / 5;

            // lbHeader and container are reused for every cell. Each Controls.Add runs before the
            // variable is reassigned, so every label stays inside its own container.
            Label lbHeader;
            MyPanelBar container;

            lbHeader = new Label();
            lbHeader.Dock = DockStyle.Fill;
            lbHeader.TextAlign = ContentAlignment.MiddleCenter;
            lbHeader.BackColor = Color.Transparent;
            lbHeader.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbHeader.Text = rmForm67000.GetString(ScreenElements.SELL, _culInfo);
            container = new MyPanelBar(true, false, new Size(width, height), FormDesignTheme.Instance().GlobalHeaderBackColor, new Point(0, 0));
            container.Margin = new Padding(0);
            container.Dock = DockStyle.Fill;
            container.Controls.Add(lbHeader);
            this.tlGrid.Controls.Add(container);

            // The middle header label starts hidden, so only its container's header background
            // shows. Unlike the other header labels, which live only in the local lbHeader, it is
            // kept in a field.
            lbSummaryWithoutLockHeader = new Label();
            lbSummaryWithoutLockHeader.Name = ScreenElements.WITHOUT_LOCK;
            lbSummaryWithoutLockHeader.Dock = DockStyle.Fill;
            lbSummaryWithoutLockHeader.TextAlign = ContentAlignment.MiddleCenter;
            lbSummaryWithoutLockHeader.BackColor = Color.Transparent;
            lbSummaryWithoutLockHeader.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbSummaryWithoutLockHeader.Text = rmForm67000.GetString(ScreenElements.WITHOUT_LOCK, _culInfo);
            container = new MyPanelBar(true, false, new Size(width, height), FormDesignTheme.Instance().GlobalHeaderBackColor, new Point(0, 0));
            lbSummaryWithoutLockHeader.Visible = false;
            container.Margin = new Padding(0);
            container.Dock = DockStyle.Fill;
            container.Controls.Add(lbSummaryWithoutLockHeader);
            this.tlGrid.Controls.Add(container);

            // Header cell
            lbHeader = new Label();
            lbHeader.Dock = DockStyle.Fill;
            lbHeader.TextAlign = ContentAlignment.MiddleCenter;
            lbHeader.BackColor = Color.Transparent;
            lbHeader.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbHeader.Text = rmForm67000.GetString(ScreenElements.BUY, _culInfo);
            container = new MyPanelBar(true, false, new Size(width, height), FormDesignTheme.Instance().GlobalHeaderBackColor, new Point(0, 0));
            container.Margin = new Padding(0);
            container.Dock = DockStyle.Fill;
            container.Controls.Add(lbHeader);
            this.tlGrid.Controls.Add(container);

            // Piece, sell cell
            lbSellLot = new Label();
            lbSellLot.Name = ScreenElements.SELL;
            lbSellLot.Dock = DockStyle.Fill;
            lbSellLot.TextAlign = ContentAlignment.MiddleRight;
            lbSellLot.ForeColor = commonTextColor;
            lbSellLot.BackColor = Color.Transparent;
            // Lot and pip rows use GlobalControlBackColor and average and profit rows use
            // GlobalControlLowerPartBackColor, so the value rows alternate in shade.
            container = new MyPanelBar(false, false, new Size(width, height), FormDesignTheme.Instance().GlobalControlBackColor, new Point(0, 0));
            container.Dock = DockStyle.Fill;
            container.Margin = new Padding(0);
            container.Controls.Add(lbSellLot);
            this.tlGrid.Controls.Add(container);

            // Piece, header cell
            lbHeader = new Label();
            lbHeader.Dock = DockStyle.Fill;
            lbHeader.TextAlign = ContentAlignment.MiddleCenter;
            lbHeader.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbHeader.BackColor = Color.Transparent;
            lbHeader.Text = rmForm67000.GetString(ScreenElements.PIECE, _culInfo);
            // Row header cells in the middle column are one pixel taller than the others.
            container = new MyPanelBar(true, false, new Size(width, height + 1), FormDesignTheme.Instance().GlobalHeaderBackColor, new Point(0, 0));
            container.Margin = new Padding(0);
            container.Dock = DockStyle.Fill;
            container.Controls.Add(lbHeader);
            this.tlGrid.Controls.Add(container);

            // Piece, buy cell
            lbBuyLot = new Label();
            lbBuyLot.Dock = DockStyle.Fill;
            lbBuyLot.Name = ScreenElements.BUY;
            lbBuyLot.TextAlign = ContentAlignment.MiddleRight;
            lbBuyLot.ForeColor = commonTextColor;
            lbBuyLot.BackColor = Color.Transparent;
            // Buy-column value cells start one pixel narrower than the others: with width 100 they
            // are 99 wide, while middle-column headers are one pixel taller.
            container = new MyPanelBar(false, false, new Size(width - 1, height), FormDesignTheme.Instance().GlobalControlBackColor, new Point(0, 0));
            container.Dock = DockStyle.Fill;
            container.Margin = new Padding(0);
            container.Controls.Add(lbBuyLot);
            this.tlGrid.Controls.Add(container);

            // Average, sell cell
            lbSellAverage = new Label();
            lbSellAverage.Dock = DockStyle.Fill;
            lbSellAverage.TextAlign = ContentAlignment.MiddleRight;
            lbSellAverage.ForeColor = commonTextColor;
            lbSellAverage.BackColor = Color.Transparent;
            container = new MyPanelBar(false, false, new Size(width, height), FormDesignTheme.Instance().GlobalControlLowerPartBackColor, new Point(0, 0));
            container.Margin = new Padding(0);
            container.Dock = DockStyle.Fill;
            container.Controls.Add(lbSellAverage);
            this.tlGrid.Controls.Add(container);

            // Average, header cell
            lbHeader = new Label();
            lbHeader.Dock = DockStyle.Fill;
            lbHeader.TextAlign = ContentAlignment.MiddleCenter;
            lbHeader.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbHeader.BackColor = Color.Transparent;
            lbHeader.Text = rmForm67000.GetString(ScreenElements.AVERAGE, _culInfo);
            container = new MyPanelBar(true, false, new Size(width, height + 1), FormDesignTheme.Instance().GlobalHeaderBackColor, new Point(0, 0));
            container.Margin = new Padding(0);
            container.Dock = DockStyle.Fill;
            container.Controls.Add(lbHeader);
            this.tlGrid.Controls.Add(container);

            // Average, buy cell
            lbBuyAverage = new Label();
            lbBuyAverage.Dock = DockStyle.Fill;
            lbBuyAverage.TextAlign = ContentAlignment.MiddleRight;
            lbBuyAverage.ForeColor = commonTextColor;
            lbBuyAverage.BackColor = Color.Transparent;
            container = new MyPanelBar(false, false, new Size(width - 1, height), FormDesignTheme.Instance().GlobalControlLowerPartBackColor, new Point(0, 0));
            container.Margin = new Padding(0);
            container.Dock = DockStyle.Fill;
            container.Controls.Add(lbBuyAverage);
            this.tlGrid.Controls.Add(container);

            // Difference, sell cell
            lbSellPip = new Label();
            lbSellPip.Dock = DockStyle.Fill;
            lbSellPip.TextAlign = ContentAlignment.MiddleRight;
            lbSellPip.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbSellPip.BackColor = Color.Transparent;
            container = new MyPanelBar(false, false, new Size(width, height), FormDesignTheme.Instance().GlobalControlBackColor, new Point(0, 0));
            container.Dock = DockStyle.Fill;
            container.Margin = new Padding(0);
            container.Controls.Add(lbSellPip);
            this.tlGrid.Controls.Add(container);

            // Difference, header cell
            lbHeader = new Label();
            lbHeader.Dock = DockStyle.Fill;
            lbHeader.TextAlign = ContentAlignment.MiddleCenter;
            lbHeader.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbHeader.BackColor = Color.Transparent;
            lbHeader.Text = rmForm67000.GetString(ScreenElements.DIFFERENCE, _culInfo);
            container = new MyPanelBar(true, false, new Size(width, height + 1), FormDesignTheme.Instance().GlobalHeaderBackColor, new Point(0, 0));
            container.Dock = DockStyle.Fill;
            container.Margin = new Padding(0);
            container.Controls.Add(lbHeader);
            this.tlGrid.Controls.Add(container);

            // Difference, buy cell
            lbBuyPip = new Label();
            lbBuyPip.Dock = DockStyle.Fill;
            lbBuyPip.TextAlign = ContentAlignment.MiddleRight;
            lbBuyPip.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbBuyPip.BackColor = Color.Transparent;
            container = new MyPanelBar(false, false, new Size(width - 1, height), FormDesignTheme.Instance().GlobalControlBackColor, new Point(0, 0));
            container.Dock = DockStyle.Fill;
            container.Margin = new Padding(0);
            container.Controls.Add(lbBuyPip);
            this.tlGrid.Controls.Add(container);

            // Gains, sell cell
            lbSellProfitOrLoss = new Label();
            lbSellProfitOrLoss.Dock = DockStyle.Fill;
            lbSellProfitOrLoss.TextAlign = ContentAlignment.MiddleRight;
            lbSellProfitOrLoss.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbSellProfitOrLoss.BackColor = Color.Transparent;
            container = new MyPanelBar(false, false, new Size(width, height), FormDesignTheme.Instance().GlobalControlLowerPartBackColor, new Point(0, 0));
            container.Margin = new Padding(0);
            container.Dock = DockStyle.Fill;
            container.Controls.Add(lbSellProfitOrLoss);
            this.tlGrid.Controls.Add(container);

            // Gains, header cell
            lbHeader = new Label();
            lbHeader.Dock = DockStyle.Fill;
            lbHeader.TextAlign = ContentAlignment.MiddleCenter;
            lbHeader.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbHeader.BackColor = Color.Transparent;
            lbHeader.Text = rmForm67000.GetString(ScreenElements.EARNINGS, _culInfo);
            container = new MyPanelBar(true, false, new Size(width, height + 1), FormDesignTheme.Instance().GlobalHeaderBackColor, new Point(0, 0));
            container.Margin = new Padding(0);
            container.Dock = DockStyle.Fill;
            container.Controls.Add(lbHeader);
            this.tlGrid.Controls.Add(container);

            // Gains, buy cell
            lbBuyProfitOrLoss = new Label();
            lbBuyProfitOrLoss.Dock = DockStyle.Fill;
            lbBuyProfitOrLoss.TextAlign = ContentAlignment.MiddleRight;
            lbBuyProfitOrLoss.ForeColor = FormDesignTheme.Instance().GlobalHeaderForeColor;
            lbBuyProfitOrLoss.BackColor = Color.Transparent;
            container = new MyPanelBar(false, false, new Size(width - 1, height), FormDesignTheme.Instance().GlobalControlLowerPartBackColor, new Point(0, 0));
            container.Margin = new Padding(0);
            container.Dock = DockStyle.Fill;
            container.Controls.Add(lbBuyProfitOrLoss);
            this.tlGrid.Controls.Add(container);
            // All eight value labels start empty. The settle handlers read an empty lot label as
            // zero lots, so on a fresh grid iSellBuyLot comes out as 0.
            lbBuyAverage.Text = "";
            lbBuyLot.Text = "";
            lbBuyPip.Text = "";
            lbBuyProfitOrLoss.Text = "";
            lbSellAverage.Text = "";
            lbSellLot.Text = "";
            lbSellPip.Text = "";
            lbSellProfitOrLoss.Text = "";
        }

        /// <summary>
        /// Hands the refreshed position list straight to UpdatePanelRatePush on the thread that
        /// raised the event. There is no BeginInvoke here, unlike the position handler below, so
        /// any move onto the UI thread must happen inside UpdatePanelRatePush.
        /// </summary>
        private void PushPositionThread_UpdatePositionRate(object sender, PositionUpdateManager.PositionListRefreshEventArgs e) {
            UpdatePanelRatePush(e.Positions);
        }

        /// <summary>
        /// Runs when settings are saved: it re-runs colour initialisation and then
        /// updateColorSetting, so the open window shows the saved colours without being reopened.
        /// </summary>
        private void SettingsSavingEventHandler(object _sender, System.EventArgs _event) {
            InitColorSetting();
            updateColorSetting();
        }

        private void PushPositionThread_UpdatePosition(object sender, PositionUpdateManager.PositionListEventArgs e) {
            // The push carries every position that changed (removed/updated/added);
            // UpdatePanelPositionPush keeps only this window's pair and redraws the lot panels.
            BeginInvoke(new MethodInvoker(delegate () {
                // Null arrays from the event become empty arrays, so UpdatePanelPositionPush
                // always receives three non-null arrays. BeginInvoke queues the call onto the
                // form's UI thread and returns without waiting.
                UpdatePanelPositionPush(e.Removed ?? new Penguin.Data.PositionSearch[0], e.Updated ?? new Penguin.Data.PositionSearch[0], e.Added ?? new Penguin.Data.PositionSearch[0]);
            }));
        }

        /// <summary>
        /// Settles the sell side. _isRunDeleteOrder is set before anything else and is cleared here
        /// only when the user cancels the confirmation; on the order paths it stays set. When
        /// confirmCurrencyDisplayedCheckBox is checked, a confirmation dialog is shown first;
        /// otherwise the same steps run at once. The dialog is created in both cases and disposed
        /// at the end.
        /// </summary>
        private void btnSellSettleOrder_Click(object sender, EventArgs e) {
            if (!_isRunDeleteOrder) {
                _isRunDeleteOrder = true;
                HRSFX031003 dialog = new HRSFX031003();
                dialog.Font = FormDesignTheme.Instance().GlobalTextFont;
                if (confirmCurrencyDisplayedCheckBox.Checked) {
                    dialog.Text = rmForm67000.GetString(ScreenElements.ONE_PAIR_CLOSING, _culInfo);
                    // The resource text uses Messages.TAB_WITH_CARRIAGE_RETURN as a line-break
                    // marker, which is replaced by the platform newline before display.
                    dialog.TextContent = rmForm67000.GetString(ScreenElements.THE_SELL_POSITION_SUMMARY_PART_OF_THE_THROUGH_SHALL_BE_CLOSED, _culInfo) 
                        .Replace(Messages.TAB_WITH_CARRIAGE_RETURN, System.Environment.NewLine);
                    dialog.TextButtonOK = rmForm67000.GetString(ScreenElements.CLOSE_POSITION, _culInfo);
                    dialog.TextButtonCancel = rmForm67000.GetString(ScreenElements.DONT_CLOSE_POSITION, _culInfo);
                    dialog.FocusButton(false);
                    dialog.StartPosition = FormStartPosition.Manual;
                    // The dialog is centred on this form and passed to MakeValidFormLocation, then
                    // shown modally over the top-most form.
                    dialog.Location = CommonUtility.GetCenterLocation(this, dialog.Bounds);
                    HRSFX002000.MakeValidFormLocation(dialog);
                    dialog.ShowDialog(CommonUtility.GetTopMostForm(this));
                    if (dialog.DialogResult == DialogResult.OK) {
                        if (m_isShowComplete) {
                            ExportLogInformation(ScreenElements.MAKE_ORDER_SELL);
                        }
                        // The sell lot label is read back with its minus sign removed, so a label
                        // showing -3 gives iSellBuyLot 3. An empty label leaves it at 0.
                        iSellBuyLot = 0;
                        if (lbSellLot.Text != "") {
                            iSellBuyLot = int.Parse(lbSellLot.Text.Replace("-", ""));
                        }
                        m_Side = ((int)SIDE.SELL).ToString();

                        // The sub-order setting picks the action. All-position settlement calls
                        // MakeAllCloseOrder with the sell side code, and piece clearance calls
                        // MakeDotenOrder with that code and 1. Any other value sends no order.
                        if (QuickOrderSetting.Instance().SetOrderSubID == (int)SUBORDER.ALL_POSI_SETTLEMENT) {
                            MakeAllCloseOrder(((int)SIDE.SELL).ToString());
                        } else if (QuickOrderSetting.Instance().SetOrderSubID == (int)SUBORDER.PIECE_CLEARAN) {
                            MakeDotenOrder(((int)SIDE.SELL).ToString(), 1);
                        }
                    } else {
                        _isRunDeleteOrder = false;
                    }
                } else {
                    // Without confirmation, the same logging, lot parsing and dispatch run
                    // directly.
                    if (m_isShowComplete) {
                        ExportLogInformation(ScreenElements.MAKE_ORDER_SELL);
                    }
                    iSellBuyLot = 0;
                    if (lbSellLot.Text != "") {
                        iSellBuyLot = int.Parse(lbSellLot.Text.Replace("-", ""));
                    }
                    m_Side = ((int)SIDE.SELL).ToString();

                    if (QuickOrderSetting.Instance().SetOrderSubID == (int)SUBORDER.ALL_POSI_SETTLEMENT) {
                        MakeAllCloseOrder(((int)SIDE.SELL).ToString());
                    } else if (QuickOrderSetting.Instance().SetOrderSubID == (int)SUBORDER.PIECE_CLEARAN) {
                        MakeDotenOrder(((int)SIDE.SELL).ToString(), 1);
                    }
                }
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Mirrors the sell handler for the buy side, with the same guard flag, optional
        /// confirmation and dispatch on the sub-order setting, but with BUY as the side code.
        /// </summary>
        private void btnBuySettleOrder_Click(object sender, EventArgs e) {
            if (!_isRunDeleteOrder) {
                _isRunDeleteOrder = true;
                HRSFX031003 dialog = new HRSFX031003();
                dialog.Font = FormDesignTheme.Instance().GlobalTextFont;
                if (confirmCurrencyDisplayedCheckBox.Checked) {
                    dialog.Text = rmForm67000.GetString(ScreenElements.POSITION_CLOSURE, _culInfo);
                    dialog.TextContent = rmForm67000.GetString(ScreenElements.THE_TOTAL_OF_THE_BUY_POSITION_SHALL_CLOSE_THE_POSITION, _culInfo).Replace(Messages.TAB_WITH_CARRIAGE_RETURN,
                        System.Environment.NewLine);
                    dialog.TextButtonOK = rmForm67000.GetString(ScreenElements.CLOSE_POSITION, _culInfo);
                    dialog.TextButtonCancel = rmForm67000.GetString(ScreenElements.DONT_CLOSE_POSITION, _culInfo);
                    dialog.FocusButton(false);
                    dialog.StartPosition = FormStartPosition.Manual;
                    dialog.Location = CommonUtility.GetCenterLocation(this, dialog.Bounds);
                    HRSFX002000.MakeValidFormLocation(dialog);
                    dialog.ShowDialog(CommonUtility.GetTopMostForm(this));
                    if (dialog.DialogResult == DialogResult.OK) {
                        if (m_isShowComplete) {
                            ExportLogInformation(ScreenElements.MAKE_ORDER_BUY);
                        }
                        // The buy lot label is read with its plus sign removed, so +5 gives 5; an
                        // empty label gives 0.
                        iSellBuyLot = 0;
                        if (lbBuyLot.Text != "") {
                            iSellBuyLot = int.Parse(lbBuyLot.Text.Replace("+", ""));
                        } else {
                            iSellBuyLot = 0;
                        }
                        m_Side = ((int)SIDE.BUY).ToString();
                        if (QuickOrderSetting.Instance().SetOrderSubID == (int)SUBORDER.ALL_POSI_SETTLEMENT) {
                            MakeAllCloseOrder(((int)SIDE.BUY).ToString());
                        } else if (QuickOrderSetting.Instance().SetOrderSubID == (int)SUBORDER.PIECE_CLEARAN) {
                            MakeDotenOrder(((int)SIDE.BUY).ToString(), 1);
                        }
                    } else {
                        _isRunDeleteOrder = false;
                    }
                } else {
                    if (m_isShowComplete) {
                        ExportLogInformation(ScreenElements.MAKE_ORDER_BUY);
                    }
                    iSellBuyLot = 0;
                    if (lbBuyLot.Text != "") {
                        iSellBuyLot = int.Parse(lbBuyLot.Text.Replace("+", ""));
                    }
                    m_Side = ((int)SIDE.BUY).ToString();
                    if (QuickOrderSetting.Instance().SetOrderSubID == (int)SUBORDER.ALL_POSI_SETTLEMENT) {
                        MakeAllCloseOrder(((int)SIDE.BUY).ToString());
                    } else if (QuickOrderSetting.Instance().SetOrderSubID == (int)SUBORDER.PIECE_CLEARAN) {
                        MakeDotenOrder(((int)SIDE.BUY).ToString(), 1);
                    }
                }
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Settles both sides at once, using the same guard and optional confirmation as the side
        /// handlers. Unlike them, it calls MakeAllCloseOrder with an empty side string and never
        /// consults the sub-order setting.
        /// </summary>
        private void btnAllSettleOrder_Click(object sender, EventArgs e) {
            if (!_isRunDeleteOrder) {
                _isRunDeleteOrder = true;
                HRSFX031003 dialog = new HRSFX031003();
                dialog.Font = FormDesignTheme.Instance().GlobalTextFont;
                if (confirmCurrencyDisplayedCheckBox.Checked) {
                    dialog.Text = rmForm67000.GetString(ScreenElements.CLOSE_POSITION_COMFIRMATION, _culInfo);
                    dialog.TextContent = rmForm67000.GetString(ScreenElements.THE_POSITION_SUMMARY_AND_BUY_OF_YOUR_TOTAL_CURRENCY_PAIR, _culInfo).Replace(Messages.TAB_WITH_CARRIAGE_RETURN, System.Environment.NewLine);
                    dialog.TextButtonOK = rmForm67000.GetString(ScreenElements.CLOSE_POSITION, _culInfo);
                    dialog.TextButtonCancel = rmForm67000.GetString(ScreenElements.DONT_CLOSE_POSITION, _culInfo);
                    dialog.FocusButton(false);
                    dialog.StartPosition = FormStartPosition.Manual;
                    dialog.Location = CommonUtility.GetCenterLocation(this, dialog.Bounds);
                    HRSFX002000.MakeValidFormLocation(dialog);
                    dialog.ShowDialog(CommonUtility.GetTopMostForm(this));
                    if (dialog.DialogResult == DialogResult.OK) {
                        if (m_isShowComplete) {
                            ExportLogInformation(ScreenElements.MAKE_ALL_SETTLE_ORDER);
                        }
                        // Both lot labels are parsed and the larger count goes into iSellBuyLot,
                        // which ValidateInputtedInfor checks against the maximum lot when isDoten
                        // is true. For example, -3 sold and +5 bought give sellNo 3 and buyNo 5,
                        // so iSellBuyLot is 5. On a tie the buy count is taken, which is the same
                        // number.
                        int buyNo = 0, sellNo = 0;
                        if (lbSellLot.Text != "") {
                            sellNo = int.Parse(lbSellLot.Text.Replace("-", ""));
                        }
                        if (lbBuyLot.Text != "") {
                            buyNo = int.Parse(lbBuyLot.Text.Replace("+", ""));
                        }

                        if (sellNo > buyNo) {
                            iSellBuyLot = sellNo;
                        } else {
                            iSellBuyLot = buyNo;
                        }
                       
                        MakeAllCloseOrder("");
                    } else {
                        _isRunDeleteOrder = false;
                    }
                } else {
                    if (m_isShowComplete) {
                        ExportLogInformation(ScreenElements.MAKE_ALL_SETTLE_ORDER);
                    }
                    // Same parsing as the confirmed path: the larger of the sell and buy counts
                    // becomes iSellBuyLot before MakeAllCloseOrder runs.
                    int buyNo = 0, sellNo = 0;
                    if (lbSellLot.Text != "") {
                        sellNo = int.Parse(lbSellLot.Text.Replace("-", ""));
                    }
                    if (lbBuyLot.Text != "") {
                        buyNo = int.Parse(lbBuyLot.Text.Replace("+", ""));
                    }

                    if (sellNo > buyNo) {
                        iSellBuyLot = sellNo;
                    } else {
                        iSellBuyLot = buyNo;
                    }
                    MakeAllCloseOrder("");
                }
                dialog.Dispose();
            }
        }

        /// <summary>
        /// ValidateInputtedInfor
        /// </summary>
        public Boolean ValidateInputtedInfor(Boolean isDoten) {
            // Runs the order checks in a fixed order and stops at the first failure. It shows a
            // warning (or, for the spread case, a check-message dialog) and returns false; true
            // means every applicable check passed. isDoten swaps the lot-box checks for a check of
            // iSellBuyLot. Messages come from a new ResourceManager for OrderMessages in the
            // form's Culture.
            ResourceManager rmOrderMessages = new ResourceManager(typeof(OrderMessages));
            CultureInfo culInfo = this.Culture;

            // Temporary variables.
            string title = rmOrderMessages.GetString(Messages.WARNING, culInfo);
            string message = "";

            if (!isDoten) {
                // The lot box's second child control text is checked instead of Value, so an empty
                // entry can be caught; text equal to Messages.ZERO is also rejected. Doten orders
                // skip this, because for them the size checked is iSellBuyLot.
                if (this.lotNumberNUpDown.Controls[1].Text.Equals(string.Empty)
                    || this.lotNumberNUpDown.Controls[1].Text.Equals(Messages.ZERO)) {
                    message = rmOrderMessages.GetString(Messages.INPUT_LOT_SIZE_WARNING, culInfo);
                    CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                    return false;
                }
            }


            // Get max lot.
            int maxLot = 0;
            // Takes OrderMaxlot from the first master pair whose SymbolCode equals m_SymbolCode.
            // If none matches, maxLot stays 0 and any lot above zero fails the check below.
            for (int i = 0; i < CurencyPairs.Instance().Master.Count; i++) {
                if (this.m_SymbolCode.Equals(CurencyPairs.Instance().Master[i].SymbolCode)) {
                    maxLot = int.Parse(CurencyPairs.Instance().Master[i].MarketCondition.OrderMaxlot);
                    break;
                }
            }

            // Normal orders compare the lot box value with maxLot. Doten orders compare
            // iSellBuyLot, which the settle buttons derive from the displayed lot labels.
            if (!isDoten) {
                if (this.lotNumberNUpDown.Value > maxLot) {
                    message = string.Format(rmOrderMessages.GetString(Messages.MAXIMUM_LOT_SIZE_WARNING, culInfo), maxLot, System.Environment.NewLine);
                    CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                    return false;
                }
            } else {
                if (iSellBuyLot > maxLot) {
                    title = rmOrderMessages.GetString(Messages.WARNING, culInfo);
                    message = string.Format(rmOrderMessages.GetString(Messages.CLOSE_ORDER_MAXIMUM_LOT_SIZE_WARNING, Culture), maxLot);
                    CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                    return false;
                }
            }

            // Slippage must be entered and be at most 999; that limit is fixed here, not read from
            // the pair.
            if (string.IsNullOrEmpty(this.allowedSlipNUpDown.Controls[1].Text)) {
                message = rmOrderMessages.GetString(Messages.INPUT_PERMISSABLE_SLIPPAGE_WARNING, culInfo);
                CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                return false;
            }

            if (allowedSlipNUpDown.Value > 999) {
                message = string.Format(rmOrderMessages.GetString(Messages.PERMISSIBLE_SLIPPAGE_WARNING, culInfo), 999, System.Environment.NewLine);
                CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                return false;
            }

            // The spread checks apply only when isShowAcceptSpread is set.
            if (isShowAcceptSpread) {
                if (this.nudAcceptSpread.Value > 999) {
                    message = rmOrderMessages.GetString(Messages.ACCEPTABLE_PRICE_WIDTH_WARNING, culInfo);
                    CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                    return false;
                }

                if (this.txtAcceptSpread.Text != string.Empty) {
                    // Converts the live spread to points as |Ask − Bid| × 10^m_DecimalDegit. With
                    // ask 1.10025, bid 1.10010 and 5 digits, that is 0.00015 × 100000 = 15.
                    Decimal difference = System.Math.Abs((decimal)ctr_Streaming.AskRate - (decimal)ctr_Streaming.BidRate) * (decimal)System.Math.Pow(10, this.m_DecimalDegit);

                    // An accepted spread below the live one rejects the order unless the
                    // ShowSpreadErrorSetting application setting is on. With a live spread of 15,
                    // an accepted value of 10 is rejected and 15 passes. This case uses
                    // ShowCheckMessage with OnCloseDialog as the close callback instead of
                    // ShowMessage.
                    if (nudAcceptSpread.Value < difference && !PenguinApplicationSetting.Instance().AppSetting.ShowSpreadErrorSetting) {
                        //Show warning message and not allow to order
                        CommonUtility.ShowCheckMessage(rmOrderMessages.GetString(Messages.ACCEPT_SPREAD_TEXT_LESS_TRAIL_TEXT_WARNING, culInfo),
                            null,
                            rmOrderMessages.GetString(ScreenElements.THE_DESIRED_SPREAD_YOU_HAVE_SPECIFIED_IS_LESS_THAN_THE_EFFECTIVE_SPREAD_THEREFORE_THE_ORDER_WILL_NOT_BE_PLACED, culInfo),
                            rmOrderMessages.GetString(ScreenElements.CLOSE, culInfo),
                            this,
                            new HRSFX031005.OnCloseDelegateDelegate(this.OnCloseDialog),
                            false);
                        return false;
                    }
                }
            }

            if (this.limitCheckBox.Checked) {
                if (this.limitNumbericUpDown.Controls[1].Text.Equals(string.Empty)) {
                    message = rmOrderMessages.GetString(Messages.INPUT_LIMIT_PRICE_WARNING, culInfo);
                    CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                    return false;
                }

                // The minimum limit width defaults to 30 and is replaced by the pair's
                // effectiveCloseLimitRange when that string is present. A value below the minimum
                // is rejected, so with a range of 20 a limit of 15 fails and 20 passes.
                decimal minLimitRange = 30;
                var currencyPair = CurencyPairs.GetMasterCurrencyPair(this.m_SymbolCode);
                if (currencyPair != null && !string.IsNullOrEmpty(currencyPair.MarketCondition.effectiveCloseLimitRange)) {
                    // レートに設定"指値幅有効下限"
                    minLimitRange = decimal.Parse(currencyPair.MarketCondition.effectiveCloseLimitRange);
                }
                if (minLimitRange > this.limitNumbericUpDown.Value) {
                    message = string.Format(rmOrderMessages.GetString(Messages.MINIMUM_LIMIT_WIDTH_AMOUNT, culInfo), minLimitRange);
                    CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                    return false;
                }
            }

            // Stop and trail checks run only when the stop/trail box is checked. The stop check
            // covers both the stop-loss and the bid/ask-stop radio buttons.
            if (this.stop_trailCheckBox.Checked) {
                if (this.stopLossRadButton.Checked || this.radBidAskStop.Checked) {
                    if (this.stoplossNumbericUpDown.Controls[1].Text.Equals(string.Empty)) {
                        message = rmOrderMessages.GetString(Messages.INPUT_STOP_PRICE_WARNING, culInfo);
                        CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                        return false;
                    }

                    // Stops use the same minimum, with the same default of 30, and the same
                    // message as the limit check above.
                    decimal minLimitRange = 30;
                    var currencyPair = CurencyPairs.GetMasterCurrencyPair(this.m_SymbolCode);
                    if (currencyPair != null && !string.IsNullOrEmpty(currencyPair.MarketCondition.effectiveCloseLimitRange)) {
                        minLimitRange = decimal.Parse(currencyPair.MarketCondition.effectiveCloseLimitRange);
                    }
                    if (minLimitRange > this.stoplossNumbericUpDown.Value) {
                        message = string.Format(rmOrderMessages.GetString(Messages.MINIMUM_LIMIT_WIDTH_AMOUNT, culInfo), minLimitRange);
                        CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                        return false;
                    }
                }

                if (this.trailRadButton.Checked) {
                    if (this.trailNumbericUpDown.Controls[1].Text.Equals(string.Empty)) {
                        message = rmOrderMessages.GetString(Messages.INPUT_TRAIL_WIDTH_WARNING, culInfo);
                        CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                        return false;
                    }

                    // For trailing, the minimum is scaled into price units by 10^-m_DecimalDegit.
                    // A range of 30 with 3 digits gives 30 × 0.001 = 0.030, and the default of 30
                    // is scaled the same way.
                    decimal minTrailAmt = 0;
                    var currencyPair = CurencyPairs.GetMasterCurrencyPair(this.m_SymbolCode);
                    if (currencyPair != null && !string.IsNullOrEmpty(currencyPair.MarketCondition.effectiveCloseLimitRange)) {
                        // レートに設定"指値幅有効下限"
                        minTrailAmt = decimal.Parse(currencyPair.MarketCondition.effectiveCloseLimitRange) * (decimal) System.Math.Pow(10, -this.m_DecimalDegit);
                    } else {
                        minTrailAmt = 30 *(decimal)System.Math.Pow(10, -this.m_DecimalDegit);
                    }
                    // A trail below the minimum is always rejected; only the message differs. The
                    // limit-width wording is used when the limit box is unchecked, and the
                    // trailing-width wording when it is checked.
                    if (minTrailAmt > this.trailNumbericUpDown.Value) {
                        if(! this.limitCheckBox.Checked) {
                            message = string.Format(rmOrderMessages.GetString(Messages.MINIMUM_LIMIT_WIDTH_AMOUNT_PIPS, culInfo), minTrailAmt);
                            CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                            return false;
                        }
                        message = string.Format(rmOrderMessages.GetString(Messages.MINIMUM_TRAILING_WIDTH_AMOUNT_PIPS, culInfo), minTrailAmt);
                        CommonUtility.ShowMessage(title, Messages.QUICK_ORDER, message, this);
                        return false;
                    }
                }
            }

            // Reached only when no check above returned false.
            return true;
        }
    }
}
