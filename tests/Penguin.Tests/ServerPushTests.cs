using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Penguin.AppCode;
using Penguin.Core.HTTP;
using Penguin.Core.Security;
using Penguin.Data;
using Xunit;

namespace Penguin.Tests
{
    /// <summary>
    /// The push session as the program opens it (HRSFX001001.PushServer, then PushHandler.Connect): push connect,
    /// push login with the MD5 of company, key, seed and session, filtering of the pairs, and the
    /// WebSocket of PIXAPI, whose first frame is the ARQ; then the RTF rates and ORD notifications.
    /// </summary>
    [Collection(StandInServer.Name)]
    public class ServerPushTests : IDisposable
    {
        // The sockets' close and sign-in error callbacks are static: while these tests' own
        // sockets run, the main window's push session (PushHandler) must not take their ends as its own.
        private static readonly System.Reflection.FieldInfo[] pushCallbacks = new[] { "OnWSClosed_", "OnAuth_" }
            .Select(n => typeof(PIXAPI).GetField(n, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)).ToArray();
        private readonly object[] callbacks = pushCallbacks.Select(f => f.GetValue(null)).ToArray();
        private readonly string pushHash = PushLogin.PushLoginInstance().PushMD5Hash;
        private readonly string pushSession = PushLogin.PushLoginInstance().PushSessionID;
        private readonly StandInServerFixture server;
        private readonly ConcurrentQueue<Rate> rates = new ConcurrentQueue<Rate>();
        private readonly ConcurrentQueue<OrderNotification> orders = new ConcurrentQueue<OrderNotification>();
        private readonly ConcurrentQueue<ErrorNotification> errors = new ConcurrentQueue<ErrorNotification>();
        // Set by the socket's end reported to the session (OnWSClosed).
        private readonly ManualResetEventSlim closed = new ManualResetEventSlim();

        public ServerPushTests(StandInServerFixture server)
        {
            this.server = server;
            Array.ForEach(pushCallbacks, f => f.SetValue(null, null));
            PIXAPI.OnWSClosed = closed.Set;
        }

        public void Dispose()
        {
            for (int i = 0; i < pushCallbacks.Length; i++)
            {
                pushCallbacks[i].SetValue(null, callbacks[i]);
            }
            PushLogin.PushLoginInstance().PushMD5Hash = pushHash;
            PushLogin.PushLoginInstance().PushSessionID = pushSession;
        }

        private static PIXAPIResponse Post(PDBase request, string path, string auth = null)
        {
            return new PIXAPI { Auth_Key = auth }.WebMethod(request.ToJson(true), WebAPI.HTTP_API_REQUEST + path);
        }

        // The three requests of HRSFX001001.PushServer; gives the MD5 hash the socket signs in with.
        private string SignInPush(params string[] symbolCodes)
        {
            Connect connect = new Connect { Channel = "0", CompanyId = "SE", AppliVer = "10", ApiKey = WebAPI.ApiKey };
            PIXAPIResponse reply = Post(connect, WebAPI.PushConnect);
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, reply.sCode);
            connect.ParseJson(reply.sRespJson);
            string hash = AesHelper.GetMd5Hash(connect.CompanyId + "-" + connect.ApiKey + "-" + connect.AuthSeed + "-" + connect.SessionId);
            PushLogin.PushLoginInstance().PushMD5Hash = hash;
            PushLogin.PushLoginInstance().PushSessionID = connect.SessionId;
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, Post(new PushLogin { SessionId = connect.SessionId, UserId = server.Login.UserInfoDto.LoginId }, WebAPI.PushLogin, hash).sCode);
            Filtering filtering = new Filtering { SessionId = connect.SessionId, SequenceNumber = "1", SymbolCodes = symbolCodes.ToList() };
            Assert.Equal(HTTPRESULT.SUCCESS_CODE, Post(filtering, WebAPI.PushFilteringRequest, hash).sCode);
            return hash;
        }

        private PIXAPI OpenSocket(string hash)
        {
            PIXAPI socket = new PIXAPI
            {
                Auth_Key = hash,
                OnFeeds = rate => rates.Enqueue(rate),
                OnOrders = notification => orders.Enqueue(notification),
                OnError = error => errors.Enqueue(error),
            };
            Assert.True(socket.StartWebSocket(ProgramConstants.TradingServerUrl, ProgramConstants.PushWebSocketUrl));
            return socket;
        }

        private static bool WaitFor(Func<bool> condition, int ms = 8000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        [Fact]
        public void PushSessionDeliversTheFilteredRatesAndTheOrderNotifications()
        {
            PIXAPI socket = OpenSocket(SignInPush("1"));
            try
            {
                Assert.True(WaitFor(() => rates.Count > 0), "no RTF rate arrived");
                Assert.All(rates, rate => Assert.Equal("1", rate.symbolCode));
                Rate first;
                rates.TryPeek(out first);
                Assert.True(decimal.Parse(first.askRate) > decimal.Parse(first.bidRate));

                NormalOrderService order = new NormalOrderService
                {
                    SessionId = server.SessionId,
                    InputOrderDto = new InputOrder { OrderSubId = "1", SymbolCode = "1", OrderQty = "1", OrderType = "1", Side = "1", OpenClose = "1", Straddle = "1" },
                };
                PIXAPIResponse reply = new PIXAPI().WebMethod(order.ToJson(true), ApiUrl.BaseUrl + ApiUrl.NormalOrder);
                Assert.Equal("6", reply.sCode);
                order.ParseJson(reply.sRespJson);

                Assert.True(WaitFor(() => orders.Any(n => n.pos.Any(p => p.EntryCiOrderId == order.OrderId))), "no ORD with the new position");
                Assert.Contains(orders, n => n.ord.Any(o => o.OrderId == order.OrderId && o.CloseSeq != null && o.CloseOption != null));
            }
            finally
            {
                socket.WebSocket_Destroy();
            }
        }

        [Fact]
        public void SocketSignedInWithAnotherHashGetsTheErrorNotification()
        {
            SignInPush("1");
            PIXAPI socket = OpenSocket("not the push hash");
            try
            {
                Assert.True(WaitFor(() => errors.Count > 0), "no ERR arrived");
                ErrorNotification error;
                errors.TryPeek(out error);
                Assert.Equal("ARQ", error.kind);
                Assert.Empty(rates);
            }
            finally
            {
                socket.WebSocket_Destroy();
            }
        }

        [Fact]
        public void SocketDestroyedWhileOpenDoesNotReportItsClose()
        {
            PIXAPI socket = OpenSocket(SignInPush("1"));
            Assert.True(WaitFor(() => rates.Count > 0), "no RTF rate arrived");
            socket.WebSocket_Destroy();
            Assert.False(closed.Wait(3000), "the destroyed socket's close reached OnWSClosed");
        }

        [Fact]
        public void SocketThatCannotConnectReportsItsClose()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Assert.True(new PIXAPI().StartWebSocket(ProgramConstants.TradingServerUrl, "ws://127.0.0.1:" + port + "/"));
            Assert.True(closed.Wait(8000), "the failed connection's close did not reach OnWSClosed");
        }
    }
}
