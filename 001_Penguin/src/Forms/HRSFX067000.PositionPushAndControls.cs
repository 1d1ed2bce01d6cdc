/*
 * Keeps this form's list of open positions in step with pushed server updates and redraws the
 * sell/buy summary from it, and handles the rest of the form's controls. UpdatePanelPositionPush
 * applies the deletes, then the updates, then the inserts to lstPositionStore. It highlights the
 * changed sides through UpdateSellBuyLotBackground, then totals the current symbol's positions
 * into the labels and settle/doten button states. Switching pair rewrites m_SymbolCode and
 * m_DecimalDegit before InitDataControl and InitPanel read them. The all-exit request runs on a
 * BackgroundWorker, and its completion handler clears _isRunDeleteOrder. m_IsAutoClose and
 * m_IsMenuShowed are shared between the lot menu's click and close handlers.
 */
namespace Penguin.Forms
{
    using Penguin.AppCode;
    using eSummaryType = Penguin.AppCode.Common.SummaryType;
    using eCheckStatus = Penguin.AppCode.Common.UseFunction;
    using eSide = Penguin.AppCode.Common.SellBuyType;
    using ePositionLockStatus = Penguin.AppCode.Common.PositionLockStatus;
    using eSetOrderSubID = Penguin.AppCode.SUBORDER;
    using Penguin.AppCode.Chart;
    using Penguin.AppCode.Data;
    using Penguin.AppCode.Data.Collection;
    using Penguin.AppCode.Data.Order;
    using Penguin.AppCode.Data.Setting;
    using Penguin.AppCode.Interface;
    using Penguin.Controls;
    using Penguin.Controls.Components;
    using Penguin.Controls.HRSFX067000;
    using Penguin.Data;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;

    public partial class HRSFX067000 : OrderForm, IQuickOrder
    {
        #region webSocket

        /// <summary>
        /// Update all positions from server
        /// </summary>
        /// <param name="lstDelete">Position need delete</param>
        /// <param name="lstUpdate">Position need update</param>
        /// <param name="lstInsert">Position need insert</param>
        private void UpdatePanelPositionPush(PositionSearch[] lstDelete, PositionSearch[] lstUpdate, PositionSearch[] lstInsert)
        {
            // isChange records whether anything changed at all. The two side flags choose which
            // summary panels UpdateSellBuyLotBackground highlights.
            var isChange = false;
            var isSellChange = false;
            var isBuyChange = false;

            #region deleted

            // Each deleted id removes at most one stored entry because of the break after the
            // first match. Ids that are not in the store are ignored.
            for (var i = 0; i < lstDelete.Length; i++)
            {
                for (var j = 0; j < lstPositionStore.Count; j++)
                {
                    if (lstDelete[i].PositionId.Equals(lstPositionStore[j].PositionId))
                    {
                        // Side is a string compared with the enum's integer value as text. Any
                        // value other than SELL counts as a buy change.
                        if (lstPositionStore[j].Side == ((int)eSide.SELL).ToString())
                        {
                            isSellChange = true;
                        }

                        else
                        {
                            isBuyChange = true;
                        }

                        if (!isChange)
                            isChange = true;

                        lstPositionStore.RemoveAt(j);
                        break;
                    }
                }
            }

            #endregion deleted

            #region update

            // An update replaces the stored entry with the same PositionId. Updates whose id is
            // not stored are dropped, not added. A side is highlighted only when the
            // ExitPossibleQty strings differ, and the side tested is the stored entry's.
            for (var i = 0; i < lstUpdate.Length; i++)
            {
                for (var j = 0; j < lstPositionStore.Count; j++)
                {
                    if (lstUpdate[i].PositionId.Equals(lstPositionStore[j].PositionId))
                    {
                        if (lstPositionStore[j].ExitPossibleQty != lstUpdate[i].ExitPossibleQty)
                        {
                            if (lstPositionStore[j].Side == ((int)eSide.SELL).ToString())
                            {
                                isSellChange = true;
                            }

                            else
                            {
                                isBuyChange = true;
                            }

                            if (!isChange)
                                isChange = true;
                        }
                        // Removing and then inserting at the same index j keeps the list order
                        // unchanged.
                        lstPositionStore.RemoveAt(j);
                        lstPositionStore.Insert(j, lstUpdate[i]);
                        break;
                    }
                }
            }

            #endregion update

            // Only inserts for the symbol currently shown are stored. Pushes for other symbols
            // never reach lstPositionStore.
            for (var i = 0; i < lstInsert.Length; i++)
            {
                if (lstInsert[i].SymbolCode.Equals(m_SymbolCode))
                {
                    lstPositionStore.Add(lstInsert[i]);

                    if (!isChange)
                        isChange = true;

                    if (lstInsert[i].Side == ((int)eSide.SELL).ToString())
                    {
                        isSellChange = true;
                    }

                    else
                    {
                        isBuyChange = true;
                    }
                }
            }

            // The panels are recolored and the timer started only when at least one delete,
            // quantity change or insert was applied.
            if (isChange)
            {
                UpdateSellBuyLotBackground(isSellChange, isBuyChange);

                changeBackgroundTimer.Start();
            }

            // An empty store blanks every summary label and disables all settle and doten buttons.
            if (lstPositionStore.Count == 0)
            {
                lbBuyLot.Text
                    = lbBuyPip.Text
                    = lbBuyProfitOrLoss.Text
                    = lbBuyAverage.Text
                    = lbSellLot.Text
                    = lbSellPip.Text
                    = lbSellProfitOrLoss.Text
                    = lbSellAverage.Text
                    = totalLabel.Text = string.Empty;

                btnAllSettleOrder.Enabled = btnBuySettleOrder.Enabled = btnSellSettleOrder.Enabled = false;
                btnSellDoten.Enabled = false;
                btnBuyDoten.Enabled = false;
            }
            else
            {
                // isExit becomes true once any stored position counts toward the totals. If it
                // stays false, the labels are blanked just as for an empty store.
                var isExit = false;

                var sellAmount = 0;
                var sellAveragePrice = 0.0D;
                var sellTotalPip = 0;
                var sellTotalTotPLB = 0;

                var buyAmount = 0;
                var buyAveragePrice = 0.0D;
                var buyTotalPip = 0;
                var buyTotalTotPLB = 0;

                // In AllPosition summary mode every position of m_SymbolCode counts. In any other
                // mode only those whose PositionLockStatus equals Lock count.
                for (var j = 0; j < lstPositionStore.Count; j++)
                {
                    if (m_SymbolCode == lstPositionStore[j].SymbolCode)
                    {
                        if (summaryType == ((int)eSummaryType.AllPosition))
                        {
                            isExit = true;
                            if (lstPositionStore[j].Side == ((int)eSide.BUY).ToString())
                            {
                                // Per side, lots sum ExitPossibleQty and P/L sums TotalProfitLoss.
                                // Pip and price are weighted by quantity, and each pip term is cut
                                // toward zero by the int cast. Example: buys of 1 lot at 110.00
                                // with pip 5 and 3 lots at 110.40 with pip -2 give amount 4, pip
                                // total 5 - 6 = -1, and price sum 110.00 + 331.20 = 441.20.
                                buyAmount = buyAmount + int.Parse(lstPositionStore[j].ExitPossibleQty);
                                buyTotalPip = buyTotalPip + (int)(decimal.Parse(lstPositionStore[j].PipProfitLoss) * decimal.Parse(lstPositionStore[j].ExitPossibleQty));
                                buyTotalTotPLB = buyTotalTotPLB + int.Parse(lstPositionStore[j].TotalProfitLoss);
                                buyAveragePrice = buyAveragePrice + double.Parse(lstPositionStore[j].ExecPrice) * double.Parse(lstPositionStore[j].ExitPossibleQty);
                            }

                            else
                            {
                                sellAmount = sellAmount + int.Parse(lstPositionStore[j].ExitPossibleQty);
                                sellTotalPip = sellTotalPip + (int)(decimal.Parse(lstPositionStore[j].PipProfitLoss) * decimal.Parse(lstPositionStore[j].ExitPossibleQty));
                                sellTotalTotPLB = sellTotalTotPLB + int.Parse(lstPositionStore[j].TotalProfitLoss);
                                sellAveragePrice = sellAveragePrice + double.Parse(lstPositionStore[j].ExecPrice) * double.Parse(lstPositionStore[j].ExitPossibleQty);
                            }
                        }
                        else
                        {
                            if (lstPositionStore[j].PositionLockStatus == ((int)ePositionLockStatus.Lock).ToString())
                            {
                                isExit = true;
                                if (lstPositionStore[j].Side == ((int)eSide.BUY).ToString())
                                {
                                    buyAmount = buyAmount + int.Parse(lstPositionStore[j].ExitPossibleQty);
                                    buyTotalPip = buyTotalPip + (int)(decimal.Parse(lstPositionStore[j].PipProfitLoss) * decimal.Parse(lstPositionStore[j].ExitPossibleQty));
                                    buyTotalTotPLB = buyTotalTotPLB + int.Parse(lstPositionStore[j].TotalProfitLoss);
                                    buyAveragePrice = buyAveragePrice + double.Parse(lstPositionStore[j].ExecPrice) * double.Parse(lstPositionStore[j].ExitPossibleQty);
                                }

                                else
                                {
                                    sellAmount = sellAmount + int.Parse(lstPositionStore[j].ExitPossibleQty);
                                    sellTotalPip = sellTotalPip + (int)(decimal.Parse(lstPositionStore[j].PipProfitLoss) * decimal.Parse(lstPositionStore[j].ExitPossibleQty));
                                    sellTotalTotPLB = sellTotalTotPLB + int.Parse(lstPositionStore[j].TotalProfitLoss);
                                    sellAveragePrice = sellAveragePrice + double.Parse(lstPositionStore[j].ExecPrice) * double.Parse(lstPositionStore[j].ExitPossibleQty);
                                }
                            }
                        }
                    }
                }

                if (isExit)
                {
                    if (sellAmount > 0)
                    {
                        // Dividing by the lot count gives the quantity-weighted averages. The pip
                        // average is floored, so -1 / 4 = -0.25 becomes -1, and the price becomes
                        // 441.20 / 4 = 110.30. The guard skips the division when the side has no
                        // lots.
                        sellTotalPip = (int)Math.Floor((double)sellTotalPip / sellAmount);
                        sellAveragePrice = sellAveragePrice / sellAmount;
                        // Truncates to m_DecimalDegit places after adding 1e-8 so that a binary
                        // result just below the true value does not drop a digit. With 3 digits, a
                        // computed 110.2999999999 becomes 110300.00000 and truncates to 110.300
                        // rather than 110.299.
                        sellAveragePrice = Math.Truncate((sellAveragePrice + .00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                    }

                    if (buyAmount > 0)
                    {
                        buyTotalPip = (int)Math.Floor((double)buyTotalPip / buyAmount);
                        buyAveragePrice = buyAveragePrice / buyAmount;
                        buyAveragePrice = Math.Truncate((buyAveragePrice + .00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                    }

                    // A zero lot count is shown as a plain "0" without going through
                    // CommonUtility.FormatPrice.
                    if (sellAmount != 0)
                    {
                        lbSellLot.Text = CommonUtility.FormatPrice(sellAmount.ToString());
                    }
                    else
                    {
                        lbSellLot.Text = sellAmount.ToString();
                    }

                    // When sellAmount is 0 the average stays 0.0 and is still formatted with
                    // m_FormaParser.
                    lbSellAverage.Text = string.Format(m_FormaParser, sellAveragePrice);

                    // The sell pip is the average entry minus the current ask, scaled by 10^digits
                    // and rounded. Example: average 110.300, ask 110.250 and 3 digits give 0.050 ×
                    // 1000 = 50. When ctr_Streaming is null, the label keeps its previous text.
                    if (sellAmount != 0)
                    {
                        if (ctr_Streaming != null)
                        {
                            var priceAskRate = Math.Round((sellAveragePrice - ctr_Streaming.AskRate) * Math.Pow(10, m_DecimalDegit));
                            lbSellPip.Text = CommonUtility.FormatPrice(priceAskRate.ToString());
                        }
                    }
                    else
                    {
                        // With no sell lots, the pip label gets a fixed string instead of a
                        // computed value.
                        lbSellPip.Text = js.bta(156293);
                    }

                    // The pip label's text is parsed back as a decimal only to pick its colour:
                    // negative, zero or positive.
                    if (!string.IsNullOrEmpty(lbSellPip.Text))
                    {
                        var dilPip = decimal.Parse(lbSellPip.Text);
                        if (dilPip < 0)
                            lbSellPip.ForeColor = minusValueTextColor;
                        else if (dilPip == 0)
                            lbSellPip.ForeColor = zeroValueTextColor;
                        else
                            lbSellPip.ForeColor = plusValueTextColor;
                    }

                    // P/L follows the lot pattern: nonzero values go through FormatPrice, and zero
                    // is shown as plain "0".
                    if (sellTotalTotPLB != 0)
                    {
                        lbSellProfitOrLoss.Text = CommonUtility.FormatPrice(sellTotalTotPLB.ToString());
                    }
                    else
                    {
                        lbSellProfitOrLoss.Text = sellTotalTotPLB.ToString();
                    }

                    if (sellTotalTotPLB < 0)
                        lbSellProfitOrLoss.ForeColor = minusValueTextColor;
                    else if (sellTotalTotPLB == 0)
                        lbSellProfitOrLoss.ForeColor = zeroValueTextColor;
                    else
                        lbSellProfitOrLoss.ForeColor = plusValueTextColor;

                    // The buy side mirrors the sell side, using the bid rate instead of the ask.
                    if (buyAmount != 0)
                    {
                        lbBuyLot.Text = CommonUtility.FormatPrice(buyAmount.ToString());
                    }
                    else
                    {
                        lbBuyLot.Text = buyAmount.ToString();
                    }
                    lbBuyAverage.Text = string.Format(m_FormaParser, buyAveragePrice);
                    if (buyAmount != 0)
                    {
                        if (ctr_Streaming != null)
                        {
                            // The buy pip is the current bid minus the average entry, scaled by
                            // 10^digits and rounded the same way as in InitPanel.
                            var price = Math.Round((ctr_Streaming.BidRate - buyAveragePrice) * Math.Pow(10, m_DecimalDegit));
                            lbBuyPip.Text = CommonUtility.FormatPrice(price.ToString());
                        }
                    }
                    else
                    {
                        lbBuyPip.Text = js.bta(156293);
                    }

                    if (!string.IsNullOrEmpty(lbBuyPip.Text))
                    {
                        var dilPip = decimal.Parse(lbBuyPip.Text);
                        if (dilPip < 0)
                            lbBuyPip.ForeColor = minusValueTextColor;
                        else if (dilPip == 0)
                            lbBuyPip.ForeColor = zeroValueTextColor;
                        else
                            lbBuyPip.ForeColor = plusValueTextColor;
                    }
                    if (buyTotalTotPLB != 0)
                    {
                        lbBuyProfitOrLoss.Text = CommonUtility.FormatPrice(buyTotalTotPLB.ToString());
                    }
                    else
                    {
                        lbBuyProfitOrLoss.Text = buyTotalTotPLB.ToString();
                    }

                    if (buyTotalTotPLB < 0)
                        lbBuyProfitOrLoss.ForeColor = minusValueTextColor;
                    else if (buyTotalTotPLB == 0)
                        lbBuyProfitOrLoss.ForeColor = zeroValueTextColor;
                    else
                        lbBuyProfitOrLoss.ForeColor = plusValueTextColor;

                    // Both sides can total zero lots even when isExit is true, for example when
                    // every counted ExitPossibleQty is "0". The settle and doten buttons are then
                    // disabled, and the doten buttons are reset to their idle colour.
                    if (sellAmount == 0 && buyAmount == 0)
                    {
                        btnAllSettleOrder.Enabled = false;
                        btnSellSettleOrder.Enabled = false;
                        btnBuySettleOrder.Enabled = false;

                        btnSellDoten.BackColor = btnBuyDoten.BackColor = Color.YellowGreen;
                        btnSellDoten.Enabled = btnBuyDoten.Enabled = false;
                    }
                    else
                    {
                        // All-settle depends only on the quick-order sub-id setting, not on which
                        // side holds lots.
                        if (QuickOrderSetting.Instance().SetOrderSubID ==
                                ((int)eSetOrderSubID.AcceptAll))
                            btnAllSettleOrder.Enabled = true;
                        else
                            btnAllSettleOrder.Enabled = false;
                        // A side's settle and doten buttons are enabled only when that side holds
                        // lots.
                        if (sellAmount > 0)
                        {
                            btnSellSettleOrder.Enabled = true;
                            btnSellDoten.Enabled = true;
                        }
                        else
                        {
                            btnSellSettleOrder.Enabled = false;
                            btnSellDoten.Enabled = false;
                        }
                        if (buyAmount > 0)
                        {
                            btnBuySettleOrder.Enabled = true;
                            btnBuyDoten.Enabled = true;
                        }
                        else
                        {
                            btnBuySettleOrder.Enabled = false;
                            btnBuyDoten.Enabled = false;
                        }
                    }
                    // The total is the integer sum of both sides' P/L, formatted with a format
                    // string and coloured by its sign.
                    int totalProfitOrLoss = sellTotalTotPLB + buyTotalTotPLB;

                    totalLabel.Text = string.Format(js.bta(156015), totalProfitOrLoss);

                    if (totalProfitOrLoss < 0)
                        totalLabel.ForeColor = minusValueTextColor;
                    else if (totalProfitOrLoss == 0)
                        totalLabel.ForeColor = zeroValueTextColor;
                    else
                        totalLabel.ForeColor = plusValueTextColor;
                }
                else
                {
                    // No position counted, for example none locked outside AllPosition mode, so
                    // the summary is cleared as for an empty store.
                    lbBuyLot.Text
                        = lbBuyPip.Text
                        = lbBuyProfitOrLoss.Text
                        = lbBuyAverage.Text
                        = lbSellLot.Text
                        = lbSellPip.Text
                        = lbSellProfitOrLoss.Text
                        = lbSellAverage.Text
                        = totalLabel.Text = string.Empty;

                    btnAllSettleOrder.Enabled = btnBuySettleOrder.Enabled = btnSellSettleOrder.Enabled = false;
                    btnSellDoten.Enabled = false;
                    btnBuyDoten.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Finds each MyPanelBar in tlGrid whose first child is the buy or sell lot label and sets
        /// its background. A changed side gets changeBackgroundColor, and an unchanged side goes
        /// back to the theme colour. Panels with no children, or whose first child is any other
        /// control, are left alone.
        /// </summary>
        private void UpdateSellBuyLotBackground(bool isSellChange, bool isBuyChange)
        {
            foreach (Control item in tlGrid.Controls)
            {
                if (item is MyPanelBar)
                {
                    if (item.Controls.Count > 0)
                    {
                        if (((MyPanelBar)item).Controls[0].Name == lbBuyLot.Name)
                        {
                            if (isBuyChange)
                                item.BackColor = changeBackgroundColor;
                            else
                                item.BackColor = ThemeManager.GetInstance().GlobalControlBackColor;
                        }
                        else if (((MyPanelBar)item).Controls[0].Name == lbSellLot.Name)
                        {
                            if (isSellChange)
                                item.BackColor = changeBackgroundColor;
                            else
                                item.BackColor = ThemeManager.GetInstance().GlobalControlBackColor;
                        }
                    }
                }

            }
            return;
        }
        #endregion

        /// <summary>
        /// Init all control
        /// </summary>
        private void InitDataControl()
        {
            // Without a currency pair there is nothing to initialise, and the method returns
            // before touching ctr_Streaming.
            if (string.IsNullOrEmpty(CurrencyPair))
                return;

            // Passes the master pair's market condition to the streaming control when m_SymbolCode
            // has a master entry.
            CURRENCYPAIR masterPair = CurencyPairs.GetMasterCurrencyPair(m_SymbolCode);
            if (masterPair != null)
            {
                ctr_Streaming.SetMarketCondition(masterPair.MarketCondition);
            }

            GetInitPriceListAndSettings initPricePairStreamSetting = Raw.Instance().InitPriceListAndSetting;
            PriceAndQuotation priceQutatation = new PriceAndQuotation();
            bool isPriceFound = false;

            // When no entry matches m_SymbolCode, no rates are set.
            List<PriceAndQuotation> lstPriceAndQuotationDtos = initPricePairStreamSetting.PriceAndQuotationDtos;

            // m_FormaParser, the rates and InitControl are all set only when the cached price list
            // is non-empty. Otherwise the previous format parser stays in place.
            if (lstPriceAndQuotationDtos != null && lstPriceAndQuotationDtos.Count > 0)
            {
                for (int index = 0; index < lstPriceAndQuotationDtos.Count; index++)
                {
                    // The first entry whose SymbolCode equals m_SymbolCode is used.
                    if (m_SymbolCode.Equals(lstPriceAndQuotationDtos[index].SymbolCode))
                    {
                        priceQutatation = lstPriceAndQuotationDtos[index];
                        isPriceFound = true;
                        break;
                    }
                }

                m_FormaParser = xutil.doCreateParserFormatDoubleToString(xutil.getDecimalEffectiveDigit(CurrencyPair, false));

                if (isPriceFound)
                {
                    // The rates are stored as strings. They are parsed and re-formatted with the
                    // pair's decimal digits before going to the streaming control, and a malformed
                    // rate makes double.Parse throw.
                    double bidValue = double.Parse(priceQutatation.BidRate);
                    double askValue = double.Parse(priceQutatation.AskRate);

                    ctr_Streaming.SetAskBidRate(string.Format(m_FormaParser, bidValue), string.Format(m_FormaParser, askValue),
                        priceQutatation.Seq, priceQutatation.CalcTime);
                }

                ctr_Streaming.InitControl();
            }

            mdidlg.OrderSettingItemOpenIndex = 7;
        }

        /// <summary>
        /// 全決済/売り全決済/買い全決済
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwDeleteOrder_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it touches no controls. The argument is the exit type
            // string given to RunWorkerAsync. Only the result code and message are passed back
            // through e.Result, and listRejectOrderMessage is not used further here.
            string strTypeOrder = e.Argument as string;
            ResultWS resultWS = new ResultWS();

            string result = string.Empty;
            string message = string.Empty;
            List<string> listRejectOrderMessage = new List<string>();

            JsonData.PCAPIAllExit(m_SymbolCode, strTypeOrder, out result, out message, out listRejectOrderMessage);
            resultWS.Result = result;
            resultWS.Message = message;

            e.Result = resultWS;
        }

        /// <summary>
        /// 全決済/売り全決済/買い全決済
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwDeleteOrder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread. One result code shows an error dialog with the server
            // message. Another shows the acceptance message only when ShowDealAcceptanceMsg is
            // checked. Any other non-empty code shows the server's message, and an empty code
            // shows nothing.
            var resultWS = e.Result as ResultWS;

            if (resultWS.Result.Equals(js.bta(168545)))
            {
                CommonUtility.ShowErrorDialog(_culInfo, resultWS.Message, this);
            }
            else if (resultWS.Result.Equals(js.bta(168094)))
            {
                if (OperationSetting.Instance().ShowDealAcceptanceMsg == (int)eCheckStatus.Checked)
                {
                    // The message body comes from resources, with a marker string replaced by a
                    // line break.
                    CommonUtility.ShowMessage(rmForm67000.GetString(js.bta(169969), _culInfo),
                    rmForm67000.GetString(js.bta(169955), _culInfo),
                    rmForm67000.GetString(js.bta(169948), _culInfo).Replace(js.bta(169559), System.Environment.NewLine), this);
                }
            }
            else if (!string.IsNullOrEmpty(resultWS.Result))
            {
                CommonUtility.ShowMessage(rmForm67000.GetString(js.bta(169969), _culInfo),
                    rmForm67000.GetString(js.bta(169955), _culInfo),
                    resultWS.Message, this);
            }

            // The running flag is cleared after every outcome, including an empty result.
            _isRunDeleteOrder = false;
        }

        #region Tooltip

        private void showToolTip(Control sender, string content)
        {
            toolTip1.SetToolTip(sender, content);
        }


        /// <summary>
        /// Form-specific tooltip texts come from rmForm67000, and the order-entry controls use the
        /// shared rmOrderToolTip resources. Each text is looked up in _culInfo.
        /// </summary>
        private void SetToolTipForControl()
        {
            toolTip1.SetToolTip(currencyPairComboBox, rmForm67000.GetString(js.bta(169239), _culInfo));
            toolTip1.SetToolTip(cbCPLinkWithImage, rmForm67000.GetString(js.bta(169456), _culInfo));
            toolTip1.SetToolTip(btnAllSettleOrder, rmForm67000.GetString(js.bta(169435), _culInfo));
            toolTip1.SetToolTip(btnSellSettleOrder, rmForm67000.GetString(js.bta(169399), _culInfo));
            toolTip1.SetToolTip(btnBuySettleOrder, rmForm67000.GetString(js.bta(169364), _culInfo));
            toolTip1.SetToolTip(isShowPipAreaCheckBox, rmForm67000.GetString(js.bta(169072), _culInfo));
            toolTip1.SetToolTip(confirmCurrencyDisplayedCheckBox, rmForm67000.GetString(js.bta(169064), _culInfo));

            toolTip1.SetToolTip(limitCheckBox, rmOrderToolTip.GetString(js.bta(169008), _culInfo));
            toolTip1.SetToolTip(stopLossRadButton, rmOrderToolTip.GetString(js.bta(169020), _culInfo));
            toolTip1.SetToolTip(trailRadButton, rmOrderToolTip.GetString(js.bta(169003), _culInfo));
            toolTip1.SetToolTip(btnPossibleLot, rmOrderToolTip.GetString(js.bta(168983), _culInfo));
        }

        #endregion Tooltip

        /// <summary>
        /// WinForms shows no tooltip over a disabled control, so the container panel tracks the
        /// mouse and shows the tooltip itself. It does this only for disabled ResizablePCButton or
        /// CustomButton_Doten children.
        /// </summary>
        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            Panel pnlButtonContainerPanel = (Panel)sender;

            if (pnlButtonContainerPanel == null)
                return;

            Control childIndex = pnlButtonContainerPanel.GetChildAtPoint(e.Location);
            if (childIndex != null)
            {
                if ((childIndex is ResizablePCButton || childIndex is CustomButton_Doten)
                    && !childIndex.Enabled
                    && _currentToolTipControl != childIndex)
                {
                    // Shows the control's registered tooltip just below it for 5000 ms.
                    // _currentToolTipControl stops it from being shown again on every move over
                    // the same control.
                    var strToolTip = toolTip1.GetToolTip(childIndex);
                    toolTip1.Show(strToolTip, childIndex, 0, childIndex.Height, 5000);
                    _currentToolTipControl = childIndex;
                }
            }
            else
            {
                // Moving onto empty panel space hides any tooltip shown here and forgets the
                // control.
                if (_currentToolTipControl != null)
                {
                    toolTip1.Hide(_currentToolTipControl);
                }
                _currentToolTipControl = null;
            }
        }

        /// <summary>
        /// Closing the menu after a click opened it resets m_IsAutoClose to false. The next button
        /// click then opens the menu again instead of only resetting the flags.
        /// </summary>
        private void contextMenuStripLot_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (m_IsMenuShowed)
                m_IsAutoClose = false;
        }

        private void ControlBorder_Paint(object sender, PaintEventArgs e)
        {
            FormHelper.DrawPanelBorder(sender, e);
        }

        /// <summary>
        /// Draws the border around the main container. It extends down to tlPipArea's bottom when
        /// the pip area is shown, and only down to the checkbox's bottom when it is hidden.
        /// </summary>
        private void flMainContainer_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Control sPanel = (Control)sender;
            if (sPanel != null)
            {
                Rectangle rect;

                if (isShowPipAreaCheckBox.Checked)
                {
                    rect = new Rectangle(2, 2,
                        sPanel.Width - 6, tlPipArea.Bottom - 1);
                    e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor), rect);
                }
                else
                {

                    rect = new Rectangle(2, 2,
                               sPanel.Width - 6, isShowPipAreaCheckBox.Bottom);
                    e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor), rect);
                }

            }
        }

        /// <summary>
        /// When m_IsAutoClose is false the click opens the lot menu. A mouse click places it 15 px
        /// right of the click point, and keyboard activation places it at x 15, y 0. When the flag
        /// is true the click only clears the menu state.
        /// </summary>
        private void btnLotChooser_Click(object sender, EventArgs e)
        {
            if (!m_IsAutoClose)
            {
                // A mouse click opens the menu at the click point; keyboard activation opens it
                // at the button's corner.
                MouseEventArgs me = e as MouseEventArgs;
                contextMenuStripLot.Show(btnLotChooser, (me != null ? me.X : 0) + 15, me != null ? me.Y : 0);
                m_IsMenuShowed = true;
            }
            else
            {
                m_IsAutoClose = true;
                m_IsMenuShowed = false;
            }
        }

        /// <summary>
        /// Draws the shadow outline one pixel inside the clip rectangle so the right and bottom
        /// edges stay visible.
        /// </summary>
        private void tlGrid_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().ShadowLineColor), e.ClipRectangle.Left,
                e.ClipRectangle.Top, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);

            base.OnPaint(e);
        }

        /// <summary>
        /// The clicked item's text becomes the lot quantity. It must parse as a decimal within the
        /// up-down's Minimum and Maximum, or the parse or the Value setter throws.
        /// </summary>
        private void contextMenuStripLot_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            lotNumberNUpDown.Value = decimal.Parse(e.ClickedItem.Text);
            contextMenuStripLot.Close();
            contextMenuStripLot.Visible = false;
        }

        /// <summary>
        /// Selecting the symbol already shown does nothing, which keeps a reselect from rebuilding
        /// the panel.
        /// </summary>
        private void currencyPairComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_SymbolCode.Equals(currencyPairComboBox.SelectedValue))
                return;

            CURRENCYPAIR masterPair = null;
            // The window menu entries get the form title, a separator string and the new pair.
            CurrencyPair = currencyPairComboBox.Text;
            if (MenuItem != null)
            {
                MenuItem.Text = this.Text + js.bta(169168) + m_CurrencyPair;
                MenuItemWindowManagement.Text = this.Text + js.bta(169168) + m_CurrencyPair;
            }

            // m_DecimalDegit and m_SymbolCode must be updated before InitDataControl and
            // InitPanel, which read both.
            m_DecimalDegit = xutil.getDecimalEffectiveDigit(CurrencyPair, false);
            m_SymbolCode = Common.getSymbolCode(CurrencyPair);

            if (!string.IsNullOrEmpty(m_SymbolCode))
            {
                masterPair = CurencyPairs.GetMasterCurrencyPair(m_SymbolCode);
            }

            strPreCurrencyPair = m_SymbolCode;

            if (!string.IsNullOrEmpty(CurrencyPair))
            {
                // tricats is 7 minus the digit count, falling back to 3 digits when parsing fails.
                // For example, 3 digits gives 4.
                int tricats = 7;
                int decimalEffectiveDigit = 0;
                if (masterPair != null)
                {
                    // When DecimalEffectiveDigit does not parse, 3 is used, so tricats becomes 4.
                    decimalEffectiveDigit = int.TryParse(masterPair.DecimalEffectiveDigit, out decimalEffectiveDigit) ? decimalEffectiveDigit : 3;
                    tricats -= decimalEffectiveDigit;
                    // strExpTrailWidth is built from a resource template by replacing two
                    // placeholders: one with tricats and one with the raw digit string.
                    strExpTrailWidth = js.bta(169179).Replace(js.bta(169125), tricats.ToString());
                    strExpTrailWidth = strExpTrailWidth.Replace(js.bta(169088), masterPair.DecimalEffectiveDigit);
                }

                // InitDataControl sets the format parser and rates before InitPanel builds the
                // panel from them.
                InitDataControl();
                InitPanel();

                decimal lotNumber = 1;
                decimal limitPip = 0;
                decimal stopPip = 0;
                decimal trailPip = 0;
                decimal acceptSpread = 0;
                decimal allowedSlip = 0;

                // decimal.TryParse writes 0 on failure, so a malformed master value sets its field
                // to 0. This includes lotNumber, which then loses its default of 1.
                if (masterPair != null)
                {
                    decimal.TryParse(masterPair.StardardLotNumber, out lotNumber);
                    decimal.TryParse(masterPair.AllowedSlip, out allowedSlip);
                    decimal.TryParse(masterPair.AcceptSpread, out acceptSpread);
                    decimal.TryParse(masterPair.LimitPip, out limitPip);
                    decimal.TryParse(masterPair.StopPip, out stopPip);
                    decimal.TryParse(masterPair.TrailPip, out trailPip);

                    limitNumbericUpDown.Value = limitPip;
                    stoplossNumbericUpDown.Value = stopPip;
                    allowedSlipNUpDown.Value = allowedSlip;

                    // The trail up-down is scaled to the pair's digits. For 3 digits dRoundDecimal
                    // is 1000, giving Maximum 9999.999, Increment 0.001 and 3 decimal places.
                    decimal dRoundDecimal = (decimal)Math.Pow(10, decimalEffectiveDigit);
                    trailNumbericUpDown.Maximum = 9999999m / dRoundDecimal;
                    trailNumbericUpDown.Minimum = 0;
                    trailNumbericUpDown.Increment = 1 / dRoundDecimal;
                    trailNumbericUpDown.DecimalPlaces = decimalEffectiveDigit;
                    trailNumbericUpDown.DecimalPlaceFormat = decimalEffectiveDigit;
                    // An empty TrailPip sets Value to 0 and then blanks the inner text box, so the
                    // field shows empty instead of "0". The accept-spread field below works the
                    // same way.
                    if (string.IsNullOrEmpty(masterPair.TrailPip))
                    {
                        trailNumbericUpDown.Value = 0;
                        ((TextBox)trailNumbericUpDown.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        trailNumbericUpDown.Value = trailPip;
                        ((TextBox)trailNumbericUpDown.Controls[1]).Text = trailPip.ToString();
                    }

                    if (string.IsNullOrEmpty(masterPair.AcceptSpread.Trim()))
                    {
                        nudAcceptSpread.Value = 0;
                        ((TextBox)nudAcceptSpread.Controls[1]).Text = string.Empty;
                    }
                    else
                    {
                        nudAcceptSpread.Value = acceptSpread;
                        ((TextBox)nudAcceptSpread.Controls[1]).Text = acceptSpread.ToString();
                    }

                    try
                    {
                        // If the lot amount parses as an int it uses one format. Otherwise the
                        // catch falls back to a second format with the raw string.
                        lotUnitLabel.Text = string.Format(js.bta(166486), int.Parse(masterPair.MarketCondition.LotAmount));
                    }
                    catch
                    {
                        lotUnitLabel.Text = string.Format(js.bta(166450), masterPair.MarketCondition.LotAmount);
                    }
                }
            }

            // The link event fires only once the form is fully shown, for a call with a sender,
            // when it is not suppressed, and when a link selection beyond the first entry is
            // chosen. The link index travels in the MouseEventArgs x slot, and the pair's combo
            // index in the delta slot.
            if (m_isShowComplete && sender != null && !m_isNotFireLinkEvent && cbCPLinkWithImage.SelectedIndex > 0)
            {
                EventCentral.GetInstance().FireLinkEvent(this,
                    new MouseEventArgs(MouseButtons.Left, 0, cbCPLinkWithImage.SelectedIndex, 0, currencyPairComboBox.SelectedIndex));
            }

            // Repopulates the pair combo when a pending unsupported-setting symbol exists and
            // differs from the new symbol.
            if (m_SymbolCode != strCurNotExistSetting && !string.IsNullOrEmpty(strCurNotExistSetting))
            {
                InitDataForCbbCurrencyPair(false);
            }

            // Runs on every pair change, including when no pair text is set.
            UpdatePossibleLotButton();

            if (m_isShowComplete)
                ExportLogInformation(js.bta(166443));
        }

        /// <summary>
        /// Returns the order volume available for the current symbol, formatted with FormatPrice.
        /// </summary>
        private string CalculatePosibleLot()
        {
            return CommonUtility.FormatPrice(CommonUtility.GetPossibleOrderVolume(m_SymbolCode).ToString());
        }

        /// <summary>
        /// Selects the whole value when entry does not come with MouseEventArgs, so typing replaces
        /// it. Entry that does carry MouseEventArgs keeps the caret where it is.
        /// </summary>
        private void cbLotNumber_Enter(object sender, EventArgs e)
        {
            if (!(e is MouseEventArgs))
                lotNumberNUpDown.Select(0, lotNumberNUpDown.Value.ToString().Length);
        }

        private void cbUnknown_Enter(object sender, EventArgs e)
        {
            if (!(e is MouseEventArgs))
                allowedSlipNUpDown.Select(0, allowedSlipNUpDown.Value.ToString().Length);
        }

        /// <summary>
        /// Accepts only digits and control keys such as backspace. A decimal point or minus sign is
        /// swallowed.
        /// </summary>
        private void cbLotNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void cbUnknown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same outline as tlGrid_Paint but inset two pixels.
        /// </summary>
        private void pnGrid_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().ShadowLineColor), e.ClipRectangle.Left,
                e.ClipRectangle.Top, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2);

            base.OnPaint(e);
        }

        /// <summary>
        /// Showing or hiding the pip area grows or shrinks the form by its height plus deltaHeight,
        /// and MinimumSize also by deltaHeightSmall. The sizes change only once the form is fully
        /// shown, and isNotChangeSize is set for the duration.
        /// </summary>
        private void isShowPipAreaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            tlPipArea.Visible = isShowPipAreaCheckBox.Checked;

            var deltaHeight = 0;
            var deltaHeightSmall = 0;

            if (m_isShowComplete)
            {
                isNotChangeSize = true;
                if (isShowBidAskStop)
                {
                    // When the bid/ask stop row is shown, deltaHeight is 6 if neither accept
                    // spread nor doten is visible and 10 otherwise, and deltaHeightSmall is 20.
                    // Example: a pip area 120 high with delta 10 adds 130 to Height. Hiding
                    // subtracts the same amounts, so the flags must be unchanged between show and
                    // hide to restore the size exactly.
                    if (!isShowAcceptSpread && !tlDoten.Visible) deltaHeight = 6;
                    else deltaHeight = 10;
                    deltaHeightSmall = 20;
                }
                if (isShowPipAreaCheckBox.Checked)
                {
                    // Both branches resize alike. Only the one taken when the taller form would
                    // exceed the working area raises OnSizeChanged early.
                    if (this.Height + tlPipArea.Height > Screen.PrimaryScreen.WorkingArea.Height)
                    {
                        this.Height = this.Height + tlPipArea.Height + deltaHeight;
                        this.MinimumSize = new Size(this.MinimumSize.Width, this.MinimumSize.Height + tlPipArea.MinimumSize.Height + deltaHeight + deltaHeightSmall);
                        isNotChangeSize = false;
                        OnSizeChanged(new EventArgs());
                    }
                    else
                    {
                        this.Height = this.Height + tlPipArea.Height + deltaHeight;
                        this.MinimumSize = new Size(this.MinimumSize.Width, this.MinimumSize.Height + tlPipArea.MinimumSize.Height + deltaHeight + deltaHeightSmall);
                        isNotChangeSize = false;
                    }

                    isShowPipAreaCheckBox.Margin = new Padding(3);

                    // The width cap is the screen's working-area height times a ratio, with a
                    // different ratio when the pip area is shown.
                    this.MaximumSize = new Size((int)(Screen.PrimaryScreen.WorkingArea.Height * ratio_form_havePipClose),
                        Screen.PrimaryScreen.WorkingArea.Height);
                }
                else
                {
                    this.MinimumSize = new Size(this.MinimumSize.Width, this.MinimumSize.Height - tlPipArea.MinimumSize.Height - deltaHeight - deltaHeightSmall);
                    this.Height = this.Height - tlPipArea.Height - deltaHeight;
                    isNotChangeSize = false;

                    isShowPipAreaCheckBox.Margin = new Padding(3);

                    this.MaximumSize = new Size((int)(Screen.PrimaryScreen.WorkingArea.Height * ratio_form),
                        Screen.PrimaryScreen.WorkingArea.Height);
                }
            }
            // The layout constants are recomputed from the new MinimumSize minus the window
            // chrome, even before the form is fully shown.
            constantWidth = (float)(this.MinimumSize.Width - chromeWidth);
            constantHeight = (float)(this.MinimumSize.Height - chromeHeight);
            flMainContainer.Refresh();
            OnSizeChanged(new EventArgs());

            // The warning must come after the area is hidden, because it checks the new checkbox
            // state.
            ShowWarningWhenHidePipArea();

            if (m_isShowComplete)
                ExportLogInformation(js.bta(166003));
        }

        /// <summary>
        /// Warns when the pip area is hidden while limit or stop/trail is still checked. Those
        /// settings stay active even though their inputs are out of sight, and no dialog is shown
        /// on a disposed form.
        /// </summary>
        private void ShowWarningWhenHidePipArea()
        {
            if (!isShowPipAreaCheckBox.Checked)
            {
                if (limitCheckBox.Checked || stop_trailCheckBox.Checked)
                {
                    if (!IsDisposed)
                        CommonUtility.ShowMessage(rmForm67000.GetString(js.bta(167011), _culInfo), null,
                        rmForm67000.GetString(js.bta(164061), _culInfo), this);
                }
            }
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            ResizablePCButton clearButton = (ResizablePCButton)sender;
            if (clearButton != null)
            {
                // The slip clear is a separate check rather than part of the else-if chain below.
                if (clearButton.Name.Equals(slipClearButton.Name))
                {
                    allowedSlipNUpDown.Value = 0;
                }

                // Clearing accept spread also empties txtAcceptSpread.
                if (clearButton.Name.Equals(acceptSpreadClearButton.Name))
                {
                    nudAcceptSpread.Value = 0;
                    txtAcceptSpread.Text = "";
                }
                else if (clearButton.Name.Equals(limitClearButton.Name))
                {
                    limitNumbericUpDown.Value = 0;
                }
                else if (clearButton.Name.Equals(stop_trailClearButton.Name))
                {
                    // The stop/trail clear button resets whichever value the checked radio button
                    // uses. It clears the stop-loss value for both the stop-loss and bid/ask stop
                    // choices, and the trail value for trail.
                    if (stopLossRadButton.Checked || radBidAskStop.Checked)
                    {
                        stoplossNumbericUpDown.Value = 0;
                    }
                    else if (trailRadButton.Checked)
                    {
                        trailNumbericUpDown.Value = 0;
                    }


                }
            }

        }
    }
}
