/*
 * Sends JSON POST requests to the server and keeps a push WebSocket open for rates, orders, events
 * and errors. WebMethod posts the body with the auth key header, shares login cookies through the
 * PushLogin singleton, parses the reply into a PIXAPIResponse, and turns auth result codes into
 * OnAuth calls with the code then blanked. StartWebSocket connects with those cookies and the auth
 * key, through the system proxy if one applies, and on open sends an auth request with the push
 * session id. A "BCN" message starts a 10-second heartbeat; each incoming message restarts a
 * stopwatch, and after 50 silent seconds the socket is closed and OnWSClosed raised.
 */
namespace Penguin.Core.HTTP {
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Penguin.Core.Websocket;
    using Penguin.Data;
    using SuperSocket.ClientEngine.Proxy;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Security.Authentication;
    using System.Text;
    using System.Timers;
    using WebSocket4Net;

    public class PIXAPI {
        #region Private Fields

        private const string TYPE = "";
        /// <summary>
        /// Result code that marks a failed call: WebMethod sets it on a WebException, and a parsed
        /// reply carrying it skips the auth mapping.
        /// </summary>
        private const string TYPE_ERROR = "ERR";

        /// <summary>
        /// Values of the reply's "result" field that WebMethod maps to AUTH_RESULT values for
        /// OnAuth; both bad-login codes map to invalid credentials.
        /// </summary>
        private const string AUTH_SUCCESS = "AUTH_SUCCESS";
        private const string AUTH_GUEST_ID_SESSION = "AUTH_GUEST_ID_SESSION";
        private const string AUTH_FORBIDDEN = "AUTH_FORBIDDEN";
        private const string AUTH_BAD_LOGIN = "AUTH_BAD_LOGIN";
        private const string AUTH_BAD_LOGIN2 = "AUTH_BAD_LOGIN2";

        /// <summary>
        /// Sent as the Authorization header on every WebMethod call, and as the X-Auth-Token header
        /// and authKey field on the WebSocket.
        /// </summary>
        private string _authKey;

        /// <summary>
        /// Request timeout in milliseconds for WebMethod; 0 leaves the HttpWebRequest default in
        /// place.
        /// </summary>
        private int _timeout;

        /// <summary>
        /// Static, so every instance raises whichever handler was assigned last.
        /// </summary>
        private static OnAuthenticate OnAuth_;

        private static OnWebSocketClosed OnWSClosed_;

        private OnNotification OnEvent_;

        private OnOrder OnOrder_;

        private OnWebSocketError OnError_;

        private OnFeedUpdate OnFeedUpdate_;

        /// <summary>
        /// Last rate parsed from an "RTF" message; replaced for every record in it.
        /// </summary>
        private Rate _oRate;

        /// <summary>
        /// Null until StartWebSocket and again after a close or destroy; it is also the lock object
        /// for sends.
        /// </summary>
        private WebSocket webSocket;

        #endregion Private Fields

        #region Public Fields

        public delegate void OnAuthenticate(int result, string message);

        public delegate void OnAuthenticateComplete(bool success);

        public delegate void OnFeedUpdate(Rate rate);

        public delegate void OnNotification(EventNotification notification);

        public delegate void OnOrder(OrderNotification notification);

        public delegate void OnWebSocketClosed();

        public delegate void OnWebSocketError(ErrorNotification notification);

        /// <summary>
        /// Passed to OnAuth as an int: 0 success, 1 invalid credentials, 2 server error, 3 guest
        /// session, 4 forbidden.
        /// </summary>
        private enum AUTH_RESULT : int {
            AUTHENTICATION_SUCCESS,
            INAVLID_CREDENTIALS,
            SERVER_ERROR,
            GUEST_ID_SESSION,
            FORBIDDEN,
        }

        /// <summary>
        /// Created when the socket opens and restarted on each incoming message, so its elapsed
        /// time is the silence since the last message.
        /// </summary>
        private System.Diagnostics.Stopwatch stopWatch;
        /// <summary>
        /// Fires every 10 s after a "BCN" message; System.Timers.Timer raises Elapsed on a
        /// thread-pool thread, which is why sends are locked.
        /// </summary>
        private System.Timers.Timer websocketHBTimer;
        /// <summary>
        /// Set while the settings folder is being replaced (settings import): WebMethod then sends
        /// nothing and returns an empty code and message.
        /// </summary>
        public static bool Stop_AllCommonHttp = false;
        /// <summary>
        /// When true, API_DebugLog drops every message; when DEBUG_LEVEL equals Log.LOG_VERBOSE,
        /// verbose-only messages are flagged for output.
        /// </summary>
        public static bool ENABLE_DEBUG = true;
        public static string DEBUG_LEVEL = Log.LOG_CORE;
        public static bool RELEASE_BUILD = false;

        #endregion Public Fields

        #region Public Properties

        /// <summary>
        /// Write-only; applies to WebMethod calls made after it is set.
        /// </summary>
        public int Timeout {
            set { this._timeout = value; }
        }

        public Rate OnFeed {
            get {
                return _oRate;
            }

            set {
                _oRate = value;
            }
        }

        public static OnAuthenticate OnAuth {
            set { OnAuth_ = value; }
        }

        public static OnWebSocketClosed OnWSClosed {
            set { OnWSClosed_ = value; }
        }

        public OnNotification OnEvent {
            set { OnEvent_ = value; }
        }

        public OnOrder OnOrders {
            set { OnOrder_ = value; }
        }

        public OnFeedUpdate OnFeeds {
            set { OnFeedUpdate_ = value; }
        }

        public OnWebSocketError OnError {
            set { OnError_ = value; }
        }
        #endregion Public Properties

        #region Public Methods

        public PIXAPI() {
            // 30000 ms, so a call waits 30 s unless Timeout changes it.
            this._timeout = 30000;
        }

        /// <summary>
        /// Detaches the Closed handler before closing, so unlike a server-side close this neither
        /// reruns WebSocket_Closed nor raises OnWSClosed.
        /// </summary>
        public void WebSocket_Destroy() {
            StopWebSocketHeartbeatTimer();
            if (webSocket != null) {
                webSocket.Closed -= WebSocket_Closed;
                webSocket.Close();
                webSocket = null;
            }
        }

        /// <summary>
        /// Blocks until the reply is read. On a WebException the result has sCode "ERR" with the
        /// exception message and status; any other exception gives an empty code and message.
        /// </summary>
        public PIXAPIResponse WebMethod(string postData, string url) {
            API_DebugLog($"WebMethod APIResponse: Call PIXAPIResponse for URL: {url}", Equals(DEBUG_LEVEL, Log.LOG_VERBOSE));
            if (Stop_AllCommonHttp) {
                return new PIXAPIResponse { sCode = String.Empty, sMessage = String.Empty };
            }
            string s = "";

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.ContentType = "application/json";
            webRequest.Accept = "application/json";

            // Login requests carry the cookies PushLogin already holds for this URI, so the server
            // sees the existing session.
            if (url.Contains("users/login.json") || url.Contains("users/login.xml") || url.Contains("users/login/json")) {
                webRequest.CookieContainer = new CookieContainer();
                webRequest.CookieContainer.Add(PushLogin.PushLoginInstance().Cookie_Container.GetCookies(webRequest.RequestUri));
            }

            if (_timeout != 0) {
                webRequest.Timeout = this._timeout;
            }
            if (!string.IsNullOrEmpty(_authKey)) {
                webRequest.Headers[HttpRequestHeader.Authorization] = _authKey;
            }
            // ContentLength must be the UTF-8 byte count, not the character count: "é" is one char
            // but two bytes.
            byte[] databytes = Encoding.UTF8.GetBytes(postData);
            webRequest.ContentLength = databytes.Length;
            PIXAPIResponse response;
            try {
                using (Stream requestStream = webRequest.GetRequestStream()) {
                    requestStream.Write(databytes, 0, databytes.Length);
                }

                HttpStatusCode responseCode = HttpStatusCode.OK;
                using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse()) {
                    // The first segment of Set-Cookie is kept, e.g. "JSESSIONID=abc; Path=/" gives
                    // "JSESSIONID=abc"; cookies the request container received are copied to
                    // PushLogin for later calls and for the WebSocket handshake.
                    if (url.Contains("users/login") || url.Contains("users/login.xml") || url.Contains("users/login/json")) {
                        if (webResponse.Headers["Set-Cookie"] != null) {
                            // store JSESSIONID to be used for future transactions
                            PushLogin.PushLoginInstance().Cookie = webResponse.Headers["Set-Cookie"].Split(';')[0];
                            CookieCollection cookies = webRequest.CookieContainer.GetCookies(webRequest.RequestUri);
                            PushLogin.PushLoginInstance().Cookie_Container.Add(cookies);
                        }
                    }
                    using (StreamReader sr = new StreamReader(webResponse.GetResponseStream())) {
                        s = sr.ReadToEnd();
                    }

                    // lResponseCode stays OK unless a login.json reply itself reports 408.
                    if (url.Contains("users/login.json") && webResponse.StatusCode == HttpStatusCode.RequestTimeout) {
                        responseCode = HttpStatusCode.RequestTimeout;
                    }
                }
                // A body that isn't a JSON object, or lacks "result" or "message", throws in this
                // constructor and ends in the general catch below with an empty code and message.
                response = new PIXAPIResponse(s, PIXAPIResponse.TYPE_JSON);
                response.lResponseCode = responseCode; // now return the HTTP response code as well
                if (!response.sCode.Equals(TYPE_ERROR)) {
                    API_DebugLog($"PIXAPIResponse: Received PIXAPIResponse: {s}", true);
                } else {
                    API_DebugLog($"PIXAPIResponse: Received PIXAPIError: {s}", Equals(DEBUG_LEVEL, Log.LOG_VERBOSE));
                }
                // Each recognised auth code raises OnAuth and is cleared, so callers see an empty
                // sCode; any other code is returned unchanged.
                if (response.sCode != TYPE_ERROR) {
                    switch (response.sCode) {
                        case AUTH_SUCCESS:
                            response.sCode = String.Empty;
                            OnAuth_?.Invoke((int)AUTH_RESULT.AUTHENTICATION_SUCCESS, String.Empty);
                            break;

                        case AUTH_GUEST_ID_SESSION:
                            response.sCode = String.Empty;
                            OnAuth_?.Invoke((int)AUTH_RESULT.GUEST_ID_SESSION, String.Empty);
                            break;

                        case AUTH_FORBIDDEN:
                            response.sCode = String.Empty;
                            OnAuth_?.Invoke((int)AUTH_RESULT.FORBIDDEN, String.Empty);
                            break;

                        default:
                            if (response.sCode.Equals(AUTH_BAD_LOGIN) || response.sCode.Equals(AUTH_BAD_LOGIN2)) {
                                response.sCode = String.Empty;
                                OnAuth_?.Invoke((int)AUTH_RESULT.INAVLID_CREDENTIALS, String.Empty);
                            }
                            break;
                    }
                }
            }
            catch (WebException we) {
                // sStatus holds the WebExceptionStatus name, e.g. "Timeout" when the 30 s limit
                // passes; logout and abortLogin return a null message.
                response = new PIXAPIResponse();
                response.sCode = TYPE_ERROR;
                response.sMessage = we.Message;
                response.sStatus = we.Status.ToString();
                if (url.Contains("users/logout") || url.Contains("users/abortLogin")) {
                    response.sMessage = null;
                }
                API_DebugLog($"PIXAPIResponse WebException: {we.Status.ToString()},  {we.Message}", true);

                return response;
            }
            catch (Exception e) {
                API_DebugLog($"PIXAPIResponse Exception: {e.StackTrace}", true);
                response = new PIXAPIResponse();
                response.sCode = String.Empty;
                response.sMessage = String.Empty;
            }
            return response;
        }

        /// <summary>
        /// True only means setup finished and Open was called; the connection outcome arrives later
        /// through the Opened, Error and Closed handlers, and false is returned only if setup
        /// throws.
        /// </summary>
        public bool StartWebSocket(string webSocketHost, string webSocketURL) {
            try {
                List<KeyValuePair<string, string>> cookies = new List<KeyValuePair<string, string>>();
                // The session cookies for this host go into the WebSocket handshake.
                foreach (Cookie cookie in PushLogin.PushLoginInstance().Cookie_Container.GetCookies(new Uri(webSocketHost))) {
                    cookies.Add(new KeyValuePair<string, string>(cookie.Name, cookie.Value));
                }
                List<KeyValuePair<string, string>> customHeaderItems = new List<KeyValuePair<string, string>>();
                customHeaderItems.Add(new KeyValuePair<string, string>("X-Auth-Token", _authKey));

                webSocket = new WebSocket(webSocketURL,
                    "",
                    cookies,
                    null, "", "",
                    WebSocketVersion.None, null,
                    SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12
                    , 0
                    );

                // HttpConnectProxy needs an IPEndPoint, so a proxy host name is resolved: a single
                // address is used as is, otherwise the first IPv4 address, otherwise the first
                // address of any family.
                var u = new Uri(webSocketHost);
                var proxy = HttpWebRequest.Create(u).Proxy;
                if (proxy != null && !proxy.IsBypassed(u)) {
                    var proxyUri = proxy.GetProxy(u);

                    IPAddress ip = null;
                    IPHostEntry hostEntry = null;

                    if (!IPAddress.TryParse(proxyUri.DnsSafeHost, out ip)) {
                        hostEntry = Dns.GetHostEntry(proxyUri.DnsSafeHost);
                        if (hostEntry.AddressList.Length == 1) {
                            ip = hostEntry.AddressList[0];
                        }
                        else {
                            foreach (var address in hostEntry.AddressList) {
                                if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) {
                                    ip = address;
                                    break;
                                }
                            }
                            if (ip == null) {
                                ip = hostEntry.AddressList[0];
                            }
                        }
                    }
                    var p = new HttpConnectProxy(new IPEndPoint(ip, proxyUri.Port));
                    webSocket.Proxy = p;
                    API_DebugLog($"Using WebSocket Proxy from IE Settings. IP Address: {ip.ToString()}, port: {proxyUri.Port.ToString()}", true);
                }

                // Handlers are attached before Open so no event is missed.
                webSocket.Closed += WebSocket_Closed;
                webSocket.Error += WebSocket_Error;
                webSocket.MessageReceived += WebSocket_MessageReceived;
                webSocket.Opened += WebSocket_Opened;
                webSocket.Open();
            }
            catch (Exception e) {
                Console.WriteLine($"Exception occured when trying to start WebSocket: {e}");
                API_DebugLog($"Exception occured when trying to start WebSocket: {e}", true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Logs the exception and each inner exception in turn; when one has no stack trace, the
        /// current stack minus three frames is logged in its place.
        /// </summary>
        private void WebSocket_Error(object sender, SuperSocket.ClientEngine.ErrorEventArgs e) {
            Console.WriteLine(" WebSocket_Error occured:");
            Console.WriteLine(e.Exception.Message);
            for (Exception ex = e.Exception; ex != null; ex = ex.InnerException) {
                StackTrace stackTrace = new StackTrace(3, true);
                API_DebugLog("Exception Source:" + ex.Source + ", Msg:" + ex.Message + ", StackTrace:" + (ex.StackTrace == null ? stackTrace.ToString() : ex.StackTrace), true);
            }
        }

        /// <summary>
        /// A new stopwatch isn't running and reads 0 until the first message restarts it, so the
        /// heartbeat check sees no silence before then.
        /// </summary>
        private void WebSocket_Opened(object sender, EventArgs e) {
            Console.WriteLine(" WebSocket_Open occured:");
            API_DebugLog(" WebSocket_Open occured:", true);

            stopWatch = new System.Diagnostics.Stopwatch();
            PushARQ pushARQ = new PushARQ();
            pushARQ.authKey = _authKey;
            pushARQ.sessionId = PushLogin.PushLoginInstance().PushSessionID;
            string json = JsonConvert.SerializeObject(pushARQ);
            WebSocketSend(json);
        }

        /// <summary>
        /// The lock keeps heartbeat sends from the timer thread and caller sends from interleaving;
        /// webSocket must be non-null, as locking on null throws.
        /// </summary>
        public void WebSocketSend(string json) {
            API_DebugLog($"Websocket SEND: {json}", Equals(DEBUG_LEVEL, Log.LOG_VERBOSE));
            lock (webSocket) {
                webSocket.Send(json);
            }
        }

        private void WebSocket_Closed(object sender, EventArgs e) {
            Console.WriteLine("WebSocket_Close occured.");
            API_DebugLog("WebSocket_Close occured.", true);
            // The handler is detached before closing so the close in WebSocket_CloseAndNotify
            // can't raise this handler again. A connection that never opened has no stopwatch.
            stopWatch?.Stop();
            if (webSocket != null) {
                webSocket.Closed -= WebSocket_Closed;
            }
            WebSocket_CloseAndNotify();
        }

        /// <summary>
        /// Shared by the Closed handler and the heartbeat timeout: it stops the heartbeat, closes
        /// and drops the socket, then raises OnWSClosed.
        /// </summary>
        private void WebSocket_CloseAndNotify() {
            StopWebSocketHeartbeatTimer();
            if (webSocket != null) {
                webSocket.Close();
                webSocket = null;
            }
            if (OnWSClosed_ != null) {
                OnWSClosed_();
            }
        }

        private void StopWebSocketHeartbeatTimer() {
            if (websocketHBTimer != null) {
                websocketHBTimer.Stop();
                websocketHBTimer.Close();
                websocketHBTimer = null;
            }
        }

        /// <summary>
        /// Dispatches on pushRecv.kind; unknown kinds are ignored, and "RTF" messages are not
        /// logged.
        /// </summary>
        private void WebSocket_MessageReceived(object sender, MessageReceivedEventArgs e) {
            if (stopWatch != null) {
                stopWatch.Restart();
            }

            PushRecv pushRecv = JsonConvert.DeserializeObject<PushRecv>(e.Message);
            if (pushRecv.kind != "RTF") {
                API_DebugLog($"WebSocket_MessageReceived occured: {e.Message}" , Equals(DEBUG_LEVEL, Log.LOG_VERBOSE));
            }
            switch (pushRecv.kind) {
                case "BCN":
                    StartWebSocketHeartbeatTimer();
                    return;

                case "RTF":
                    {
                        _oRate = new Rate();
                        // Records are separated by ';' and fields by ','; "A,1;B,2" yields two
                        // Rate.Parse calls and two OnFeeds calls in order. OnFeeds is called
                        // without a null check, so it must be set before rate messages arrive.
                        string[] feeds = pushRecv.r.Split(';');
                        for (int i = 0; i < feeds.Length; i++) {
                            _oRate = _oRate.Parse(feeds[i].Split(','));
                            OnFeedUpdate_(_oRate);
                        }
                    }
                    return;

                case "ORD": //this is for order notification
                    if (OnOrder_ != null) {
                        API_DebugLog($"OnOrder Notificaiton received: {e.Message}" , Equals(DEBUG_LEVEL, Log.LOG_VERBOSE));
                        OrderNotification notification = new OrderNotification();
                        OnOrder_(notification.Parse(pushRecv));
                    }
                    break;

                case "EVT": //this is for event notification
                    if (OnEvent_ != null) {
                        EventNotification notification = new EventNotification();
                        OnEvent_(notification.Parse(pushRecv));
                    }
                    break;

                case "ERR": //this is for error
                    if (OnError_ != null) {
                        API_DebugLog($"OnError Notificaiton received: {e.Message}" , Equals(DEBUG_LEVEL, Log.LOG_VERBOSE));
                        ErrorNotification notification = new ErrorNotification();
                        OnError_(notification.Parse(pushRecv.message));
                    }
                    return;
            }
        }

        /// <summary>
        /// Each "BCN" replaces the running timer, so the 10-second schedule restarts and only one
        /// timer exists.
        /// </summary>
        private void StartWebSocketHeartbeatTimer() {
            StopWebSocketHeartbeatTimer(); // to prevent duplicates
            websocketHBTimer = new System.Timers.Timer(10000);
            websocketHBTimer.Elapsed += OnWebscoketHeartbeat;
            websocketHBTimer.Start();
        }

        /// <summary>
        /// Forwards the message and its output flag to Log.Instance; RELEASE_BUILD suppresses
        /// everything.
        /// </summary>
        private void API_DebugLog(string urlRequest, bool debugRequestString) {
            if (RELEASE_BUILD) {
                return;
            }
            Log.Instance.send(urlRequest, string.Empty, debugRequestString);
        }

        private static void WebMethodCallback(IAsyncResult ar) {
            HttpWebRequest webReq = (HttpWebRequest)ar.AsyncState;

            HttpWebResponse response = (HttpWebResponse)webReq.EndGetResponse(ar);

            StreamReader streamReader = new StreamReader(response.GetResponseStream());
            string responseString = streamReader.ReadToEnd();
        }
        #endregion Private Methods

        #region Public Properties
        /// <summary>
        /// Must be set before WebMethod or StartWebSocket; WebSocket_Opened reads it again when the
        /// connection opens.
        /// </summary>
        public string Auth_Key {
            get {
                return _authKey;
            }

            set {
                _authKey = value;
            }
        }
        #endregion Public Properties

        #region Private Methods
        /// <summary>
        /// The limit is 10000 * 5 = 50000 ms, about five 10 s ticks with no incoming message; past
        /// it the socket closes and OnWSClosed fires, otherwise a "BCN" heartbeat is sent.
        /// </summary>
        private void OnWebscoketHeartbeat(object sender, ElapsedEventArgs e) {
            if (stopWatch.ElapsedMilliseconds > (10000 * 5)) { //i.e. no HB response / activity after 5 HB sent by client...init a close on the socket
                WebSocket_CloseAndNotify();
                return;
            }
            PushBCN pushBCN = new PushBCN();
            string json = JsonConvert.SerializeObject(pushBCN);
            WebSocketSend(json);
        }

        #endregion Private Methods
    }
}
