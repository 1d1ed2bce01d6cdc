/*
 * Receives pushed rates, order notifications, server events, errors and connection-state changes
 * from a websocket client, and republishes them as static events on the UI thread. Connect wires
 * the client's callbacks to the On* handlers. Each handler pairs its payload with a numeric kind
 * in a Dispatcher, and Dispatch runs Dispatcher.Run through the main window, where the kind picks
 * the branch. Until IsActive is set, rates and orders are buffered and later replayed by
 * FlushPending. Server events and errors are dispatched at once, and connection failures only
 * while active. The singleton also owns a one-second UI timer, and Stop tears down the connection,
 * the timer and the singleton itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Web.Security;
using System.Windows.Forms;
using Penguin.AppCode.Data;
using Penguin.Core;
using Penguin.Core.HTTP;
using Penguin.Data;
using Penguin.Forms;
using HttpClient = Penguin.Core.HTTP.PIXAPI;
using gm = Penguin.AppCode.PositionUpdateManager;
using fs = Penguin.AppCode.AccountInfoWorker;
using ga = Penguin.AppCode.OrderUpdateProcessor;
using SYLENEX002000 = Penguin.Forms.HRSFX002000;
using SYLENEX050005 = Penguin.Forms.HRSFX050005;

namespace Penguin.AppCode
{
    /// <summary>
    /// Summary description for PushHandler.
    /// </summary>
    public class PushHandler
    {
        /// <summary>
        /// Event arguments carrying a single pushed rate to subscribers of RateReceived.
        /// </summary>
        public class RateEventArgs : EventArgs
        {
            private Rate rate;
            public RateEventArgs(Rate rate)
            {
                this.rate = rate;
            }
            public Rate Rate
            {
                get
                {
                    return rate;
                }
                set
                {
                    rate = value;
                }
            }
        }
        /// <summary>
        /// Carries the order list of one order notification to OrdersReceived subscribers; the list
        /// passed in is notification.ord itself, not a copy made here.
        /// </summary>
        public class OrdersEventArgs : EventArgs
        {
            private List<OrderSearch> orders;
            public OrdersEventArgs(List<OrderSearch> orders)
            {
                this.orders = orders;
            }
            public List<OrderSearch> Orders
            {
                get
                {
                    return orders;
                }
                set
                {
                    orders = value;
                }
            }
        }
        /// <summary>
        /// Carries the position list of one order notification to PositionsReceived subscribers;
        /// Run passes notification.pos directly.
        /// </summary>
        public class PositionsEventArgs : EventArgs
        {
            private List<PositionSearch> positions;
            public PositionsEventArgs(List<PositionSearch> positions)
            {
                this.positions = positions;
            }
            public List<PositionSearch> Positions
            {
                get
                {
                    return positions;
                }
                set
                {
                    positions = value;
                }
            }
        }
        /// <summary>
        /// Holds a single push rate and a list of them; the constructor creates the list empty, so
        /// callers can add to PushRates without a null check.
        /// </summary>
        public class PushRatesEventArgs : EventArgs
        {
            private Penguin.AppCode.Data.PushRate pushRate;
            private List<Penguin.AppCode.Data.PushRate> pushRates;
            public PushRatesEventArgs()
            {
                pushRates = new List<Penguin.AppCode.Data.PushRate>();
            }
            public Penguin.AppCode.Data.PushRate PushRate
            {
                get
                {
                    return pushRate;
                }
                set
                {
                    pushRate = value;
                }
            }
            public List<Penguin.AppCode.Data.PushRate> PushRates
            {
                get
                {
                    return pushRates;
                }
                set
                {
                    pushRates = value;
                }
            }
        }
        /// <summary>
        /// Same shape as PushRatesEventArgs plus a positions array, which is stored as given (it
        /// may be null) while the rate list starts empty.
        /// </summary>
        public class PositionPushRatesEventArgs : EventArgs
        {
            private Penguin.AppCode.Data.PushRate pushRate;
            private List<Penguin.AppCode.Data.PushRate> pushRates;
            private PositionSearch[] positions;
            public PositionPushRatesEventArgs(PositionSearch[] positions)
            {
                pushRates = new List<Penguin.AppCode.Data.PushRate>();
                this.positions = positions;
            }
            public Penguin.AppCode.Data.PushRate PushRate
            {
                get
                {
                    return pushRate;
                }
                set
                {
                    pushRate = value;
                }
            }
            public List<Penguin.AppCode.Data.PushRate> PushRates
            {
                get
                {
                    return pushRates;
                }
                set
                {
                    pushRates = value;
                }
            }
            public PositionSearch[] Positions
            {
                get
                {
                    return positions;
                }
                set
                {
                    positions = value;
                }
            }
        }
        /// <summary>
        /// Code is -1 when the failure came from the account worker's NetworkError, otherwise the
        /// code the authentication callback supplied; Message is the text recorded in errorMessage
        /// just before dispatch.
        /// </summary>
        public class ConnectionFailedEventArgs : EventArgs
        {
            private int code;
            private string message;
            public ConnectionFailedEventArgs(int code, string message)
            {
                this.code = code;
                this.message = message;
            }
            public int Code
            {
                get
                {
                    return code;
                }
                set
                {
                    code = value;
                }
            }
            public string Message
            {
                get
                {
                    return message;
                }
                set
                {
                    message = value;
                }
            }
        }
        /// <summary>
        /// Carries a server error notification to subscribers of ServerErrorReceived.
        /// </summary>
        public class ServerErrorEventArgs : EventArgs
        {
            private ErrorNotification error;
            public ServerErrorEventArgs(ErrorNotification error)
            {
                this.error = error;
            }
            public ErrorNotification Error
            {
                get
                {
                    return error;
                }
                set
                {
                    error = value;
                }
            }
        }
        /// <summary>
        /// Lazily created by Instance and set back to null by Stop, so a stopped handler is
        /// replaced rather than reused.
        /// </summary>
        private static PushHandler instance;
        /// <summary>
        /// Rates that arrive while inactive are appended here in arrival order and replayed by
        /// FlushPending when IsActive becomes true.
        /// </summary>
        private List<Rate> pendingRates;
        /// <summary>
        /// Order notifications held while inactive; FlushPending replays them before any buffered
        /// rate.
        /// </summary>
        private List<OrderNotification> pendingOrders;
        /// <summary>
        /// Gates live dispatch of rates and orders, the timer tick, and the connection-failure
        /// reports; Run re-checks it on the UI thread for rates and orders.
        /// </summary>
        private bool isActive;
        /// <summary>
        /// Becomes true once FlushPending has drained, or found empty, the rate backlog; nothing in
        /// this class sets it back to false.
        /// </summary>
        public static bool BacklogReplayed;
        /// <summary>
        /// Latches the first connection failure so later auth errors, closes or account errors are
        /// not reported again; nothing in this class sets it back to false, so each instance
        /// reports at most one.
        /// </summary>
        private bool connectionLost;
        private System.Windows.Forms.Timer settlementTimer;
        /// <summary>
        /// Updated by Run for every dispatched rate except those with symbol code "OTHER", even
        /// when no subscriber is attached or the handler is inactive.
        /// </summary>
        public static Rate LastRate;
        /// <summary>
        /// Set by Run when an order notification with at least one order is handled while active;
        /// static, so it survives Stop.
        /// </summary>
        public static bool HasReceivedOrders;
        /// <summary>
        /// Written by the failure handlers before they dispatch kind 3; Run reads it through owner
        /// when building ConnectionFailedEventArgs.
        /// </summary>
        private string errorMessage = string.Empty;
        protected BackgroundWorker worker;
        /// <summary>
        /// Cleared by Logout (under a lock) and by Reset; this class never sets it to true.
        /// </summary>
        private bool isBusy;
        public bool IsActive
        {
            get
            {
                return isActive;
            }
            // Setting true replays both buffers; setting false only stops live dispatch, and
            // buffered items stay in place.
            set
            {
                isActive = value;
                if (isActive)
                {
                    FlushPending();
                }
            }
        }
        /// <summary>
        /// Not synchronized, so the first call should come from a single thread; after Stop, the
        /// next call builds a fresh handler with empty buffers and a new timer.
        /// </summary>
        public static PushHandler Instance()
        {
            if (instance == null)
            {
                instance = new PushHandler();
            }
            return instance;
        }
        /// <summary>
        /// The timer is created here, so the first Instance call belongs on the UI thread: a
        /// Windows Forms timer raises Tick on the thread that created it and needs its message
        /// loop.
        /// </summary>
        private PushHandler()
        {
            isBusy = false;
            worker = new BackgroundWorker();
            pendingRates = new List<Rate>();
            pendingOrders = new List<OrderNotification>();
            StartTimer();
        }
        private void StartTimer()
        {
            settlementTimer = new System.Windows.Forms.Timer();
            settlementTimer.Tag = "auto settlement main timer";
            // One tick per second, each refreshing margin, position list and position summary
            // while active.
            settlementTimer.Interval = 1000;
            settlementTimer.Tick += new EventHandler(OnTimerTick);
            settlementTimer.Enabled = true;
        }
        private void OnTimerTick(object sender, EventArgs e)
        {
            // The tick does nothing until the session is active, and after Stop has cleared the
            // singleton.
            if (instance == null || !instance.IsActive)
            {
                return;
            }
            // The margin system setting is compared as a string, so only the exact text "2"
            // triggers the order-list reset before the other refreshes.
            string marginCalculatingSystem = Penguin.AppCode.Data.Collection.CurencyPairs.Instance().MarginCalculatingSystem;
            if (marginCalculatingSystem == 2.ToString())
            {
                ga.Instance().RaiseOrderListReset();
            }
            // The margin info comes from the shared Raw collection on each tick; nothing is cached
            // in this class.
            fs.Instance().RaiseAccountMarginUpdated(Penguin.AppCode.Data.Collection.Raw.Instance().AccountReferenceInfo.AccountMarginInfoDto);
            gm.Instance().RefreshPositionList();
            gm.Instance().RefreshPositionSummary();
        }
        public void Start()
        {
            // The account worker's network errors are routed into the same latched failure path as
            // websocket authentication errors.
            Connect();
            fs.NetworkError += OnAccountError;
        }
        private void OnAccountError(string message)
        {
            if (isActive && !connectionLost)
            {
                // -1 distinguishes these failures from codes supplied by the websocket
                // authentication callback.
                int code = -1;
                connectionLost = true;
                errorMessage = message;
                Dispatch(3, code);
            }
        }
        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        private void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Pins the worker thread's culture to en-US before connecting, so number and date
            // formatting does not follow the user's locale.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            Connect();
        }
        public void Disconnect()
        {
            // Only tears down an existing client; before the first Connect there is nothing to
            // destroy.
            if (pushClient != null)
            {
                pushClient.WebSocket_Destroy();
            }
        }
        private HttpClient pushClient;
        /// <summary>
        /// Each call replaces pushClient with a new client, so an earlier client is no longer
        /// referenced by this handler.
        /// </summary>
        private void Connect()
        {
            string url = ProgramConstants.PushServerUrl + ProgramConstants.PushConnectPath;
            pushClient = new HttpClient();
            url = url + "?SID=" + PushLogin.PushLoginInstance().PushSessionID;
            // The session ID and hash both come from the PushLogin singleton, so login must have
            // completed before Connect runs.
            pushClient.Auth_Key = PushLogin.PushLoginInstance().PushMD5Hash;
            pushClient.OnFeeds = new HttpClient.OnFeedUpdate(OnRate);
            pushClient.OnEvent = new HttpClient.OnNotification(OnEvent);
            pushClient.OnOrders = new HttpClient.OnOrder(OnOrder);
            pushClient.OnError = new HttpClient.OnWebSocketError(OnError);
            // OnAuth and OnWSClosed are assigned on the client type, not on the instance, so they
            // are shared by every client and the latest Connect wins.
            HttpClient.OnAuth = new HttpClient.OnAuthenticate(OnConnectionError);
            HttpClient.OnWSClosed = new HttpClient.OnWebSocketClosed(OnDisconnected);
            // Callbacks are attached before the socket starts, so no early message reaches an
            // unwired handler.
            pushClient.StartWebSocket(ProgramConstants.TradingServerUrl, ProgramConstants.PushWebSocketUrl);
        }
        private void OnConnectionError(int code, string message)
        {
            // Failures before activation, or after the first one, are dropped, so no
            // ConnectionFailed event fires during startup.
            if (isActive && !connectionLost)
            {
                connectionLost = true;
                errorMessage = message;
                Dispatch(3, code);
            }
        }
        private void OnDisconnected()
        {
            if (isActive && !connectionLost)
            {
                connectionLost = true;
                // No payload is needed; the kind-5 branch of Run only raises ConnectionClosed.
                Dispatch(5, null);
            }
        }
        private void OnRate(Rate rate)
        {
            // Live path: a rate is dispatched straight away and never enters the buffer.
            if (isActive)
            {
                Dispatch(0, rate);
                return;
            }
            // Recreates the buffer if it is missing instead of failing.
            if (pendingRates == null)
            {
                pendingRates = new List<Rate>();
            }
            pendingRates.Add(rate);
        }

        /// <summary>
        /// Wraps any callback in a Dispatcher and marshals it to the main window; kinds 0 to 8 map
        /// to rate, order, event, connection failure, server error, close, reconnect, start workers
        /// and activate.
        /// </summary>
        private void Dispatch(int kind, object data)
        {
            Dispatcher dispatcher = new Dispatcher();
            dispatcher.kind = kind;
            dispatcher.data = data;
            dispatcher.owner = this;
           
            try
            {
                // If the main window is missing, has no handle, is closing or is disposed, the
                // item is dropped silently rather than buffered.
                if (Workspace.Parent != null && Workspace.Parent.IsHandleCreated && !((SYLENEX002000)Workspace.Parent).IsClosing && !Workspace.Parent.IsDisposed)
                {
                    // Invoke is synchronous: the push thread waits until Run has finished on the
                    // UI thread, so dispatched items are handled in call order.
                    Workspace.Parent.Invoke(new MethodInvoker(dispatcher.Run));
                }
            }
            catch (Exception e)
            {
                // Failures while marshalling or running are logged to the theme's log file and not
                // rethrown to the push client.
                CommonUtility.WriteLog(e.Message + Environment.NewLine + e.StackTrace, ThemeStore.GetInstance().LogFilePath);
            }
        }

        /// <summary>
        /// Orders are replayed before rates. BacklogReplayed is set just before the last buffered rate is
        /// dispatched, or at once when none were buffered, so subscribers can tell the backlog has
        /// drained. The buffers are not cleared, so a second activation replays them again.
        /// </summary>
        private void FlushPending()
        {
            if (pendingOrders != null && pendingOrders.Count > 0)
            {
                for (int i = 0; i < pendingOrders.Count; i++)
                {
                    Dispatch(1, pendingOrders[i]);
                }
            }
            if (pendingRates != null && pendingRates.Count > 0)
            {
                for (int i = 0; i < pendingRates.Count; i++)
                {
                    // Example: with three buffered rates, the flag is set at i = 2 before the
                    // third dispatch, so that rate's subscribers already see true.
                    if (i == pendingRates.Count - 1)
                    {
                        BacklogReplayed = true;
                    }
                    Dispatch(0, pendingRates[i]);
                }
            }
            else if (pendingRates.Count == 0)
            {
                BacklogReplayed = true;
            }
        }
        /// <summary>
        /// Posts the session ID as JSON to the logout path, trying up to four times with a fresh
        /// client each time.
        /// </summary>
        private void Logout()
        {
            try
            {
                string url = ProgramConstants.PushServerUrl + ProgramConstants.PushLogoutPath;
                string content = new PushLogin
                {
                    SessionId = PushLogin.PushLoginInstance().PushSessionID
                }.ToJson(true);
                string pushMD = PushLogin.PushLoginInstance().PushMD5Hash;
                // Stops at the first response whose sCode is "ok"; after four failed tries it
                // returns without raising anything.
                for (int i = 0; i < 4; i++)
                {
                    HttpClient httpHandling = new HttpClient();
                    httpHandling.Timeout = 10000;
                    PIXAPIResponse httpResponse = httpHandling.WebMethod(content, url);
                    if (httpResponse.sCode == "ok")
                    {
                        return;
                    }
                }
            }
            finally
            {
                // The finally block clears isBusy under a lock on this whether the loop returned
                // early, ran out of tries or threw.
                lock (this)
                {
                    isBusy = false;
                }
            }
        }
        /// <summary>
        /// Same gating as OnRate: live when active, otherwise appended to pendingOrders for
        /// FlushPending.
        /// </summary>
        private void OnOrder(OrderNotification notification)
        {
            if (isActive)
            {
                Dispatch(1, notification);
                return;
            }
            pendingOrders.Add(notification);
        }
        private void OnEvent(EventNotification notification)
        {
            // Server events are never buffered, so any that arrive before activation reach Run at
            // once.
            Dispatch(2, notification);
        }
        /// <summary>
        /// Swaps in fresh buffers rather than clearing the old ones, so a list already handed out
        /// elsewhere is left untouched.
        /// </summary>
        private void Reset()
        {
            isBusy = false;
            pendingRates = new List<Rate>();
            pendingOrders = new List<OrderNotification>();
        }
        private void OnError(ErrorNotification error)
        {
            // Server errors bypass the isActive and connectionLost gates and are dispatched every
            // time.
            Dispatch(4, error);
        }
        /// <summary>
        /// Tears down the session: deactivates first so ticks and dispatches stop, disconnects,
        /// clears dependent data, then releases the timer and singleton so the next Instance call builds
        /// a new instance.
        /// </summary>
        public void Stop()
        {
            // Uses the singleton field, so it must be called before instance is cleared;
            // deactivating first makes pending ticks and later dispatched rates and orders be
            // ignored.
            instance.IsActive = false;
            Disconnect();
            ga.Instance().Stop();
            fs.Instance().Stop();
            gm.Instance().Stop();
            settlementTimer.Stop();
            // Removing a newly created delegate works because delegate equality compares target
            // and method, so it matches the one added in StartTimer.
            settlementTimer.Tick -= new EventHandler(OnTimerTick);
            settlementTimer = null;
            instance = null;
        }
        /// <summary>
        /// Handler signatures for the static events below; every event is raised with a null sender
        /// except ReconnectRequested, which passes the ErrorNotification as sender.
        /// </summary>
        public delegate void RateReceivedHandler(object sender, RateEventArgs e);
        public delegate void OrdersReceivedHandler(object sender, OrdersEventArgs e);
        public delegate void PositionsReceivedHandler(object sender, PositionsEventArgs e);
        public delegate void VisiblePositionSystemIdReceivedHandler(object sender, EventArgs e);
        public delegate void ServerErrorReceivedHandler(object sender, ServerErrorEventArgs e);
        public delegate void ConnectionFailedHandler(object sender, ConnectionFailedEventArgs e);
        public delegate void ho(object sender, ConnectionFailedEventArgs e);
        public delegate void ConnectionClosedHandler(object sender, EventArgs e);
        public delegate void AutoSettlementSettingChangedHandler(object sender, EventArgs e);
        public delegate void LoginInfoReceivedHandler(object sender, EventArgs e);
        public delegate void ReconnectRequestedHandler(object sender, EventArgs e);
        /// <summary>
        /// Static events outlive the singleton, so subscribers attached before Stop still receive
        /// events from the next instance.
        /// </summary>
        public static event RateReceivedHandler RateReceived;
        public static event OrdersReceivedHandler OrdersReceived;
        public static event PositionsReceivedHandler PositionsReceived;
        public static event VisiblePositionSystemIdReceivedHandler VisiblePositionSystemIdReceived;
        public static event ServerErrorReceivedHandler ServerErrorReceived;
        public static event ConnectionFailedHandler ConnectionFailed;
        public static event ho bym;
        public static event ConnectionClosedHandler ConnectionClosed;
        public static event AutoSettlementSettingChangedHandler AutoSettlementSettingChanged;
        public static event LoginInfoReceivedHandler LoginInfoReceived;
        public static event ReconnectRequestedHandler ReconnectRequested;
        /// <summary>
        /// Holds one dispatched item (kind, payload and owning handler) and runs it on the UI
        /// thread through Dispatch.
        /// </summary>
        private sealed class Dispatcher
        {
            public int kind;
            public object data;
            public PushHandler owner;
            public Dispatcher()
            {
            }
            internal void Run()
            {
                if (kind == 0)
                {
                    // Each branch checks the payload type first and returns quietly on a mismatch,
                    // so a wrong kind/data pairing does nothing.
                    if (!(data is Rate))
                    {
                        return;
                    }
                    Rate rate = (Rate)data;
                    // Rates with symbol code "OTHER" are dropped before LastRate is updated.
                    if (rate.symbolCode == "OTHER")
                    {
                        return;
                    }
                    LastRate = rate;
                    // Rates with an empty symbol code, no subscriber, or an inactive owner still
                    // update LastRate above but raise nothing.
                    if (!string.IsNullOrEmpty(rate.symbolCode) && RateReceived != null && owner.IsActive)
                    {
                        RateEventArgs rateArgs = new RateEventArgs(rate);
                        rateArgs.Rate = rate;
                        RateReceived(null, rateArgs);
                        LastRate = rate;
                        return;
                    }
                }
                else if (kind == 1)
                {
                    if (!(data is OrderNotification))
                    {
                        return;
                    }
                    OrderNotification notification = (OrderNotification)data;
                    // Order notifications reaching the UI after deactivation are ignored. HasReceivedOrders is
                    // set before positions are handled, so position subscribers already see that
                    // orders arrived.
                    if (owner.isActive && notification.HasValue)
                    {
                        // The cf field is compared with Equals, so a null cf would throw here.
                        if (notification.cf.Equals("visiblePosition"))
                        {
                            fs.Instance().RequestAccountInfo();
                        }
                        if (notification.ord.Count > 0)
                        {
                            HasReceivedOrders = true;
                        }
                        if (notification.pos.Count > 0)
                        {
                            // Positions are handled before orders: they are queued to gm, then the
                            // profit/loss request and PositionsReceived follow.
                            gm.Instance().Enqueue(notification.pos.ToArray());
                            bool summaryOpen = false;
                            for (int i = 0; i < Workspace.Workspaces.Count; i++)
                            {
                                Workspace workspace = Workspace.Workspaces[i];
                                // Checks only the first auto-dealing form of each workspace, after
                                // confirming it exists and is not disposed, before casting it to
                                // read IsSummaryPanelOpen.
                                if (workspace.AutoDealing.Count > 0 && workspace.AutoDealing[0] != null && !workspace.AutoDealing[0].IsDisposed && ((SYLENEX050005)workspace.AutoDealing[0]).IsSummaryPanelOpen)
                                {
                                    summaryOpen = true;
                                    break;
                                }
                            }
                            // RequestProfitLoss is called only when no workspace has that summary
                            // panel open.
                            if (!summaryOpen)
                            {
                                fs.Instance().RequestProfitLoss();
                            }
                            if (PositionsReceived != null)
                            {
                                PositionsEventArgs positionArgs = new PositionsEventArgs(notification.pos);
                                PositionsReceived(null, positionArgs);
                            }
                        }
                        if (notification.ord.Count > 0)
                        {
                            // Orders are queued to ga whether or not anyone is subscribed to
                            // OrdersReceived.
                            ga.Instance().Enqueue(notification.ord.ToArray());
                            if (OrdersReceived != null)
                            {
                                OrdersEventArgs orderArgs = new OrdersEventArgs(notification.ord);
                                OrdersReceived(null, orderArgs);
                                return;
                            }
                        }
                    }
                }
                else if (kind == 2)
                {
                    if (!(data is EventNotification))
                    {
                        return;
                    }
                    EventNotification notification = (EventNotification)data;
                    // A visiblePosition event only triggers the account-info request; no event is
                    // raised for it.
                    if (notification.type.Equals("visiblePosition"))
                    {
                        fs.Instance().RequestAccountInfo();
                        return;
                    }
                    if (notification.type.Equals("systemId"))
                    {
                        // A systemId event is raised only when its status is exactly
                        // "visiblePosition"; other statuses are ignored.
                        if (notification.status != null && notification.status.Equals("visiblePosition") && VisiblePositionSystemIdReceived != null)
                        {
                            VisiblePositionSystemIdReceived(null, new EventArgs());
                            return;
                        }
                    }
                    else if (notification.type.Equals("autoSetting"))
                    {
                        // Only the first element of each target list is used; missing lists leave
                        // their value empty, except targetSub2.
                        string targetSub = string.Empty;
                        string target = string.Empty;
                        string status = string.Empty;
                        string targetSub2 = string.Empty;
                        string targetSub3 = string.Empty;
                        string targetSub4 = string.Empty;
                        string date = string.Empty;
                        string time = string.Empty;
                        string targetSub6 = string.Empty;
                        string targetSub7 = string.Empty;
                        string targetSub8 = string.Empty;
                        string targetSub9 = string.Empty;
                        if (notification.target.Count > 0)
                        {
                            target = notification.target[0].ToString();
                        }
                        if (notification.targetSub.Count > 0)
                        {
                            targetSub = notification.targetSub[0].ToString();
                        }
                        if (notification.targetSub2 != null && notification.targetSub2.Count > 0)
                        {
                            targetSub2 = notification.targetSub2[0].ToString();
                        }
                        else
                        {
                            // When targetSub2 is absent or empty, it defaults to the text "1".
                            targetSub2 = 1.ToString();
                        }
                        if (notification.targetSub3 != null && notification.targetSub3.Count > 0)
                        {
                            targetSub3 = notification.targetSub3[0].ToString();
                        }
                        if (notification.targetSub4 != null && notification.targetSub4.Count > 0)
                        {
                            targetSub4 = notification.targetSub4[0].ToString();
                        }
                        if (notification.targetSub5 != null && notification.targetSub5.Count > 0)
                        {
                            // Expects a timestamp like yyyy-MM-ddTHH:mm…, of at least 16
                            // characters: date takes characters 0 to 9 (yyyy-MM-dd), the separator
                            // at index 10 is skipped, and time takes characters 11 to 15 (HH:mm);
                            // shorter text makes Substring throw.
                            date = notification.targetSub5[0].ToString().Substring(0, 10);
                            time = notification.targetSub5[0].ToString().Substring(11, 5);
                        }
                        if (notification.targetSub6 != null && notification.targetSub6.Count > 0)
                        {
                            targetSub6 = notification.targetSub6[0].ToString();
                        }
                        if (notification.targetSub7 != null && notification.targetSub7.Count > 0)
                        {
                            targetSub7 = notification.targetSub7[0].ToString();
                        }
                        if (notification.targetSub8 != null && notification.targetSub8.Count > 0)
                        {
                            targetSub8 = notification.targetSub8[0].ToString();
                        }
                        if (notification.targetSub9 != null && notification.targetSub9.Count > 0)
                        {
                            targetSub9 = notification.targetSub9[0].ToString();
                        }
                        status = notification.status;
                        // The setting is stored before AutoSettlementSettingChanged fires, so
                        // subscribers read the updated values.
                        Penguin.AppCode.Data.Collection.AutoSettlementSetting.Instance().SetUpperAmount(status, target, targetSub, targetSub2, targetSub3, targetSub4, date, time, targetSub6, targetSub7, targetSub8, targetSub9);
                        if (AutoSettlementSettingChanged != null)
                        {
                            AutoSettlementSettingChanged(null, new EventArgs());
                            return;
                        }
                    }
                    else if (notification.type.Equals("loginInfo") && notification.status != null && LoginInfoReceived != null)
                    {
                        LoginInfoReceived(null, new EventArgs());
                        return;
                    }
                }
                else if (kind == 3)
                {
                    if (!(data is int))
                    {
                        return;
                    }
                    int code = (int)data;
                    if (ConnectionFailed != null)
                    {
                        // errorMessage is read here, after the failure handler set it; because
                        // Dispatch waits on Invoke, it still holds that handler's message.
                        ConnectionFailedEventArgs connectionArgs = new ConnectionFailedEventArgs(code, owner.errorMessage);
                        ConnectionFailed(null, connectionArgs);
                        return;
                    }
                }
                else if (kind == 4)
                {
                    if (!(data is ErrorNotification))
                    {
                        return;
                    }
                    ErrorNotification error = (ErrorNotification)data;
                    if (ServerErrorReceived != null)
                    {
                        ServerErrorEventArgs errorArgs = new ServerErrorEventArgs(error);
                        ServerErrorReceived(null, errorArgs);
                        return;
                    }
                }
                else if (kind == 5)
                {
                    if (ConnectionClosed != null)
                    {
                        ConnectionClosed(null, new EventArgs());
                        return;
                    }
                }
                else if (kind == 6)
                {
                    if (ReconnectRequested != null)
                    {
                        // The payload is cast without a type check, and only when there is a
                        // subscriber.
                        ErrorNotification error = (ErrorNotification)data;
                        ReconnectRequested(error, new EventArgs());
                        return;
                    }
                }
                else
                {
                    if (kind == 7)
                    {
                        // Starts ga, gm and fs in that order; the payload is ignored.
                        ga.Instance().Start();
                        gm.Instance().Start();
                        fs.Instance().Start();
                        return;
                    }
                    if (kind == 8)
                    {
                        // Builds a new timer (Stop discards the old one) and then activates the
                        // singleton, which replays the buffered orders and rates.
                        owner.StartTimer();
                        PushHandler.instance.IsActive = true;
                    }
                }
            }
        }
    }
}
