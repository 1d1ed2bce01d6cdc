using System;
using System.Threading;
using System.Windows.Forms;
using Penguin.AppCode.Data;
using Penguin.Core.HTTP;
using Penguin.Data;

namespace Penguin.AppCode
{
    /// <summary>
    /// Keeps the session alive while the main window is open and tells the main window about the
    /// session's end: a lost connection, the start of maintenance, an error pushed by the server.
    /// The events are static so the main window can subscribe before the first instance exists;
    /// they are raised on the UI thread of the main window when it is open.
    /// </summary>
    public class HeartRateThread
    {
        #region Event args
        /// <summary>
        /// Error of the rate feed or of the heart beat: CodeErr selects the text, 4 (and any value
        /// outside 0-3) carries the server's message.
        /// </summary>
        public class ShowErrorText : EventArgs
        {
            public int CodeErr;
            public string ERROR_MESSAGE_OTHER;
        }

        /// <summary>
        /// Error pushed by the server.
        /// </summary>
        public class ShowErrorPush : EventArgs
        {
            public ErrorNotification errorDt;
        }
        #endregion

        #region Events
        /// <summary>The server can't be reached any more, or the push connection was dropped.</summary>
        public static event EventHandler DisconnectEvent;
        /// <summary>The server went into maintenance.</summary>
        public static event EventHandler MaternanceEvent;
        /// <summary>The server pushed an error.</summary>
        public static event EventHandler<ShowErrorPush> UpdateErrorEvent;
        /// <summary>The push connection reported an error: reconnect (the sender is the ErrorNotification).</summary>
        public static event EventHandler ReConnectEvent;
        /// <summary>The push connection failed, or the heart beat was refused.</summary>
        public static event EventHandler<ShowErrorText> UpdateTextEvent;
        /// <summary>The settings kept on the server were changed from elsewhere.</summary>
        public static event EventHandler ServerSettingSavedChangedEvent;
        #endregion

        /// <summary>
        /// Text error code of the push connection's failure (ShowErrorText.CodeErr).
        /// </summary>
        private const int ERROR_OTHER = 4;

        /// <summary>
        /// Interval of the heart beat (ms).
        /// </summary>
        private const int HEARTBEAT_INTERVAL = 30000;

        private const string HEARTBEATSERVICE = "HeartBeatService";

        private static HeartRateThread _instance;
        private static readonly object _lock = new object();
        private System.Threading.Timer _timer;

        /// <summary>
        /// Set by the main window once a reconnection has succeeded.
        /// </summary>
        public bool HeartBeatFisFatal { get; set; }

        /// <summary>
        /// The push connection's notifications that end the session are passed on from the start.
        /// </summary>
        static HeartRateThread()
        {
            PushHandler.ServerErrorReceived += (sender, e) => Raise(UpdateErrorEvent, null, new ShowErrorPush { errorDt = e.Error });
            PushHandler.ConnectionFailed += (sender, e) => Raise(UpdateTextEvent, null, new ShowErrorText { CodeErr = ERROR_OTHER, ERROR_MESSAGE_OTHER = e.Message });
            PushHandler.ConnectionClosed += (sender, e) => Raise(DisconnectEvent, null, EventArgs.Empty);
            PushHandler.ReconnectRequested += (sender, e) => Raise(ReConnectEvent, sender, EventArgs.Empty);
            PushHandler.LoginInfoReceived += (sender, e) => Raise(ServerSettingSavedChangedEvent, null, EventArgs.Empty);
        }

        private HeartRateThread()
        {
        }

        public static HeartRateThread Instance()
        {
            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = new HeartRateThread();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Starts the heart beat: the first one at once, then one every HEARTBEAT_INTERVAL ms.
        /// </summary>
        public void StartHeartBeat()
        {
            lock (_lock)
            {
                if (_timer == null)
                {
                    _timer = new System.Threading.Timer(Beat, null, 0, HEARTBEAT_INTERVAL);
                }
            }
        }

        /// <summary>
        /// Stops the heart beat; the next Instance() call makes a new, stopped one.
        /// </summary>
        public void StopHeartBeat()
        {
            lock (_lock)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
                if (_instance == this)
                {
                    _instance = null;
                }
            }
        }

        /// <summary>
        /// One heart beat. A reply that can't be had ends the session as a lost connection, the
        /// maintenance code as maintenance, any other refusal with the server's message.
        /// </summary>
        private void Beat(object state)
        {
            HeartBeatService heartBeat = new HeartBeatService();
            heartBeat.SessionId = PDBase.Instance().SessionId;
            heartBeat.OperationNumber = Login.LoginInstance().OperationNumber;
            PIXAPIResponse result = new PIXAPI().WebMethod(heartBeat.ToJson(true), WebAPI.HTTP_REQUEST + HEARTBEATSERVICE);
            if (_timer == null)
            {
                return;
            }
            if (result.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                return;
            }
            StopHeartBeat();
            if (result.sCode == MaintenanceCheck.ERR_CODE_MAINTENACE)
            {
                Raise(MaternanceEvent, null, EventArgs.Empty);
            }
            else if (result.sCode == HTTPRESULT.CHECK_MESSAGE_CODE)
            {
                Raise(DisconnectEvent, null, EventArgs.Empty);
            }
            else
            {
                Raise(UpdateTextEvent, null, new ShowErrorText { CodeErr = ERROR_OTHER, ERROR_MESSAGE_OTHER = result.sMessage });
            }
        }

        /// <summary>
        /// Raises the event on the main window's thread when it is open, else on this one.
        /// </summary>
        private static void Raise<T>(EventHandler<T> handler, object sender, T e) where T : EventArgs
        {
            if (handler == null)
            {
                return;
            }
            Form parent = Workspace.Parent;
            if (parent != null && parent.IsHandleCreated && !parent.IsDisposed && parent.InvokeRequired)
            {
                parent.BeginInvoke(handler, sender, e);
            }
            else
            {
                handler(sender, e);
            }
        }

        private static void Raise(EventHandler handler, object sender, EventArgs e)
        {
            if (handler == null)
            {
                return;
            }
            Form parent = Workspace.Parent;
            if (parent != null && parent.IsHandleCreated && !parent.IsDisposed && parent.InvokeRequired)
            {
                parent.BeginInvoke(handler, sender, e);
            }
            else
            {
                handler(sender, e);
            }
        }
    }
}
