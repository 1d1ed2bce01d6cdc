/*
 * Shows the open positions of the form's current symbol (m_SymbolCode) as per-side lot, average
 * price, pips and profit/loss labels, a combined total, and settle and doten buttons enabled to
 * match. InitPanel rebuilds lstPositionStore from the RawPosition snapshot.
 * UpdatePanelPositionPush applies delete, update and insert pushes to that store, highlights the
 * lot bar of each changed side through UpdateSellBuyLotBackground, then recounts from the store.
 * UpdatePanelRatePush recounts from a pushed array and swaps matching entries into the store by
 * PositionId. InitPanel has to fill lstPositionStore first, because pushed deletes, updates and
 * rate entries only act on PositionIds already stored.
 */
using System;
using System.Windows.Forms;
using Penguin.AppCode;
using Penguin.AppCode.Data.Collection;
using Penguin.AppCode.Data.Setting;
using Penguin.AppCode.Interface;
using Penguin.Controls.HRSFX067000;
using Penguin.Data;
using System.Globalization;

namespace Penguin.Forms
{
    /// <summary>
    /// Quick Order画面
    /// </summary>
    public partial class HRSFX067002 : OrderForm, IQuickOrder
    {
        #region プライベートメソッド 

        /// <summary>
        /// ポジションパネル更新
        /// </summary>
        private void InitPanel()
        {
            // Every per-side value starts at zero and stays zero when the snapshot list is null.
            // In that case the stored list, side labels and buttons are left as they were, but the
            // total label at the end is still rewritten, to "Total: 0pips". Each side keeps four
            // running values: summed ExitPossibleQty, a quantity-weighted pip sum, the summed
            // TotalProfitLoss and a quantity-weighted ExecPrice sum for the average.
            int totalSellLot = 0;
            double sellAverage = 0.0;
            int totalSellPositionValue = 0;
            int totalSellPositionTotalValue = 0;
            int totalBuyLot = 0;
            double buyAverage = 0.0;
            int totalBuyPositionValue = 0;
            int totalBuyPositionTotalValue = 0;
            // Set once any snapshot row passes both the symbol and the summary filters; it chooses
            // between filling the labels and blanking them.
            bool _flag = false;

            RawPosition _data = RawPosition.Instance();
            // The store is rebuilt only when the snapshot has a list. Clearing it first stops
            // repeated calls from piling up duplicate entries, and what is added here becomes the
            // set of PositionIds that the push handlers match against.
            if (_data.InitPositionSearchService.PositiontSearchDtos != null)
            {
                lstPositionStore.Clear();

                for (int i = 0; i < _data.InitPositionSearchService.PositiontSearchDtos.Count; i++)
                {
                    // Uses ordinal string equality, so a symbol code that differs only in case or
                    // padding is skipped.
                    if (m_SymbolCode == _data.InitPositionSearchService.PositiontSearchDtos[i].SymbolCode)
                    {
                        // With summaryType 0, every row of the symbol is stored and counted. Any
                        // other summaryType admits only rows whose PositionLockStatus is "2".
                        // Apart from that test, the two branches do identical work.
                        if (summaryType == 0)
                        {
                            lstPositionStore.Add(_data.InitPositionSearchService.PositiontSearchDtos[i]);

                            _flag = true;
                            // Rows whose Side equals Const.SIDE_BUY feed the buy totals; every
                            // other Side value feeds the sell totals.
                            if (_data.InitPositionSearchService.PositiontSearchDtos[i].Side == Const.SIDE_BUY)
                            {
                                // ExitPossibleQty and TotalProfitLoss must be integer strings for
                                // int.Parse, and PipProfitLoss and ExecPrice must parse in the
                                // current culture. A value that does not parse throws part-way
                                // through, leaving the store holding only the rows added so far.
                                totalBuyLot += int.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                                // Each row's pip value is weighted by its quantity and cut toward
                                // zero to int before it is added. For example, PipProfitLoss 2.5
                                // with quantity 3 adds 7, not 7.5.
                                totalBuyPositionValue += (int)(decimal.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].PipProfitLoss) * decimal.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                                totalBuyPositionTotalValue += int.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].TotalProfitLoss);
                                // Price times quantity is summed so that dividing by total lots
                                // later gives a quantity-weighted mean. Rows at 100.10 × 2 and
                                // 100.40 × 1 sum to 300.60, which over 3 lots is 100.20.
                                buyAverage += (double.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice) * double.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                            }
                            else
                            {
                                totalSellLot += int.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                                totalSellPositionValue += (int)(decimal.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].PipProfitLoss) * decimal.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                                totalSellPositionTotalValue += int.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].TotalProfitLoss);
                                sellAverage += (double.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice) * double.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                            }
                        }
                        else if (_data.InitPositionSearchService.PositiontSearchDtos[i].PositionLockStatus == 2.ToString())
                        {
                            // Only rows admitted by the lock-status test enter the store.
                            // UpdatePanelRatePush replaces stored entries by PositionId, so it can
                            // only refresh positions admitted here or inserted later by a push.
                            lstPositionStore.Add(_data.InitPositionSearchService.PositiontSearchDtos[i]);
                            _flag = true;
                            if (_data.InitPositionSearchService.PositiontSearchDtos[i].Side == Const.SIDE_BUY)
                            {
                                totalBuyLot += int.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                                totalBuyPositionValue += (int)(decimal.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].PipProfitLoss) * decimal.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                                totalBuyPositionTotalValue += int.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].TotalProfitLoss);
                                buyAverage += (double.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice) * double.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                            }
                            else
                            {
                                totalSellLot += int.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                                totalSellPositionValue += (int)(decimal.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].PipProfitLoss) * decimal.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                                totalSellPositionTotalValue += int.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].TotalProfitLoss);
                                sellAverage += (double.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice) * double.Parse(_data.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                            }
                        }
                    }
                }

                // With no admitted row, the else branch blanks every side label and disables every
                // button rather than showing zeros.
                if (_flag)
                {
                    // Dividing only when lots are positive avoids a division by zero. A side with
                    // no lots keeps its average at 0.0, and the label below shows that zero
                    // through m_FormaParser.
                    if (totalSellLot > 0)
                    {
                        // The per-lot pip value is floored toward negative infinity, so -7 over 2
                        // lots gives -4, not -3.
                        totalSellPositionValue = (int)Math.Floor((double)totalSellPositionValue / (double)totalSellLot);
                        sellAverage = sellAverage / totalSellLot;
                        // Binary arithmetic can leave a mean such as 1.23449999999 just under
                        // 1.2345. Adding 0.00000001 with m_DecimalDegit 4 gives 12345.0000999
                        // after scaling; truncation keeps 12345, and dividing back gives 1.2345.
                        // Without the nudge, truncation would drop it to 1.2344.
                        sellAverage = Math.Truncate((sellAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                    }

                    if (totalBuyLot > 0)
                    {
                        totalBuyPositionValue = (int)Math.Floor((double)totalBuyPositionValue / (double)totalBuyLot);
                        buyAverage = buyAverage / totalBuyLot;
                        buyAverage = Math.Truncate((buyAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                    }

                    if (totalSellLot != 0)
                    {
                        // A non-zero lot count goes through double so it can take the
                        // Const.AMOUNT_PARSE numeric format in the invariant culture, which gives
                        // the same text whatever the machine's culture. Zero is shown as plain
                        // "0".
                        lbSellLot.Text = double.Parse(totalSellLot.ToString()).ToString(Const.AMOUNT_PARSE,CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        lbSellLot.Text = totalSellLot.ToString();
                    }

                    // m_FormaParser is used as a composite format string with the average as its
                    // only argument.
                    lbSellAverage.Text = string.Format(m_FormaParser, sellAverage);

                    if (totalSellLot != 0)
                    {
                        if (ctr_Streaming != null)
                        {
                            // Sell pips are the average minus the current ask, scaled by
                            // 10^m_DecimalDegit and rounded. With an average of 110.25, an ask of
                            // 110.20 and two decimals, this gives 5. Math.Round without a mode
                            // sends halves to the even neighbour, so 2.5 shows as 2.
                            double _sellPip = Math.Round((sellAverage - ctr_Streaming.AskRate) * Math.Pow(10, m_DecimalDegit));
                            lbSellPip.Text = _sellPip.ToString().ExGetCoraTempFJ();
                        }

                    }
                    else
                    {
                        // No sell position: the placeholder (not coloured below).
                        lbSellPip.Text = Const.HYPHEN;
                    }

                    // Colour is derived from the label text, not from _sellPip, so it also applies
                    // to stale text left when ctr_Streaming is null.
                    // The text is the pips or the no-position placeholder (Const.HYPHEN / HYPHEN_FREE),
                    // which is not a number and keeps the label's colour.
                    decimal _pipSell;
                    if (decimal.TryParse(lbSellPip.Text, out _pipSell))
                    {
                        if (_pipSell < 0)
                        {
                            lbSellPip.ForeColor = minusValueTextColor;
                        }
                        else if (_pipSell == 0)
                        {
                            lbSellPip.ForeColor = zeroValueTextColor;
                        }
                        else
                        {
                            lbSellPip.ForeColor = plusValueTextColor;
                        }
                    }

                    // The profit/loss label uses the same rule as the lot label: formatted when
                    // non-zero, plain "0" otherwise.
                    if (totalSellPositionTotalValue != 0)
                    {
                        lbSellProfitOrLoss.Text = double.Parse(totalSellPositionTotalValue.ToString()).ToString(Const.AMOUNT_PARSE,CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        lbSellProfitOrLoss.Text = totalSellPositionTotalValue.ToString();
                    }

                    // Unlike the pip label, this colour comes from the integer sum itself, so it
                    // is reset on every call, including to zeroValueTextColor for 0.
                    if (totalSellPositionTotalValue < 0)
                    {
                        lbSellProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (totalSellPositionTotalValue == 0)
                    {
                        lbSellProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbSellProfitOrLoss.ForeColor = plusValueTextColor;
                    }

                    if (totalBuyLot != 0)
                    {
                        // Buy lots follow the same formatting as sell lots above.
                        lbBuyLot.Text = double.Parse(totalBuyLot.ToString()).ToString(Const.AMOUNT_PARSE,CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        lbBuyLot.Text = totalBuyLot.ToString();
                    }

                    lbBuyAverage.Text = string.Format(m_FormaParser, buyAverage);

                    if (totalBuyLot != 0)
                    {
                        if (ctr_Streaming != null)
                        {
                            // Buy pips are the current bid minus the average, the reverse of the
                            // sell formula. A bid of 110.30 over an average of 110.25 with two
                            // decimals gives 5.
                            double _buyPip = Math.Round((ctr_Streaming.BidRate - buyAverage) * Math.Pow(10, m_DecimalDegit));
                            lbBuyPip.Text = _buyPip.ToString().ExGetCoraTempFJ();
                        }

                    }
                    else
                    {
                        lbBuyPip.Text = Const.HYPHEN;
                    }

                    // The text is the pips or the no-position placeholder (Const.HYPHEN / HYPHEN_FREE),
                    // which is not a number and keeps the label's colour.
                    decimal _pipBuy;
                    if (decimal.TryParse(lbBuyPip.Text, out _pipBuy))
                    {
                        if (_pipBuy < 0)
                        {
                            lbBuyPip.ForeColor = minusValueTextColor;
                        }
                        else if (_pipBuy == 0)
                        {
                            lbBuyPip.ForeColor = zeroValueTextColor;
                        }
                        else
                        {
                            lbBuyPip.ForeColor = plusValueTextColor;
                        }
                    }

                    // Buy profit/loss mirrors the sell side: formatted when non-zero, coloured by
                    // sign.
                    if (totalBuyPositionTotalValue != 0)
                    {
                        lbBuyProfitOrLoss.Text = double.Parse(totalBuyPositionTotalValue.ToString()).ToString(Const.AMOUNT_PARSE,CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        lbBuyProfitOrLoss.Text = totalBuyPositionTotalValue.ToString();
                    }

                    if (totalBuyPositionTotalValue < 0)
                    {
                        lbBuyProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (totalBuyPositionTotalValue == 0)
                    {
                        lbBuyProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbBuyProfitOrLoss.ForeColor = plusValueTextColor;
                    }

                    //一括決済
                    if (QuickOrderSetting.Instance().SetOrderSubID == 1)
                    {
                        btnAllSettleOrder.Enabled = true;
                    }
                    else
                    {
                        btnAllSettleOrder.Enabled = false;
                    }

                    //売り決済
                    if (totalSellLot > 0)
                    {
                        btnSellSettleOrder.Enabled = true;
                        btnSellDoten.Enabled = true;
                        btnSellDoten.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        btnSellSettleOrder.Enabled = false;
                        btnSellDoten.Enabled = false;
                        btnSellDoten.BackColor = System.Drawing.Color.YellowGreen;
                    }

                    //買い決済
                    if (totalBuyLot > 0)
                    {
                        btnBuySettleOrder.Enabled = true;
                        btnBuyDoten.Enabled = true;
                        btnBuyDoten.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        btnBuySettleOrder.Enabled = false;
                        btnBuyDoten.Enabled = false;
                        btnBuyDoten.BackColor = System.Drawing.Color.YellowGreen;
                    }
                }
                else
                {
                    // Labels are blanked to empty strings rather than "0", and their colours are
                    // left as they were.
                    this.lbBuyAverage.Text = "";
                    this.lbBuyLot.Text = "";
                    this.lbBuyPip.Text = "";
                    this.lbBuyProfitOrLoss.Text = "";
                    this.lbSellAverage.Text = "";
                    this.lbSellLot.Text = "";
                    this.lbSellPip.Text = "";
                    this.lbSellProfitOrLoss.Text = "";

                    //一括決済
                    this.btnAllSettleOrder.Enabled = false;

                    //銘柄売り決済
                    this.btnSellSettleOrder.Enabled = false;

                    //銘柄買い決済
                    this.btnBuySettleOrder.Enabled = false;

                    //買いドテン
                    this.btnBuyDoten.Enabled = false;
                    this.btnBuyDoten.BackColor = System.Drawing.Color.YellowGreen;

                    //売りドテン
                    this.btnSellDoten.Enabled = false;
                    this.btnSellDoten.BackColor = System.Drawing.Color.YellowGreen;
                }
            }

            // This runs outside the null check, so it executes on every call. It sums
            // TotalProfitLoss from both sides and shows the raw integer, without the formatting
            // applied to the side labels.
            int totalValue;
            totalValue = totalSellPositionTotalValue + totalBuyPositionTotalValue;
            totalLabel.Text = string.Format("Total: {0}pips", totalValue);
            if (totalValue < 0)
            {
                totalLabel.ForeColor = minusValueTextColor;
            }
            else if (totalValue == 0)
            {
                totalLabel.ForeColor = zeroValueTextColor;
            }
            else
            {
                totalLabel.ForeColor = plusValueTextColor;
            }
        }

        /// <summary>
        /// ポジション情報更新(Stringのみ)
        /// </summary>
        private void UpdatePanelRatePush(PositionSearch[] lstPosition)
        {
            // Totals here come only from the entries of the pushed array that pass the symbol and
            // summary filters, not from lstPositionStore, so an admitted position missing from
            // this push is not counted. No button is touched. If the array is null or nothing
            // matches, _flag stays false and no label, colour or stored entry changes, the total
            // label included.
            bool _flag = false;
            int totalSellLot = 0;
            double sellAverage = 0.0;
            int totalSellPositionValue = 0;
            int totalSellPositionTotalValue = 0;
            int totalBuyLot = 0;
            double buyAverage = 0.0;
            int totalBuyPositionValue = 0;
            int totalBuyPositionTotalValue = 0;

            if (lstPosition != null)
            {
                for (int i = 0; i < lstPosition.Length; i++)
                {
                    // Uses the same symbol and summaryType filters as InitPanel, so both methods
                    // admit the same kinds of rows.
                    if (m_SymbolCode == lstPosition[i].SymbolCode)
                    {
                        if (summaryType == 0)
                        {
                            _flag = true;
                            // Each stored entry with the same PositionId is replaced at its own
                            // index, which keeps the list order. The loop does not stop at the
                            // first match, and a pushed id that is not stored is counted in the
                            // totals but not added.
                            for (int j = 0; j < lstPositionStore.Count; j++)
                            {
                                if (lstPosition[i].PositionId.Equals(lstPositionStore[j].PositionId))
                                {
                                    lstPositionStore.RemoveAt(j);
                                    lstPositionStore.Insert(j, lstPosition[i]);
                                }
                            }

                            // Buy is recognised by Side equal to "1" rather than Const.SIDE_BUY;
                            // every other Side counts as sell.
                            if (lstPosition[i].Side == 1.ToString())
                            {
                                totalBuyLot += int.Parse(lstPosition[i].ExitPossibleQty);
                                totalBuyPositionValue += (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
                                totalBuyPositionTotalValue += int.Parse(lstPosition[i].TotalProfitLoss);

                                buyAverage += (double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty));
                            }
                            else
                            {
                                totalSellLot += int.Parse(lstPosition[i].ExitPossibleQty);
                                totalSellPositionValue += (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
                                totalSellPositionTotalValue += int.Parse(lstPosition[i].TotalProfitLoss);

                                sellAverage += (double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty));
                            }
                        }
                        else if (lstPosition[i].PositionLockStatus == 2.ToString())
                        {
                            _flag = true;
                            // Same in-place replacement as the summaryType 0 branch, limited to
                            // rows whose lock status is "2".
                            for (int j = 0; j < lstPositionStore.Count; j++)
                            {
                                if (lstPosition[i].PositionId.Equals(lstPositionStore[j].PositionId))
                                {
                                    lstPositionStore.RemoveAt(j);
                                    lstPositionStore.Insert(j, lstPosition[i]);
                                }
                            }

                            if (lstPosition[i].Side == 1.ToString())
                            {
                                totalBuyLot += int.Parse(lstPosition[i].ExitPossibleQty);
                                totalBuyPositionValue += (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
                                totalBuyPositionTotalValue += int.Parse(lstPosition[i].TotalProfitLoss);

                                buyAverage += (double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty));
                            }
                            else
                            {
                                totalSellLot += int.Parse(lstPosition[i].ExitPossibleQty);
                                totalSellPositionValue += (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
                                totalSellPositionTotalValue += int.Parse(lstPosition[i].TotalProfitLoss);

                                sellAverage += (double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty));
                            }
                        }
                    }
                }
            }

            if (_flag)
            {
                // Same zero-lot guards, floor and truncation nudge as in InitPanel, so equal
                // inputs give equal averages in both methods.
                if (totalSellLot > 0)
                {
                    totalSellPositionValue = (int)Math.Floor((double)totalSellPositionValue / (double)totalSellLot);
                    sellAverage = sellAverage / totalSellLot;
                    sellAverage = Math.Truncate((sellAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                }
                if (totalBuyLot > 0)
                {
                    totalBuyPositionValue = (int)Math.Floor((double)totalBuyPositionValue / (double)totalBuyLot);
                    buyAverage = buyAverage / totalBuyLot;
                    buyAverage = Math.Truncate((buyAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                }

                // Lots pass through ExGetCoraTempFJ here instead of the Const.AMOUNT_PARSE format
                // that InitPanel uses; zero is still plain "0".
                lbSellLot.Text = totalSellLot != 0 ? totalSellLot.ToString().ExGetCoraTempFJ() : totalSellLot.ToString();
                lbSellAverage.Text = string.Format(m_FormaParser, sellAverage);

                if (totalSellLot != 0)
                {
                    if (ctr_Streaming != null)
                    {
                        // Same ask-based formula as InitPanel. With ctr_Streaming null, the label
                        // keeps whatever pips text it already had.
                        double _sellPip = Math.Round((sellAverage - ctr_Streaming.AskRate) * Math.Pow(10, m_DecimalDegit));
                        lbSellPip.Text = _sellPip.ToString().ExGetCoraTempFJ();
                    }
                }
                else
                {
                    lbSellPip.Text = Const.HYPHEN;
                }

                // The text is the pips or the no-position placeholder (Const.HYPHEN / HYPHEN_FREE),
                // which is not a number and keeps the label's colour.
                decimal _pipSell;
                if (decimal.TryParse(lbSellPip.Text, out _pipSell))
                {
                    if (_pipSell < 0)
                    {
                        lbSellPip.ForeColor = minusValueTextColor;
                    }
                    else if (_pipSell == 0)
                    {
                        lbSellPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbSellPip.ForeColor = plusValueTextColor;
                    }
                }

                // Profit/loss uses the same ExGetCoraTempFJ rule as the lot label, and its colour
                // is set from the integer sum below.
                lbSellProfitOrLoss.Text = totalSellPositionTotalValue != 0 ? totalSellPositionTotalValue.ToString().ExGetCoraTempFJ() : totalSellPositionTotalValue.ToString();

                if (totalSellPositionTotalValue < 0)
                {
                    lbSellProfitOrLoss.ForeColor = minusValueTextColor;
                }
                else if (totalSellPositionTotalValue == 0)
                {
                    lbSellProfitOrLoss.ForeColor = zeroValueTextColor;
                }
                else
                {
                    lbSellProfitOrLoss.ForeColor = plusValueTextColor;
                }

                // Buy lots follow the same ExGetCoraTempFJ rule as the sell lots above.
                lbBuyLot.Text = totalBuyLot != 0 ? totalBuyLot.ToString().ExGetCoraTempFJ() : totalBuyLot.ToString();
                lbBuyAverage.Text = string.Format(m_FormaParser, buyAverage);

                if (totalBuyLot != 0)
                {
                    if (ctr_Streaming != null)
                    {
                        // Same bid-based formula as InitPanel, so an equal bid and average give
                        // equal pips on either path.
                        double _buyPip = Math.Round((ctr_Streaming.BidRate - buyAverage) * Math.Pow(10, m_DecimalDegit));
                        lbBuyPip.Text = _buyPip.ToString().ExGetCoraTempFJ();
                    }
                }
                else
                {
                    lbBuyPip.Text = Const.HYPHEN;
                }

                // The text is the pips or the no-position placeholder (Const.HYPHEN / HYPHEN_FREE),
                // which is not a number and keeps the label's colour.
                decimal _pipBuy;
                if (decimal.TryParse(lbBuyPip.Text, out _pipBuy))
                {
                    if (_pipBuy < 0)
                    {
                        lbBuyPip.ForeColor = minusValueTextColor;
                    }
                    else if (_pipBuy == 0)
                    {
                        lbBuyPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbBuyPip.ForeColor = plusValueTextColor;
                    }
                }

                // Buy profit/loss mirrors the sell side.
                lbBuyProfitOrLoss.Text = totalBuyPositionTotalValue != 0 ? totalBuyPositionTotalValue.ToString().ExGetCoraTempFJ() : totalBuyPositionTotalValue.ToString();

                if (totalBuyPositionTotalValue < 0)
                {
                    lbBuyProfitOrLoss.ForeColor = minusValueTextColor;
                }
                else if (totalBuyPositionTotalValue == 0)
                {
                    lbBuyProfitOrLoss.ForeColor = zeroValueTextColor;
                }
                else
                {
                    lbBuyProfitOrLoss.ForeColor = plusValueTextColor;
                }

                // Unlike InitPanel, the total label is rewritten only inside the _flag branch, so
                // a push with no matching row leaves the previous total on screen.
                int totalValue;
                totalValue = totalSellPositionTotalValue + totalBuyPositionTotalValue;
                this.totalLabel.Text = string.Format("Total: {0}pips", totalValue);
                if (totalValue < 0)
                {
                    totalLabel.ForeColor = minusValueTextColor;
                }
                else if (totalValue == 0)
                {
                    totalLabel.ForeColor = zeroValueTextColor;
                }
                else
                {
                    totalLabel.ForeColor = plusValueTextColor;
                }
            }
        }

        /// <summary>
        /// ポジション情報プッシュ更新
        /// </summary>
        /// <param name="lstDelete">削除ポジション</param>
        /// <param name="lstUpdate">更新ポジション</param>
        /// <param name="lstInsert">新規ポジション</param>
        private void UpdatePanelPositionPush(PositionSearch[] lstDelete, PositionSearch[] lstUpdate, PositionSearch[] lstInsert)
        {
            // Changes lstPositionStore in three passes (deletes, then updates, then inserts) and
            // then rebuilds labels and buttons from the store alone. All three arrays are read
            // through Length, so callers pass empty arrays rather than null. The two side flags
            // choose which lot bar is highlighted, and _changeBackground records whether any pass
            // changed anything that highlights.
            bool _isSellLotChange = false;
            bool _isBuyLotChange = false;
            bool _changeBackground = false;
            // Each delete removes the first stored entry with that PositionId and breaks out at
            // once, so removing inside the index loop never skips an element. Ids that are not
            // stored are ignored.
            for (int j = 0; j < lstDelete.Length; j++)
            {
                //Delete
                for (int i = 0; i < lstPositionStore.Count; i++)
                {
                    if (lstDelete[j].PositionId.Equals(lstPositionStore[i].PositionId))
                    {
                        if (!_changeBackground)
                        {
                            _changeBackground = true;
                        }

                        // Side "2" highlights the sell bar; every other Side highlights the buy
                        // bar.
                        if (lstPositionStore[i].Side == 2.ToString())
                        {
                            _isSellLotChange = true;
                        }
                        else
                        {
                            _isBuyLotChange = true;
                        }

                        lstPositionStore.RemoveAt(i);

                        break;
                    }
                }
            }

            // Updates only replace entries already stored. An update for an id that is not stored
            // is dropped, so this pass can never add a position.
            for (int j = 0; j < lstUpdate.Length; j++)
            {
                for (int i = 0; i < lstPositionStore.Count; i++)
                {
                    if (lstUpdate[j].PositionId.Equals(lstPositionStore[i].PositionId))
                    {
                        // Only a change in the ExitPossibleQty string triggers a highlight. An
                        // update that changes only price or profit fields replaces the entry
                        // without flashing a bar.
                        if (lstPositionStore[i].ExitPossibleQty != lstUpdate[j].ExitPossibleQty)
                        {
                            if (lstPositionStore[i].Side == 2.ToString())
                            {
                                _isSellLotChange = true;
                            }
                            else
                            {
                                _isBuyLotChange = true;
                            }

                            if (!_changeBackground)
                            {
                                _changeBackground = true;
                            }
                        }

                        // Removing and inserting at the same index keeps the entry's position in
                        // the list, and the break keeps a single match per update.
                        lstPositionStore.RemoveAt(i);
                        lstPositionStore.Insert(i, lstUpdate[j]);

                        break;
                    }
                }
            }

            // Inserts are kept only for m_SymbolCode, and the lock status is not checked here; the
            // recount below applies summaryType. An entry is appended without looking for an
            // existing entry with the same PositionId.
            for (int j = 0; j < lstInsert.Length; j++)
            {
                if (lstInsert[j].SymbolCode.Equals(m_SymbolCode))
                {
                    lstPositionStore.Add(lstInsert[j]);
                    if (!_changeBackground)
                    {
                        _changeBackground = true;
                    }
                    // Uses the same side mapping as the delete and update passes: "2" is sell,
                    // anything else buy.
                    if (lstInsert[j].Side == 2.ToString())
                    {
                        _isSellLotChange = true;
                    }
                    else
                    {
                        _isBuyLotChange = true;
                    }
                }
            }

            //背景色を変更
            if (_changeBackground)
            {
                // Both flags are passed in one call, so a side whose flag is false gets its bar
                // reset to the default colour in the same pass. The timer starts only after the
                // colours are set.
                UpdateSellBuyLotBackground(_isSellLotChange, _isBuyLotChange);
                changeBackgroundTimer.Start();
            }

            // An empty store needs no recount: every label, the total label included, is blanked
            // and every button disabled.
            if (lstPositionStore.Count == 0)
            {
                lbBuyProfitOrLoss.Text = lbBuyLot.Text = lbBuyAverage.Text = lbBuyPip.Text = string.Empty;
                lbSellProfitOrLoss.Text = lbSellLot.Text = lbSellAverage.Text = lbSellPip.Text = totalLabel.Text = string.Empty;

                btnAllSettleOrder.Enabled = btnSellSettleOrder.Enabled = btnBuySettleOrder.Enabled = false;

                btnBuyDoten.Enabled = false;
                btnBuyDoten.BackColor = System.Drawing.Color.YellowGreen;
                btnSellDoten.Enabled = false;
                btnSellDoten.BackColor = System.Drawing.Color.YellowGreen;
            }
            else
            {
                bool _flag = false;
                int totalSellLot = 0;
                double sellAverage = 0.0;
                int totalSellPositionValue = 0;
                int totalSellPositionTotalValue = 0;
                int totalBuyLot = 0;
                double buyAverage = 0.0;
                int totalBuyPositionValue = 0;
                int totalBuyPositionTotalValue = 0;

                // Recounts only what is in the store, using the same symbol and summaryType
                // filters as InitPanel. Inserted entries that fail the lock-status test stay
                // stored but are not counted.
                for (int i = 0; i < lstPositionStore.Count; i++)
                {
                    if (m_SymbolCode == lstPositionStore[i].SymbolCode)
                    {
                        if (summaryType == 0)
                        {
                            _flag = true;
                            // Buy is Side "1", as in UpdatePanelRatePush; every other Side counts
                            // as sell.
                            if (lstPositionStore[i].Side == 1.ToString())
                            {
                                totalBuyLot += int.Parse(lstPositionStore[i].ExitPossibleQty);
                                totalBuyPositionValue += (int)(decimal.Parse(lstPositionStore[i].PipProfitLoss) * decimal.Parse(lstPositionStore[i].ExitPossibleQty));
                                totalBuyPositionTotalValue += int.Parse(lstPositionStore[i].TotalProfitLoss);

                                buyAverage += (double.Parse(lstPositionStore[i].ExecPrice) * double.Parse(lstPositionStore[i].ExitPossibleQty));
                            }
                            else
                            {
                                totalSellLot += int.Parse(lstPositionStore[i].ExitPossibleQty);
                                totalSellPositionValue += (int)(decimal.Parse(lstPositionStore[i].PipProfitLoss) * decimal.Parse(lstPositionStore[i].ExitPossibleQty));
                                totalSellPositionTotalValue += int.Parse(lstPositionStore[i].TotalProfitLoss);

                                sellAverage += (double.Parse(lstPositionStore[i].ExecPrice) * double.Parse(lstPositionStore[i].ExitPossibleQty));
                            }
                        }
                        else
                        {
                            if (lstPositionStore[i].PositionLockStatus == 2.ToString())
                            {
                                _flag = true;
                                if (lstPositionStore[i].Side == 1.ToString())
                                {
                                    totalBuyLot += int.Parse(lstPositionStore[i].ExitPossibleQty);
                                    totalBuyPositionValue += (int)(decimal.Parse(lstPositionStore[i].PipProfitLoss) * decimal.Parse(lstPositionStore[i].ExitPossibleQty));
                                    totalBuyPositionTotalValue += int.Parse(lstPositionStore[i].TotalProfitLoss);

                                    buyAverage += (double.Parse(lstPositionStore[i].ExecPrice) * double.Parse(lstPositionStore[i].ExitPossibleQty));
                                }
                                else
                                {
                                    totalSellLot += int.Parse(lstPositionStore[i].ExitPossibleQty);
                                    totalSellPositionValue += (int)(decimal.Parse(lstPositionStore[i].PipProfitLoss) * decimal.Parse(lstPositionStore[i].ExitPossibleQty));
                                    totalSellPositionTotalValue += int.Parse(lstPositionStore[i].TotalProfitLoss);

                                    sellAverage += (double.Parse(lstPositionStore[i].ExecPrice) * double.Parse(lstPositionStore[i].ExitPossibleQty));
                                }
                            }
                        }
                    }
                }

                // The division and truncation steps match the other two methods: floor for the
                // per-lot pip value, plus the 0.00000001 nudge before truncating the averages.
                if (_flag)
                {
                    if (totalSellLot > 0)
                    {
                        totalSellPositionValue = (int)Math.Floor((double)totalSellPositionValue / (double)totalSellLot);
                        sellAverage = sellAverage / totalSellLot;
                        sellAverage = Math.Truncate((sellAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                    }
                    if (totalBuyLot > 0)
                    {
                        totalBuyPositionValue = (int)Math.Floor((double)totalBuyPositionValue / (double)totalBuyLot);
                        buyAverage = buyAverage / totalBuyLot;
                        buyAverage = Math.Truncate((buyAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                    }

                    // Lots use ExGetCoraTempFJ, as in UpdatePanelRatePush; zero is still plain
                    // "0".
                    if (totalSellLot != 0)
                    {
                        lbSellLot.Text = totalSellLot.ToString().ExGetCoraTempFJ();
                    }
                    else
                    {
                        lbSellLot.Text = totalSellLot.ToString();
                    }

                    lbSellAverage.Text = string.Format(m_FormaParser, sellAverage);

                    if (totalSellLot != 0)
                    {
                        if (ctr_Streaming != null)
                        {
                            // Same ask-based formula as the other two methods. With ctr_Streaming
                            // null, the sell pips label keeps its earlier text.
                            double _sellPip = Math.Round((sellAverage - ctr_Streaming.AskRate) * Math.Pow(10, m_DecimalDegit));
                            lbSellPip.Text = _sellPip.ToString().ExGetCoraTempFJ();
                        }
                    }
                    else
                    {
                        // After a push, a side with no lots shows Const.HYPHEN_FREE, while the
                        // other two methods show Const.HYPHEN.
                        lbSellPip.Text = Const.HYPHEN_FREE;
                    }

                    // The text is the pips or the no-position placeholder (Const.HYPHEN / HYPHEN_FREE),
                    // which is not a number and keeps the label's colour.
                    decimal _pipSell;
                    if (decimal.TryParse(lbSellPip.Text, out _pipSell))
                    {
                        if (_pipSell < 0)
                        {
                            lbSellPip.ForeColor = minusValueTextColor;
                        }
                        else if (_pipSell == 0)
                        {
                            lbSellPip.ForeColor = zeroValueTextColor;
                        }
                        else
                        {
                            lbSellPip.ForeColor = plusValueTextColor;
                        }
                    }

                    // Sell profit/loss: formatted through ExGetCoraTempFJ when non-zero, coloured
                    // by the sign of the integer sum.
                    if (totalSellPositionTotalValue != 0)
                    {
                        lbSellProfitOrLoss.Text = totalSellPositionTotalValue.ToString().ExGetCoraTempFJ();
                    }
                    else
                    {
                        lbSellProfitOrLoss.Text = totalSellPositionTotalValue.ToString();
                    }

                    if (totalSellPositionTotalValue < 0)
                    {
                        lbSellProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (totalSellPositionTotalValue == 0)
                    {
                        lbSellProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbSellProfitOrLoss.ForeColor = plusValueTextColor;
                    }

                    // Buy lots follow the same rule as sell lots.
                    if (totalBuyLot != 0)
                    {
                        lbBuyLot.Text = totalBuyLot.ToString().ExGetCoraTempFJ();
                    }
                    else
                    {
                        lbBuyLot.Text = totalBuyLot.ToString();
                    }

                    lbBuyAverage.Text = string.Format(m_FormaParser, buyAverage);

                    if (totalBuyLot != 0)
                    {
                        if (ctr_Streaming != null)
                        {
                            // Buy pips are bid − average, scaled and rounded the same way as in
                            // InitPanel, so the same rates show the same pips here.
                            double _buyPip = Math.Round((ctr_Streaming.BidRate - buyAverage) * Math.Pow(10, m_DecimalDegit));
                            lbBuyPip.Text = _buyPip.ToString().ExGetCoraTempFJ();
                        }

                    }
                    else
                    {
                        lbBuyPip.Text = Const.HYPHEN_FREE;
                    }

                    // The text is the pips or the no-position placeholder (Const.HYPHEN / HYPHEN_FREE),
                    // which is not a number and keeps the label's colour.
                    decimal _pipBuy;
                    if (decimal.TryParse(lbBuyPip.Text, out _pipBuy))
                    {
                        if (_pipBuy < 0)
                        {
                            lbBuyPip.ForeColor = minusValueTextColor;
                        }
                        else if (_pipBuy == 0)
                        {
                            lbBuyPip.ForeColor = zeroValueTextColor;
                        }
                        else
                        {
                            lbBuyPip.ForeColor = plusValueTextColor;
                        }
                    }

                    // Buy profit/loss mirrors the sell side.
                    if (totalBuyPositionTotalValue != 0)
                    {
                        lbBuyProfitOrLoss.Text = totalBuyPositionTotalValue.ToString().ExGetCoraTempFJ();
                    }
                    else
                    {
                        lbBuyProfitOrLoss.Text = totalBuyPositionTotalValue.ToString();
                    }

                    if (totalBuyPositionTotalValue < 0)
                    {
                        lbBuyProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (totalBuyPositionTotalValue == 0)
                    {
                        lbBuyProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        lbBuyProfitOrLoss.ForeColor = plusValueTextColor;
                    }

                    // Unlike InitPanel, all-settle is also disabled when both sides total zero
                    // lots, for example when every admitted entry has ExitPossibleQty "0", even if
                    // SetOrderSubID is 1.
                    if ((totalSellLot == 0 && totalBuyLot == 0))
                    {
                        //一括決済
                        btnAllSettleOrder.Enabled = false;

                        //売り決済
                        btnSellSettleOrder.Enabled = false;

                        //買い決済
                        btnBuySettleOrder.Enabled = false;

                        //買いドテン
                        btnBuyDoten.Enabled = false;
                        btnBuyDoten.BackColor = System.Drawing.Color.YellowGreen;

                        //売りドテン
                        btnSellDoten.Enabled = false;
                        btnSellDoten.BackColor = System.Drawing.Color.YellowGreen;
                    }
                    else
                    {

                        //一括決済
                        if (QuickOrderSetting.Instance().SetOrderSubID == 1)
                        {
                            btnAllSettleOrder.Enabled = true;
                        }
                        else
                        {
                            btnAllSettleOrder.Enabled = false;
                        }
                        //売り決済
                        if (totalSellLot > 0)
                        {
                            btnSellSettleOrder.Enabled = true;
                            btnSellDoten.Enabled = true;
                            btnSellDoten.BackColor = System.Drawing.Color.Yellow;
                        }
                        else
                        {
                            btnSellSettleOrder.Enabled = false;
                            btnSellDoten.Enabled = false;
                            btnSellDoten.BackColor = System.Drawing.Color.YellowGreen;
                        }

                        //買い決済
                        if (totalBuyLot > 0)
                        {
                            btnBuySettleOrder.Enabled = true;
                            btnBuyDoten.Enabled = true;
                            btnBuyDoten.BackColor = System.Drawing.Color.Yellow;
                        }
                        else
                        {
                            btnBuySettleOrder.Enabled = false;
                            btnBuyDoten.Enabled = false;
                            btnBuyDoten.BackColor = System.Drawing.Color.YellowGreen;
                        }
                    }

                    // The total is rewritten here only when some stored entry passed the filters.
                    // Both clearing paths blank it instead.
                    int totalValue;
                    totalValue = totalSellPositionTotalValue + totalBuyPositionTotalValue;
                    totalLabel.Text = string.Format("Total: {0}pips", totalValue);
                    if (totalValue < 0)
                    {
                        totalLabel.ForeColor = minusValueTextColor;
                    }
                    else if (totalValue == 0)
                    {
                        totalLabel.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        totalLabel.ForeColor = plusValueTextColor;
                    }
                }
                else
                {
                    // The store is not empty but no entry passed the filters, for example a
                    // non-zero summaryType with no entry at lock status "2". The panel is cleared
                    // exactly as for an empty store.
                    lbBuyLot.Text = lbBuyPip.Text = lbBuyProfitOrLoss.Text = lbBuyAverage.Text = string.Empty;
                    lbSellLot.Text = lbSellPip.Text = lbSellProfitOrLoss.Text = lbSellAverage.Text = totalLabel.Text = string.Empty;
                    btnAllSettleOrder.Enabled = btnBuySettleOrder.Enabled = btnSellSettleOrder.Enabled = false;

                    btnBuyDoten.Enabled = false;
                    btnBuyDoten.BackColor = System.Drawing.Color.YellowGreen;
                    btnSellDoten.Enabled = false;
                    btnSellDoten.BackColor = System.Drawing.Color.YellowGreen;
                }
            }
        }

        /// <summary>
        /// 売買ポジション背景色
        /// </summary>
        /// <param name="isSellChange">売りに変化</param>
        /// <param name="isBuyChange">買いに変化</param>
        private void UpdateSellBuyLotBackground(bool isSellChange, bool isBuyChange)
        {
            // Looks only at the direct children of tlGrid. A MyPanelBar counts as the buy or sell
            // lot bar when its first child's Name equals lbBuyLot or lbSellLot, so moving those
            // labels to a different child index or container stops the highlight. Bars with no
            // children, or with any other first child, keep their colour.
            foreach (Control Con in tlGrid.Controls)
            {
                if (Con is Penguin.Controls.MyPanelBar)
                {
                    if (Con.Controls.Count > 0)
                    {

                        if (((Penguin.Controls.MyPanelBar)Con).Controls[0].Name == lbBuyLot.Name)
                        {
                            if (isBuyChange)
                            {
                                // The highlight colour is changeBackgroundColor; the caller starts
                                // changeBackgroundTimer right after this method returns.
                                Con.BackColor = this.changeBackgroundColor;
                            }
                            else
                            {
                                // A side without a change is put back to PanelBarDefault, read
                                // from a resource obtained through
                                // PenguinFactory.NewPenguinResource() each time a bar is reset.
                                Con.BackColor = PenguinFactory.NewPenguinResource().PanelBarDefault;
                            }
                        }
                        else if (((Penguin.Controls.MyPanelBar)Con).Controls[0].Name == lbSellLot.Name)
                        {
                            // The sell bar follows the same rule with isSellChange: highlight
                            // colour when set, default otherwise.
                            if (isSellChange)
                            {
                                Con.BackColor = this.changeBackgroundColor;
                            }
                            else
                            {
                                Con.BackColor = PenguinFactory.NewPenguinResource().PanelBarDefault;
                            }
                        }
                    }
                }
            }
        }


        #endregion
    }
}
