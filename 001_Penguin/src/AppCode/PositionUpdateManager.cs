/*
 * Keeps the in-memory position list and per-symbol position summary in step with incoming position
 * records, and tells UI listeners what changed. Callers hand batches to Enqueue, which stores them
 * in a locked queue and sets an event. A background loop drains the queue and reports each batch
 * through the worker's ProgressChanged, which runs ProcessPositions. ProcessPositions adds,
 * replaces or removes entries in RawPosition's shared lists, recalculates profit and loss, adjusts
 * summary rows, takes snapshot copies and raises the change events on separate threads that
 * marshal onto Workspace.Parent's thread. Start must run before queued batches are processed; the
 * Refresh methods resend the last snapshots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using Penguin.AppCode.Data.Collection;
using Penguin.Data;
using System.Windows.Forms;
using System.Globalization;
using Penguin.AppCode.Data;
using AppConfig = Penguin.AppCode.ThemeManager;

namespace Penguin.AppCode
{
    /// <summary>
    /// Unsolicited Position Management
    /// </summary>
    public class PositionUpdateManager
    {
        #region Fields..
        /// <summary>
        /// Single shared manager, created lazily by Instance; the constructor is private so only
        /// Instance can create it.
        /// </summary>
        private static PositionUpdateManager instance;

        /// <summary>
        /// Runs Worker_DoWork; its ProgressChanged event carries each drained batch to
        /// ProcessPositions.
        /// </summary>
        private BackgroundWorker worker;

        /// <summary>
        /// Positions waiting to be processed; accessed only under queueLock, since Enqueue and the
        /// worker loop touch it from different threads.
        /// </summary>
        private Queue<PositionSearch> queue;

        /// <summary>
        /// Set by Enqueue to wake the worker loop. It is auto-reset, so several Sets before a wait
        /// collapse into one wake-up, which still drains everything queued.
        /// </summary>
        private AutoResetEvent signal;

        /// <summary>
        /// Guards queue between Enqueue and the drain in Worker_DoWork.
        /// </summary>
        private object queueLock = new object();

        /// <summary>
        /// Held for the whole of ProcessPositions, so two batches never edit the shared position
        /// and summary lists at once.
        /// </summary>
        private object updateLock = new object();
        #endregion

        #region " Event"

        //--position list
        public static event PositionListChangedHandler PositionListChanged;

        /// <summary>
        /// Incremental change notice for the position list; holds the three arrays it is given, not
        /// copies of them.
        /// </summary>
        public class PositionListEventArgs : EventArgs
        {
            private PositionSearch[] removed;
            private PositionSearch[] updated, added;

            /// <summary>
            /// Parameter order is removed, updated, added, while PositionSummaryEventArgs takes
            /// removed, added, updated, so arguments must be matched by meaning, not by position.
            /// </summary>
            public PositionListEventArgs(PositionSearch[] removedPositions, PositionSearch[] updatedPositions, PositionSearch[] addedPositions)
            {
                removed = removedPositions;
                updated = updatedPositions;
                added = addedPositions;
            }

            public PositionSearch[] Removed { get { return removed; } }

            public PositionSearch[] Added { get { return added; } }

            public PositionSearch[] Updated { get { return updated; } }
        }

        public delegate void PositionListChangedHandler(object sender, PositionListEventArgs e);

        /// <summary>
        /// Raised by RefreshPositionList with the full snapshot rather than a delta.
        /// </summary>
        public static event PositionListRefreshedHandler PositionListRefreshed;

        public class PositionListRefreshEventArgs : EventArgs
        {
            private PositionSearch[] positions;

            public PositionListRefreshEventArgs(PositionSearch[] allPositions)
            {
                positions = allPositions;
            }

            public PositionSearch[] Positions { get { return positions; } }
        }

        public delegate void PositionListRefreshedHandler(object sender, PositionListRefreshEventArgs e);

        //--position summary
        public static event PositionSummaryChangedHandler PositionSummaryChanged;

        /// <summary>
        /// Incremental change notice for summary rows, built from the summaries ProcessPositions
        /// removed, added and recalculated.
        /// </summary>
        public class PositionSummaryEventArgs : EventArgs
        {
            private OtcPositionSummaryDto[] removed, added, updated;

            public PositionSummaryEventArgs(OtcPositionSummaryDto[] removedSummaries, OtcPositionSummaryDto[] addedSummaries, OtcPositionSummaryDto[] updatedSummaries)
            {
                removed = removedSummaries;
                added = addedSummaries;
                updated = updatedSummaries;
            }

            public OtcPositionSummaryDto[] Removed { get { return removed; } }

            public OtcPositionSummaryDto[] Added { get { return added; } }

            public OtcPositionSummaryDto[] Updated { get { return updated; } }
        }

        public delegate void PositionSummaryChangedHandler(object sender, PositionSummaryEventArgs e);

        /// <summary>
        /// Raised by RefreshPositionSummary with the whole summary snapshot.
        /// </summary>
        public static event PositionSummaryRefreshedHandler PositionSummaryRefreshed;

        public class PositionSummaryRefreshEventArgs : EventArgs
        {
            private OtcPositionSummaryDto[] summaries;

            public PositionSummaryRefreshEventArgs(OtcPositionSummaryDto[] allSummaries)
            {
                summaries = allSummaries;
            }

            public OtcPositionSummaryDto[] Summaries { get { return summaries; } }
        }

        public delegate void PositionSummaryRefreshedHandler(object sender, PositionSummaryRefreshEventArgs e);

        /// <summary>
        /// instance
        /// </summary>
        /// <returns></returns>
        public static PositionUpdateManager Instance()
        {
            // Created on first call and reused afterwards, so every caller shares the same queue,
            // worker and events.
            if (instance == null)
            {
                instance = new PositionUpdateManager();
            }
            return instance;
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        private PositionUpdateManager()
        {
            // Starts signaled, so the first WaitOne in the loop returns at once; with an empty
            // queue that pass reports nothing.
            signal = new AutoResetEvent(true);
            queue = new Queue<PositionSearch>();

            worker = new BackgroundWorker();
            // Required for ReportProgress, which is how batches leave the worker thread.
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
            // Lets Stop request an end to the loop through CancelAsync.
            worker.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Update position from collection
        /// </summary>
        /// <param name="positionSearch"></param>
        public void Enqueue(PositionSearch[] positionSearch)
        {
            // Items are queued under the lock, so the worker's drain sees either none or all of
            // this batch.
            lock (queueLock)
            {
                foreach (PositionSearch position in positionSearch)
                {
                    // Positions whose SymbolCode equals the string from js.bta(283238) are dropped
                    // here and never reach ProcessPositions; the rest keep their order.
                    if (position.SymbolCode != js.bta(283238))
                        queue.Enqueue(position);
                }
            }
            // Signaled after the lock is released, even if every item was filtered out; the worker
            // then finds an empty queue and reports nothing.
            signal.Set();
        }

        public void Start()
        {
            // A second call while the loop runs does nothing. After Stop, IsBusy stays true until
            // the loop sees the cancellation, so an immediate Start can be ignored.
            if (!worker.IsBusy)
                worker.RunWorkerAsync();
        }

        public bool IsBusy { get { return worker.IsBusy; } }

        public void Stop()
        {
            // Only sets CancellationPending. The loop notices it at its next check, at most about
            // 100 ms later, and any items still queued stay in the queue.
            worker.CancelAsync();
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the culture of this worker thread only; code run by ProgressChanged uses the
            // culture of whichever thread it runs on.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(js.bta(283243));
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(js.bta(283243));
            while (!worker.CancellationPending)
            {
                // The 100 ms timeout keeps the loop checking CancellationPending even when nothing
                // is enqueued.
                if (signal.WaitOne(100))
                {
                    PositionSearch[] positionSearchArray = null;
                    lock (queueLock)
                    {
                        // ToArray and Clear under one lock hand over exactly what was queued, so
                        // items enqueued meanwhile wait for the next pass rather than being lost.
                        positionSearchArray = queue.ToArray();
                        queue.Clear();
                    }
                    // An empty drain, as on the first signaled pass, reports nothing.
                    if (positionSearchArray != null && positionSearchArray.Length != 0)
                    {
                        // ReportProgress raises ProgressChanged through the synchronization
                        // context captured when RunWorkerAsync was called, so on the UI thread
                        // when Start is called there; the percentage argument is unused.
                        worker.ReportProgress(0, positionSearchArray);
                    }
                }
            }
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            PositionSearch[] positionSearchArray = (PositionSearch[])e.UserState;
            // UserState is null only if ReportProgress is called without a batch; the loop above
            // always passes one.
            if (positionSearchArray == null)
                return;
            ProcessPositions(positionSearchArray);
        }

        /// <summary>
        /// Adds and updates positions; positions that arrive without a symbol code are removed from the list.
        /// </summary>
        /// <param name="positionSearchList"></param>
        private void ProcessPositions(PositionSearch[] positionSearchList)
        {
            // Everything, including the emptiness check, runs under updateLock, so overlapping
            // batches are applied one after another.
            lock (updateLock)
            {

                if (positionSearchList == null || positionSearchList.Length == 0)
                    return;

                // Symbols whose summary must be recalculated after the loop; removals take a
                // symbol out again when its summary row disappears.
                List<string> lstSProcessedSymbolcode = new List<string>();
                // Filled by AddToSummary only when a new summary row was created, so recalculated
                // summaries for these symbols are reported as added instead of updated.
                List<string> lstSAddedSymbolCode = new List<string>();

                List<PositionSearch> lstPositionSearchCopy = new List<PositionSearch>();
                lstPositionSearchCopy.AddRange(positionSearchList);

                List<PositionSearch> removedPositionSearch = new List<PositionSearch>();
                List<PositionSearch> updatedPositionSearch = new List<PositionSearch>();
                List<PositionSearch> addedPositionSearch = new List<PositionSearch>();

                List<OtcPositionSummaryDto> addedPositionSummary = new List<OtcPositionSummaryDto>();
                List<OtcPositionSummaryDto> updatedPositionSummary = new List<OtcPositionSummaryDto>();
                List<OtcPositionSummaryDto> removedPositionSummary = new List<OtcPositionSummaryDto>();

                try
                {
                    // Makes PSound.PlayDeal sound at most once per batch, however many positions
                    // changed.
                    bool isPlayDeal = false;

                    for (int i = 0; i < lstPositionSearchCopy.Count; i++)
                    {
                        PositionSearch td = lstPositionSearchCopy[i];

                        // Find returns the default value when nothing matches; a null PositionId
                        // on the result is what marks a position not yet in the list.
                        PositionSearch positionIsExist = RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos.Find(x => x.PositionId == td.PositionId);

                        // New position: an incoming record whose PositionId is already listed is
                        // never added twice. A record that is absent and has no SymbolCode falls
                        // through to the else and is ignored.
                        if (positionIsExist.PositionId == null && !string.IsNullOrEmpty(td.SymbolCode))
                        {
                            if (!isPlayDeal)
                            {
                                PSound.PlayDeal();
                                isPlayDeal = true;
                            }
                            //add
                            CalculateProfitLoss(ref td);
                            // Stored after CalculateProfitLoss, so the list holds the record with
                            // its evaluation price and profit fields filled.
                            RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos.Add(td);
                            CurencyPairs.Instance().CheckAndAddByCodeInCurrencyInPosition(td.SymbolCode);
                            addedPositionSearch.Add(td);
                            //
                            AddToSummary(td, ref lstSAddedSymbolCode);

                            if (!lstSProcessedSymbolcode.Contains(td.SymbolCode))
                            {
                                lstSProcessedSymbolcode.Add(td.SymbolCode);
                            }
                        }
                        else //update DAT
                        {
                            // Existing position: an empty SymbolCode on the incoming record means
                            // the position was closed and is removed; otherwise it is replaced.
                            if (positionIsExist.PositionId != null)
                            {
                                if (string.IsNullOrEmpty(td.SymbolCode))
                                {
                                    if (!isPlayDeal)
                                    {
                                        PSound.PlayDeal();
                                        isPlayDeal = true;
                                    }
                                    //remove
                                    RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos.Remove(positionIsExist);
                                    // Uses the stored record, not the incoming one, because the
                                    // incoming record carries no SymbolCode to identify the
                                    // currency pair or summary row.
                                    CurencyPairs.Instance().CheckAndRemoveByCodeInCurrencyInPosition(positionIsExist.SymbolCode);
                                    removedPositionSearch.Add(positionIsExist);
                                    //sumary
                                    RemoveFromSummary(positionIsExist, ref lstSProcessedSymbolcode, ref removedPositionSummary);
                                }
                                else
                                {
                                    // On a replace, the sound plays only when the lock status is
                                    // unchanged and the exit-possible quantity differs.
                                    if (positionIsExist.PositionLockStatus == td.PositionLockStatus)
                                    {
                                        if (positionIsExist.ExitPossibleQty != td.ExitPossibleQty)
                                        {
                                            if (!isPlayDeal)
                                            {
                                                PSound.PlayDeal();
                                                isPlayDeal = true;
                                            }
                                        }
                                    }
                                    //remove
                                    RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos.Remove(positionIsExist);
                                    //and add
                                    CalculateProfitLoss(ref td);
                                    // Replacement is remove then add, so the updated position
                                    // moves to the end of the list. Summary rows are not adjusted
                                    // here; the symbol is only marked for recalculation.
                                    RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos.Add(td);
                                    //add
                                    updatedPositionSearch.Add(td);

                                    if (!lstSProcessedSymbolcode.Contains(td.SymbolCode))
                                    {
                                        lstSProcessedSymbolcode.Add(td.SymbolCode);
                                    }
                                }
                            }
                        }
                    }

                    // Receives the recalculated summaries for the processed symbols. If
                    // MarginCalculatingSystem is neither "1" nor "2" it stays empty, and no
                    // summary is reported as added or updated.
                    List<OtcPositionSummaryDto> currencyPairPerCurrencyDetails = new List<OtcPositionSummaryDto>();
                    // "1" recalculates per currency from the symbol list alone; "2" also passes
                    // the full position list to calculate from individual positions.
                    if (CurencyPairs.Instance().MarginCalculatingSystem == 1.ToString())
                    {
                        //ポジションサマリを再計算
                        PositionSummaryCalculator.CalculateByCurrency(lstSProcessedSymbolcode, ref currencyPairPerCurrencyDetails);
                    }
                    else if (CurencyPairs.Instance().MarginCalculatingSystem == 2.ToString())
                    {
                        PositionSummaryCalculator.CalculateByPositions(lstSProcessedSymbolcode, RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos, ref currencyPairPerCurrencyDetails);
                    }

                    // Splits the recalculated rows: symbols that got a new row in this batch
                    // become Added, all others Updated. Example: a batch adding the first position
                    // for one symbol and changing a position of another yields one Added and one
                    // Updated summary.
                    for (int j = 0; j < currencyPairPerCurrencyDetails.Count; j++)
                    {
                        if (lstSAddedSymbolCode.Contains(currencyPairPerCurrencyDetails[j].symbolCode))
                        {
                            addedPositionSummary.Add(currencyPairPerCurrencyDetails[j]);
                        }
                        else
                        {
                            updatedPositionSummary.Add(currencyPairPerCurrencyDetails[j]);
                        }
                    }

                    // GetRange over the full count gives a new list holding the same elements, so
                    // later additions and removals on the live list do not change the snapshot the
                    // Refresh methods send.
                    RawPosition.Instance().LstPositionSearch_Copy = RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos.GetRange(0, RawPosition.Instance().InitPositionSearchService.PositiontSearchDtos.Count);

                    RawPosition.Instance().LstPositionSummary_Copy = RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.GetRange(0, RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.Count);

                    //--position list
                    PositionListEventArgs args = new PositionListEventArgs(removedPositionSearch.ToArray(), updatedPositionSearch.ToArray(), addedPositionSearch.ToArray());
                    //--position summary
                    PositionSummaryEventArgs summaryArgs = new PositionSummaryEventArgs(removedPositionSummary.ToArray(), addedPositionSummary.ToArray(), updatedPositionSummary.ToArray());

                    // Each event is raised from its own new thread, which then waits in Invoke for
                    // the UI thread. ProcessPositions returns without waiting for handlers, and
                    // the list and summary events may arrive in either order.
                    Thread t = new Thread(new ParameterizedThreadStart(RaisePositionListChanged));
                    t.Start(args);

                    Thread t1 = new Thread(new ParameterizedThreadStart(RaisePositionSummaryChanged));
                    t1.Start(summaryArgs);

                    // While PushHandler.BacklogReplayed is false, summary rates are also updated
                    // from PushHandler.LastRate after each batch.
                    if (!PushHandler.BacklogReplayed)
                    {
                        PositionSummaryCalculator.UpdateRates(new List<Rate>() { PushHandler.LastRate });
                    }

                }
                catch (Exception ex)
                {
                    // Only the stack trace is logged. Changes made before the exception stay in
                    // the shared lists, and no change events are raised for that batch.
                    CommonUtility.WriteLog(ex.StackTrace, AppConfig.Instance().LogFilePath);
                }
            }

        }

        /// <summary>
        /// Calculates the evaluation price and profit/loss of a position
        /// </summary>
        /// <param name="positionSearch"></param>
        internal void CalculateProfitLoss(ref PositionSearch positionSearch)
        {
            #region 変数初期化

            // Both rate pairs default to one, so if no price is found for the pair, or no
            // conversion pair applies, the multiplication leaves values unchanged.
            decimal pDayConvertRateForAsk = decimal.One;
            decimal plDayConvertRateForAsk = decimal.One;
            decimal pDayConvertRateForBid = decimal.One;
            decimal plDayConvertRateForBid = decimal.One;
            double effectiveDigit = 0;
            string pipUplineText = string.Empty;
            string pipUplineSymbolCode = string.Empty;
            decimal plForUnit, plForUnit2;
            plForUnit = default(decimal);
            plForUnit2 = default(decimal);
            decimal lotAmmount;
            lotAmmount = default(decimal);
            // Quantity and swap must be numeric strings; decimal.Parse throws otherwise, and when
            // called from ProcessPositions the exception is caught and logged there.
            decimal positionQty = decimal.Parse(positionSearch.ExitPossibleQty);
            decimal totalSwap = decimal.Parse(positionSearch.OpenSwapProfitLoss);
            string askConvertRate = string.Empty, bidConvertRate = string.Empty;
            #endregion

            #region 必要な情報取得

            //対象ポジション情報取り出し
            //小数点2位なら0.01で計算＝100倍
            CURRENCYPAIR cp = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(positionSearch.SymbolCode);

            // Without a currency pair entry, the digit count stays 0 (a pip factor of 1) and the
            // lot amount stays 0, so the unit and total profit come out as zero.
            if (cp != null)
            {
                effectiveDigit = double.Parse(cp.DecimalEffectiveDigit);
                pipUplineText = cp.SymbolText;
                lotAmmount = decimal.Parse(cp.MarketCondition.LotAmount);
            }
            //価格情報のレートを計算に使う　(通貨ペア固有)
            for (int j = 0; j < Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Count; j++)
            {
                // Takes the first price entry for the position's own symbol; if its ask or bid is
                // empty, the defaults of one are kept.
                if (Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].SymbolCode.Equals(positionSearch.SymbolCode))
                {
                    if (!string.IsNullOrEmpty(Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].AskRate) && !string.IsNullOrEmpty(Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].BidRate))
                    {
                        plDayConvertRateForAsk = decimal.Parse(Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].AskRate);
                        plDayConvertRateForBid = decimal.Parse(Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].BidRate);
                    }
                    break;
                }
            }

            //円転通貨ペアはpipUplineSymbolCode
            if (!pipUplineText.Contains(js.bta(283197)) && pipUplineText != "")
            {
                // Reached only for a non-empty SymbolText that does not contain the string from
                // js.bta(283197); otherwise conversion rates stay one and YenConvertRate is set to
                // an empty string. The conversion symbol is the text after '/' followed by the
                // string from js.bta(283157); SymbolText must contain '/', or indexing [1] throws.
                pipUplineSymbolCode = pipUplineText.Split('/')[1] + js.bta(283157);
                var convertSymbolCode = "";

                cp = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(pipUplineSymbolCode);

                // If the conversion pair is unknown, convertSymbolCode stays empty, and the search
                // below matches only a price entry with an empty symbol code.
                if (cp != null)
                    convertSymbolCode = cp.SymbolCode;


                for (int j = 0; j < Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Count; j++)
                {

                    if (Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].SymbolCode == convertSymbolCode)
                    {
                        if (!string.IsNullOrEmpty(Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].AskRate) && !string.IsNullOrEmpty(Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].BidRate))
                        {
                            // Conversion rates are kept both as decimals for calculation and as
                            // the original strings, which become YenConvertRate.
                            pDayConvertRateForAsk = decimal.Parse(Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].AskRate);
                            pDayConvertRateForBid = decimal.Parse(Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].BidRate);

                            askConvertRate = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].AskRate;
                            bidConvertRate = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].BidRate;

                        }
                        break;
                    }
                }
            }
            #endregion

            #region 評価損益計算
            // Side "1" is valued at the bid; any other side value is valued at the ask by the else
            // branch.
            if (positionSearch.Side == 1.ToString())
            {
                positionSearch.EvaluationPrice = plDayConvertRateForBid.ToString();
                decimal dayPrice = default(decimal);
                if (!string.IsNullOrEmpty(positionSearch.ExecPrice))
                {
                    // The price difference is scaled by 10 to the power of DecimalEffectiveDigit.
                    // Example: exec 1.1000, bid 1.1050 and 4 digits give 0.0050 × 10000 = 50.
                    dayPrice = (plDayConvertRateForBid - decimal.Parse(positionSearch.ExecPrice)) * (decimal)Math.Pow(10.0, effectiveDigit);
                    // Per-unit profit is the price difference times the lot amount, and the total
                    // multiplies that by the quantity. Continuing the example with lot amount
                    // 10000 and quantity 2: 0.0050 × 10000 = 50 per unit, 100 in total.
                    plForUnit = (plDayConvertRateForBid - decimal.Parse(positionSearch.ExecPrice)) * lotAmmount;
                    plForUnit2 = plForUnit * positionQty;
                }

                // Gains convert at the conversion bid, losses at the conversion ask. Example: with
                // a conversion bid of 150, the per-unit 50 becomes 7500 and the total 100 becomes
                // 15000.
                if (plForUnit2 >= 0)
                {
                    plForUnit = plForUnit * pDayConvertRateForBid;
                    plForUnit2 = plForUnit2 * pDayConvertRateForBid;
                    // Truncate cuts toward zero; the 0.00000001 nudge first lifts values like
                    // 14999.999999995 to 15000.000000005, so they truncate to 15000 instead of
                    // 14999.
                    plForUnit2 = Math.Truncate(plForUnit2 + 0.00000001m);
                    positionSearch.YenConvertRate = bidConvertRate;
                }
                else
                {
                    plForUnit = plForUnit * pDayConvertRateForAsk;
                    plForUnit2 = plForUnit2 * pDayConvertRateForAsk;
                    // The nudge is subtracted for losses so that, for example, -14999.999999995
                    // becomes -15000.000000005 and truncates to -15000.
                    plForUnit2 = Math.Truncate(plForUnit2 - 0.00000001m);
                    positionSearch.YenConvertRate = askConvertRate;
                }
                // The total adds the open swap without truncating it, e.g. 15000 + -200 = 14800.
                decimal totalProfitLoss = plForUnit2 + totalSwap;
                // Keeps the text before the first '.', so 50.0000 becomes "50" and -12.5 becomes
                // "-12"; this relies on the current culture using '.' as the decimal separator.
                positionSearch.PipProfitLoss = dayPrice.ToString().Split('.')[0];
                positionSearch.UnfixedYenProfitLoss = plForUnit2.ToString();
                positionSearch.ProfitLossUnit = plForUnit.ToString() ?? "";
                positionSearch.TotalProfitLoss = totalProfitLoss.ToString() ?? "";
            }
            else
            {
                // The sell side is valued at the ask, and the difference is exec minus ask, so a
                // falling ask is a gain. Example: exec 1.1050, ask 1.1000 and 4 digits give 50.
                positionSearch.EvaluationPrice = plDayConvertRateForAsk.ToString();
                decimal pipProfitLoss;
                pipProfitLoss = default(decimal);

                if (!string.IsNullOrEmpty(positionSearch.ExecPrice))
                {
                    pipProfitLoss = (decimal.Parse(positionSearch.ExecPrice) - plDayConvertRateForAsk) * (decimal)Math.Pow(10.0, effectiveDigit);
                    plForUnit = (decimal.Parse(positionSearch.ExecPrice) - plDayConvertRateForAsk) * lotAmmount;
                    plForUnit2 = plForUnit * positionQty;
                }

                // Conversion, nudge and truncation follow the same rules as the side "1" branch.
                if (plForUnit2 >= 0)
                {
                    plForUnit = plForUnit * pDayConvertRateForBid;
                    plForUnit2 = plForUnit2 * pDayConvertRateForBid;
                    plForUnit2 = Math.Truncate(plForUnit2 + 0.00000001m);
                    positionSearch.YenConvertRate = bidConvertRate;
                }
                else
                {
                    plForUnit = plForUnit * pDayConvertRateForAsk;
                    plForUnit2 = plForUnit2 * pDayConvertRateForAsk;
                    plForUnit2 = Math.Truncate(plForUnit2 - 0.00000001m);
                    positionSearch.YenConvertRate = askConvertRate;
                }
                decimal totalProfitLoss = plForUnit2 + totalSwap;
                positionSearch.PipProfitLoss = pipProfitLoss.ToString().Split('.')[0];
                positionSearch.UnfixedYenProfitLoss = plForUnit2.ToString();
                positionSearch.ProfitLossUnit = plForUnit.ToString() ?? "";
                positionSearch.TotalProfitLoss = totalProfitLoss.ToString() ?? "";
            }
            #endregion
        }

        /// <summary>
        /// Adding to the position summary
        /// </summary>
        /// <param name="positionSearch"></param>
        /// <param name="symbolList"></param>
        private void AddToSummary(PositionSearch positionSearch, ref List<string> symbolList)
        {
            #region Get Position summary For Send To Client 

            // Counts predicate calls in Find. Find tests elements in order and stops at the first
            // match, so the count ends as the match's index plus one. Example: a match at index 2
            // gives 3, and the write-back uses index 2.
            var updatePositionSummaryID = 0;
            //do update
            var cePoisitionSummaryDto =
                RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.Find(x =>
                {
                    updatePositionSummaryID++;
                    return x.symbolCode == positionSearch.SymbolCode;
                });
            //      
            if (cePoisitionSummaryDto.symbolCode == null)
            {
                //for add
                cePoisitionSummaryDto.symbolCode = positionSearch.SymbolCode;
                // No row had this symbol, so the default value returned by Find is filled in as a
                // new row, with totals taken from this one position.
                cePoisitionSummaryDto.totalPositionProfitLoss = positionSearch.TotalProfitLoss;
                cePoisitionSummaryDto.totalOpenSwapProfitLoss = positionSearch.OpenSwapProfitLoss;

                var decimalDigit = 0;

                CURRENCYPAIR cp = CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(cePoisitionSummaryDto.symbolCode);

                if (cp != null)
                {
                    // The digit count is placed between the strings from js.bta(282709) and
                    // js.bta(284655) to build the format used for ExecPrice; it stays 0 when the
                    // pair is unknown.
                    decimalDigit = int.Parse(cp.DecimalEffectiveDigit);
                }

                // Side "2" fills the sell columns and every other side fills the buy columns. In
                // both cases the opposite quantity is set to the string from js.bta(284598), which
                // also replaces an empty PositionQty.
                if (positionSearch.Side == 2.ToString())
                {
                    cePoisitionSummaryDto.sellExecPrice = string.Format(js.bta(282709) + decimalDigit + js.bta(284655), positionSearch.ExecPrice);
                    cePoisitionSummaryDto.sellExitPossibleQty = string.IsNullOrEmpty(positionSearch.PositionQty) ? js.bta(284598) : positionSearch.PositionQty;
                    cePoisitionSummaryDto.buyExitpossibleQty = js.bta(284598);
                }
                else
                {
                    cePoisitionSummaryDto.buyExecPrice = string.Format(js.bta(282709) + decimalDigit + js.bta(284655), positionSearch.ExecPrice);
                    cePoisitionSummaryDto.buyExitpossibleQty = string.IsNullOrEmpty(positionSearch.PositionQty) ? js.bta(284598) : positionSearch.PositionQty;
                    cePoisitionSummaryDto.sellExitPossibleQty = js.bta(284598);
                }

                //
                RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.Add(cePoisitionSummaryDto);
                // Recording the symbol here is what makes ProcessPositions report this row's
                // recalculated summary as Added.
                symbolList.Add(cePoisitionSummaryDto.symbolCode);

            }
            else
            {
                // Existing row: only the quantity on the position's side changes, by adding
                // PositionQty, and the modified copy is then written back at the index counted in
                // Find.
                if (positionSearch.Side == 2.ToString())
                {
                    // An empty quantity is first replaced by the string from js.bta(284598) so
                    // that int.Parse can read it.
                    if (cePoisitionSummaryDto.sellExitPossibleQty == "")
                    {
                        cePoisitionSummaryDto.sellExitPossibleQty = js.bta(284598);
                    }
                    // int.Parse throws on an empty or non-numeric PositionQty; ProcessPositions
                    // catches and logs the exception.
                    int posi = int.Parse(cePoisitionSummaryDto.sellExitPossibleQty) + int.Parse(positionSearch.PositionQty);
                    cePoisitionSummaryDto.sellExitPossibleQty = posi.ToString();
                }
                else
                {
                    if (cePoisitionSummaryDto.buyExitpossibleQty == "")
                    {
                        cePoisitionSummaryDto.buyExitpossibleQty = js.bta(284598);
                    }
                    cePoisitionSummaryDto.buyExitpossibleQty = (int.Parse(cePoisitionSummaryDto.buyExitpossibleQty) + int.Parse(positionSearch.PositionQty)).ToString();
                }
                //do update
                RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos[updatePositionSummaryID - 1] = cePoisitionSummaryDto;
            }
            #endregion
        }

        /// <summary>
        /// Removing from the position summary
        /// </summary>
        /// <param name="positionSearch"></param>
        /// <param name="symbolList"></param>
        /// <param name="positionSummaryRemoved"></param>
        private void RemoveFromSummary(PositionSearch positionSearch, ref List<string> symbolList, ref List<OtcPositionSummaryDto> positionSummaryRemoved)
        {
            #region Get Position summary For Send To Client 

            // Same index counting as AddToSummary: the count after Find is the matching row's
            // index plus one. If no row has the symbol, nothing changes and the symbol list is
            // left alone.
            var updatePositionSummaryID = 0;
            //do update

            OtcPositionSummaryDto cePoisitionSummaryDto =
                RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.Find(x =>
                {
                    updatePositionSummaryID++;
                    return x.symbolCode == positionSearch.SymbolCode;
                });
            //
            if (cePoisitionSummaryDto.symbolCode != null)
            {
                // Subtracts the stored position's ExitPossibleQty from the matching side, while
                // AddToSummary adds PositionQty. Example: a sell quantity of "5" with
                // ExitPossibleQty "2" becomes "3".
                if (positionSearch.Side == 2.ToString())
                {
                    int posi = int.Parse(cePoisitionSummaryDto.sellExitPossibleQty);
                    posi = posi - (int.Parse(positionSearch.ExitPossibleQty));
                    cePoisitionSummaryDto.sellExitPossibleQty = posi.ToString();
                }
                else
                {
                    int posi = int.Parse(cePoisitionSummaryDto.buyExitpossibleQty);
                    posi = posi - (int.Parse(positionSearch.ExitPossibleQty));
                    cePoisitionSummaryDto.buyExitpossibleQty = posi.ToString();
                }
                // The row is dropped only when both side quantities, as strings, equal the string
                // from js.bta(284249); the comparison is on text, not numeric value.
                if (cePoisitionSummaryDto.sellExitPossibleQty.Equals(js.bta(284249)) && cePoisitionSummaryDto.buyExitpossibleQty.Equals(js.bta(284249)))
                {
                    RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.RemoveAt(updatePositionSummaryID - 1);
                    // Taking the symbol out of the processed list keeps the recalculation after
                    // the loop from producing a summary for a row that no longer exists.
                    if (symbolList.Contains(positionSearch.SymbolCode))
                    {
                        symbolList.Remove(positionSearch.SymbolCode);
                    }
                    // The removed row is reported with its quantities after the subtraction.
                    positionSummaryRemoved.Add(cePoisitionSummaryDto);
                }
                else
                {
                    // Otherwise the updated copy is written back and the symbol is queued for
                    // recalculation, so the row is reported as Updated.
                    RawPosition.Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos[updatePositionSummaryID - 1] = cePoisitionSummaryDto;
                    if (!symbolList.Contains(positionSearch.SymbolCode))
                    {
                        symbolList.Add(positionSearch.SymbolCode);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Sends the whole position list to the listeners
        /// </summary>
        public void RefreshPositionList()
        {
            // Nothing is sent when Workspace.Parent is missing or its handle has not been created
            // yet.
            if (Workspace.Parent != null && Workspace.Parent.IsHandleCreated)
            {
                // Invoke runs the delegate on Workspace.Parent's thread and blocks the caller
                // until it finishes.
                Workspace.Parent.Invoke(new MethodInvoker(
                    delegate
                    {
                        if (PositionListRefreshed != null)
                        {
                            // Sends the snapshot taken at the end of the last ProcessPositions,
                            // not the live list; ToArray copies it into a fresh array for this
                            // event.
                            PositionListRefreshEventArgs args = new PositionListRefreshEventArgs(RawPosition.Instance().LstPositionSearch_Copy.ToArray());
                            PositionListRefreshed(null, args);
                        }
                    }
                ));
            }
        }

        private void RaisePositionListChanged(object o)
        {
            // Runs on the thread started by ProcessPositions; if Workspace.Parent is unavailable,
            // the change notice is dropped.
            if (Workspace.Parent != null && Workspace.Parent.IsHandleCreated)
            {
                Workspace.Parent.Invoke(new MethodInvoker(
                    delegate
                    {
                        if (PositionListChanged != null)
                        {
                            // Handlers run on the UI thread and receive the arrays
                            // ProcessPositions built for this batch.
                            PositionListEventArgs args = (PositionListEventArgs)o;
                            PositionListChanged(null, args);
                        }
                    }
                ));
            }
        }

        /// <summary>
        /// Sends the whole position summary to the listeners
        /// </summary>
        public void RefreshPositionSummary()
        {
            // Same marshalling as RefreshPositionList, using the summary snapshot taken by
            // ProcessPositions.
            if (Workspace.Parent != null && Workspace.Parent.IsHandleCreated)
            {
                Workspace.Parent.Invoke(new MethodInvoker(
                    delegate
                    {
                        if (PositionSummaryRefreshed != null)
                        {
                            PositionSummaryRefreshEventArgs args = new PositionSummaryRefreshEventArgs(RawPosition.Instance().LstPositionSummary_Copy.ToArray());
                            PositionSummaryRefreshed(null, args);
                        }
                    }
                ));
            }
        }

        private void RaisePositionSummaryChanged(object o)
        {
            // Mirrors RaisePositionListChanged for summary changes; the two threads are
            // independent, so neither waits for the other.
            if (Workspace.Parent != null && Workspace.Parent.IsHandleCreated)
            {
                Workspace.Parent.Invoke(new MethodInvoker(
                    delegate
                    {
                        if (PositionSummaryChanged != null)
                        {
                            PositionSummaryEventArgs args = (PositionSummaryEventArgs)o;
                            PositionSummaryChanged(null, args);
                        }
                    }
                ));
            }
        }
    }
}
