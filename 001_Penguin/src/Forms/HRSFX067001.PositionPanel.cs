/*
 * Keeps a per-symbol list of open positions for one order form (lstPositionStore) and turns it
 * into sell-side and buy-side summary figures on labels: lot total, average execution price, pip
 * distance to the streaming rate, profit/loss, and a combined total. Each figure is coloured by
 * its sign. InitPanel refills the store from the RawPosition singleton's search results.
 * UpdatePanelRatePush swaps pushed records into the store but computes totals from the pushed
 * array alone. UpdatePanelPositionPush applies delete, update and insert batches to the store,
 * highlights the changed lot cells through UpdateSellBuyLotBackground and changeBackgroundTimer,
 * then recomputes from the whole store. Every calculation keeps only m_SymbolCode and, when
 * summaryType is not 0, only positions whose lock status is CanSettleAndRetransact.
 */
namespace Penguin.Forms
{
    using Penguin.AppCode;
    using PositionLockStatus = Penguin.AppCode.Common.PositionLockStatus;
    using SideType = Penguin.AppCode.Common.SellBuyType;
    using Penguin.AppCode.Data.Collection;
    using Penguin.AppCode.Data.Setting;
    using Penguin.AppCode.Interface;
    using Penguin.Controls;
    using Penguin.Controls.HRSFX067000;
    using Penguin.Data;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class HRSFX067001 : OrderForm, IQuickOrder
    {
        /// <summary>
        /// Rebuilds lstPositionStore from the search results held by the RawPosition singleton and
        /// redraws every summary label and button from them. When PositiontSearchDtos is null the
        /// method does nothing, so the store, labels and buttons keep whatever the last call or
        /// push left. Quantities and amounts are read with int.Parse, decimal.Parse and
        /// double.Parse inside the loop. One malformed numeric string therefore throws before any
        /// label is written, leaving the store only partly refilled.
        /// </summary>
        private void InitPanel()
        {
            RawPosition rp = RawPosition.Instance();
            // Set once any result passes both the symbol filter and the summaryType filter; if
            // none do, the labels are blanked instead of showing zeros.
            bool bHaveRecord = false;

            // Per-side accumulators. dSellAverage first holds the sum of ExecPrice times
            // ExitPossibleQty and becomes an average only after the division further down; the lot
            // and profit/loss sums stay raw integer totals.
            int iSellLot = 0;
            double dSellAverage = 0;
            int iSellPipProfitOrLoss = 0;
            int iSellProfitOrLoss = 0;

            int iBuyLot = 0;
            double dBuyAverage = 0;
            int iBuyPipProfitOrLoss = 0;
            int iBuyProfitOrLoss = 0;

            if (rp.InitPositionSearchService.PositiontSearchDtos != null)
            {
                // Cleared only after the null check, so a missing result list never wipes the
                // store that the push handlers later match against.
                this.lstPositionStore.Clear();

                for (int i = 0; i < rp.InitPositionSearchService.PositiontSearchDtos.Count; i++)
                {
                    // Results for other symbols are skipped entirely: they enter neither the store
                    // nor the totals, which keeps the store limited to this form's m_SymbolCode.
                    if (m_SymbolCode == rp.InitPositionSearchService.PositiontSearchDtos[i].SymbolCode)
                    {
                        // 合算建玉損益選択時
                        if (summaryType == 0)
                        {
                            // With summaryType 0 every result for the symbol is stored and
                            // counted, whatever its lock status.
                            lstPositionStore.Add(rp.InitPositionSearchService.PositiontSearchDtos[i]);
                            bHaveRecord = true;
                            // Side arrives as text and is compared with the numeric value of
                            // SellBuyType.BUY rendered as a string; every other value, not only
                            // the sell code, falls into the sell totals.
                            if (rp.InitPositionSearchService.PositiontSearchDtos[i].Side == ((int)SideType.BUY).ToString())
                            {
                                // Lots are summed as integers, so a quantity text such as "1.5"
                                // makes int.Parse throw.
                                iBuyLot += int.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                                iBuyPipProfitOrLoss += (int)(decimal.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].PipProfitLoss) * decimal.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                                // Profit/loss is summed as whole numbers straight from
                                // TotalProfitLoss, with no weighting by quantity.
                                iBuyProfitOrLoss += int.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].TotalProfitLoss);
                                // Price weighted by quantity: for example 110.25 × 2 plus 110.30 ×
                                // 1 adds up to 330.80 towards a 3-lot side.
                                dBuyAverage += double.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice) * double.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                            }
                            else
                            {
                                iSellLot += int.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                                iSellPipProfitOrLoss += (int)(decimal.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].PipProfitLoss) * decimal.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                                iSellProfitOrLoss += int.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].TotalProfitLoss);
                                dSellAverage += double.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice) * double.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                            }
                        }
                        //ポジション一括決済選択時
                        else
                        {
                            // ポジションロック情報が｢ポジション決済再取引可能｣の場合のみ
                            if (rp.InitPositionSearchService.PositiontSearchDtos[i].PositionLockStatus == ((int)PositionLockStatus.CanSettleAndRetransact).ToString())
                            {
                                // Under any summaryType other than 0, only results whose lock
                                // status equals CanSettleAndRetransact reach the store. The others
                                // are dropped here, so a later rate push has no store entry to
                                // replace for them.
                                lstPositionStore.Add(rp.InitPositionSearchService.PositiontSearchDtos[i]);
                                bHaveRecord = true;
                                if (rp.InitPositionSearchService.PositiontSearchDtos[i].Side == ((int)SideType.BUY).ToString())
                                {
                                    iBuyLot += int.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                                    iBuyPipProfitOrLoss += (int)(decimal.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].PipProfitLoss) * decimal.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                                    iBuyProfitOrLoss += int.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].TotalProfitLoss);
                                    dBuyAverage += double.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice) * double.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                                }
                                else
                                {
                                    iSellLot += int.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                                    iSellPipProfitOrLoss += (int)(decimal.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].PipProfitLoss) * decimal.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty));
                                    iSellProfitOrLoss += int.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].TotalProfitLoss);
                                    dSellAverage += double.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice) * double.Parse(rp.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty);
                                }
                            }
                        }
                    }
                }

                // Either every figure is filled from the totals or, in the else branch, every
                // figure is blanked; there is no partial state.
                if (bHaveRecord == true)
                {
                    // The guard keeps a side with no lots from dividing by zero. That side's
                    // average stays 0 and is still printed through the average label's format.
                    if (iSellLot > 0)
                    {
                        iSellPipProfitOrLoss = (int)Math.Floor((double)iSellPipProfitOrLoss / iSellLot);
                        // The weighted sum divided by the lot total gives the average execution
                        // price, e.g. 330.80 / 3 = 110.2666…
                        dSellAverage = dSellAverage / iSellLot;
                        // The average is cut, not rounded, to m_DecimalDegit decimals: with 3
                        // digits, 110.2666… × 1000 = 110266.6… truncates to 110266, giving
                        // 110.266. The added 0.00000001 lifts values that binary floating point
                        // holds just below an exact step. For example, 0.29 × 100 evaluates to
                        // 28.999999999999996 and would truncate to 28, while (0.29 + 0.00000001) ×
                        // 100 truncates to 29.
                        dSellAverage = Math.Truncate((dSellAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                    }

                    // The buy side goes through the same guard and truncation; a form holding only
                    // sells leaves the buy average at 0.
                    if (iBuyLot > 0)
                    {
                        iBuyPipProfitOrLoss = (int)Math.Floor((double)iBuyPipProfitOrLoss / iBuyLot);
                        dBuyAverage = dBuyAverage / iBuyLot;
                        dBuyAverage = Math.Truncate((dBuyAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                    }

                    if (iSellLot != 0)
                    {
                        // A non-zero lot total is passed through double so that
                        // OUTPUT_FORMAT_NUMBER can format it with the invariant culture; zero
                        // skips the format and shows the plain integer text "0".
                        this.lbSellLot.Text = double.Parse(iSellLot.ToString()).ToString(InfoMessage.OUTPUT_FORMAT_NUMBER, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        this.lbSellLot.Text = iSellLot.ToString();
                    }

                    // m_FormaParser is a composite format string for string.Format, so a side with
                    // no lots shows its 0 average in the same price layout.
                    this.lbSellAverage.Text = string.Format(m_FormaParser, dSellAverage);

                    if (iSellLot != 0)
                    {
                        if (ctr_Streaming != null)
                        {
                            // The sell pip distance is (average − AskRate) scaled by 10 to the
                            // power m_DecimalDegit, then rounded half to even, the default of
                            // Math.Round. With 3 digits, an average of 110.266 and an ask of
                            // 110.250 give 0.016 × 1000 = 16; a scaled value of 15.9999… from
                            // floating error still rounds to 16. If ctr_Streaming is null the
                            // label keeps its previous text.
                            double calPipSell = Math.Round((dSellAverage - ctr_Streaming.AskRate) * Math.Pow(10, m_DecimalDegit));
                            this.lbSellPip.Text = calPipSell.ToString().ToCalculate();
                        }
                    }
                    else
                    {
                        // A side without lots shows VALUE_NO_TRADING here; the two push handlers
                        // use other VALUE_NO_TRADING constants for the same case.
                        this.lbSellPip.Text = InfoMessage.VALUE_NO_TRADING;
                    }

                    // The label text is parsed back into a decimal to choose its colour.
                    // The no-position text (InfoMessage.VALUE_NO_TRADING…) is not a number and keeps the
                    // label's colour.
                    Decimal sellpip;
                    if (Decimal.TryParse(lbSellPip.Text, out sellpip))
                    {
                        if (sellpip < 0)
                        {
                            this.lbSellPip.ForeColor = minusValueTextColor;
                        }
                        else if (sellpip == 0)
                        {
                            this.lbSellPip.ForeColor = zeroValueTextColor;
                        }
                        else
                        {
                            this.lbSellPip.ForeColor = plusValueTextColor;
                        }
                    }


                    // Same zero/non-zero formatting split as the lot label.
                    if (iSellProfitOrLoss != 0)
                    {
                        this.lbSellProfitOrLoss.Text = double.Parse(iSellProfitOrLoss.ToString()).ToString(InfoMessage.OUTPUT_FORMAT_NUMBER, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        this.lbSellProfitOrLoss.Text = iSellProfitOrLoss.ToString();
                    }

                    // The colour follows the sign of the integer total: below zero, zero and above
                    // zero map to the minus, zero and plus text colours.
                    if (iSellProfitOrLoss < 0)
                    {
                        this.lbSellProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (iSellProfitOrLoss == 0)
                    {
                        this.lbSellProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        this.lbSellProfitOrLoss.ForeColor = plusValueTextColor;
                    }

                    // The buy lot label follows the same zero/non-zero split as the sell lot
                    // label.
                    if (iBuyLot != 0)
                    {
                        this.lbBuyLot.Text = double.Parse(iBuyLot.ToString()).ToString(InfoMessage.OUTPUT_FORMAT_NUMBER, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        this.lbBuyLot.Text = iBuyLot.ToString();
                    }

                    // Same price layout as the sell average.
                    this.lbBuyAverage.Text = string.Format(m_FormaParser, dBuyAverage);

                    if (iBuyLot != 0)
                    {
                        if (ctr_Streaming != null)
                        {
                            // The buy distance runs the other way, BidRate − average. With 3
                            // digits, an average of 110.266 and a bid of 110.300 give 0.034 × 1000
                            // = 34. A positive sell figure therefore means the average is above
                            // the ask; a positive buy figure means the bid is above the average.
                            double calPipBuy = Math.Round((ctr_Streaming.BidRate - dBuyAverage) * Math.Pow(10, m_DecimalDegit));
                            this.lbBuyPip.Text = calPipBuy.ToString().ToCalculate();
                        }
                    }
                    else
                    {
                        this.lbBuyPip.Text = InfoMessage.VALUE_NO_TRADING;
                    }

                    // The no-position text (InfoMessage.VALUE_NO_TRADING…) is not a number and keeps the
                    // label's colour.
                    Decimal buypip;
                    if (Decimal.TryParse(lbBuyPip.Text, out buypip))
                    {
                        if (buypip < 0)
                        {
                            this.lbBuyPip.ForeColor = minusValueTextColor;
                        }
                        else if (buypip == 0)
                        {
                            this.lbBuyPip.ForeColor = zeroValueTextColor;
                        }
                        else
                        {
                            this.lbBuyPip.ForeColor = plusValueTextColor;
                        }
                    }

                    // Buy profit/loss is formatted and coloured exactly as on the sell side.
                    if (iBuyProfitOrLoss != 0)
                    {
                        this.lbBuyProfitOrLoss.Text = double.Parse(iBuyProfitOrLoss.ToString()).ToString(InfoMessage.OUTPUT_FORMAT_NUMBER, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        this.lbBuyProfitOrLoss.Text = iBuyProfitOrLoss.ToString();
                    }

                    if (iBuyProfitOrLoss < 0)
                    {
                        this.lbBuyProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (iBuyProfitOrLoss == 0)
                    {
                        this.lbBuyProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        this.lbBuyProfitOrLoss.ForeColor = plusValueTextColor;
                    }

                    //クイック成行処理
                    if (QuickOrderSetting.Instance().SetOrderSubID == 1)
                    {
                        btnAllSettleOrder.Enabled = true;
                    }
                    else
                    {
                        btnAllSettleOrder.Enabled = false;
                    }

                    //「決」ボタンを押下不可処理
                    if (iSellLot > 0)
                    {
                        // A side's settle and Doten buttons are enabled only when that side has at
                        // least one lot. Doten's BackColor is kept in step with Enabled: Yellow
                        // when enabled, YellowGreen when disabled.
                        this.btnSellSettleOrder.Enabled = true;
                        this.btnSellDoten.Enabled = true;
                        this.btnSellDoten.BackColor = Color.Yellow;
                    }
                    else
                    {
                        this.btnSellSettleOrder.Enabled = false;
                        this.btnSellDoten.Enabled = false;
                        this.btnSellDoten.BackColor = Color.YellowGreen;
                    }
                    // The buy side is decided independently, so a form holding only sells has its
                    // buy buttons disabled.
                    if (iBuyLot > 0)
                    {
                        this.btnBuySettleOrder.Enabled = true;
                        this.btnBuyDoten.Enabled = true;
                        this.btnBuyDoten.BackColor = Color.Yellow;
                    }
                    else
                    {
                        this.btnBuySettleOrder.Enabled = false;
                        this.btnBuyDoten.Enabled = false;
                        this.btnBuyDoten.BackColor = Color.YellowGreen;
                    }

                    // The grand total is the plain sum of the two side totals. Unlike the side
                    // labels, it is always formatted with OUTPUT_FORMAT_NUMBER, zero included.
                    int iProfitOrLoss = iSellProfitOrLoss + iBuyProfitOrLoss;
                    this.lblTotalProfitOrLoss.Text = double.Parse(iProfitOrLoss.ToString()).ToString(InfoMessage.OUTPUT_FORMAT_NUMBER, System.Globalization.CultureInfo.InvariantCulture);

                    if (iProfitOrLoss < 0)
                    {
                        this.lblTotalProfitOrLoss.ForeColor = minusValueTextColor;
                    }
                    else if (iProfitOrLoss == 0)
                    {
                        this.lblTotalProfitOrLoss.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        this.lblTotalProfitOrLoss.ForeColor = plusValueTextColor;
                    }
                }
                else
                {
                    // With no qualifying position, every figure is blanked and all five order
                    // buttons are disabled. Text colours are left as they were; the next non-empty
                    // redraw sets them again.
                    lbBuyAverage.Text = "";
                    lbBuyLot.Text = "";
                    lbBuyPip.Text = "";
                    lbBuyProfitOrLoss.Text = "";
                    lbSellAverage.Text = "";
                    lbSellLot.Text = "";
                    lbSellPip.Text = "";
                    lbSellProfitOrLoss.Text = "";
                    lblTotalProfitOrLoss.Text = "";
                    btnAllSettleOrder.Enabled = false;
                    this.btnSellSettleOrder.Enabled = false;
                    this.btnBuySettleOrder.Enabled = false;
                    this.btnBuyDoten.Enabled = false;
                    this.btnBuyDoten.BackColor = Color.YellowGreen;
                    this.btnSellDoten.Enabled = false;
                    this.btnSellDoten.BackColor = Color.YellowGreen;
                }
            }
        }

        /// <summary>
        /// Recomputes the summary from a rate push. Totals come only from the pushed array, not
        /// from lstPositionStore, so a stored position missing from this array counts for nothing
        /// in this pass. Matching store entries are swapped for the pushed records, and pushed
        /// positions with no store entry are counted but not added. Buttons are not touched. When
        /// the array is null or nothing passes the filters, the labels keep their previous content,
        /// since there is no blanking branch.
        /// </summary>
        private void UpdatePanelRatePush(PositionSearch[] lstPosition)
        {
            bool bHaveRecord = false;

            int iSellLot = 0;
            double dSellAverage = 0;
            int iSellPipProfitOrLoss = 0;
            int iSellProfitOrLoss = 0;

            int iBuyLot = 0;
            double dBuyAverage = 0;
            int iBuyPipProfitOrLoss = 0;
            int iBuyProfitOrLoss = 0;


            // A null push array skips the loop and, with bHaveRecord still false, leaves the panel
            // as it was.
            if (lstPosition != null)
            {
                for (int i = 0; i < lstPosition.Length; i++)
                {
                    if (m_SymbolCode == lstPosition[i].SymbolCode)
                    {
                        // 合算建玉損益選択時
                        if (summaryType == 0)
                        {
                            // bHaveRecord is set before the store lookup, so a matching record
                            // counts even when no store entry has its PositionId.
                            bHaveRecord = true;

                            // The scan has no break, so every store entry with this PositionId is
                            // replaced. RemoveAt followed by Insert at the same index keeps the
                            // store's order and Count, so j stays valid.
                            for (int j = 0; j < lstPositionStore.Count; j++)
                            {
                                if (lstPosition[i].PositionId.Equals(lstPositionStore[j].PositionId))
                                {
                                    lstPositionStore.RemoveAt(j);
                                    lstPositionStore.Insert(j, lstPosition[i]);
                                }
                            }

                            // Side test and accumulation are the same as in InitPanel, applied to
                            // the pushed record.
                            if (lstPosition[i].Side == ((int)SideType.BUY).ToString())
                            {
                                iBuyLot += int.Parse(lstPosition[i].ExitPossibleQty);
                                iBuyPipProfitOrLoss += (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
                                iBuyProfitOrLoss += int.Parse(lstPosition[i].TotalProfitLoss);
                                dBuyAverage += double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
                            }
                            else
                            {
                                iSellLot += int.Parse(lstPosition[i].ExitPossibleQty);
                                iSellPipProfitOrLoss += (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
                                iSellProfitOrLoss += int.Parse(lstPosition[i].TotalProfitLoss);
                                dSellAverage += double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
                            }
                        }
                        //ポジション一括決済選択時
                        else
                        {
                            // ポジションロック情報が｢ポジション決済再取引可能｣の場合のみ
                            if (lstPosition[i].PositionLockStatus == ((int)PositionLockStatus.CanSettleAndRetransact).ToString())
                            {
                                // Under other summaryType values a record replaces its store entry
                                // only when its lock status is CanSettleAndRetransact. A stored
                                // entry whose pushed status differs therefore keeps its older
                                // figures.
                                bHaveRecord = true;

                                for (int j = 0; j < lstPositionStore.Count; j++)
                                {
                                    if (lstPosition[i].PositionId.Equals(lstPositionStore[j].PositionId))
                                    {
                                        lstPositionStore.RemoveAt(j);
                                        lstPositionStore.Insert(j, lstPosition[i]);
                                    }
                                }

                                if (lstPosition[i].Side == ((int)SideType.BUY).ToString())
                                {
                                    iBuyLot += int.Parse(lstPosition[i].ExitPossibleQty);
                                    iBuyPipProfitOrLoss += (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
                                    iBuyProfitOrLoss += int.Parse(lstPosition[i].TotalProfitLoss);
                                    dBuyAverage += double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
                                }
                                else
                                {
                                    iSellLot += int.Parse(lstPosition[i].ExitPossibleQty);
                                    iSellPipProfitOrLoss += (int)(decimal.Parse(lstPosition[i].PipProfitLoss) * decimal.Parse(lstPosition[i].ExitPossibleQty));
                                    iSellProfitOrLoss += int.Parse(lstPosition[i].TotalProfitLoss);
                                    dSellAverage += double.Parse(lstPosition[i].ExecPrice) * double.Parse(lstPosition[i].ExitPossibleQty);
                                }
                            }
                        }
                    }
                }
            }

            // Without any qualifying pushed record nothing below runs.
            if (bHaveRecord == true)
            {
                // Averages use the same divide-then-truncate step as InitPanel, e.g. 110.2666…
                // becomes 110.266 with 3 digits.
                if (iSellLot > 0)
                {
                    iSellPipProfitOrLoss = (int)Math.Floor((double)iSellPipProfitOrLoss / iSellLot);
                    dSellAverage = dSellAverage / iSellLot;
                    dSellAverage = Math.Truncate((dSellAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                }

                if (iBuyLot > 0)
                {
                    iBuyPipProfitOrLoss = (int)Math.Floor((double)iBuyPipProfitOrLoss / iBuyLot);
                    dBuyAverage = dBuyAverage / iBuyLot;
                    dBuyAverage = Math.Truncate((dBuyAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                }

                if (iSellLot != 0)
                {
                    // Non-zero lot totals here go through the ToCalculate extension instead of the
                    // OUTPUT_FORMAT_NUMBER pattern InitPanel uses; zero stays plain "0".
                    this.lbSellLot.Text = iSellLot.ToString().ToCalculate();
                }
                else
                {
                    this.lbSellLot.Text = iSellLot.ToString();
                }

                this.lbSellAverage.Text = string.Format(m_FormaParser, dSellAverage);

                if (iSellLot != 0)
                {
                    if (ctr_Streaming != null)
                    {
                        // Same (average − AskRate) × 10^m_DecimalDegit rounding as InitPanel; a
                        // null ctr_Streaming leaves the old pip text.
                        double calPipSell = Math.Round((dSellAverage - ctr_Streaming.AskRate) * Math.Pow(10, m_DecimalDegit));
                        this.lbSellPip.Text = calPipSell.ToString().ToCalculate();
                    }
                }
                else
                {
                    // A side with no lots shows the VALUE_NO_TRADING_TRADESTATION text.
                    this.lbSellPip.Text = InfoMessage.VALUE_NO_TRADING_TRADESTATION;
                }

                // The no-position text (InfoMessage.VALUE_NO_TRADING…) is not a number and keeps the
                // label's colour.
                Decimal sellpip;
                if (Decimal.TryParse(lbSellPip.Text, out sellpip))
                {
                    if (sellpip < 0)
                    {
                        this.lbSellPip.ForeColor = minusValueTextColor;
                    }
                    else if (sellpip == 0)
                    {
                        this.lbSellPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        this.lbSellPip.ForeColor = plusValueTextColor;
                    }
                }

                if (iSellProfitOrLoss != 0)
                {
                    // Profit/loss text follows the same ToCalculate-or-plain split as the lot
                    // label.
                    this.lbSellProfitOrLoss.Text = iSellProfitOrLoss.ToString().ToCalculate();
                }
                else
                {
                    this.lbSellProfitOrLoss.Text = iSellProfitOrLoss.ToString();
                }

                if (iSellProfitOrLoss < 0)
                {
                    this.lbSellProfitOrLoss.ForeColor = minusValueTextColor;
                }
                else if (iSellProfitOrLoss == 0)
                {
                    this.lbSellProfitOrLoss.ForeColor = zeroValueTextColor;
                }
                else
                {
                    this.lbSellProfitOrLoss.ForeColor = plusValueTextColor;
                }

                if (iBuyLot != 0)
                {
                    this.lbBuyLot.Text = iBuyLot.ToString().ToCalculate();
                }
                else
                {
                    this.lbBuyLot.Text = iBuyLot.ToString();
                }

                this.lbBuyAverage.Text = string.Format(m_FormaParser, dBuyAverage);

                if (iBuyLot != 0)
                {
                    if (ctr_Streaming != null)
                    {
                        // Buy distance is BidRate − average, as in InitPanel: bid 110.300 over an
                        // average of 110.266 gives 34 with 3 digits.
                        double calPipBuy = Math.Round((ctr_Streaming.BidRate - dBuyAverage) * Math.Pow(10, m_DecimalDegit));
                        this.lbBuyPip.Text = calPipBuy.ToString().ToCalculate();
                    }
                }
                else
                {
                    // Without buy lots the pip label gets the same VALUE_NO_TRADING_TRADESTATION
                    // text as the sell side.
                    this.lbBuyPip.Text = InfoMessage.VALUE_NO_TRADING_TRADESTATION;
                }

                // The no-position text (InfoMessage.VALUE_NO_TRADING…) is not a number and keeps the
                // label's colour.
                Decimal buypip;
                if (Decimal.TryParse(lbBuyPip.Text, out buypip))
                {
                    if (buypip < 0)
                    {
                        this.lbBuyPip.ForeColor = minusValueTextColor;
                    }
                    else if (buypip == 0)
                    {
                        this.lbBuyPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        this.lbBuyPip.ForeColor = plusValueTextColor;
                    }
                }

                if (iBuyProfitOrLoss != 0)
                {
                    this.lbBuyProfitOrLoss.Text = iBuyProfitOrLoss.ToString().ToCalculate();
                }
                else
                {
                    this.lbBuyProfitOrLoss.Text = iBuyProfitOrLoss.ToString();
                }

                if (iBuyProfitOrLoss < 0)
                {
                    this.lbBuyProfitOrLoss.ForeColor = minusValueTextColor;
                }
                else if (iBuyProfitOrLoss == 0)
                {
                    this.lbBuyProfitOrLoss.ForeColor = zeroValueTextColor;
                }
                else
                {
                    this.lbBuyProfitOrLoss.ForeColor = plusValueTextColor;
                }

                int iProfitOrLoss = iSellProfitOrLoss + iBuyProfitOrLoss;
                // Here the grand total uses OUTPUT_FORMAT_NUMBER_3, zero included.
                this.lblTotalProfitOrLoss.Text = double.Parse(iProfitOrLoss.ToString()).ToString(InfoMessage.OUTPUT_FORMAT_NUMBER_3, System.Globalization.CultureInfo.InvariantCulture);

                if (iProfitOrLoss < 0)
                {
                    this.lblTotalProfitOrLoss.ForeColor = minusValueTextColor;
                }
                else if (iProfitOrLoss == 0)
                {
                    this.lblTotalProfitOrLoss.ForeColor = zeroValueTextColor;
                }
                else
                {
                    this.lblTotalProfitOrLoss.ForeColor = plusValueTextColor;
                }
            }
        }

        /// <summary>
        /// Applies a position push to lstPositionStore in the fixed order delete, update, insert,
        /// notes which sides changed, then recomputes every label and button from the whole store.
        /// All three arrays must be non-null, since each Length is read directly. Unlike
        /// UpdatePanelRatePush, the totals here cover every stored position, including ones absent
        /// from this push.
        /// </summary>
        private void UpdatePanelPositionPush(PositionSearch[] lstDelete, PositionSearch[] lstUpdate,
            PositionSearch[] lstInsert)
        {
            // isSelect records that the store changed in a way that should be highlighted;
            // isSellChange and isBuyChange say which side's lot cell to colour.
            bool isSelect = false;
            bool isSellChange = false;
            bool isBuyChange = false;

            // Each deleted PositionId removes at most one store entry, the first match, because of
            // the break. Ids not in the store are ignored and set no flag.
            for (int i = 0; i < lstDelete.Length; i++)
            {
                for (int j = 0; j < this.lstPositionStore.Count; j++)
                {
                    if (lstDelete[i].PositionId.Equals(this.lstPositionStore[j].PositionId))
                    {
                        if (!isSelect)
                        {
                            isSelect = true;
                        }

                        // Here the test is against SELL, so any side code other than SELL marks
                        // the buy side as changed.
                        if (this.lstPositionStore[j].Side == ((int)SideType.SELL).ToString())
                        {
                            isSellChange = true;
                        }
                        else
                        {
                            isBuyChange = true;
                        }

                        // Breaking right after RemoveAt also stops the scan before it walks over
                        // shifted indices.
                        this.lstPositionStore.RemoveAt(j);
                        break;
                    }
                }
            }

            for (int i = 0; i < lstUpdate.Length; i++)
            {
                for (int j = 0; j < lstPositionStore.Count; j++)
                {
                    if (lstUpdate[i].PositionId.Equals(lstPositionStore[j].PositionId))
                    {
                        // Quantities are compared as strings. For example, a stored "3" and a
                        // pushed "2" on a sell position light the sell cell, while an update that
                        // only moves profit or price figures is stored without any highlight.
                        string pozQtyStore = lstPositionStore[j].ExitPossibleQty;
                        string pozQtyUpdate = lstUpdate[i].ExitPossibleQty;

                        if (pozQtyStore != pozQtyUpdate)
                        {
                            if (lstPositionStore[j].Side == ((int)SideType.SELL).ToString())
                            {
                                isSellChange = true;
                            }
                            else
                            {
                                isBuyChange = true;
                            }

                            if (!isSelect)
                            {
                                isSelect = true;
                            }
                        }

                        // The pushed record replaces the stored one in place even when the
                        // quantity is unchanged, so the recompute below uses its newest figures.
                        this.lstPositionStore.RemoveAt(j);
                        this.lstPositionStore.Insert(j, lstUpdate[i]);
                        break;
                    }
                }
            }

            for (int i = 0; i < lstInsert.Length; i++)
            {
                // Only inserts for this form's symbol are stored, and lock status is not checked
                // here; the summaryType filter below decides whether they count. An inserted
                // PositionId already in the store is added as a second entry and counted twice.
                if (lstInsert[i].SymbolCode.Equals(this.m_SymbolCode))
                {
                    this.lstPositionStore.Add(lstInsert[i]);

                    if (!isSelect)
                    {
                        isSelect = true;
                    }

                    if (lstInsert[i].Side == ((int)SideType.SELL).ToString())
                    {
                        isSellChange = true;
                    }
                    else
                    {
                        isBuyChange = true;
                    }
                }
            }

            // Highlighting runs only after all three batches, so a push that both deletes a buy
            // and inserts a sell lights both cells together. changeBackgroundTimer is started
            // after the colours are applied.
            if (isSelect)
            {
                this.UpdateSellBuyLotBackground(isSellChange, isBuyChange);
                this.changeBackgroundTimer.Start();
            }

            // An empty store blanks the panel and returns before the totals are rebuilt; any
            // highlight set just above stays applied.
            if (lstPositionStore.Count == 0)
            {
                this.lbBuyLot.Text = string.Empty;
                this.lbBuyPip.Text = string.Empty;
                this.lbBuyProfitOrLoss.Text = string.Empty;
                this.lbBuyAverage.Text = string.Empty;
                this.lbSellLot.Text = string.Empty;
                this.lbSellPip.Text = string.Empty;
                this.lbSellProfitOrLoss.Text = string.Empty;
                this.lbSellAverage.Text = string.Empty;
                this.lblTotalProfitOrLoss.Text = string.Empty;

                this.btnAllSettleOrder.Enabled = false;
                this.btnBuySettleOrder.Enabled = false;
                this.btnSellSettleOrder.Enabled = false;
                this.btnBuyDoten.Enabled = false;
                this.btnBuyDoten.BackColor = Color.YellowGreen;
                this.btnSellDoten.Enabled = false;
                this.btnSellDoten.BackColor = Color.YellowGreen;
                return ;
            }

            // From here the totals are rebuilt from the whole store, with the same symbol and
            // summaryType filters as InitPanel.
            bool bHaveRecord = false;

            int iSellLot = 0;
            double dSellAverage = 0;
            int iSellPipProfitOrLoss = 0;
            int iSellProfitOrLoss = 0;

            int iBuyLot = 0;
            double dBuyAverage = 0;
            int iBuyPipProfitOrLoss = 0;
            int iBuyProfitOrLoss = 0;

            for (int i = 0; i < lstPositionStore.Count; i++)
            {
                if (m_SymbolCode == lstPositionStore[i].SymbolCode)
                {
                    // 合算建玉損益選択時
                    if (summaryType == 0)
                    {
                        bHaveRecord = true;

                        // The same side test as InitPanel: the BUY code goes into the buy totals,
                        // everything else into the sell totals.
                        if (lstPositionStore[i].Side == ((int)SideType.BUY).ToString())
                        {
                            iBuyLot += int.Parse(lstPositionStore[i].ExitPossibleQty);
                            iBuyPipProfitOrLoss += (int)(decimal.Parse(lstPositionStore[i].PipProfitLoss) * decimal.Parse(lstPositionStore[i].ExitPossibleQty));
                            iBuyProfitOrLoss += int.Parse(lstPositionStore[i].TotalProfitLoss);
                            dBuyAverage += double.Parse(lstPositionStore[i].ExecPrice) * double.Parse(lstPositionStore[i].ExitPossibleQty);
                        }
                        else
                        {
                            iSellLot += int.Parse(lstPositionStore[i].ExitPossibleQty);
                            iSellPipProfitOrLoss += (int)(decimal.Parse(lstPositionStore[i].PipProfitLoss) * decimal.Parse(lstPositionStore[i].ExitPossibleQty));
                            iSellProfitOrLoss += int.Parse(lstPositionStore[i].TotalProfitLoss);
                            dSellAverage += double.Parse(lstPositionStore[i].ExecPrice) * double.Parse(lstPositionStore[i].ExitPossibleQty);
                        }
                    }
                    //ポジション一括決済選択時
                    else
                    {
                        // ポジションロック情報が｢ポジション決済再取引可能｣の場合のみ
                        if (lstPositionStore[i].PositionLockStatus == ((int)PositionLockStatus.CanSettleAndRetransact).ToString())
                        {
                            // Under other summaryType values, stored entries without
                            // CanSettleAndRetransact lock status stay in the store but add
                            // nothing.
                            bHaveRecord = true;

                            if (lstPositionStore[i].Side == ((int)SideType.BUY).ToString())
                            {
                                iBuyLot += int.Parse(lstPositionStore[i].ExitPossibleQty);
                                iBuyPipProfitOrLoss += (int)(decimal.Parse(lstPositionStore[i].PipProfitLoss) * decimal.Parse(lstPositionStore[i].ExitPossibleQty));
                                iBuyProfitOrLoss += int.Parse(lstPositionStore[i].TotalProfitLoss);
                                dBuyAverage += double.Parse(lstPositionStore[i].ExecPrice) * double.Parse(lstPositionStore[i].ExitPossibleQty);
                            }
                            else
                            {
                                iSellLot += int.Parse(lstPositionStore[i].ExitPossibleQty);
                                iSellPipProfitOrLoss += (int)(decimal.Parse(lstPositionStore[i].PipProfitLoss) * decimal.Parse(lstPositionStore[i].ExitPossibleQty));
                                iSellProfitOrLoss += int.Parse(lstPositionStore[i].TotalProfitLoss);
                                dSellAverage += double.Parse(lstPositionStore[i].ExecPrice) * double.Parse(lstPositionStore[i].ExitPossibleQty);
                            }
                        }
                    }
                }
            }

            if (bHaveRecord == true)
            {
                // Same divide-then-truncate averaging as the other two methods.
                if (iSellLot > 0)
                {
                    iSellPipProfitOrLoss = (int)Math.Floor((double)iSellPipProfitOrLoss / iSellLot);
                    dSellAverage = dSellAverage / iSellLot;
                    dSellAverage = Math.Truncate((dSellAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                }

                if (iBuyLot > 0)
                {
                    iBuyPipProfitOrLoss = (int)Math.Floor((double)iBuyPipProfitOrLoss / iBuyLot);
                    dBuyAverage = dBuyAverage / iBuyLot;
                    dBuyAverage = Math.Truncate((dBuyAverage + 0.00000001) * Math.Pow(10, m_DecimalDegit)) / Math.Pow(10, m_DecimalDegit);
                }

                if (iSellLot != 0)
                {
                    // Lot and profit/loss texts follow the ToCalculate-or-plain split used by the
                    // rate push.
                    this.lbSellLot.Text = iSellLot.ToString().ToCalculate();
                }
                else
                {
                    this.lbSellLot.Text = iSellLot.ToString();
                }

                this.lbSellAverage.Text = string.Format(m_FormaParser, dSellAverage);

                if (iSellLot != 0)
                {
                    if (ctr_Streaming != null)
                    {
                        // Same (average − AskRate) × 10^m_DecimalDegit rounding; a null
                        // ctr_Streaming leaves the old text.
                        double calPipSell = Math.Round((dSellAverage - ctr_Streaming.AskRate) * Math.Pow(10, m_DecimalDegit));
                        this.lbSellPip.Text = calPipSell.ToString().ToCalculate();
                    }
                }
                else
                {
                    // Here the no-lots text is VALUE_NO_TRADING_INVERTED.
                    this.lbSellPip.Text = InfoMessage.VALUE_NO_TRADING_INVERTED;
                }

                // The no-position text (InfoMessage.VALUE_NO_TRADING…) is not a number and keeps the
                // label's colour.
                Decimal sellpip;
                if (Decimal.TryParse(lbSellPip.Text, out sellpip))
                {
                    if (sellpip < 0)
                    {
                        this.lbSellPip.ForeColor = minusValueTextColor;
                    }
                    else if (sellpip == 0)
                    {
                        this.lbSellPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        this.lbSellPip.ForeColor = plusValueTextColor;
                    }
                }

                if (iSellProfitOrLoss != 0)
                {
                    this.lbSellProfitOrLoss.Text = iSellProfitOrLoss.ToString().ToCalculate();
                }
                else
                {
                    this.lbSellProfitOrLoss.Text = iSellProfitOrLoss.ToString();
                }

                if (iSellProfitOrLoss < 0)
                {
                    this.lbSellProfitOrLoss.ForeColor = minusValueTextColor;
                }
                else if (iSellProfitOrLoss == 0)
                {
                    this.lbSellProfitOrLoss.ForeColor = zeroValueTextColor;
                }
                else
                {
                    this.lbSellProfitOrLoss.ForeColor = plusValueTextColor;
                }

                if (iBuyLot != 0)
                {
                    this.lbBuyLot.Text = iBuyLot.ToString().ToCalculate();
                }
                else
                {
                    this.lbBuyLot.Text = iBuyLot.ToString();
                }

                this.lbBuyAverage.Text = string.Format(m_FormaParser, dBuyAverage);

                if (iBuyLot != 0)
                {
                    if (ctr_Streaming != null)
                    {
                        // The buy pip is scaled and rounded the same way as in InitPanel.
                        double calPipBuy = Math.Round((ctr_Streaming.BidRate - dBuyAverage) * Math.Pow(10, m_DecimalDegit));
                        this.lbBuyPip.Text = calPipBuy.ToString().ToCalculate();
                    }
                }
                else
                {
                    // Without buy lots the pip label shows the same VALUE_NO_TRADING_INVERTED text
                    // as the sell side.
                    this.lbBuyPip.Text = InfoMessage.VALUE_NO_TRADING_INVERTED;
                }

                // The no-position text (InfoMessage.VALUE_NO_TRADING…) is not a number and keeps the
                // label's colour.
                Decimal buypip;
                if (Decimal.TryParse(lbBuyPip.Text, out buypip))
                {
                    if (buypip < 0)
                    {
                        this.lbBuyPip.ForeColor = minusValueTextColor;
                    }
                    else if (buypip == 0)
                    {
                        this.lbBuyPip.ForeColor = zeroValueTextColor;
                    }
                    else
                    {
                        this.lbBuyPip.ForeColor = plusValueTextColor;
                    }
                }

                if (iBuyProfitOrLoss != 0)
                {
                    this.lbBuyProfitOrLoss.Text = iBuyProfitOrLoss.ToString().ToCalculate();
                }
                else
                {
                    this.lbBuyProfitOrLoss.Text = iBuyProfitOrLoss.ToString();
                }

                if (iBuyProfitOrLoss < 0)
                {
                    this.lbBuyProfitOrLoss.ForeColor = minusValueTextColor;
                }
                else if (iBuyProfitOrLoss == 0)
                {
                    this.lbBuyProfitOrLoss.ForeColor = zeroValueTextColor;
                }
                else
                {
                    this.lbBuyProfitOrLoss.ForeColor = plusValueTextColor;
                }

                //成行注文ができる様にする処理（売買数量が0の場合は注文ができない）
                if (iSellLot == 0 && iBuyLot == 0)
                {
                    this.btnAllSettleOrder.Enabled = false;
                    this.btnSellSettleOrder.Enabled = false;
                    this.btnBuySettleOrder.Enabled = false;
                    this.btnBuyDoten.Enabled = false;
                    this.btnBuyDoten.BackColor = Color.YellowGreen;
                    this.btnSellDoten.Enabled = false;
                    this.btnSellDoten.BackColor = Color.YellowGreen;
                }
                else
                {
                    // With at least one lot on either side, the all-settle button again follows
                    // SetOrderSubID == 1.
                    if (QuickOrderSetting.Instance().SetOrderSubID == 1)
                    {
                        btnAllSettleOrder.Enabled = true;
                    }
                    else
                    {
                        btnAllSettleOrder.Enabled = false;
                    }
                    // Per-side enabling as in InitPanel, with Doten's BackColor kept in step with
                    // Enabled.
                    if (iSellLot > 0)
                    {
                        this.btnSellSettleOrder.Enabled = true;
                        this.btnSellDoten.Enabled = true;
                        this.btnSellDoten.BackColor = Color.Yellow;
                    }
                    else
                    {
                        this.btnSellSettleOrder.Enabled = false;
                        this.btnSellDoten.Enabled = false;
                        this.btnSellDoten.BackColor = Color.YellowGreen;
                    }
                    if (iBuyLot > 0)
                    {
                        this.btnBuySettleOrder.Enabled = true;
                        this.btnBuyDoten.Enabled = true;
                        this.btnBuyDoten.BackColor = Color.Yellow;
                    }
                    else
                    {
                        this.btnBuySettleOrder.Enabled = false;
                        this.btnBuyDoten.Enabled = false;
                        this.btnBuyDoten.BackColor = Color.YellowGreen;
                    }
                }

                int iProfitOrLoss = iSellProfitOrLoss + iBuyProfitOrLoss;
                // Here the grand total uses OUTPUT_FORMAT_NUMBER_4, zero included.
                this.lblTotalProfitOrLoss.Text = double.Parse(iProfitOrLoss.ToString()).ToString(InfoMessage.OUTPUT_FORMAT_NUMBER_4, System.Globalization.CultureInfo.InvariantCulture);

                if (iProfitOrLoss < 0)
                {
                    this.lblTotalProfitOrLoss.ForeColor = minusValueTextColor;
                }
                else if (iProfitOrLoss == 0)
                {
                    this.lblTotalProfitOrLoss.ForeColor = zeroValueTextColor;
                }
                else
                {
                    this.lblTotalProfitOrLoss.ForeColor = plusValueTextColor;
                }
            }
            else
            {
                // This branch is reached with a non-empty store when no stored entry passes the
                // filters, for instance when summaryType is not 0 and none has lock status
                // CanSettleAndRetransact.
                this.lbBuyLot.Text = string.Empty;
                this.lbBuyPip.Text = string.Empty;
                this.lbBuyProfitOrLoss.Text = string.Empty;
                this.lbBuyAverage.Text = string.Empty;
                this.lbSellLot.Text = string.Empty;
                this.lbSellPip.Text = string.Empty;
                this.lbSellProfitOrLoss.Text = string.Empty;
                this.lbSellAverage.Text = string.Empty;
                this.lblTotalProfitOrLoss.Text = string.Empty;

                // The button state matches the empty-store return above: all five disabled and
                // both Doten buttons YellowGreen.
                this.btnAllSettleOrder.Enabled = false;
                this.btnBuySettleOrder.Enabled = false;
                this.btnSellSettleOrder.Enabled = false;
                this.btnBuyDoten.Enabled = false;
                this.btnBuyDoten.BackColor = Color.YellowGreen;
                this.btnSellDoten.Enabled = false;
                this.btnSellDoten.BackColor = Color.YellowGreen;
            }
        }

        /// <summary>
        /// Colours the cells that hold the lot labels. It walks only the direct children of
        /// tlGridFirst and picks each MyPanelBar whose first child's Name equals lbBuyLot's or
        /// lbSellLot's. The changed side gets changeBackgroundColor and the other side the theme's
        /// GlobalControlBackColor, so calling it with both flags false restores both cells to the
        /// theme colour.
        /// </summary>
        private void UpdateSellBuyLotBackground(bool isSellChange, bool isBuyChange)
        {
            foreach (Control ctrBase in tlGridFirst.Controls)
            {
                if (ctrBase is MyPanelBar)
                {
                    // Panels without children are skipped, which keeps Controls[0] from throwing.
                    if (ctrBase.Controls.Count > 0)
                    {
                        // The match is by Name on the first child only; if the lot label is not
                        // the panel's first child, that panel is never coloured.
                        if (((MyPanelBar)ctrBase).Controls[0].Name == lbBuyLot.Name)
                        {
                            if (isBuyChange)
                            {
                                ctrBase.BackColor = this.changeBackgroundColor;
                            }
                            else
                            {
                                ctrBase.BackColor = ThemeManager.GetInstance().GlobalControlBackColor;
                            }
                        }
                        else if (((MyPanelBar)ctrBase).Controls[0].Name == lbSellLot.Name)
                        {
                            // The sell cell follows isSellChange in the same way the buy cell
                            // follows isBuyChange.
                            if (isSellChange)
                            {
                                ctrBase.BackColor = this.changeBackgroundColor;
                            }
                            else
                            {
                                ctrBase.BackColor = ThemeManager.GetInstance().GlobalControlBackColor;
                            }
                        }
                    }
                }
            }
        }
    }
}
