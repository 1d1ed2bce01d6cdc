// Stand-in for the foreign-exchange trading server that the Penguin client talks to. The real server
// can't be had; this one is written from the client's callers alone (the request classes of
// 002_Penguin/src/Data, PIXAPI and the 001_Penguin screens that read the replies).
// Run: dotnet run --project stubs/server -- PORT [SETTINGS]   (listens on 127.0.0.1:PORT)
//
// HTTP: every request is a POST of JSON to the base URL + a path the client hides behind js.bta(n), so
// the path is that id as text ("284136"). Routing: by path where the path is known (an id from the
// client's code, a literal path, or the request class name), otherwise by the keys of the body. The
// reply is always HTTP 200 and flat: {"result":code,"message":text, <reply keys of the DTO>}; the code
// of each route comes from settings.json ("results"), failures use "failureResult"/"sessionErrors".
// GET serves the updater XML and the one-time URLs (PDF, CSV, page). WebSocket on any path: ARQ,
// BCN, RTF rate records every second for the filtered pairs, ORD order/position changes, EVT.
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Penguin;
using Penguin.StandIn;

var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
var settingsPath = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "settings.json");
var builder = WebApplication.CreateSlimBuilder();
builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();
app.UseWebSockets();
var server = new Server(Settings.Load(settingsPath));
app.Run(server.Handle);
_ = server.Ticker(app.Lifetime.ApplicationStopping);
Console.WriteLine($"stand-in trading server on http://127.0.0.1:{port}/ (settings {settingsPath})");
app.Run();

sealed class Req
{
    public JsonObject B;
    public string Path, Route, Auth, Base;
    public Account A;
    public string S(string key) => F.S(B, key);
    public JsonObject O(string key) => B[key] as JsonObject ?? new JsonObject();
}

sealed class PushSession
{
    public string Id, AuthSeed, Auth, UserId;
    public Account A;
    public HashSet<string> Symbols = new HashSet<string>();
}

sealed class Sock
{
    public WebSocket Ws;
    public PushSession Push;
    public readonly SemaphoreSlim Gate = new SemaphoreSlim(1, 1);
}

sealed class Server
{
    readonly Settings set;
    string password;
    readonly ConcurrentDictionary<string, Account> sessions = new();
    readonly ConcurrentDictionary<string, Account> accounts = new();   // one account per user for the life of the process
    readonly ConcurrentDictionary<string, Account> mfaPending = new();
    readonly ConcurrentDictionary<string, PushSession> pushes = new();
    readonly ConcurrentDictionary<Sock, bool> socks = new();
    readonly ConcurrentDictionary<string, (string type, byte[] body)> files = new();
    readonly Dictionary<string, Func<Req, JsonObject>> handlers;
    readonly Dictionary<string, string> paths, hidden, hiddenErrors;

    // The path of a ProgramConstants member of the client (001 AppCode/ProgramConstants.cs: the member is js.bta(id)).
    static string ProgramConstants(string member, int id) => js.bta(id);

    string Result(string route, string path) => set.Result(route, path, hidden.GetValueOrDefault(path) ?? (route == null ? null : hidden.GetValueOrDefault(route)));

    string Failure(string route, string path, bool session) =>
        set.Failure(route, path, session, session ? hiddenErrors.GetValueOrDefault(path) ?? (route == null ? null : hiddenErrors.GetValueOrDefault(route)) : null);
    string mailPin;

    public Server(Settings settings)
    {
        set = settings;
        password = set["password"];
        System.Text.Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        // Paths the client's code shows: ProgramConstants members and js.bta(n) appended to the base (the stand-in of
        // js.bta gives the id as text), and literal paths.
        paths = new Dictionary<string, string>
        {
            [js.bta(121511)] = "Logout", [js.bta(108114)] = "PasswordService.GetSetting", [js.bta(55018)] = "PinChangeService",
            [js.bta(55988)] = "MFAPinCodeMailRequest", [ProgramConstants("BusinessDayServicePath", 284136)] = "BusinessDayService", [ProgramConstants("NewsSearchRequireVendorIdServicePath", 281033)] = "NewsSearchRequireVendorIdService",
            [ProgramConstants("SecuritiesLiquidationLogServicePath", 280694)] = "SecuritiesLiquidationLogService", [ProgramConstants("OrderSearchDetailServicePath", 282381)] = "OrderSearchDetailService", [ProgramConstants("PositionLockServicePath", 280464)] = "PositionLockService",
            [ProgramConstants("GetBondTransferPath", 281420)] = "GetBondTransfer", [ProgramConstants("ConfirmBondTransferPath", 281596)] = "ConfirmBondTransfer", [ProgramConstants("PushLogoutPath", 282216)] = "PushLogout",
            ["api/FAuthenticationSetting/Get"] = "PasswordService.GetSetting", ["api/MultiFactorAuthentication/VerifyAuthenticationCode"] = "MFAVerifyAuthenticationCode",
        };
        // Result codes the callers compare with hidden strings (success, then the one shown as a session error).
        hidden = new Dictionary<string, string>
        {
            [js.bta(121511)] = js.bta(121173), [js.bta(108114)] = js.bta(107781), [js.bta(55018)] = js.bta(51950), [js.bta(55988)] = js.bta(56214),
            [ProgramConstants("BusinessDayServicePath", 284136)] = js.bta(301621), [ProgramConstants("OrderSearchDetailServicePath", 282381)] = js.bta(32665), [ProgramConstants("PositionLockServicePath", 280464)] = js.bta(135234), [ProgramConstants("ConfirmBondTransferPath", 281596)] = js.bta(41194),
            ["SpecifiedRateSettingService"] = js.bta(167552), ["CancelSetting"] = js.bta(178618),
        };
        hiddenErrors = new Dictionary<string, string>
        {
            [js.bta(108114)] = js.bta(108064), [js.bta(55018)] = js.bta(51858), [js.bta(55988)] = js.bta(55815), [ProgramConstants("OrderSearchDetailServicePath", 282381)] = js.bta(32377),
            [ProgramConstants("PositionLockServicePath", 280464)] = js.bta(136476), ["SpecifiedRateSettingService"] = js.bta(167275), ["CancelSetting"] = js.bta(179624),
        };
        handlers = new Dictionary<string, Func<Req, JsonObject>>(StringComparer.OrdinalIgnoreCase)
        {
            ["Login"] = Login, ["LoginByMFA"] = LoginByMfa, ["LoginForInHouseUser"] = LoginInHouse, ["Logout"] = Logout, ["AgreementService"] = Agreement,
            ["HeartBeatService"] = HeartBeat, ["Connect"] = PushConnect, ["PushLogin"] = PushLogin, ["Filtering"] = Filtering, ["PushLogout"] = PushLogout,
            ["MarketStatusService"] = MarketStatus, ["OrderRuleService"] = OrderRules, ["BusinessDayService"] = BusinessDays,
            ["ServerSavedSettingService"] = r => Op(r, ("serverSavedSettingDto", r.A.ServerSaved.DeepClone())),
            ["AutoSettlementSetting.GetSetting"] = r => Op(r, ("autoSettlementSettingSearchDto", r.A.AutoSettle.DeepClone())),
            ["AutoSettlementSetting.UpdateSetting"] = AutoSettlementUpdate, ["AccountReferenceService"] = r => Op(r, ("accountMarginInfoDto", r.A.AccountInfo())),
            ["GetInitPriceListAndSettings"] = InitPrices, ["ChartLog"] = ChartLog, ["NormalOrderService"] = NormalOrder, ["CompositOrderService"] = CompositOrder,
            ["OrderCorrectService"] = CorrectOrder, ["OrderDeleteService"] = DeleteOrder, ["GetOrderInfomationByCondition"] = OrderList,
            ["GetOrderDetail"] = OrderDetail, ["OrderSearchDetailService"] = OrderHistoryDetail, ["PositionInfomationByCondition"] = PositionList,
            ["PositionSummary"] = PositionSummary, ["PositionExitOrderService"] = ExitOrder, ["AllSettlementService"] = AllSettlement,
            ["ExecuteAllSettlementFOK"] = AllSettlementFok, ["PositionLockService"] = PositionLock, ["ExecuteSwapTransfer"] = SwapTransfer,
            ["GetProfitLossPeriodSummary"] = PeriodSummary, ["ContractSearchService"] = Contracts, ["CashFlowHistorySearchService"] = CashFlows,
            ["CancelPaymentRequestService"] = CancelPayment, ["BusinessReportService"] = ReportDays, ["NewsSearchRequireVendorIdService"] = News,
            ["NewsDetailService"] = NewsDetail, ["CustomerInformationSearchService"] = Notices, ["CustomerInformationDetailService"] = NoticeDetail,
            ["EconomicCalendarService"] = EconomicCalendar, ["SecuritiesLiquidationLogService"] = SwapCalendar, ["SpecifiedRateSettingService"] = RateAlerts,
            ["CancelSetting"] = RateAlertCancel, ["ConfirmAndUpdate"] = RateAlertUpdate, ["MailDelivery"] = MailSetting,
            ["PasswordService.GetSetting"] = r => Op(r, ("pwInfoDto", r.A.Mfa.DeepClone())), ["PinChangeService"] = PinChange,
            ["RegistSecurePassword"] = PinRegist, ["PasswordChangeService"] = PasswordChange, ["MFAUpdateSettingService"] = MfaUpdate,
            ["MFAUpdateSettingForLoginService"] = MfaForLogin, ["MFAVerifyAuthenticationCode"] = MfaVerify, ["MFAPinCodeMailRequest"] = MfaPinMail,
            ["GetBondTransfer"] = r => Op(r, ("bondTransferDto", Bond(r.A, null, null))), ["ConfirmBondTransfer"] = BondConfirm,
            ["ExecuteBondTransfer"] = BondExecute, ["OneTimeUrlTradeReport"] = r => Report(r, "trade"), ["OneTimeUrlBSReport"] = r => Report(r, "balance"),
            ["OneTimeUrlPLReport"] = r => Report(r, "profit"), ["OneTimeUrlContractListCsv"] = ContractCsv, ["OneTimeUrlOrderListCsv"] = OrderCsv,
            ["OneTimeUrl"] = OneTimePage, ["SessionOnly"] = SessionOnly,
        };
    }

    // ---------------------------------------------------------------- transport
    public async Task Handle(HttpContext ctx)
    {
        if (ctx.WebSockets.IsWebSocketRequest) { await PushChannel(ctx); return; }
        var path = (ctx.Request.Path.Value ?? "").Trim('/');
        var last = path.Contains('/') ? path[(path.LastIndexOf('/') + 1)..] : path;
        if (last == ProgramConstants("MaintenanceCheckPath", 278839)) { await Maintenance(ctx); return; }
        if (HttpMethods.IsGet(ctx.Request.Method)) { await Get(ctx, path); return; }
        var text = await new StreamReader(ctx.Request.Body, Encoding.UTF8).ReadToEndAsync();
        var r = new Req { Path = path, Auth = ctx.Request.Headers.Authorization, Base = $"{ctx.Request.Scheme}://{ctx.Request.Host}/" };
        JsonObject reply;
        string code;
        try
        {
            try { r.B = JsonNode.Parse(text) as JsonObject; } catch (JsonException) { }
            if (r.B == null) throw new Fail("the body is not a JSON object");
            r.Route = paths.GetValueOrDefault(path) ?? paths.GetValueOrDefault(last) ?? (handlers.ContainsKey(last) ? last : null)
                ?? (last.StartsWith("OneTimeUrl", StringComparison.OrdinalIgnoreCase) ? "OneTimeUrl" : null) ?? RouteByKeys(r);
            var sid = r.S("sessionId");
            if (!NoSession.Contains(r.Route))
                r.A = sid != null && sessions.TryGetValue(sid, out var a) ? a : throw new Fail("the session is not valid", true);
            if (r.A != null) lock (r.A.Gate) reply = handlers[r.Route](r);
            else reply = handlers[r.Route](r);
            code = Result(r.Route, path);
            reply["message"] = reply["message"] ?? "";
        }
        catch (Exception e)
        {
            var fail = e as Fail;
            code = fail?.Code ?? Failure(r.Route, path, fail?.Session == true);
            reply = new JsonObject { ["message"] = fail != null ? e.Message : "error: " + e.Message };
            if (fail == null) Console.WriteLine(e);
        }
        var body = new JsonObject { ["result"] = code };
        foreach (var (k, v) in reply.ToList()) { reply.Remove(k); body[k] = v; }
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} POST /{path} -> {r.Route ?? "?"} result {code} {(code == Result(r.Route, path) ? "" : F.S(body, "message"))}");
        ctx.Response.ContentType = "application/json; charset=utf-8";
        await ctx.Response.WriteAsync(body.ToJsonString(Json));
        if (r.A != null) await Flush(r.A);
    }

    static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    static readonly HashSet<string> NoSession = new(StringComparer.OrdinalIgnoreCase)
        { "Login", "LoginByMFA", "LoginForInHouseUser", "Connect", "PushLogin", "Filtering", "PushLogout", "MarketStatusService" };

    // API.md §7: what the body holds tells the request class where the path does not.
    static string RouteByKeys(Req r)
    {
        bool Has(string k) => r.B.ContainsKey(k);
        bool In(string o, string k) => r.B[o] is JsonObject x && x.ContainsKey(k);
        if (Has("loginInfoDto")) return "Login";
        if (Has("mfaSessionId") && Has("authenticationCode")) return "LoginByMFA";
        if (Has("authKey") && Has("apiKey")) return "LoginForInHouseUser";
        if (Has("apiKey") && Has("appliVer") && !Has("sessionId")) return "Connect";
        if (Has("symbolCodes")) return "Filtering";
        if (Has("userId") && Has("sessionId")) return "PushLogin";
        if (Has("inputOrderDto")) return "NormalOrderService";
        if (Has("correctOrderDtoOfFirst") || Has("correctOrderDtoOfSecond")) return "OrderCorrectService";
        if (Has("exitOrderDtos")) return "PositionExitOrderService";
        if (Has("inputOrderDtoOfFirst")) return "CompositOrderService";
        if (Has("allSettlementQty") || Has("checkQtyFlg")) return "ExecuteAllSettlementFOK";
        if (Has("buySellType") && Has("symbolCode")) return "AllSettlementService";
        if (Has("orderIds")) return r.B["orderIds"] is JsonArray a && a.Count > 0 && a[0] is JsonArray ? "GetOrderDetail" : "OrderDeleteService";
        if (Has("orderSearchConditionDto")) return "GetOrderInfomationByCondition";
        if (Has("orderId") && Has("tableResultConditionDto")) return "OrderSearchDetailService";
        if (Has("positionSearchConditionDto")) return "PositionInfomationByCondition";
        if (Has("positionLockDtos")) return "PositionLockService";
        if (Has("swapTransferPositionDtos")) return "ExecuteSwapTransfer";
        if (Has("businessDayDto")) return "BusinessDayService";
        if (Has("chartDataDtos")) return "ChartLog";
        if (r.B["symbolCode"] is JsonArray) return "GetInitPriceListAndSettings";
        if (Has("symbolCode") && Has("sessionId") && r.B.Count <= 3) return "PositionSummary";
        if (Has("headLineSearchConditionDto")) return "NewsSearchRequireVendorIdService";
        if (Has("vendorId") && Has("newsId")) return "NewsDetailService";
        if (Has("informationSearchConditionDto")) return "CustomerInformationSearchService";
        if (Has("informationId")) return "CustomerInformationDetailService";
        if (Has("economicCalendarConditionDto")) return "EconomicCalendarService";
        if (Has("tradeDate")) return "SecuritiesLiquidationLogService";
        if (Has("mailSettingDto")) return "MailDelivery";
        if (Has("specifiedRateSettingDto")) return In("specifiedRateSettingDto", "symbolCode") ? "ConfirmAndUpdate" : "CancelSetting";
        if (Has("autoSettlementSettingSearchDto")) return "AutoSettlementSetting.UpdateSetting";
        if (Has("passwordChangeDto"))
            return In("passwordChangeDto", "loginPasswordOld") ? "PasswordChangeService" : In("passwordChangeDto", "securePasswordOld") ? "PinChangeService" : "RegistSecurePassword";
        if (Has("mfaSettingForLoginDto")) return "MFAUpdateSettingForLoginService";
        if (Has("mfaSettingForVerifyDto")) return "MFAVerifyAuthenticationCode";
        if (Has("mfaSettingDto")) return In("mfaSettingDto", "useMfaFlag") ? "MFAUpdateSettingService" : "MFAPinCodeMailRequest";
        if (Has("bondTransferDto")) return Has("securePassword") || Has("pinCode") ? "ExecuteBondTransfer" : "ConfirmBondTransfer";
        if (Has("cashFlowSearchConditionDto")) return "CashFlowHistorySearchService";
        if (Has("cashFlowId")) return "CancelPaymentRequestService";
        if (Has("contractSearchConditionDto")) return "ContractSearchService";
        if (Has("profitLossSummarySearchConditionDto")) return "GetProfitLossPeriodSummary";
        if (Has("reportDate")) return "BusinessReportService";
        if (Has("characterCode")) return Has("orderStatus") || Has("orderDiv") || Has("orderReceivedDateTimeFrom") ? "OneTimeUrlOrderListCsv" : "OneTimeUrlContractListCsv";
        if (Has("date")) return "OneTimeUrlTradeReport";
        if (Has("month")) return "OneTimeUrlBSReport";
        if (Has("from") && Has("to")) return "OneTimeUrlPLReport";
        if (Has("consentDocumentId")) return "AgreementService";
        if (Has("companyId") && Has("channel") && !Has("sessionId")) return "MarketStatusService";
        if (Has("sessionId") && Has("operationNumber") && r.B.Count == 2) return "HeartBeatService";
        if (Has("sessionId")) return "SessionOnly";
        throw new Fail("no request class has these keys");
    }

    static JsonObject Op(Req r, params (string, JsonNode)[] kv)
    {
        var o = F.Obj(kv);
        o["operationNumber"] = r.A != null ? r.A.Op() : "1";
        return o;
    }

    // ---------------------------------------------------------------- push channel
    public async Task Ticker(CancellationToken stop)
    {
        using var timer = new PeriodicTimer(TimeSpan.FromSeconds(1));
        while (await timer.WaitForNextTickAsync(stop))
        {
            foreach (var a in sessions.Values.Distinct())
            {
                try { lock (a.Gate) a.Tick(DateTime.Now); }
                catch (Exception e) { Console.WriteLine(e); }
                await Flush(a);
                foreach (var s in socks.Keys.Where(s => s.Push?.A == a && s.Push.Symbols.Count > 0))
                {
                    string r;
                    lock (a.Gate) r = string.Join(";", a.Pairs.Where(p => s.Push.Symbols.Contains(p.Code)).Select(p => p.Record()));
                    if (r.Length > 0) await Send(s, F.Obj(("kind", "RTF"), ("r", r)));
                }
            }
        }
    }

    async Task Flush(Account a)
    {
        List<JsonObject> frames;
        lock (a.Gate)
        {
            frames = new List<JsonObject>(a.Outbox);
            a.Outbox.Clear();
            var ord = a.TakeOrd(DateTime.Now);
            if (ord != null) frames.Add(ord);
        }
        foreach (var f in frames)
            foreach (var s in socks.Keys.Where(s => s.Push?.A == a))
                await Send(s, f);
    }

    static async Task Send(Sock s, JsonObject frame)
    {
        await s.Gate.WaitAsync();
        try
        {
            if (s.Ws.State == WebSocketState.Open)
                await s.Ws.SendAsync(Encoding.UTF8.GetBytes(frame.ToJsonString(Json)), WebSocketMessageType.Text, true, CancellationToken.None);
        }
        catch (Exception) { }
        finally { s.Gate.Release(); }
    }

    async Task PushChannel(HttpContext ctx)
    {
        var s = new Sock { Ws = await ctx.WebSockets.AcceptWebSocketAsync() };
        socks[s] = true;
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} WebSocket open {ctx.Request.Path}");
        var buffer = new byte[16384];
        try
        {
            while (s.Ws.State == WebSocketState.Open)
            {
                using var ms = new MemoryStream();
                WebSocketReceiveResult got;
                do
                {
                    got = await s.Ws.ReceiveAsync(buffer, CancellationToken.None);
                    ms.Write(buffer, 0, got.Count);
                } while (!got.EndOfMessage);
                if (got.MessageType == WebSocketMessageType.Close) break;
                var frame = JsonNode.Parse(Encoding.UTF8.GetString(ms.ToArray())) as JsonObject;
                var kind = F.S(frame, "kind");
                if (kind == "ARQ")
                {
                    // The push session of the ARQ must have signed in, with the same hash it signed in with.
                    if (!pushes.TryGetValue(F.S(frame, "sessionId") ?? "", out var push) || push.A == null
                        || (!F.Empty(push.Auth) && push.Auth != F.S(frame, "authKey")))
                    {
                        await Send(s, F.Obj(("kind", "ERR"), ("message", F.Obj(("kind", "ARQ"), ("message", "push session is not signed in"), ("code", "ERR")).ToJsonString())));
                        break;
                    }
                    s.Push = push;
                    Console.WriteLine($"{DateTime.Now:HH:mm:ss} ARQ push session {push.Id} -> session {push.A.SessionId}");
                    await Send(s, F.Obj(("kind", "BCN")));
                }
                else if (kind == "BCN") await Send(s, F.Obj(("kind", "BCN")));
            }
        }
        catch (Exception e) { Console.WriteLine($"WebSocket: {e.Message}"); }
        finally
        {
            socks.TryRemove(s, out _);
            if (s.Ws.State == WebSocketState.Open || s.Ws.State == WebSocketState.CloseReceived)
                try { await s.Ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None); } catch (Exception) { }
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} WebSocket closed");
        }
    }

    JsonObject PushConnect(Req r)
    {
        var p = new PushSession { Id = Guid.NewGuid().ToString("N"), AuthSeed = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)) };
        pushes[p.Id] = p;
        return F.Obj(("sessionId", p.Id), ("authSeed", p.AuthSeed));
    }

    JsonObject PushLogin(Req r)
    {
        if (!pushes.TryGetValue(r.S("sessionId") ?? "", out var p)) throw new Fail("unknown push session", true);
        var a = sessions.Values.Where(a => a.UserId == r.S("userId")).OrderByDescending(a => a.Created).FirstOrDefault() ?? throw new Fail("the user is not signed in", true);
        p.UserId = a.UserId;
        p.A = a;
        p.Auth = r.Auth;
        return new JsonObject();
    }

    JsonObject Filtering(Req r)
    {
        if (!pushes.TryGetValue(r.S("sessionId") ?? "", out var p) || p.A == null) throw new Fail("unknown push session", true);
        p.Symbols = new HashSet<string>((r.B["symbolCodes"] as JsonArray ?? new JsonArray()).Select(n => n?.ToString()).Where(c => p.A.Pairs.Any(x => x.Code == c)));
        return new JsonObject();
    }

    JsonObject PushLogout(Req r)
    {
        if (pushes.TryRemove(r.S("sessionId") ?? "", out var p))
            foreach (var s in socks.Keys.Where(s => s.Push == p)) s.Push = null;
        return new JsonObject();
    }

    // ---------------------------------------------------------------- sign-in, session
    JsonObject Login(Req r)
    {
        var info = r.O("loginInfoDto");
        var user = F.S(info, "userId") ?? F.S(info, "inhouseUserId");
        var pass = F.S(info, "password") ?? F.S(info, "inhousePassword");
        if (user != set["userId"] || pass != password) throw new Fail("the user id or the password is wrong");
        var a = SignIn(Guid.NewGuid().ToString("N"));
        if (a.LoginMfa)
        {
            a.MfaSessionId = Guid.NewGuid().ToString("N");
            mfaPending[a.MfaSessionId] = a;
            return LoginReply(a, false);
        }
        sessions[a.SessionId] = a;
        return LoginReply(a, true);
    }

    JsonObject LoginByMfa(Req r)
    {
        if (!mfaPending.TryGetValue(r.S("mfaSessionId") ?? "", out var a)) throw new Fail("the MFA session is not valid", true);
        if (!Totp(r.S("authenticationCode"))) throw new Fail("the authentication code is wrong");
        mfaPending.TryRemove(a.MfaSessionId, out _);
        sessions[a.SessionId] = a;
        return LoginReply(a, true);
    }

    JsonObject LoginInHouse(Req r)
    {
        if (F.Empty(r.S("authKey"))) throw new Fail("authKey is missing");
        var a = SignIn(F.Empty(r.S("sessionId")) ? Guid.NewGuid().ToString("N") : r.S("sessionId"));
        sessions[a.SessionId] = a;
        return LoginReply(a, true);
    }

    // The user's account, made at the first log-in and kept since, under a new session.
    Account SignIn(string sessionId)
    {
        var a = accounts.GetOrAdd(set["userId"], _ => new Account(set, sessionId, DateTime.Now));
        lock (a.Gate) a.SessionId = sessionId;
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} new session {sessionId} for {a.UserId}");
        return a;
    }

    JsonObject LoginReply(Account a, bool signedIn)
    {
        var l = set.Obj("login");
        var user = F.Obj(("customerName", set["customerName"] ?? ""), ("inhouseAuthority", F.S(l, "inhouseAuthority") ?? "0"), ("inhouseUserId", ""),
            ("loginDateTime", F.T(DateTime.Now)), ("loginId", a.UserId), ("sessionId", signedIn ? a.SessionId : ""),
            ("serverSavedSettingFlg", F.S(l, "serverSavedSettingFlg") ?? "0"),
            ("authenticationCodeType", signedIn ? "" : F.S(a.Mfa, "authenticationCodeType") ?? ""),   // set only while the code is still to be entered
            ("mfaSessionId", a.MfaSessionId ?? ""));
        var agreement = set.Obj("agreement").DeepClone().AsObject();
        if (a.Agreed) agreement["deadlineFlag"] = "3";
        var now = F.T(DateTime.Now);
        // The client's key class is absent and its files spell the sections two ways: both are sent.
        return F.Obj(("userInfo", user), ("userInfoDto", user.DeepClone()), ("passwordInfo", a.Mfa.DeepClone()), ("passwordInfoDto", a.Mfa.DeepClone()),
            ("agreement", agreement), ("agreementDto", agreement.DeepClone()), ("serverDate", now), ("serverDateTime", now), ("operationNumber", a.Op()));
    }

    // The keep-alive of the main window (HeartRateThread): during maintenance it is refused with the
    // client's maintenance code (MaintenanceCheck.ERR_CODE_MAINTENACE).
    JsonObject HeartBeat(Req r)
    {
        if (set.Root["maintenance"]?.GetValue<bool>() == true) throw new Fail("maintenance", code: "WRMA_SORRY_0001");
        return Op(r);
    }

    JsonObject Logout(Req r)
    {
        sessions.TryRemove(r.S("sessionId"), out _);
        if (!sessions.Values.Contains(r.A))
            foreach (var p in pushes.Values.Where(p => p.A == r.A)) p.A = null;
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} session {r.S("sessionId")} signed out");
        return Op(r);
    }

    JsonObject Agreement(Req r)
    {
        r.A.Agreed = true;
        return Op(r);
    }

    JsonObject MarketStatus(Req r)
    {
        var now = DateTime.Now;
        bool open = !(now.DayOfWeek == DayOfWeek.Sunday || (now.DayOfWeek == DayOfWeek.Saturday && now.Hour >= 7) || (now.DayOfWeek == DayOfWeek.Monday && now.Hour < 7));
        var m = set.Obj("market");
        return F.Obj(("operationNumber", "1"), ("marketStatus", F.S(m, "marketStatus") ?? (open ? "2" : "3")),
            ("marketStatusChangeDateTime", F.T(now.Date.AddHours(7))), ("seasonType", F.S(m, "seasonType") ?? "1"));
    }

    JsonObject OrderRules(Req r)
    {
        var m = set.Obj("market");
        var list = r.A.Pairs.Select((p, i) =>
        {
            var row = F.Obj(("symbolCode", p.Code), ("symbolText", p.Text), ("priceQuotation", "1"), ("buyMargin", F.Y(p.BuyMargin)), ("sellMargin", F.Y(p.SellMargin)),
                ("decimalEffectiveDigit", p.Digits.ToString()), ("decimalEffectiveDigitBasisPips", p.PipDigits.ToString()), ("lotAmount", F.Y(p.Lot)),
                ("orderMaxLot", F.Y(p.MaxLot)), ("positionMaxLot", F.Y(p.PosMaxLot)), ("marginRate", F.S(p.Conf, "marginRate") ?? ""),
                ("yenEvaluationSymbolCode", p.YenEval), ("symbolSequence", (i + 1).ToString()), ("newOrderMinimumLimit", F.Y(p.MinLot)),
                ("currencyPairCode", p.Code), ("currencyPairText", p.Text), ("largeDiscernment", F.S(p.Conf, "largeDiscernment") ?? "0"),
                ("effectiveCloseLimitRange", F.S(p.Conf, "effectiveCloseLimitRange") ?? ""));
            return (JsonNode)row;
        });
        var dtos = F.Arr(list);
        return Op(r, ("marketConditionDtosCnt", dtos.Count.ToString()), ("companyId", set["companyId"] ?? ""), ("channel", set["channel"] ?? ""),
            ("locale", set["locale"] ?? ""), ("alertRatio", F.S(m, "alertRatio") ?? "100"), ("lossCutRatio", F.S(m, "lossCutRatio") ?? "50"),
            ("marginCalculationSystem", F.S(m, "marginCalculationSystem") ?? "1"), ("marketConditionDtos", dtos));
    }

    // Weekdays from the start date (today when empty), in order.
    JsonObject BusinessDays(Req r)
    {
        var dto = r.O("businessDayDto");
        var day = (F.Date(F.S(dto, "startDate")) ?? DateTime.Now).Date;
        int count = (int)Math.Clamp(F.D(F.S(dto, "dayCount")) ?? 10, 1, 400);
        var days = new List<string>();
        for (; days.Count < count; day = day.AddDays(1))
            if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday) days.Add(F.Day(day));
        return Op(r, ("businessDays", F.Strs(days)), ("businessDaysCnt", days.Count.ToString()));
    }

    JsonObject AutoSettlementUpdate(Req r)
    {
        var dto = r.O("autoSettlementSettingSearchDto");
        foreach (var (k, v) in dto) r.A.AutoSettle[k] = v?.DeepClone();
        var s = r.A.AutoSettle;
        string G(string k) => F.S(s, k) ?? "";
        JsonArray L(string k) => F.Strs(new[] { G(k) });
        r.A.Outbox.Add(F.Obj(("kind", "EVT"), ("type", "autoSetting"), ("status", G("autoSettlementFlg")), ("target", L("upperBaseAmount")),
            ("targetSub", L("lowerBaseAmount")), ("targetSub2", L("autoSettlementCriterion")), ("targetSub3", L("orderDeleteFlg")),
            ("targetSub4", L("timeAutoSettlementFlg")), ("targetSub5", F.Strs(new[] { (G("specifiedSettlementDate") + " " + G("specifiedSettlementTime")).PadRight(16) })),
            ("targetSub6", L("timeOrderDeleteFlg")), ("targetSub7", L("includeLockPositionFlg")), ("targetSub8", L("timeOrderRepeatInterval")),
            ("targetSub9", L("timeOrderRepeatEndDate")), ("registrationDateTime", F.T(DateTime.Now))));
        return Op(r, ("autoSettlementSettingSearchDto", s.DeepClone()));
    }

    // ---------------------------------------------------------------- rates, charts
    JsonObject InitPrices(Req r)
    {
        var codes = (r.B["symbolCode"] as JsonArray).Select(n => n?.ToString()).ToHashSet();
        var rows = r.A.Pairs.Where(p => codes.Count == 0 || codes.Contains(p.Code)).Select(p => (JsonNode)F.Obj(("symbolCode", p.Code), ("askRate", p.P(p.Ask)),
            ("bidRate", p.P(p.Bid)), ("changeRatio", F.N((p.Mid - p.Prev) * 100 / p.Prev, 2)), ("openPrice", p.P(p.Open)), ("highPrice", p.P(p.High)),
            ("lowPrice", p.P(p.Low)), ("previousClosePrice", p.P(p.Prev)), ("seq", p.Seq.ToString()), ("highTime", F.T(p.HighTime)), ("lowTime", F.T(p.LowTime)),
            ("calcTime", p.CalcTime.ToString("yyyy/MM/dd HH:mm:ss.fff", F.IC))));
        var dtos = F.Arr(rows);
        return Op(r, ("priceAndQuotationDtosCnt", dtos.Count.ToString()), ("priceAndQuotationDtos", dtos));
    }

    // The minute bars kept since the session began, newest first.
    JsonObject ChartLog(Req r)
    {
        var charts = new JsonArray();
        foreach (var c in (r.B["chartDataDtos"] as JsonArray).OfType<JsonObject>())
        {
            var p = r.A.Pair(F.S(c, "symbolCode"));
            int max = (int)Math.Max(1, F.D(F.S(c, "maxCount")) ?? 1);
            var bars = F.Arr(Enumerable.Reverse(p.Bars).Take(max).Select((b, i) => (JsonNode)F.Obj(("logTime", F.T(b.Time)), ("fixedFlg", i == 0 ? "0" : "1"),
                ("askOpenPrice", p.P(b.AO)), ("askHighPrice", p.P(b.AH)), ("askLowPrice", p.P(b.AL)), ("askClosePrice", p.P(b.AC)),
                ("bidOpenPrice", p.P(b.BO)), ("bidHighPrice", p.P(b.BH)), ("bidLowPrice", p.P(b.BL)), ("bidClosePrice", p.P(b.BC)))));
            charts.Add(F.Obj(("symbolCode", p.Code), ("chartType", F.S(c, "chartType") ?? ""), ("makingType", F.S(c, "makingType") ?? ""),
                ("chartLogDtosCnt", bars.Count.ToString()), ("chartLogDtos", bars)));
        }
        return Op(r, ("chartDtosCnt", charts.Count.ToString()), ("chartDtos", charts));
    }

    // ---------------------------------------------------------------- orders
    static Order ToOrder(JsonObject d, Account a)
    {
        string G(string k) => F.S(d, k) is string s && s.Length > 0 ? s : null;
        return new Order
        {
            SubId = G("orderSubId") ?? "1", Symbol = G("symbolCode"), Side = G("side"), OpenClose = G("openClose") ?? "1", Type = G("orderType") ?? "1",
            Qty = F.D(G("orderQty")) ?? 0, Price = G("price"), Trigger = G("triggerPrice"), Adj = G("adjPrice"), ActivatePrice = G("activatePrice"),
            ActivateSymbol = G("activateSymbolCode"), ActivateRate = G("activateTargetRate"), ExpireType = G("orderExpireType"), ExpireDate = G("orderExpireDate"),
            ExpireTime = G("orderExpireTime"), Straddle = G("straddle"), CloseSeq = G("closeSeq") ?? "1", CloseOption = G("closeOption") ?? "0",
            Slippage = G("slippagePrice"), PipSpread = G("pipSpread"), AcceptSpread = G("acceptSpread"), RepeatInterval = G("repeatInterval"),
            RepeatEndDate = G("repeatEndDate"), ClientPrice = G("clientTickPrice"),
        };
    }

    JsonObject NormalOrder(Req r)
    {
        var o = ToOrder(r.O("inputOrderDto"), r.A);
        r.A.Pair(o.Symbol);
        return Op(r, ("orderId", r.A.Place(new List<Order> { o }, DateTime.Now)));
    }

    // IFD / IFO: the legs after the first wait (status 9) until it is filled; OCO: both legs are live.
    JsonObject CompositOrder(Req r)
    {
        // The client sends every slot (an unused one with empty values): only legs with a sub id count.
        // The legs after the first come without a quantity (IFD, IFO, one-click) and take the first leg's.
        var legs = new[] { "inputOrderDtoOfFirst", "inputOrderDtoOfSecond", "inputOrderDtoOfThird" }
            .Where(k => r.B[k] is JsonObject d && !F.Empty(F.S(d, "orderSubId"))).Select(k => ToOrder(r.O(k), r.A)).ToList();
        bool waits = legs.Count > 0 && new[] { "4", "7", "8", "13" }.Contains(legs[0].SubId);
        foreach (var o in legs.Skip(1))
        {
            o.Symbol ??= legs[0].Symbol;
            if (o.Qty == 0) o.Qty = legs[0].Qty;
            o.Status = waits ? "9" : "1";
        }
        foreach (var o in legs) r.A.Pair(o.Symbol);
        return Op(r, ("orderId", r.A.Place(legs, DateTime.Now)));
    }

    // Slots first/second/third are the live legs of the order id, in leg order.
    JsonObject CorrectOrder(Req r)
    {
        var reply = Op(r);
        var slots = new[] { "correctOrderDtoOfFirst", "correctOrderDtoOfSecond", "correctOrderDtoOfThird" };
        var id = slots.Select(k => F.S(r.B[k], "orderId")).FirstOrDefault(s => !F.Empty(s)) ?? throw new Fail("orderId is missing");
        var live = r.A.Orders.Where(o => o.Id == id && o.Live).ToList();
        if (live.Count == 0) throw new Fail("order " + id + " can not be changed");
        for (int i = 0; i < slots.Length; i++)
        {
            if (r.B[slots[i]] is not JsonObject d || F.Empty(F.S(d, "orderId"))) continue;
            if (i >= live.Count) throw new Fail("order " + id + " has no leg for " + slots[i]);
            var o = live[i];
            string G(string k) => F.S(d, k) is string s && s.Length > 0 ? s : null;
            var qty = F.D(G("orderQty"));
            if (qty != null)
            {
                if (qty <= 0 || qty > r.A.Pair(o.Symbol).MaxLot) throw new Fail("invalid orderQty");
                var x = o.Close ? r.A.Positions.FirstOrDefault(x => x.Id == o.PositionId) : null;
                if (x != null && qty > r.A.ExitPossible(x) + o.Qty) throw new Fail("orderQty over exitPossibleQty");
                o.Qty = qty.Value;
            }
            o.Price = G("orderPrice") ?? o.Price; o.Trigger = G("triggerPrice") ?? o.Trigger; o.Adj = G("adjPrice") ?? o.Adj;
            o.ActivatePrice = G("activatePrice") ?? o.ActivatePrice; o.ExpireType = G("orderExpireType") ?? o.ExpireType;
            o.ExpireDate = G("orderExpireDate") ?? o.ExpireDate; o.ExpireTime = G("orderExpireTime") ?? o.ExpireTime;
            o.PipSpread = G("pipSpread") ?? o.PipSpread; o.RepeatEndDate = G("repeatEndDate") ?? o.RepeatEndDate;
            o.Extreme = 0;
            r.A.Touch(o);
            var row = o.Row(r.A);
            reply[slots[i]] = F.Obj(("orderId", o.Id), ("orderQty", F.S(row, "orderQty")), ("openClose", o.OpenClose), ("orderExpireType", F.S(row, "orderExpireType")),
                ("orderExpireDate", F.S(row, "orderExpireDate")), ("orderExpireTime", F.S(row, "orderExpireTime")), ("orderPrice", F.S(row, "orderPrice")),
                ("triggerPrice", F.S(row, "triggerPrice")), ("adjPrice", F.S(row, "adjPrice")), ("activatePrice", F.S(row, "activatePrice")),
                ("pipSpread", F.S(row, "pipSpread")), ("repeatEndDate", F.S(row, "repeatEndDate")));
        }
        r.A.CheckOrders(DateTime.Now);
        return reply;
    }

    JsonObject DeleteOrder(Req r)
    {
        foreach (var id in (r.B["orderIds"] as JsonArray).Select(n => n?.ToString())) r.A.Cancel(id, DateTime.Now);
        return Op(r);
    }

    List<Order> Filter(Req r, JsonObject c, out bool history)
    {
        string G(string k) => F.S(c, k) is string s && s.Length > 0 ? s : null;
        DateTime? rf = F.Date(G("orderReceivedDateTimeFrom")), rt = F.Date(G("orderReceivedDateTimeTo")), ef = F.Date(G("execDateTimeFrom")), et = F.Date(G("execDateTimeTo"));
        history = rf != null || rt != null || ef != null || et != null;
        var status = G("orderStatus");
        bool known = status != null && new[] { "1", "3", "8", "9", "10", "17", "18", "19", "20", "23", "24", "25", "26" }.Contains(status);
        bool h = history;
        return r.A.Orders.Where(o => (G("symbolCode") == null || o.Symbol == G("symbolCode")) && (G("side") == null || o.Side == G("side"))
                && (G("orderSubId") == null || o.SubId == G("orderSubId")) && (G("orderDiv") == null || G("orderDiv") == "1")
                && (known ? o.Status == status : h || o.Live)
                && (rf == null || o.Received >= rf) && (rt == null || o.Received <= Until(rt))
                && (ef == null || (o.Executed ?? o.Cancelled) >= ef) && (et == null || (o.Executed ?? o.Cancelled) <= Until(et)))
            .OrderByDescending(o => o.Received).ThenBy(o => o.Group.IndexOf(o)).ToList();
    }

    static DateTime Until(DateTime? d) => d.Value.TimeOfDay == TimeSpan.Zero ? d.Value.AddDays(1).AddTicks(-1) : d.Value;

    // The order list: live orders, or with a date range (history search) every order in it.
    JsonObject OrderList(Req r)
    {
        var c = r.O("orderSearchConditionDto");
        var (rows, paging) = F.Page(Filter(r, c, out _), c["tableResultConditionDto"]);
        return Op(r, ("orderSearchDtosCnt", rows.Count.ToString()), ("orderSearchDtos", F.Arr(rows.Select(o => (JsonNode)o.Row(r.A)))), ("pagingResultDto", paging));
    }

    JsonObject OrderDetail(Req r)
    {
        var ids = (r.B["orderIds"] as JsonArray).SelectMany(n => n is JsonArray a ? a.Select(x => x?.ToString()) : new[] { n?.ToString() }).Distinct();
        var dtos = new JsonArray();
        foreach (var id in ids)
        {
            var legs = r.A.Orders.Where(o => o.Id == id).ToList();
            if (legs.Count == 0) continue;
            var d = F.Obj(("orderId", id), ("version", legs.Max(o => o.Version).ToString()));
            var slots = new[] { "orderDetailDtoOfFirst", "orderDetailDtoOfSecond", "orderDetailDtoOfThird" };
            for (int i = 0; i < legs.Count && i < 3; i++) d[slots[i]] = legs[i].Row(r.A);
            dtos.Add(d);
        }
        return Op(r, ("orderDetailDtosCnt", dtos.Count.ToString()), ("orderDetailDtos", dtos));
    }

    // The changes of one order: a row for each state its legs went through.
    JsonObject OrderHistoryDetail(Req r)
    {
        var rows = r.A.Orders.Where(o => o.Id == r.S("orderId")).SelectMany(o => o.History).OrderBy(x => F.S(x, "correctionCompleteDateTime")).ToList();
        var (page, paging) = F.Page(rows, r.B["tableResultConditionDto"]);
        return Op(r, ("orderSearchDtosCnt", page.Count.ToString()), ("orderSearchDtos", F.Arr(page.Select(x => (JsonNode)x.DeepClone()))), ("pagingResultDto", paging));
    }

    // ---------------------------------------------------------------- positions, closing
    JsonObject PositionList(Req r)
    {
        var c = r.O("positionSearchConditionDto");
        var ids = (c["positionIds"] as JsonArray ?? new JsonArray()).Select(n => n?.ToString()).ToList();
        string sym = F.S(c, "symbolCode"), side = F.S(c, "side");
        var list = r.A.Positions.Where(x => (ids.Count == 0 || ids.Contains(x.Id)) && (F.Empty(sym) || x.Symbol == sym) && (F.Empty(side) || x.Side == side))
            .OrderByDescending(x => x.Time).ToList();
        var (rows, paging) = F.Page(list, c["tableResultConditionDto"]);
        return Op(r, ("positionSearchConditionDto", F.Obj(("positionIds", F.Strs(ids)), ("symbolCode", sym ?? ""), ("side", side ?? ""))),
            ("positiontSearchDtosCnt", rows.Count.ToString()), ("positiontSearchDtos", F.Arr(rows.Select(x => (JsonNode)r.A.PositionRow(x)))), ("pagingResultDto", paging));
    }

    JsonObject PositionSummary(Req r)
    {
        var a = r.A;
        var sym = r.S("symbolCode");
        var rows = new JsonArray();
        decimal total = 0;
        foreach (var g in a.Positions.Where(x => F.Empty(sym) || x.Symbol == sym).GroupBy(x => x.Symbol))
        {
            var p = a.Pair(g.Key);
            var row = new JsonObject { ["symbolCode"] = g.Key };
            decimal tu = 0, ts = 0, tuw = 0, tsw = 0;
            foreach (var (side, name) in new[] { ("1", "buy"), ("2", "sell") })
            {
                var xs = g.Where(x => x.Side == side).ToList();
                var free = xs.Where(x => x.Lock != "1").ToList();
                decimal qty = xs.Sum(x => x.Qty), u = xs.Sum(a.Unfixed), s = xs.Sum(x => x.Swap), uw = free.Sum(a.Unfixed), sw = free.Sum(x => x.Swap);
                tu += u; ts += s; tuw += uw; tsw += sw;
                row[name + "ExitPossibleQty"] = F.Y(xs.Sum(a.ExitPossible));
                row[name + "ExecPrice"] = qty > 0 ? p.P(xs.Sum(x => x.Price * x.Qty) / qty) : "0";
                row[name + "EvaluationPrice"] = p.P(a.Now(p, side == "1" ? "2" : "1"));
                row[name + "PipProfitLoss"] = F.N(xs.Sum(a.Pips), 1);
                row[name + "UnfixedYenProfit"] = F.Y(u);
                row[name + "OpenSwapProfitLoss"] = F.Y(s);
                row[name + "PositionProfitLoss"] = F.Y(u + s);
                row[name + "SettlementFlag"] = "0";
                row[name + "ExitPossibleQtyWithoutLockPosition"] = F.Y(free.Sum(a.ExitPossible));
                row[name + "UnfixedYenProfitWithoutLockPosition"] = F.Y(uw);
                row[name + "OpenSwapProfitLossWithoutLockPosition"] = F.Y(sw);
                row[name + "PositionProfitLossWithoutLockPosition"] = F.Y(uw + sw);
            }
            row["totalUnfixedYenProfit"] = F.Y(tu);
            row["totalOpenSwapProfitLoss"] = F.Y(ts);
            row["totalPositionProfitLoss"] = F.Y(tu + ts);
            row["totalUnfixedYenProfitWithoutLockPosition"] = F.Y(tuw);
            row["totalOpenSwapProfitLossWithoutLockPosition"] = F.Y(tsw);
            row["totalPositionProfitLossWithoutLockPosition"] = F.Y(tuw + tsw);
            row["orderRequiredMargin"] = F.Y(g.Sum(x => x.Qty * p.Margin(x.Side)));
            total += tu + ts;
            rows.Add(row);
        }
        return Op(r, ("positiontSummaryDto", F.Obj(("otcPositionSummaryDtosCnt", rows.Count.ToString()), ("otcTotalProfitLoss", F.Y(total)),
            ("otcPositionSummaryDtos", rows))));
    }

    // Each exit order becomes one kept close order (an OCO pair when a second leg is given) on its position.
    JsonObject ExitOrder(Req r)
    {
        var ids = new List<string>();
        foreach (var e in (r.B["exitOrderDtos"] as JsonArray).OfType<JsonObject>())
        {
            var x = r.A.Positions.FirstOrDefault(x => x.Id == F.S(e, "positionId")) ?? throw new Fail("position " + F.S(e, "positionId") + " is not held");
            if (r.S("cancelOtherOrder") == "1")
                foreach (var c in r.A.Orders.Where(c => c.Live && c.Close && c.PositionId == x.Id).ToList()) r.A.Finish(c, "8", DateTime.Now);
            var legs = new[] { "inputOrderDtoOfFirst", "inputOrderDtoOfSecond" }.Where(k => e[k] is JsonObject d && !F.Empty(F.S(d, "orderQty")))
                .Select(k => ToOrder((JsonObject)e[k], r.A)).ToList();
            foreach (var o in legs)
            {
                o.Symbol = x.Symbol; o.Side = x.Side == "1" ? "2" : "1"; o.OpenClose = "2"; o.PositionId = x.Id; o.Status = "1";
            }
            ids.Add(r.A.Place(legs, DateTime.Now, x));
        }
        return Op(r, ("orderIds", F.Strs(ids)), ("orderIdsCnt", ids.Count.ToString()));
    }

    List<Position> Held(Req r) => r.A.Positions.Where(x => (F.Empty(r.S("symbolCode")) || x.Symbol == r.S("symbolCode"))
        && (F.Empty(r.S("buySellType")) || x.Side == r.S("buySellType")) && x.Lock != "1").ToList();

    // Closes at market every unlocked position of the pair and side (buySellType is the positions' side).
    JsonObject AllSettlement(Req r)
    {
        var held = Held(r);
        if (held.Count == 0) throw new Fail("no position to close");
        var ids = new List<string>();
        foreach (var x in held)
        {
            r.A.CloseAtMarket(x, x.Qty, "1", DateTime.Now);
            ids.Add(r.A.Orders[^1].Id);
        }
        return Op(r, ("orderIds", F.Strs(ids)), ("orderIdsCnt", ids.Count.ToString()), ("timeOutPositionFlag", "0"));
    }

    // Fill or kill: every position closes now, or none (a changed quantity or an unreached limit kills it).
    JsonObject AllSettlementFok(Req r)
    {
        var held = Held(r);
        if (held.Count == 0) throw new Fail("no position to close");
        var total = held.Sum(r.A.ExitPossible);
        if (r.S("checkQtyFlg") == "1" && F.D(r.S("allSettlementQty")) != total) throw new Fail("the quantity to close is now " + F.Y(total));
        var p = r.A.Pair(held[0].Symbol);
        var closeSide = held[0].Side == "1" ? "2" : "1";
        var now = r.A.Now(p, closeSide);
        var limit = F.D(r.S("price"));
        if (r.S("orderType") == "2" && limit != null && !(closeSide == "1" ? now <= limit : now >= limit)) throw new Fail("the price is not reached; nothing was closed");
        var ids = new List<string>();
        foreach (var x in held)
        {
            r.A.CloseAtMarket(x, r.A.ExitPossible(x), r.S("orderType") ?? "1", DateTime.Now);
            ids.Add(r.A.Orders[^1].Id);
        }
        return Op(r, ("orderIds", F.Strs(ids)), ("orderIdsCnt", ids.Count.ToString()), ("timeoutPositionFlg", "0"));
    }

    JsonObject PositionLock(Req r)
    {
        foreach (var d in (r.B["positionLockDtos"] as JsonArray).OfType<JsonObject>())
        {
            var x = r.A.Positions.FirstOrDefault(x => x.Id == F.S(d, "positionId")) ?? throw new Fail("position " + F.S(d, "positionId") + " is not held");
            x.Lock = F.S(d, "positionLockStatus") ?? x.Lock;
            r.A.Touch(x);
        }
        return Op(r);
    }

    JsonObject SwapTransfer(Req r)
    {
        foreach (var d in (r.B["swapTransferPositionDtos"] as JsonArray).OfType<JsonObject>())
        {
            var x = r.A.Positions.FirstOrDefault(x => x.Id == F.S(d, "positionId")) ?? throw new Fail("position " + F.S(d, "positionId") + " is not held");
            var amount = F.D(F.S(d, "swapTransferAmount")) ?? x.Swap;
            if (amount > x.Swap || amount <= 0) throw new Fail("no swap to transfer on position " + x.Id);
            x.Swap -= amount;
            r.A.Cash += amount;
            r.A.Flows.Add(new CashFlow { Id = r.A.NextId(), Type = "5", Division = "1", Status = "4", Amount = amount, Time = DateTime.Now });
            r.A.Touch(x);
        }
        return Op(r);
    }

    // ---------------------------------------------------------------- history, reports
    static bool Between(DateTime t, JsonNode c, string from, string to)
    {
        DateTime? f = F.Date(F.S(c, from)), e = F.Date(F.S(c, to));
        return (f == null || t >= f) && (e == null || t <= Until(e));
    }

    JsonObject PeriodSummary(Req r)
    {
        var c = r.O("profitLossSummarySearchConditionDto");
        var sym = F.S(c, "symbolCode");
        var ex = r.A.Execs.Where(e => Between(e.Time, c, "dateTimeFrom", "dateTimeTo") && (F.Empty(sym) || e.Symbol == sym)).ToList();
        var fl = r.A.Flows.Where(f => Between(f.Time, c, "dateTimeFrom", "dateTimeTo") && f.Status != "5").ToList();
        decimal dep = fl.Where(f => f.Division == "1").Sum(f => f.Amount), wd = fl.Where(f => f.Division == "2").Sum(f => f.Amount);
        var settled = ex.Where(e => e.SettleType == "2").ToList();
        return Op(r, ("searchDto", F.Obj(("entryExecQty", F.Y(ex.Where(e => e.SettleType == "1").Sum(e => e.Qty))), ("exitExecQty", F.Y(settled.Sum(e => e.Qty))),
            ("transactionProfitLoss", F.Y(settled.Sum(e => e.Settle))), ("swapProfitLoss", F.Y(settled.Sum(e => e.Swap))),
            ("totalSettledProfitLoss", F.Y(settled.Sum(e => e.Settle + e.Swap))), ("pipProfitLoss", F.N(settled.Sum(e => e.Pips), 1)),
            ("depositAmount", F.Y(dep)), ("withdrawalAmount", F.Y(wd)), ("netAmount", F.Y(dep - wd)))));
    }

    List<Exec> Execs(Req r, JsonNode c)
    {
        string G(string k) => F.S(c, k) is string s && s.Length > 0 ? s : null;
        return r.A.Execs.Where(e => Between(e.Time, c, "execDateTimeFrom", "execDateTimeTo") && (G("symbolCode") == null || e.Symbol == G("symbolCode"))
            && (G("settleType") == null || e.SettleType == G("settleType")) && (G("side") == null || e.Side == G("side"))).OrderByDescending(e => e.Time).ToList();
    }

    JsonObject Contracts(Req r)
    {
        var c = r.O("contractSearchConditionDto");
        var all = Execs(r, c);
        var (rows, paging) = F.Page(all, c["tableResultConditionDto"]);
        return Op(r, ("contractSearchDtosCnt", rows.Count.ToString()), ("contractSearchDtos", F.Arr(rows.Select(e => (JsonNode)r.A.ExecRow(e)))),
            ("totalSettleProfitLoss", F.Y(all.Sum(e => e.Settle))), ("totalProfitLoss", F.Y(all.Sum(e => e.Settle + e.Swap))),
            ("totalPipProfitLoss", F.N(all.Sum(e => e.Pips), 1)), ("totalExecQty", F.Y(all.Sum(e => e.Qty))), ("totalSwapProfitLoss", F.Y(all.Sum(e => e.Swap))),
            ("pagingResultDto", paging));
    }

    JsonObject CashFlows(Req r)
    {
        var c = r.O("cashFlowSearchConditionDto");
        string G(string k) => F.S(c, k) is string s && s.Length > 0 ? s : null;
        var all = r.A.Flows.Where(f => Between(f.Time, c, "cashFlowAcceptDateFrom", "cashFlowAcceptDateTo") && (G("cashFlowDivision") == null || f.Division == G("cashFlowDivision"))
            && (G("cashFlowType") == null || f.Type == G("cashFlowType")) && (G("cashFlowStatus") == null || f.Status == G("cashFlowStatus"))).OrderByDescending(f => f.Time).ToList();
        var (rows, paging) = F.Page(all, c["tableResultConditionDto"]);
        decimal dep = all.Where(f => f.Division == "1" && f.Status != "5").Sum(f => f.Amount), wd = all.Where(f => f.Division == "2" && f.Status != "5").Sum(f => f.Amount);
        return Op(r, ("cashFlowHistoryDtosCnt", rows.Count.ToString()), ("totalDepositAmount", F.Y(dep)), ("totalFoundAmount", F.Y(wd)), ("totalNetAmount", F.Y(dep - wd)),
            ("cashFlowHistoryDtos", F.Arr(rows.Select(f => (JsonNode)F.Obj(("cashFlowId", f.Id), ("cashFlowAcceptDateTime", F.T(f.Time)), ("valueDate", F.Day(f.Time)),
                ("cashFlowType", f.Type), ("cashFlowDivision", f.Division), ("cashFlowStatus", f.Status), ("foundAmount", F.Y(f.Division == "2" ? f.Amount : 0)),
                ("bookDepositAmount", F.Y(f.Division == "1" ? f.Amount : 0)), ("depositAmount", F.Y(f.Division == "1" ? f.Amount : 0)))))), ("pagingResultDto", paging));
    }

    JsonObject CancelPayment(Req r)
    {
        var f = r.A.Flows.FirstOrDefault(f => f.Id == r.S("cashFlowId") && f.Status == "1") ?? throw new Fail("the request " + r.S("cashFlowId") + " can not be cancelled");
        f.Status = "5";
        r.A.Cash += f.Amount;
        return Op(r, ("cashFlowId", f.Id));
    }

    // Days of the month of reportDate with executions or cash flows.
    JsonObject ReportDays(Req r)
    {
        var d = F.Date(r.S("reportDate")) ?? DateTime.Now;
        var days = r.A.Execs.Select(e => e.Time).Concat(r.A.Flows.Select(f => f.Time)).Where(t => t.Year == d.Year && t.Month == d.Month)
            .Select(t => F.Day(t)).Distinct().OrderBy(s => s).ToList();
        return Op(r, ("reportDays", F.Strs(days)), ("reportDaysCnt", days.Count.ToString()));
    }

    string Keep(Req r, string type, byte[] body)
    {
        var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(12)).ToLowerInvariant();
        files[token] = (type, body);
        return r.Base + "onetime/" + token;
    }

    JsonObject Report(Req r, string kind)
    {
        var a = r.A;
        var lines = new List<string> { "Penguin stand-in " + kind + " report", "account " + a.UserId + "  printed " + F.T(DateTime.Now), "" };
        DateTime from, to;
        if (kind == "trade") { from = (F.Date(r.S("date")) ?? DateTime.Now).Date; to = from.AddDays(1).AddTicks(-1); }
        else if (kind == "balance") { from = F.Date(r.S("month")) ?? new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1); from = new DateTime(from.Year, from.Month, 1); to = from.AddMonths(1).AddTicks(-1); }
        else { from = F.Date(r.S("from")) ?? DateTime.Now.Date; to = Until(F.Date(r.S("to")) ?? DateTime.Now.Date); }
        lines.Add($"period {F.T(from)} - {F.T(to)}");
        foreach (var e in a.Execs.Where(e => e.Time >= from && e.Time <= to).OrderBy(e => e.Time))
            lines.Add($"{F.T(e.Time)} {a.Pair(e.Symbol).Text} {(e.Side == "1" ? "BUY" : "SELL")} {(e.SettleType == "1" ? "OPEN" : "CLOSE")} qty {F.Y(e.Qty)} rate {a.Pair(e.Symbol).P(e.Rate)} P/L {F.Y(e.Settle + e.Swap)}");
        foreach (var f in a.Flows.Where(f => f.Time >= from && f.Time <= to)) lines.Add($"{F.T(f.Time)} cash flow type {f.Type} {(f.Division == "1" ? "+" : "-")}{F.Y(f.Amount)}");
        lines.Add("");
        lines.Add("cash " + F.Y(a.Cash) + "  valuation " + F.Y(a.Received));
        return Op(r, ("oneTimeURL", Keep(r, "application/pdf", Pdf(lines))));
    }

    // A one-page PDF of plain text lines.
    static byte[] Pdf(List<string> lines)
    {
        string esc(string s) => new string(s.Select(ch => ch < 32 || ch > 126 ? '?' : ch).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        var text = "BT /F1 10 Tf 40 800 Td 14 TL " + string.Concat(lines.Take(55).Select(l => "(" + esc(l) + ") Tj T* ")) + "ET";
        var objs = new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", $"<< /Length {text.Length} >>\nstream\n{text}\nendstream" };
        var sb = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (int i = 0; i < objs.Length; i++) { offsets.Add(sb.Length); sb.Append($"{i + 1} 0 obj\n{objs[i]}\nendobj\n"); }
        int xref = sb.Length;
        sb.Append($"xref\n0 {objs.Length + 1}\n0000000000 65535 f \n");
        foreach (var o in offsets) sb.Append($"{o:D10} 00000 n \n");
        sb.Append($"trailer\n<< /Size {objs.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(sb.ToString());
    }

    byte[] Csv(Req r, IEnumerable<JsonObject> rows)
    {
        var list = rows.ToList();
        var nl = r.S("lineFeedCode") == "LF" ? "\n" : "\r\n";
        var sb = new StringBuilder();
        if (list.Count > 0) sb.Append(string.Join(",", list[0].Select(kv => kv.Key))).Append(nl);
        foreach (var row in list) sb.Append(string.Join(",", row.Select(kv => "\"" + (kv.Value?.ToString() ?? "").Replace("\"", "\"\"") + "\""))).Append(nl);
        Encoding enc;
        try { enc = Encoding.GetEncoding(r.S("characterCode") ?? "utf-8"); } catch (Exception) { enc = Encoding.UTF8; }
        return enc.GetBytes(sb.ToString());
    }

    JsonObject ContractCsv(Req r) =>
        Op(r, ("oneTimeURL", Keep(r, "text/csv", Csv(r, Execs(r, r.B).Select(e => r.A.ExecRow(e))))));

    JsonObject OrderCsv(Req r) =>
        Op(r, ("oneTimeURL", Keep(r, "text/csv", Csv(r, Filter(r, r.B, out _).Select(o => o.Row(r.A))))));

    JsonObject OneTimePage(Req r)
    {
        var html = $"<html><body><h1>Penguin stand-in</h1><p>account {r.A.UserId}, page opened {F.T(DateTime.Now)} (route {r.Path})</p>" +
            $"<p>cash {F.Y(r.A.Cash)}, valuation {F.Y(r.A.Received)}</p></body></html>";
        return Op(r, ("oneTimeURL", Keep(r, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(html))));
    }

    // ---------------------------------------------------------------- news, notices, calendars
    // A headline is asked for by its vendor's number (news window) or code (news bar).
    JsonObject News(Req r)
    {
        var c = r.O("headLineSearchConditionDto");
        var vendors = (c["vendorIds"] as JsonArray ?? new JsonArray()).Select(n => n?.ToString()).ToList();
        var now = DateTime.Now;
        var all = set.Arr("news").OfType<JsonObject>().Where(n => vendors.Count == 0 || vendors.Contains(F.S(n, "vendorId")) || vendors.Contains(F.S(n, "vendorCode")))
            .Select(n => (n, at: now.AddMinutes(-(double)(F.D(F.S(n, "minutesAgo")) ?? 0)))).Where(x => Between(x.at, c, "deliveryDateFrom", "deliveryDateTo"))
            .OrderByDescending(x => x.at).ToList();
        var (rows, paging) = F.Page(all, c["tableResultConditionDto"]);
        return Op(r, ("newsDtosCnt", rows.Count.ToString()), ("headLineDtos", F.Arr(rows.Select(x => (JsonNode)F.Obj(("vendorId", F.S(x.n, "vendorId")),
            ("newsId", F.S(x.n, "newsId")), ("announceDate", F.T(x.at)), ("headLine", F.S(x.n, "headLine")), ("registrationDateTime", F.T(x.at)),
            ("correctionDateTime", ""), ("detailExistFlg", F.Empty(F.S(x.n, "newsContent")) ? "0" : "1"))))), ("pagingResultDto", paging));
    }

    JsonObject NewsDetail(Req r)
    {
        var n = set.Arr("news").OfType<JsonObject>().FirstOrDefault(n => F.S(n, "vendorId") == r.S("vendorId") && F.S(n, "newsId") == r.S("newsId"))
            ?? throw new Fail("no news " + r.S("newsId"));
        return Op(r, ("announceDate", F.T(DateTime.Now.AddMinutes(-(double)(F.D(F.S(n, "minutesAgo")) ?? 0)))), ("headLine", F.S(n, "headLine")),
            ("newsContent", F.S(n, "newsContent") ?? ""));
    }

    JsonObject Notice(JsonObject n, bool content)
    {
        var o = F.Obj(("channel", set["channel"] ?? ""), ("displayStartDateTime", F.T(DateTime.Now.Date.AddDays(-(double)(F.D(F.S(n, "daysAgo")) ?? 0)))),
            ("headLine", F.S(n, "headLine")), ("informationId", F.S(n, "informationId")));
        if (content) o["informationContent"] = F.S(n, "informationContent") ?? "";
        return o;
    }

    JsonObject Notices(Req r)
    {
        var c = r.O("informationSearchConditionDto");
        var (rows, paging) = F.Page(set.Arr("notices").OfType<JsonObject>().ToList(), c["tableResultConditionDto"]);
        return Op(r, ("informationDtosCnt", rows.Count.ToString()), ("informationDtos", F.Arr(rows.Select(n => (JsonNode)Notice(n, false)))), ("pagingResultDto", paging));
    }

    JsonObject NoticeDetail(Req r)
    {
        var n = set.Arr("notices").OfType<JsonObject>().FirstOrDefault(n => F.S(n, "informationId") == r.S("informationId")) ?? throw new Fail("no notice " + r.S("informationId"));
        // The client reads the text at the top level (CustomerInformationDetailService.ParseJson).
        return Op(r, ("informationDto", Notice(n, true)), ("informationContent", F.S(n, "informationContent") ?? ""));
    }

    JsonObject EconomicCalendar(Req r)
    {
        var c = r.O("economicCalendarConditionDto");
        string G(string k) => F.S(c, k) is string s && s.Length > 0 ? s : null;
        var day = F.Day(F.Date(G("announceDate")) ?? DateTime.Now);
        var rows = set.Arr("economicCalendar").OfType<JsonObject>().Where(e => (G("giCurrencyCode") == null || F.S(e, "giCurrencyCode") == G("giCurrencyCode"))
            && (G("importance") == null || string.CompareOrdinal(F.S(e, "importance"), G("importance")) >= 0))
            .Select(e => { var o = e.DeepClone().AsObject(); o["announceDate"] = day; return (JsonNode)o; });
        var dtos = F.Arr(rows);
        return Op(r, ("economicCalendarDtosCnt", dtos.Count.ToString()), ("economicCalendarDtos", dtos));
    }

    // Swap points per lot for the trade date (a Wednesday books three days) and the settlement rate.
    JsonObject SwapCalendar(Req r)
    {
        var d = F.Date(r.S("tradeDate")) ?? DateTime.Now;
        int days = d.DayOfWeek == DayOfWeek.Wednesday ? 3 : 1;
        var rows = F.Arr(r.A.Pairs.Select(p => (JsonNode)F.Obj(("symbolCode", p.Code), ("dayCount", days.ToString()), ("swapSell", F.Y(p.SwapSell * days)),
            ("swapBuy", F.Y(p.SwapBuy * days)), ("liquidationPrice", p.P(d.Date >= DateTime.Now.Date ? p.Mid : p.Prev)))));
        return Op(r, ("securListSearchResultDtosCnt", rows.Count.ToString()), ("securListSearchResultDtos", rows));
    }

    // ---------------------------------------------------------------- alerts, mail, passwords, MFA
    JsonObject RateAlerts(Req r)
    {
        var rows = F.Arr(r.A.Alerts.Select(x => (JsonNode)x.DeepClone()));
        return Op(r, ("specifiedRateSettingDtosCnt", rows.Count.ToString()), ("specifiedRateSettingDtos", rows));
    }

    JsonObject RateAlertCancel(Req r)
    {
        var id = F.S(r.O("specifiedRateSettingDto"), "settingId");
        if (r.A.Alerts.RemoveAll(x => F.S(x, "settingId") == id) == 0) throw new Fail("no rate alert " + id);
        return Op(r);
    }

    JsonObject RateAlertUpdate(Req r)
    {
        var d = r.O("specifiedRateSettingDto");
        r.A.Pair(F.S(d, "symbolCode"));
        if (F.D(F.S(d, "settingPrice")) == null) throw new Fail("settingPrice is not a rate");
        var id = F.S(d, "settingId");
        var x = r.A.Alerts.FirstOrDefault(x => !F.Empty(id) && F.S(x, "settingId") == id);
        if (x == null)
        {
            if (r.A.Alerts.Count >= 20) throw new Fail("20 rate alerts are set already");
            x = F.Obj(("settingId", r.A.NextId()), ("registDateTime", F.T(DateTime.Now)));
            r.A.Alerts.Add(x);
        }
        foreach (var k in new[] { "symbolCode", "triggerCondition", "settingPrice", "expireDate", "mailAddress" }) x[k] = F.S(d, k) ?? F.S(x, k) ?? "";
        return Op(r, ("specifiedRateSettingDto", F.Obj(("settingId", F.S(x, "settingId")))));
    }

    JsonObject MailSetting(Req r)
    {
        var d = r.B["mailSettingDto"] as JsonObject;
        if (d != null && d.Any(kv => !F.Empty(kv.Value?.ToString())))
            foreach (var (k, v) in d) r.A.Mail[k] = v?.DeepClone();
        return Op(r, ("mailSettingDto", r.A.Mail.DeepClone()));
    }

    JsonObject PinChange(Req r)
    {
        var d = r.O("passwordChangeDto");
        if (F.S(d, "securePasswordOld") != r.A.Pin) throw new Fail("the PIN is wrong");
        if (F.Empty(F.S(d, "securePasswordNew1"))) throw new Fail("the new PIN is empty");
        r.A.Pin = F.S(d, "securePasswordNew1");
        return Op(r);
    }

    JsonObject PinRegist(Req r)
    {
        var pin = F.S(r.O("passwordChangeDto"), "securePasswordNew1");
        if (F.Empty(pin)) throw new Fail("the new PIN is empty");
        r.A.Pin = pin;
        r.A.Mfa["withdrawalPasswordRegistStatus"] = "1";
        r.A.Mfa["tradePasswordRegistStatus"] = "1";
        return Op(r);
    }

    JsonObject PasswordChange(Req r)
    {
        var d = r.O("passwordChangeDto");
        if (F.S(d, "loginPasswordOld") != password) throw new Fail("the password is wrong");
        if (F.Empty(F.S(d, "loginPasswordNew1"))) throw new Fail("the new password is empty");
        password = F.S(d, "loginPasswordNew1");
        r.A.Mfa["loginPasswordRegistStatus"] = "1";
        return Op(r);
    }

    JsonObject MfaUpdate(Req r)
    {
        if (r.S("securePassword") != r.A.Pin) throw new Fail("the PIN is wrong");
        var d = r.O("mfaSettingDto");
        r.A.Mfa[F.S(d, "passwordType") == "1" ? "useTradeMfaFlag" : "useWithdrawalMfaFlag"] = F.S(d, "useMfaFlag") ?? "0";
        return Op(r);
    }

    JsonObject MfaForLogin(Req r)
    {
        var d = r.O("mfaSettingForLoginDto");
        r.A.Mfa["useLoginMfaFlag"] = F.S(d, "useMfaForLoginFlag") ?? "0";
        r.A.Mfa["authenticationCodeType"] = F.S(d, "authenticationCodeType") ?? F.S(r.A.Mfa, "authenticationCodeType");
        r.A.LoginMfa = F.S(r.A.Mfa, "useLoginMfaFlag") == "1";
        var secret = set.Obj("login")["mfaSecret"]?.ToString() ?? "";
        return Op(r, ("qrCode", $"otpauth://totp/Penguin:{r.A.UserId}?secret={secret}&issuer=Penguin"), ("secretKey", secret));
    }

    JsonObject MfaVerify(Req r)
    {
        if (!Totp(F.S(r.O("mfaSettingForVerifyDto"), "authenticationCode"))) throw new Fail("the authentication code is wrong");
        return Op(r);
    }

    JsonObject MfaPinMail(Req r)
    {
        mailPin = RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} mail to {F.S(r.A.Mail, "mailAddress")}: PIN code {mailPin}");
        return Op(r);
    }

    // RFC 6238 time-based code (SHA-1, 30 s, 6 digits) of the settings' base32 secret, one step either way.
    bool Totp(string code)
    {
        var secret = (set.Obj("login")["mfaSecret"]?.ToString() ?? "").TrimEnd('=').ToUpperInvariant();
        var key = new List<byte>();
        int buffer = 0, bits = 0;
        foreach (var ch in secret)
        {
            int v = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567".IndexOf(ch);
            if (v < 0) continue;
            buffer = (buffer << 5) | v; bits += 5;
            if (bits >= 8) { key.Add((byte)(buffer >> (bits - 8))); bits -= 8; }
        }
        long step = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 30;
        for (long s = step - 1; s <= step + 1; s++)
        {
            var msg = BitConverter.GetBytes(s);
            if (BitConverter.IsLittleEndian) Array.Reverse(msg);
            var h = HMACSHA1.HashData(key.ToArray(), msg);
            int o = h[^1] & 0xf;
            int bin = ((h[o] & 0x7f) << 24) | (h[o + 1] << 16) | (h[o + 2] << 8) | h[o + 3];
            if ((bin % 1000000).ToString("D6") == code) return true;
        }
        return false;
    }

    // ---------------------------------------------------------------- transfers
    JsonObject Bond(Account a, string amount, string type)
    {
        var t = set.Obj("transfer");
        var possible = Math.Max(0, Math.Min(a.Cash, a.Capacity));
        return F.Obj(("transferAmount", amount ?? ""), ("cashFlowType", type ?? F.S(t, "cashFlowType") ?? "25"), ("cashFlowId", ""),
            ("paymentPossibleAmount", F.Y(possible)), ("instantlyUpperLimitAmount", F.S(t, "upperLimit") ?? "10000000"),
            ("instantlyLowerLimitAmount", F.S(t, "lowerLimit") ?? "1000"), ("validRatio", F.S(t, "validRatio") ?? "100"), ("registFinancial", F.S(t, "registFinancial") ?? ""));
    }

    decimal CheckTransfer(Req r, JsonObject d)
    {
        var amount = F.D(F.S(d, "transferAmount")) ?? throw new Fail("transferAmount is not a number");
        var b = Bond(r.A, null, null);
        // the instant limits bind the instant transfer; outside them the client asks for a plain withdrawal (type 4)
        if (F.S(d, "cashFlowType") != "4" && (amount < F.D(F.S(b, "instantlyLowerLimitAmount")) || amount > F.D(F.S(b, "instantlyUpperLimitAmount")))) throw new Fail("transferAmount is outside the limits");
        if (amount > F.D(F.S(b, "paymentPossibleAmount"))) throw new Fail("transferAmount is over paymentPossibleAmount " + F.S(b, "paymentPossibleAmount"));
        return amount;
    }

    JsonObject BondConfirm(Req r)
    {
        var d = r.O("bondTransferDto");
        CheckTransfer(r, d);
        var m = r.A.Mfa;
        return Op(r, ("bondTransferDto", Bond(r.A, F.S(d, "transferAmount"), F.S(d, "cashFlowType"))), ("passwordInfoDto", F.Obj(
            ("withdrawalPasswordRegistStatus", F.S(m, "withdrawalPasswordRegistStatus") ?? "1"), ("requireWithdrawalPasswordSetting", F.S(m, "requireWithdrawalPasswordSetting") ?? "0"),
            ("useWithdrawalMfaFlag", F.S(m, "useWithdrawalMfaFlag") ?? "0"))));
    }

    JsonObject BondExecute(Req r)
    {
        var d = r.O("bondTransferDto");
        var amount = CheckTransfer(r, d);
        if (F.S(r.A.Mfa, "requireWithdrawalPasswordSetting") == "1" && r.S("securePassword") != r.A.Pin) throw new Fail("the PIN is wrong");
        if (F.S(r.A.Mfa, "requireWithdrawalPasswordSetting") == "1" && F.S(r.A.Mfa, "useWithdrawalMfaFlag") == "1" && (mailPin == null || r.S("pinCode") != mailPin)) throw new Fail("the mailed PIN code is wrong");
        var f = new CashFlow { Id = r.A.NextId(), Type = F.S(d, "cashFlowType") ?? "25", Division = "2", Status = "1", Amount = amount, Time = DateTime.Now };
        r.A.Flows.Add(f);
        r.A.Cash -= amount;
        var b = Bond(r.A, F.S(d, "transferAmount"), f.Type);
        b["cashFlowId"] = f.Id;
        return Op(r, ("bondTransferDto", b));
    }

    // {sessionId} alone with a path the client hides in an absent class: the reply carries the keys of
    // every request class that sends only the session id, so whichever one asked reads its own.
    JsonObject SessionOnly(Req r)
    {
        var o = OrderRules(r);
        foreach (var (k, v) in OneTimePage(r).ToList()) o[k] = v?.DeepClone();
        o["serverSavedSettingDto"] = r.A.ServerSaved.DeepClone();
        o["autoSettlementSettingSearchDto"] = r.A.AutoSettle.DeepClone();
        o["accountMarginInfoDto"] = r.A.AccountInfo();
        o["pwInfoDto"] = r.A.Mfa.DeepClone();
        foreach (var (k, v) in RateAlerts(r).ToList()) o[k] = v?.DeepClone();
        o["mailSettingDto"] = r.A.Mail.DeepClone();
        o["bondTransferDto"] = Bond(r.A, null, null);
        return o;
    }

    // ---------------------------------------------------------------- GET, maintenance
    async Task Get(HttpContext ctx, string path)
    {
        if (path.StartsWith("onetime/") && files.TryGetValue(path[8..], out var f))
        {
            ctx.Response.ContentType = f.type;
            await ctx.Response.Body.WriteAsync(f.body);
        }
        else if (path == "290522" || path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
        {
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            await ctx.Response.WriteAsync($"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<item>\n  <version>{set["updaterVersion"] ?? "1.0.0.0"}</version>\n" +
                $"  <url>{ctx.Request.Scheme}://{ctx.Request.Host}/update/Penguin.zip</url>\n  <mandatory>false</mandatory>\n</item>\n");
        }
        else ctx.Response.StatusCode = 404;
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} GET /{path} {ctx.Response.StatusCode}");
    }

    // The start-up check is not JSON: the client splits the reply on ',' and ':' and looks up the key
    // js.bta(272313); the value js.bta(272288) means maintenance.
    async Task Maintenance(HttpContext ctx)
    {
        await new StreamReader(ctx.Request.Body).ReadToEndAsync();
        var value = set.Root["maintenance"]?.GetValue<bool>() == true ? js.bta(272288) : "0";
        ctx.Response.ContentType = "text/plain; charset=utf-8";
        await ctx.Response.WriteAsync(js.bta(272313) + ":" + value);
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} {ctx.Request.Method} /{ProgramConstants("MaintenanceCheckPath", 278839)} maintenance check -> {value}");
    }
}
