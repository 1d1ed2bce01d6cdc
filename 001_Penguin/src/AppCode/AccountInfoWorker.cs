/*
 * Fetches account margin data and a profit-and-loss period summary over HTTP on a background
 * thread, then publishes them to the UI. Callers set a request flag through RequestAccountInfo or
 * RequestProfitLoss, which also sets an AutoResetEvent. The worker loop wakes, takes one flag
 * under the lock, runs the matching fetch and passes the result through ReportProgress, with
 * percentage 0 for account data and 1 for the summary. Worker_ProgressChanged stores the result in
 * the Raw singleton and raises a static event through Workspace.Parent.Invoke. Start must be
 * called on the single instance before any request is served.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Penguin.Data;
using System.Data;
using Penguin.AppCode.Data;
using Penguin.AppCode.Data.Collection;
using System.Globalization;
using System.Resources;
using System.Security.Cryptography;
using System.Web;
using System.Security.Principal;
using Penguin.Languages;
using System.Threading;
using StreamRate = Penguin.AppCode.PositionSummaryCalculator;

namespace Penguin.AppCode
{
    /// <summary>
    /// One process-wide instance comes from Instance(). The events it raises are static, so
    /// subscribers attach without holding a reference to the instance.
    /// </summary>
    internal class AccountInfoWorker
    {
        private static AccountInfoWorker instance = null;

        /// <summary>
        /// Guards both request flags. The worker reads and clears them under this lock, so a
        /// request set at the same moment is either taken now or left for the next pass.
        /// </summary>
        private object syncRoot = new object();

        private BackgroundWorker worker;

        /// <summary>
        /// Set by RequestAccountInfo and cleared by the worker when it takes the request. Repeated
        /// requests made before that collapse into one fetch.
        /// </summary>
        private bool accountRequested;

        /// <summary>
        /// Follows the same rule as accountRequested, for the profit-loss summary.
        /// </summary>
        private bool profitLossRequested;

        /// <summary>
        /// Starts signalled, so the first WaitOne returns at once; with both flags still false,
        /// that pass does nothing.
        /// </summary>
        private AutoResetEvent signal;
        /// <summary>
        /// Creates the instance on the first call and returns the same one afterwards. The
        /// constructor is private, so this is the only way to obtain it.
        /// </summary>
        public static AccountInfoWorker Instance()
        {
            if (AccountInfoWorker.instance == null)
            {
                AccountInfoWorker.instance = new AccountInfoWorker();
            }
            return AccountInfoWorker.instance;
        }

        /// <summary>
        /// Carries the stored margin info to AccountMarginUpdated handlers.
        /// </summary>
        public class AccountMarginEventArgs : EventArgs
        {
            private Penguin.Data.AccountMarginInfo marginInfo;

            public Penguin.Data.AccountMarginInfo MarginInfo
            {
                get
                {
                    return this.marginInfo;
                }
            }

            public AccountMarginEventArgs(Penguin.Data.AccountMarginInfo marginInfo)
            {
                this.marginInfo = marginInfo;
            }
        }

        /// <summary>
        /// Carries the stored summary's SearchDto to ProfitLossUpdated handlers.
        /// </summary>
        public class ProfitLossSummaryEventArgs : EventArgs
        {
            private SearchDto summary;

            public SearchDto Summary
            {
                get
                {
                    return this.summary;
                }
            }

            public ProfitLossSummaryEventArgs(SearchDto summary)
            {
                this.summary = summary;
            }
        }

        public delegate void AccountMarginEventHandler(object sender, AccountInfoWorker.AccountMarginEventArgs e);

        public delegate void ProfitLossSummaryEventHandler(object sender, AccountInfoWorker.ProfitLossSummaryEventArgs e);

        /// <summary>
        /// Backing fields for the two static events. The add and remove accessors below update them
        /// with a compare-and-swap loop, and the Raise methods read them inside the UI-thread
        /// delegate.
        /// </summary>
        private static AccountInfoWorker.AccountMarginEventHandler accountMarginUpdatedHandler;

        private static AccountInfoWorker.ProfitLossSummaryEventHandler profitLossUpdatedHandler;

        /// <summary>
        /// Called from FetchAccountReference on the worker thread, not through
        /// Workspace.Parent.Invoke, so handlers that touch controls must marshal the call
        /// themselves. It is invoked only for a network error on the third failed attempt.
        /// </summary>
        public static AccountInfoWorker.NetworkErrorEventHandler NetworkError;

        private AccountInfoWorker()
        {
            this.signal = new AutoResetEvent(true);
            this.worker = new BackgroundWorker();
            // Progress reports carry the fetched objects to Worker_ProgressChanged. The percentage
            // value serves only as a tag saying which kind of object is sent.
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
            this.worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
            // Needed for Stop, because BackgroundWorker.CancelAsync throws unless this is true.
            this.worker.WorkerSupportsCancellation = true;
            this.accountRequested = false;
            this.profitLossRequested = false;
        }

        /// <summary>
        /// Runs Worker_DoWork on a thread-pool thread. A second call while the loop is still
        /// running is ignored.
        /// </summary>
        public void Start()
        {
            if (!this.worker.IsBusy)
            {
                this.worker.RunWorkerAsync();
            }
        }

        public bool IsBusy
        {
            get
            {
                return this.worker.IsBusy;
            }
        }

        /// <summary>
        /// Only sets CancellationPending. The loop notices it at its next check, which can take up
        /// to a second of waiting plus any fetch, retry pause or 2-second sleep already in
        /// progress.
        /// </summary>
        public void Stop()
        {
            this.worker.CancelAsync();
        }

        /// <summary>
        /// Sets the flag before calling Set, so the woken loop is sure to see it.
        /// </summary>
        public void RequestAccountInfo()
        {
            lock (this.syncRoot)
            {
                this.accountRequested = true;
            }
            this.signal.Set();
        }

        /// <summary>
        /// If an account request is also pending, the account fetch runs first and this request is
        /// handled on a later pass.
        /// </summary>
        public void RequestProfitLoss()
        {
            lock (this.syncRoot)
            {
                this.profitLossRequested = true;
            }
            this.signal.Set();
        }

        /// <summary>
        /// Loop body handles at most one request per wake-up, and an account request wins over a
        /// profit-loss request. When both are set, the profit-loss flag stays set and the signal is
        /// set again, so the next pass of the loop takes it.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Formatting and parsing on the worker thread follow ja-JP rather than the user's
            // settings; this includes the date strings built in FetchProfitLossSummary.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
            while (!this.worker.CancellationPending)
            {
                // Waits at most one second, so a Stop is noticed even when no request arrives. On
                // timeout the loop only checks for cancellation again.
                if (this.signal.WaitOne(1000))
                {
                    bool accountPending = false;
                    bool profitLossPending = false;
                    lock (this.syncRoot)
                    {
                        // Local copies are filled under the lock, and the HTTP work below runs
                        // outside it, so requests can still be posted while a fetch is in
                        // progress.
                        if (this.accountRequested)
                        {
                            accountPending = this.accountRequested;
                            this.accountRequested = false;
                            if (this.profitLossRequested)
                            {
                                this.signal.Set();
                            }
                        }
                        else
                        {
                            if (this.profitLossRequested)
                            {
                                profitLossPending = this.profitLossRequested;
                                this.profitLossRequested = false;
                            }
                        }
                    }
                    // An account fetch is followed by a 2-second sleep, and a profit-loss fetch is
                    // preceded by one. When both are requested, the summary call therefore starts
                    // at least 4 seconds after the account response.
                    if (accountPending)
                    {
                        Penguin.Data.AccountReferenceService accountReferenceService = this.FetchAccountReference();
                        // Null means all three attempts failed. Nothing is reported, and the
                        // stored margin info keeps its old values.
                        if (accountReferenceService != null)
                        {
                            this.worker.ReportProgress(0, accountReferenceService);
                        }
                        Thread.Sleep(2000);
                    }
                    else
                    {
                        if (profitLossPending)
                        {
                            Thread.Sleep(2000);
                            Penguin.Core.Data.GetProfitLossPeriodSummary getProfitLossPeriodSummary = this.FetchProfitLossSummary();
                            if (getProfitLossPeriodSummary != null)
                            {
                                // FetchProfitLossSummary returns null when the request failed,
                                // and nothing is reported in that case.
                                this.worker.ReportProgress(1, getProfitLossPeriodSummary);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Percentage 0 carries an AccountReferenceService. Any other value is treated as a
        /// GetProfitLossPeriodSummary, which only the profit-loss branch of the loop sends, using
        /// 1.
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                Penguin.Data.AccountReferenceService accountReferenceService = (Penguin.Data.AccountReferenceService)e.UserState;
                if (accountReferenceService != null)
                {
                    // Only CashAmount and PaymentScheduledAmount are taken from the fetched data.
                    // Every other field of the stored margin info keeps its earlier value,
                    // including PositionProfitLoss as summed in FetchAccountReference.
                    Penguin.Data.AccountMarginInfo marginInfo = Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto;
                    marginInfo.CashAmount = accountReferenceService.AccountMarginInfoDto.CashAmount;
                    marginInfo.PaymentScheduledAmount = accountReferenceService.AccountMarginInfoDto.PaymentScheduledAmount;
                    // Written back to Raw before the rate update and the event, so both see the
                    // new cash and payment-scheduled amounts.
                    Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto = marginInfo;
                    // Recalculation is driven by a one-element list holding only the last pushed
                    // rate.
                    StreamRate.UpdateRates(new List<Rate>
					{
						PushHandler.LastRate
					});
                    // Handlers receive the object read back from Raw, not the local variable.
                    this.RaiseAccountMarginUpdated(Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto);
                    return;
                }
            }
            else
            {
                Penguin.Core.Data.GetProfitLossPeriodSummary getProfitLossPeriodSummary = (Penguin.Core.Data.GetProfitLossPeriodSummary)e.UserState;
                if (getProfitLossPeriodSummary != null)
                {
                    SearchDto searchDto = getProfitLossPeriodSummary.SearchDto;
                    // Stored first, so handlers and any later reader of Raw see the same
                    // SearchDto.
                    Raw.Instance().GetProfitLossPeriodSummaryInfo.SearchDto = searchDto;
                    this.RaiseProfitLossUpdated(searchDto);
                }
            }
        }

        /// <summary>
        /// Runs the handlers synchronously on the UI thread through Invoke, so this call blocks
        /// until they finish, and they receive null as sender. If Workspace.Parent is null or has
        /// no window handle yet, the update is dropped without notice, although Raw has already
        /// changed.
        /// </summary>
        public void RaiseAccountMarginUpdated(Penguin.Data.AccountMarginInfo marginInfo)
        {
            if (Workspace.Parent != null && Workspace.Parent.IsHandleCreated)
            {
                Workspace.Parent.Invoke((MethodInvoker)delegate
                {
                    if (AccountInfoWorker.accountMarginUpdatedHandler != null)
                    {
                        AccountInfoWorker.AccountMarginEventArgs args = new AccountInfoWorker.AccountMarginEventArgs(marginInfo);
                        AccountInfoWorker.accountMarginUpdatedHandler(null, args);
                    }
                });
            }
        }

        /// <summary>
        /// Uses the same delivery rules as RaiseAccountMarginUpdated: blocking Invoke, null sender,
        /// and a silent drop when no parent handle exists.
        /// </summary>
        public void RaiseProfitLossUpdated(SearchDto summary)
        {
            if (Workspace.Parent != null && Workspace.Parent.IsHandleCreated)
            {
                Workspace.Parent.Invoke((MethodInvoker)delegate
                {
                    if (AccountInfoWorker.profitLossUpdatedHandler != null)
                    {
                        AccountInfoWorker.ProfitLossSummaryEventArgs args = new AccountInfoWorker.ProfitLossSummaryEventArgs(summary);
                        AccountInfoWorker.profitLossUpdatedHandler(null, args);
                    }
                });
            }
        }

        /// <summary>
        /// Subscribes without a lock. It reads the current delegate, builds the combined one and
        /// swaps it in only if the field still holds what was read; if another thread changed the
        /// field in between, the loop retries with the new value.
        /// </summary>
        public static event AccountMarginEventHandler AccountMarginUpdated
        {
            add
            {
                AccountInfoWorker.AccountMarginEventHandler current = AccountInfoWorker.accountMarginUpdatedHandler;
                AccountInfoWorker.AccountMarginEventHandler previous;
                do
                {
                    previous = current;
                    AccountInfoWorker.AccountMarginEventHandler combined = (AccountInfoWorker.AccountMarginEventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<AccountInfoWorker.AccountMarginEventHandler>(ref AccountInfoWorker.accountMarginUpdatedHandler, combined, previous);
                }
                while (current != previous);
            }
            // Mirrors add using Delegate.Remove. Removing a handler that is not subscribed leaves
            // the invocation list unchanged.
            remove
            {
                AccountInfoWorker.AccountMarginEventHandler current = AccountInfoWorker.accountMarginUpdatedHandler;
                AccountInfoWorker.AccountMarginEventHandler previous;
                do
                {
                    previous = current;
                    AccountInfoWorker.AccountMarginEventHandler combined = (AccountInfoWorker.AccountMarginEventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<AccountInfoWorker.AccountMarginEventHandler>(ref AccountInfoWorker.accountMarginUpdatedHandler, combined, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap pattern as AccountMarginUpdated, for profit-loss
        /// handlers.
        /// </summary>
        public static event ProfitLossSummaryEventHandler ProfitLossUpdated
        {
            add
            {
                AccountInfoWorker.ProfitLossSummaryEventHandler current = AccountInfoWorker.profitLossUpdatedHandler;
                AccountInfoWorker.ProfitLossSummaryEventHandler previous;
                do
                {
                    previous = current;
                    AccountInfoWorker.ProfitLossSummaryEventHandler combined = (AccountInfoWorker.ProfitLossSummaryEventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<AccountInfoWorker.ProfitLossSummaryEventHandler>(ref AccountInfoWorker.profitLossUpdatedHandler, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                AccountInfoWorker.ProfitLossSummaryEventHandler current = AccountInfoWorker.profitLossUpdatedHandler;
                AccountInfoWorker.ProfitLossSummaryEventHandler previous;
                do
                {
                    previous = current;
                    AccountInfoWorker.ProfitLossSummaryEventHandler combined = (AccountInfoWorker.ProfitLossSummaryEventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<AccountInfoWorker.ProfitLossSummaryEventHandler>(ref AccountInfoWorker.profitLossUpdatedHandler, combined, previous);
                }
                while (current != previous);
            }
        }

        public delegate void NetworkErrorEventHandler(string message);

        /// <summary>
        /// Posts the session id as JSON to the API URL joined with the trading-server path, then
        /// parses the reply into the same AccountReferenceService object. Returns null when every
        /// attempt fails; otherwise returns the parsed service with PositionProfitLoss summed.
        /// </summary>
        private Penguin.Data.AccountReferenceService FetchAccountReference()
        {
            string apiURL = AppCode.Apiinfo.ApiURL;
            string valueInfoTradingServerUrl = AppCode.Data.Setting.CommunicationInfo.Instance().ValueInfoTradingServerUrl;
            string url = apiURL + valueInfoTradingServerUrl;
            Penguin.Data.AccountReferenceService accountReferenceService = new Penguin.Data.AccountReferenceService();
            accountReferenceService.SessionId = Penguin.Data.PDBase.Instance().SessionId;
            string data = accountReferenceService.ToJson(true);
            // Makes up to three attempts, with a 3-second pause between them and none after the
            // last. Attempts therefore start at about 0, 3 and 6 seconds, plus the time each
            // request takes.
            for (int i = 0; i < 3; i++)
            {
                Penguin.Core.HTTP.PIXAPI http = new Penguin.Core.HTTP.PIXAPI();
                Penguin.Core.HTTP.PIXAPIResponse httpRequestResult = http.WebMethod(data, url);
                if (httpRequestResult.sCode == "success")
                {
                    accountReferenceService.ParseJson(httpRequestResult.sRespJson);
                    break;
                }
                // On the third failure, only an "errorNetwork" code is reported to NetworkError;
                // any other code returns null silently.
                if (i == 2)
                {
                    if (httpRequestResult.sCode == "errorNetwork")
                    {
                        ResourceManager resourceManager = new ResourceManager(typeof(CMMSG));
                        // The detail reads as "[status]message", so status 503 and message Timeout
                        // give "[503]Timeout". That text fills the GMSGNetwork_Err resource
                        // string, which is looked up in the main window's culture.
                        string detail = string.Format("[{0}]{1}", httpRequestResult.sStatus, httpRequestResult.sMessage);
                        string message = string.Format(resourceManager.GetString("GMSGNetwork_Err", AppCode.Data.Workspace.Parent.Culture), detail);
                        if (AccountInfoWorker.NetworkError != null)
                        {
                            AccountInfoWorker.NetworkError(message);
                        }
                    }
                    return null;
                }
                Thread.Sleep(3000);
            }
            Penguin.Data.AccountMarginInfo accountMarginInfoDto = accountReferenceService.AccountMarginInfoDto;
            // PositionProfitLoss becomes the sum of position and open swap P/L, for example "1200"
            // and "-300" give "900". If either value is empty or not an integer, it stays as sent.
            if (long.TryParse(accountReferenceService.AccountMarginInfoDto.PositionProfitLoss, out long positionProfitLoss) && long.TryParse(accountReferenceService.AccountMarginInfoDto.OpenSwapProfitLoss, out long openSwapProfitLoss))
            {
                long totalProfitLoss = positionProfitLoss + openSwapProfitLoss;
                accountMarginInfoDto.PositionProfitLoss = totalProfitLoss.ToString();
            }
            accountReferenceService.AccountMarginInfoDto = accountMarginInfoDto;
            return accountReferenceService;
        }

        /// <summary>
        /// Builds a profit-and-loss search condition covering a computed start up to the end of the
        /// next hour, posts it with the session id, and returns the parsed reply. It makes a single
        /// attempt, unlike FetchAccountReference.
        /// </summary>
        private Penguin.Core.Data.GetProfitLossPeriodSummary FetchProfitLossSummary()
        {
            string apiURL = AppCode.Apiinfo.ApiURL;
            string valueInfoProfitLossQueryURL = AppCode.Data.Setting.CommunicationInfo.Instance().ValueInfoProfitLossQueryURL;
            string url = apiURL + valueInfoProfitLossQueryURL;
            Penguin.Data.ProfitLossSummarySearchConditionDto profitLossSummarySearchConditionDto = default(Penguin.Data.ProfitLossSummarySearchConditionDto);
            // Only sumRange is fixed, to "1"; the symbol and cash-flow filters are sent as empty
            // strings.
            profitLossSummarySearchConditionDto.sumRange = "1";
            profitLossSummarySearchConditionDto.symbolCode = "";
            profitLossSummarySearchConditionDto.cashFlowType = "";
            profitLossSummarySearchConditionDto.cashFlowDivision = "";
            DateTime serverDate = DateTexts.Parse(Penguin.Data.Login.LoginInstance().ServerDatetime, 1);
            string timeSuffix = "";
            bool beforeDayStart = false;
            DateTime now = DateTime.Now;
            // The start-of-day time is appended only when IsStartFromSummerTime is set: "06:00:00"
            // during summer time and "07:00:00" otherwise. When it is unset, dateTimeFrom carries
            // only yyyyMMdd.
            if (Penguin.AppCode.Data.Setting.MarginStatusSetting.Instance().IsStartFromSummerTime)
            {
                if (ThemeStore.GetInstance().IsSummerTime)
                {
                    timeSuffix = "06:00:00";
                }
                else
                {
                    timeSuffix = "07:00:00";
                }
            }
            // beforeDayStart compares local time against the same 6 or 7 o'clock boundary,
            // regardless of IsStartFromSummerTime. For example, at 05:30 in summer time it becomes
            // true, so the start date below moves back one day.
            if (ThemeStore.GetInstance().IsSummerTime)
            {
                DateTime currentTime = DateTime.Now;
                if (currentTime.Hour < 6)
                {
                    beforeDayStart = true;
                }
            }
            else
            {
                DateTime currentTime = DateTime.Now;
                if (currentTime.Hour < 7)
                {
                    beforeDayStart = true;
                }
            }
            // BusinessDays must hold at least two entries here, and only the first is parsed. A
            // server date earlier than that business day starts the range at the server date, or
            // at the day before it when beforeDayStart is set; otherwise the range starts at the
            // business day itself.
            if (Penguin.Data.Login.LoginInstance().BusinessDays != null && !string.IsNullOrEmpty(Penguin.Data.Login.LoginInstance().BusinessDays[0]) && !string.IsNullOrEmpty(Penguin.Data.Login.LoginInstance().BusinessDays[1]))
            {
                DateTime businessDay = DateTexts.Parse(Penguin.Data.Login.LoginInstance().BusinessDays[0], 2);
                if (DateTime.Compare(serverDate, businessDay) < 0)
                {
                    if (!beforeDayStart)
                    {
                        profitLossSummarySearchConditionDto.dateTimeFrom = serverDate.ToString("yyyyMMdd") + timeSuffix;
                    }
                    else
                    {
                        DateTime previousDay = serverDate.AddDays(-1.0);
                        profitLossSummarySearchConditionDto.dateTimeFrom = previousDay.ToString("yyyyMMdd") + timeSuffix;
                    }
                }
                else
                {
                    profitLossSummarySearchConditionDto.dateTimeFrom = businessDay.ToString("yyyyMMdd") + timeSuffix;
                }
            }
            else if (Penguin.Data.Login.LoginInstance().BusinessDays != null && !string.IsNullOrEmpty(Penguin.Data.Login.LoginInstance().ServerDatetime) && Penguin.Data.Login.LoginInstance().ServerDatetime.Length > 10)
            {
                if (!beforeDayStart)
                {
                    profitLossSummarySearchConditionDto.dateTimeFrom = serverDate.ToString("yyyyMMdd") + timeSuffix;
                }
                else
                {
                    DateTime previousDay = serverDate.AddDays(-1.0);
                    profitLossSummarySearchConditionDto.dateTimeFrom = previousDay.ToString("yyyyMMdd") + timeSuffix;
                }
            }
            else
            {
                // Fallback start: the first day of the current local month, plus the suffix if
                // there is one.
                profitLossSummarySearchConditionDto.dateTimeFrom = now.ToString("yyyyMM") + "01" + timeSuffix;
            }
            // The range ends at the last minute of the next local hour. At 14:20, dateTo becomes
            // 15:20, giving hour 15 followed by "59"; at 23:40 the date rolls over to the next day
            // with hour 00.
            DateTime dateTo = DateTime.Now;
            dateTo = dateTo.AddHours(1.0);
            profitLossSummarySearchConditionDto.dateTimeTo = dateTo.ToString("yyyyMMddHH") + "59";
            Penguin.Core.Data.GetProfitLossPeriodSummary getProfitLossPeriodSummary = new Penguin.Core.Data.GetProfitLossPeriodSummary();
            getProfitLossPeriodSummary.ProfitLossSummarySearchConditionDto = profitLossSummarySearchConditionDto;
            getProfitLossPeriodSummary.SessionId = Penguin.Data.PDBase.Instance().SessionId;
            string data = getProfitLossPeriodSummary.ToJson(true);
            Penguin.Core.HTTP.PIXAPI http = new Penguin.Core.HTTP.PIXAPI();
            Penguin.Core.HTTP.PIXAPIResponse httpRequestResult = http.WebMethod(data, url);
            // On failure null is returned, so the caller reports nothing and the stored summary
            // stays.
            if (httpRequestResult.sCode == "success")
            {
                getProfitLossPeriodSummary.ParseJson(httpRequestResult.sRespJson);
                return getProfitLossPeriodSummary;
            }
            return null;
        }
    }
}
