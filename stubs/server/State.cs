// Stand-in for the trading server: a user's account, kept across its log-ins (see Program.cs).
// Currency pairs and their order rules come from settings.json; rates are a random walk from the
// settings' seed; orders are kept and filled against the current rate; fills make or close positions;
// every change is queued as an ORD frame for the push channel.
using System.Globalization;
using System.Text.Json.Nodes;

namespace Penguin.StandIn;

static class F
{
    public static readonly CultureInfo IC = CultureInfo.InvariantCulture;
    static readonly string[] DateFormats = { "yyyy/MM/dd", "yyyy-MM-dd", "yyyyMMdd", "yyyy/M/d", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd HH:mm", "yyyy-MM-dd HH:mm:ss", "yyyyMMddHHmmss", "yyyy/MM" };

    // A scalar of a request or settings object as text (numbers and booleans too), or null.
    public static string S(JsonNode node, string key) => key != null && node is JsonObject o && o[key] is JsonValue v ? v.ToString() : null;
    public static decimal? D(string s) => decimal.TryParse(s, NumberStyles.Float, IC, out var d) ? d : null;
    public static string N(decimal d, int digits) => Math.Round(d, digits, MidpointRounding.AwayFromZero).ToString("F" + digits, IC);
    public static string Y(decimal d) => Math.Round(d, 0, MidpointRounding.AwayFromZero).ToString("0", IC);
    public static string T(DateTime t) => t.ToString("yyyy/MM/dd HH:mm:ss", IC);
    public static string Day(DateTime t) => t.ToString("yyyy/MM/dd", IC);
    public static bool Empty(string s) => string.IsNullOrEmpty(s);

    public static DateTime? Date(string s)
    {
        if (Empty(s)) return null;
        return DateTime.TryParseExact(s.Trim(), DateFormats, IC, DateTimeStyles.None, out var d) ? d : null;
    }

    // Date plus an optional time of day ("HH:mm", "HH:mm:ss", "HHmm"); without a time the whole day counts.
    public static DateTime? Until(string date, string time)
    {
        var d = Date(date);
        if (d == null) return null;
        if (!Empty(time) && DateTime.TryParseExact(time.Trim(), new[] { "HH:mm", "H:mm", "HH:mm:ss", "HHmm" }, IC, DateTimeStyles.None, out var t))
            return d.Value.Date + t.TimeOfDay;
        return d.Value.TimeOfDay == TimeSpan.Zero ? d.Value.Date.AddDays(1).AddSeconds(-1) : d;
    }

    public static JsonObject Obj(params (string, JsonNode)[] kv)
    {
        var o = new JsonObject();
        foreach (var (k, v) in kv) o[k] = v;
        return o;
    }

    public static JsonArray Arr(IEnumerable<JsonNode> items)
    {
        var a = new JsonArray();
        foreach (var i in items) a.Add(i);
        return a;
    }

    public static JsonArray Strs(IEnumerable<string> items) => Arr(items.Select(s => (JsonNode)JsonValue.Create(s)));

    // The rows of one page and the pagingResultDto the client reads.
    public static (List<T> rows, JsonObject paging) Page<T>(List<T> all, JsonNode table)
    {
        int size = (int)(D(S(table, "pageRowSize")) ?? 0), index = (int)(D(S(table, "pageIndex") ?? S(table, "PageIndex")) ?? 1);
        if (index < 1) index = 1;
        var rows = size > 0 ? all.Skip((index - 1) * size).Take(size).ToList() : all;
        int pages = size > 0 ? Math.Max(1, (all.Count + size - 1) / size) : 1;
        int from = rows.Count == 0 ? 0 : (size > 0 ? (index - 1) * size : 0) + 1;
        return (rows, Obj(("count", rows.Count.ToString()), ("pageRowSize", (size > 0 ? size : all.Count).ToString()), ("pageIndex", index.ToString()),
            ("totalCount", all.Count.ToString()), ("totalPageCount", pages.ToString()), ("currentRowFrom", from.ToString()), ("currentRowTo", (from == 0 ? 0 : from + rows.Count - 1).ToString())));
    }
}

// The settings file kept beside the program: sign-in, account, pairs, texts and the result codes.
sealed class Settings
{
    public JsonObject Root;
    public static Settings Load(string path) => new Settings { Root = (JsonObject)JsonNode.Parse(File.ReadAllText(path)) };
    public string this[string key] => F.S(Root, key);
    public JsonObject Obj(string key) => Root[key] as JsonObject ?? new JsonObject();
    public JsonArray Arr(string key) => Root[key] as JsonArray ?? new JsonArray();

    // The success code of a route: the settings' by path, then by route name, then the client's own (fallback), then the default.
    public string Result(string route, string path, string fallback) =>
        F.S(Obj("results"), path) ?? F.S(Obj("results"), route) ?? fallback ?? this["defaultResult"] ?? "0";

    public string Failure(string route, string path, bool session, string fallback) =>
        (session ? F.S(Obj("sessionErrors"), path) ?? F.S(Obj("sessionErrors"), route) ?? fallback : null) ?? this["failureResult"] ?? "ERR";
}

sealed class Fail : Exception
{
    public bool Session;
    public string Code;
    public Fail(string message, bool session = false, string code = null) : base(message) { Session = session; Code = code; }
}

sealed class Bar { public DateTime Time; public decimal AO, AH, AL, AC, BO, BH, BL, BC; }

sealed class Pair
{
    public JsonObject Conf;
    public string Code, Text, YenEval;
    public int Digits, PipDigits;
    public decimal Lot, BuyMargin, SellMargin, Spread, Vol, MaxLot, PosMaxLot, MinLot, SwapBuy, SwapSell;
    public decimal Mid, Bid, Ask, Open, High, Low, Prev;
    public DateTime HighTime, LowTime, CalcTime;
    public long Seq;
    public List<Bar> Bars = new List<Bar>();

    public decimal Pip => (decimal)Math.Pow(10, -PipDigits);
    public decimal Margin(string side) => side == "1" ? BuyMargin : SellMargin;
    public string P(decimal d) => F.N(d, Digits);

    public void Quote(DateTime now)
    {
        var half = Spread * Pip / 2;
        Bid = Math.Round(Mid - half, Digits);
        Ask = Math.Round(Mid + half, Digits);
        Seq++;
        CalcTime = now;
        if (Bid > High) { High = Bid; HighTime = now; }
        if (Bid < Low) { Low = Bid; LowTime = now; }
        var minute = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
        var bar = Bars.Count > 0 ? Bars[^1] : null;
        if (bar == null || bar.Time != minute)
        {
            Bars.Add(new Bar { Time = minute, AO = Ask, AH = Ask, AL = Ask, AC = Ask, BO = Bid, BH = Bid, BL = Bid, BC = Bid });
            if (Bars.Count > 1440) Bars.RemoveAt(0);
            return;
        }
        bar.AH = Math.Max(bar.AH, Ask); bar.AL = Math.Min(bar.AL, Ask); bar.AC = Ask;
        bar.BH = Math.Max(bar.BH, Bid); bar.BL = Math.Min(bar.BL, Bid); bar.BC = Bid;
    }

    // A day of minute bars before the session's first quote (a random walk that ends at the
    // configured rate), so a chart has history from the start.
    public void Backfill(DateTime now, Random rnd, int minutes)
    {
        var half = Spread * Pip / 2;
        var start = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
        var mids = new decimal[minutes + 1];
        mids[minutes] = Mid;
        for (int k = minutes - 1; k >= 0; k--)
        {
            double u1 = 1 - rnd.NextDouble(), u2 = rnd.NextDouble();
            var z = (decimal)(Math.Sqrt(-2 * Math.Log(u1)) * Math.Cos(2 * Math.PI * u2));
            mids[k] = Math.Max(Pip, mids[k + 1] - z * Vol * Pip * 4);
        }
        for (int k = 0; k < minutes; k++)
        {
            decimal o = mids[k], c = mids[k + 1], h = Math.Max(o, c) + Vol * Pip, l = Math.Max(Pip, Math.Min(o, c) - Vol * Pip);
            decimal R(decimal d, decimal off) => Math.Round(d + off, Digits);
            Bars.Add(new Bar { Time = start.AddMinutes(k - minutes), BO = R(o, -half), BH = R(h, -half), BL = R(l, -half), BC = R(c, -half),
                AO = R(o, half), AH = R(h, half), AL = R(l, half), AC = R(c, half) });
        }
    }

    public string Record() => string.Join(",", Code, CalcTime.ToString("yyyy/MM/dd HH:mm:ss.fff", F.IC), P(Ask), P(Bid), Seq.ToString());
}

sealed class Order
{
    public string Id, SubId, Symbol, Side, OpenClose, Type, Price, Trigger, Adj, ActivatePrice, ActivateSymbol, ActivateRate,
        ExpireType, ExpireDate, ExpireTime, Straddle, CloseSeq = "1", CloseOption = "0", Slippage, PipSpread, AcceptSpread, RepeatInterval, RepeatEndDate,
        Status, PositionId, ClientPrice;
    public decimal Qty, ExecPrice, ExecQty, Start, Extreme;
    public int Version = 1;
    public DateTime Received;
    public DateTime? Executed, Cancelled, Activated;
    public List<Order> Group;
    public List<JsonObject> History = new List<JsonObject>();
    public bool Active => Status == "1";
    public bool Live => Status == "1" || Status == "9";
    public bool Close => OpenClose == "2";

    // The fields of an order list row and of the ORD push item (short keys), both strings.
    public JsonObject Row(Account a)
    {
        var p = a.Pair(Symbol);
        return F.Obj(("orderId", Id), ("orderSubId", SubId), ("version", Version.ToString()), ("symbolCode", Symbol), ("orderQty", F.Y(Qty)),
            ("orderType", Type), ("orderPrice", Price ?? ""), ("orderDiv", "1"), ("buySellType", Side), ("side", Side), ("openClose", OpenClose),
            ("orderStatus", Status), ("slippage", Slippage ?? ""), ("pipSpread", PipSpread ?? ""), ("straddle", Straddle ?? ""), ("adjPrice", Adj ?? ""),
            ("triggerPrice", Trigger ?? ""), ("activatePrice", ActivatePrice ?? ""), ("activateDateTime", Activated == null ? "" : F.T(Activated.Value)),
            ("orderExpireType", ExpireType ?? ""), ("orderExpireDate", ExpireDate ?? ""), ("orderExpireTime", ExpireTime ?? ""), ("expireTime", ExpireTime ?? ""),
            ("orderReceivedDate", F.T(Received)), ("executeDate", Executed == null ? "" : F.T(Executed.Value)),
            ("orderCancelDateTime", Cancelled == null ? "" : F.T(Cancelled.Value)), ("cancelableFlag", Live ? "1" : "0"), ("correctableFlag", Live ? "1" : "0"),
            ("correctDetailFlag", Version > 1 ? "1" : "0"), ("ifCiOrderId", ""), ("orderRequiredMargin", F.Y(Close || !Live ? 0 : Qty * p.Margin(Side))),
            ("positionId", PositionId ?? ""), ("execPrice", Executed == null ? "" : p.P(ExecPrice)), ("execQty", F.Y(ExecQty)), ("closeSeq", CloseSeq ?? ""),
            ("closeOption", CloseOption ?? ""), ("repeatInterval", RepeatInterval ?? ""), ("repeatEndDate", RepeatEndDate ?? ""), ("acceptSpread", AcceptSpread ?? ""),
            ("activateSymbolCode", ActivateSymbol ?? ""), ("activateTargetRate", ActivateRate ?? ""));
    }

    public JsonObject Push(Account a)
    {
        var r = Row(a);
        string G(string k) => F.S(r, k);
        return F.Obj(("id", Id), ("v", G("version")), ("ids", SubId), ("od", G("orderReceivedDate")), ("ed", G("executeDate")), ("s", Symbol), ("q", G("orderQty")),
            ("t", Type), ("p", G("orderPrice")), ("dv", "1"), ("tr", G("triggerPrice")), ("bs", Side), ("oc", OpenClose), ("os", Status), ("sl", G("slippage")),
            ("ps", G("pipSpread")), ("ety", G("orderExpireType")), ("eda", G("orderExpireDate")), ("eti", G("orderExpireTime")), ("a", G("adjPrice")),
            ("ac", G("activatePrice")), ("ad", G("activateDateTime")), ("ep", G("execPrice")), ("eq", G("execQty")), ("pid", G("positionId")),
            ("cd", G("orderCancelDateTime")), ("st", G("straddle")), ("cs", G("closeSeq")), ("cop", G("closeOption")), ("co", G("correctableFlag")),
            ("ca", G("cancelableFlag")), ("as", G("acceptSpread")), ("asc", G("activateSymbolCode")), ("ar", G("activateTargetRate")),
            ("ri", G("repeatInterval")), ("red", G("repeatEndDate")));
    }
}

sealed class Position
{
    public string Id, Symbol, Side, EntryOrderId, Lock = "2";
    public decimal Qty, Price, Swap;
    public int Version = 1;
    public DateTime Time;
    public bool Closed;
}

sealed class Exec
{
    public string Id, PositionId, OrderId, SubId, Symbol, SettleType, Side, OrderType, Straddle;
    public decimal Qty, Rate, NewRate, SettleRate, Pips, YenRate, Swap, Settle;
    public DateTime NewDate, Time;
}

sealed class CashFlow
{
    public string Id, Type, Division, Status;
    public decimal Amount;
    public DateTime Time;
}

// One user's account (SessionId is its latest log-in): its pairs and rates, orders, positions, cash and history.
sealed class Account
{
    public readonly object Gate = new object();
    public string SessionId, UserId, Pin, MfaSessionId;
    public bool LoginMfa, Agreed;
    public Settings Set;
    public List<Pair> Pairs = new List<Pair>();
    public List<Order> Orders = new List<Order>();
    public List<Position> Positions = new List<Position>();
    public List<Exec> Execs = new List<Exec>();
    public List<CashFlow> Flows = new List<CashFlow>();
    public List<JsonObject> Alerts = new List<JsonObject>();
    public JsonObject Mail, AutoSettle, ServerSaved, Mfa;
    public List<JsonObject> Outbox = new List<JsonObject>();   // EVT frames waiting for the push channel
    public decimal Cash;
    public DateTime Day, Created;
    readonly Random rnd;
    int nextId = 1000, opNo;
    readonly HashSet<Order> changedOrders = new HashSet<Order>();
    readonly List<Position> changedPositions = new List<Position>();

    public Account(Settings set, string sessionId, DateTime now)
    {
        Set = set;
        SessionId = sessionId;
        UserId = set["userId"];
        Pin = set["pin"];
        rnd = new Random((int)(F.D(set["seed"]) ?? 1));
        Cash = F.D(set["cash"]) ?? 0;
        Day = now.Date;
        Created = now;
        Flows.Add(new CashFlow { Id = NextId(), Type = "1", Division = "1", Status = "4", Amount = Cash, Time = now });
        foreach (JsonObject c in set.Arr("pairs"))
        {
            var p = new Pair
            {
                Conf = c, Code = F.S(c, "symbolCode"), Text = F.S(c, "symbolText"), YenEval = F.S(c, "yenEvaluationSymbolCode") ?? "",
                Digits = (int)(F.D(F.S(c, "decimalEffectiveDigit")) ?? 3), PipDigits = (int)(F.D(F.S(c, "decimalEffectiveDigitBasisPips")) ?? 2),
                Lot = F.D(F.S(c, "lotAmount")) ?? 10000, BuyMargin = F.D(F.S(c, "buyMargin")) ?? 0, SellMargin = F.D(F.S(c, "sellMargin")) ?? 0,
                Spread = F.D(F.S(c, "spread")) ?? 1, Vol = F.D(F.S(c, "volatility")) ?? 1, MaxLot = F.D(F.S(c, "orderMaxLot")) ?? 100,
                PosMaxLot = F.D(F.S(c, "positionMaxLot")) ?? 1000, MinLot = F.D(F.S(c, "newOrderMinimumLimit")) ?? 1,
                SwapBuy = F.D(F.S(c, "swapBuy")) ?? 0, SwapSell = F.D(F.S(c, "swapSell")) ?? 0, Mid = F.D(F.S(c, "rate")) ?? 1,
            };
            p.Prev = p.Mid;
            p.High = decimal.MinValue;
            p.Low = decimal.MaxValue;
            p.Backfill(now, rnd, 1440);
            p.Quote(now);
            p.Open = p.Bid;
            Pairs.Add(p);
        }
        Mail = F.Obj(("mailAddress", set["mailAddress"] ?? ""), ("mobileMailAddress", ""));
        foreach (var (k, v) in set.Obj("mailSetting")) Mail[k] = v?.DeepClone();   // the delivery flags the mail setting screen shows
        AutoSettle = set.Obj("autoSettlement").DeepClone().AsObject();
        ServerSaved = set.Obj("serverSavedSetting").DeepClone().AsObject();
        Mfa = set.Obj("passwordInfo").DeepClone().AsObject();
        LoginMfa = Mfa["useLoginMfaFlag"]?.ToString() == "1";
    }

    public string NextId() => (++nextId).ToString();
    public string Op() => (++opNo).ToString();
    public Pair Pair(string code) => Pairs.FirstOrDefault(p => p.Code == code) ?? throw new Fail("unknown symbolCode " + code);
    public decimal YenRate(Pair p) => F.Empty(p.YenEval) ? 1 : Pair(p.YenEval).Mid;
    public decimal Now(Pair p, string side) => side == "1" ? p.Ask : p.Bid;   // a buy deals at the ask, a sell at the bid
    static string Other(string side) => side == "1" ? "2" : "1";

    // Profit of a position at the rate it would close at now.
    public decimal Eval(Position x) => Now(Pair(x.Symbol), Other(x.Side));
    public decimal Pips(Position x) => (Eval(x) - x.Price) * (x.Side == "1" ? 1 : -1) / Pair(x.Symbol).Pip;
    public decimal Unfixed(Position x)
    {
        var p = Pair(x.Symbol);
        return (Eval(x) - x.Price) * (x.Side == "1" ? 1 : -1) * x.Qty * p.Lot * YenRate(p);
    }

    // What can still be closed: the quantity less the live close orders on it (an OCO pair counts once).
    public decimal ExitPossible(Position x) => x.Qty - Orders.Where(o => o.Active && o.Close && o.PositionId == x.Id)
        .GroupBy(o => o.Id).Sum(g => g.Max(o => o.Qty));

    public decimal PositionMargin => Positions.Sum(x => x.Qty * Pair(x.Symbol).Margin(x.Side));
    public decimal OrderMargin => Orders.Where(o => o.Active && !o.Close).GroupBy(o => o.Id).Sum(g => g.Max(o => o.Qty * Pair(o.Symbol).Margin(o.Side)));
    public decimal Received => Cash + Positions.Sum(Unfixed) + Positions.Sum(x => x.Swap);
    public decimal Capacity => Received - PositionMargin - OrderMargin;

    // One second of market: rates walk, day change books swap, then kept orders are checked.
    public void Tick(DateTime now)
    {
        foreach (var p in Pairs)
        {
            double u1 = 1 - rnd.NextDouble(), u2 = rnd.NextDouble();
            var z = (decimal)(Math.Sqrt(-2 * Math.Log(u1)) * Math.Cos(2 * Math.PI * u2));
            p.Mid = Math.Max(p.Pip, p.Mid + z * p.Vol * p.Pip);
            p.Quote(now);
        }
        if (now.Date != Day)
        {
            int days = (int)(now.Date - Day).TotalDays;
            Day = now.Date;
            foreach (var x in Positions)
            {
                var p = Pair(x.Symbol);
                x.Swap += (x.Side == "1" ? p.SwapBuy : p.SwapSell) * x.Qty * days;
                x.Version++;
                changedPositions.Add(x);
            }
            foreach (var p in Pairs) { p.Prev = p.Mid; p.Open = p.Bid; p.High = p.Low = p.Bid; }
        }
        CheckOrders(now);
        var required = PositionMargin;
        var losscut = F.D(Set.Obj("market")["lossCutRatio"]?.ToString()) ?? 0;
        if (required > 0 && Received * 100 / required <= losscut)
            foreach (var x in Positions.ToList())
                CloseAtMarket(x, x.Qty, "13", now);
    }

    public void CheckOrders(DateTime now)
    {
        foreach (var o in Orders.Where(o => o.Active).ToList())
        {
            if (!o.Active) continue;   // a fill earlier in this pass may have cancelled it
            var until = F.Until(o.ExpireDate, o.ExpireTime);
            if (o.Type == "10" && until != null && now >= until) { Fill(o, Now(Pair(o.Symbol), o.Side), now); continue; }
            if (until != null && now > until) { Finish(o, "20", now); continue; }
            if (Reached(o, now, out var price)) Fill(o, price, now);
        }
    }

    // Whether a kept order's rate is reached: market at once, limit at or better, stop at or worse,
    // trail a stop that follows the best rate, trigger orders once their activation rate is crossed.
    bool Reached(Order o, DateTime now, out decimal price)
    {
        var p = Pair(o.Symbol);
        bool buy = o.Side == "1";
        price = Now(p, o.Side);
        var type = o.Type;
        if (type == "14" || type == "15" || type == "16" || type == "18")
        {
            if (o.Activated == null)
            {
                var level = type == "18" ? F.D(o.ActivateRate) : F.D(o.ActivatePrice);
                var watched = type == "18" && !F.Empty(o.ActivateSymbol) ? Pair(o.ActivateSymbol).Mid : p.Mid;
                if (level == null || (o.Start <= level && watched < level) || (o.Start > level && watched > level)) return false;
                o.Activated = now;
                o.Version++;
                changedOrders.Add(o);
            }
            type = type == "14" ? "2" : type == "15" ? "3" : type == "16" ? "9" : "1";
        }
        var limit = F.D(o.Price) ?? F.D(o.Trigger);
        var stop = F.D(o.Trigger) ?? F.D(o.Price);
        switch (type)
        {
            case "2": case "11": return limit != null && (buy ? price <= limit : price >= limit);
            case "3": case "12": case "17": return stop != null && (buy ? price >= stop : price <= stop);
            case "9":
                var width = F.D(o.Adj) ?? 0;
                o.Extreme = o.Extreme == 0 ? price : buy ? Math.Min(o.Extreme, price) : Math.Max(o.Extreme, price);
                return buy ? price >= o.Extreme + width : price <= o.Extreme - width;
            case "10": return false;
            default: return true;
        }
    }

    // Checks and keeps the legs of one new order (they share one order id), then fills what is due.
    public string Place(List<Order> legs, DateTime now, Position target = null)
    {
        if (legs.Count == 0) throw new Fail("no order");
        var id = NextId();
        foreach (var o in legs)
        {
            var p = Pair(o.Symbol);
            if (o.Qty <= 0 || o.Qty != Math.Floor(o.Qty)) throw new Fail("invalid orderQty");
            if (o.Qty > p.MaxLot) throw new Fail("orderQty over orderMaxLot " + F.Y(p.MaxLot));
            if (!o.Close && o.Qty < p.MinLot) throw new Fail("orderQty under newOrderMinimumLimit " + F.Y(p.MinLot));
            if (o.Side != "1" && o.Side != "2") throw new Fail("invalid side");
            o.Id = id;
            o.Group = legs;
            o.Received = now;
            o.Start = p.Mid;
            o.Status ??= "1";
        }
        if (target != null && legs[0].Qty > ExitPossible(target)) throw new Fail("orderQty over exitPossibleQty " + F.Y(ExitPossible(target)));
        var margin = legs.Where(o => !o.Close && o.Status == "1").Select(o => o.Qty * Pair(o.Symbol).Margin(o.Side)).DefaultIfEmpty(0).Max();
        if (margin > Capacity) throw new Fail("insufficient margin: orderCapacity " + F.Y(Capacity));
        foreach (var o in legs.Where(o => !o.Close).Take(1))
            if (Positions.Where(x => x.Symbol == o.Symbol).Sum(x => x.Qty) + o.Qty > Pair(o.Symbol).PosMaxLot) throw new Fail("over positionMaxLot");
        // A streaming order deals at once when the rate has not moved past the accepted slippage.
        foreach (var o in legs.Where(o => o.Status == "1" && (o.SubId == "2" || o.SubId == "7" || o.SubId == "8") && F.D(o.ClientPrice) != null && F.D(o.Slippage) != null))
        {
            var p = Pair(o.Symbol);
            var moved = (Now(p, o.Side) - F.D(o.ClientPrice).Value) * (o.Side == "1" ? 1 : -1);
            if (moved > F.D(o.Slippage).Value * p.Pip) throw new Fail("rate moved beyond slippage");
        }
        Orders.AddRange(legs);
        foreach (var o in legs) changedOrders.Add(o);
        CheckOrders(now);
        return id;
    }

    public void Fill(Order o, decimal price, DateTime now)
    {
        var p = Pair(o.Symbol);
        var target = o.PositionId == null ? null : Positions.FirstOrDefault(x => x.Id == o.PositionId);
        if (o.Close && o.PositionId != null && target == null) { Finish(o, "10", now); return; }
        o.Status = o.Close || o.OpenClose == "3" ? "18" : "17";
        o.Executed = now;
        o.ExecPrice = price;
        o.ExecQty = o.Qty;
        o.Version++;
        changedOrders.Add(o);
        if (target != null)
            Settle(target, Math.Min(o.Qty, target.Qty), price, o, now);
        else
        {
            // A new order without straddling (straddle 2, openClose 3 as the client sends it) first closes
            // opposite positions and opens the rest; a close order without a position id (openClose 2)
            // only closes them.
            decimal left = o.Qty;
            if (o.Straddle == "2" || o.Close || o.OpenClose == "3")
                foreach (var x in Netting(o))
                {
                    if (left <= 0) break;
                    var q = Math.Min(left, ExitPossible(x));
                    if (q <= 0) continue;
                    Settle(x, q, price, o, now);
                    left -= q;
                }
            if (left > 0 && !o.Close)
            {
                var x = new Position { Id = NextId(), Symbol = o.Symbol, Side = o.Side, Qty = left, Price = price, Time = now, EntryOrderId = o.Id };
                Positions.Add(x);
                changedPositions.Add(x);
                o.PositionId = x.Id;
                Execs.Add(new Exec { Id = NextId(), PositionId = x.Id, OrderId = o.Id, SubId = o.SubId, Symbol = o.Symbol, SettleType = "1", Side = o.Side,
                    OrderType = o.Type, Straddle = o.Straddle, Qty = left, Rate = price, NewRate = price, NewDate = now, Time = now, YenRate = YenRate(p) });
            }
        }
        // The rest of the order: an IFD/IFO first leg wakes the legs that wait on it; an OCO pair loses its other leg.
        var rest = o.Group.Where(g => g != o && g.Live).ToList();
        bool isFirst = o.Group.IndexOf(o) == 0;
        foreach (var g in rest)
        {
            if (g.Status == "9" && isFirst)
            {
                g.Status = "1";
                g.Start = Pair(g.Symbol).Mid;
                if (g.Close) g.PositionId = o.PositionId;
                g.Version++;
                changedOrders.Add(g);
                if (g.Close && Positions.All(x => x.Id != g.PositionId)) Finish(g, "10", now);
            }
            else if (g.Status == "1") Finish(g, "8", now);   // legs live side by side are OCO alternatives
        }
    }

    IEnumerable<Position> Netting(Order o)
    {
        var opposite = Positions.Where(x => x.Symbol == o.Symbol && x.Side != o.Side && x.Lock != "1").ToList();
        return (o.CloseSeq) switch
        {
            "2" => opposite.OrderByDescending(x => x.Time),
            "3" => opposite.OrderBy(Unfixed),
            "4" => opposite.OrderByDescending(Unfixed),
            "5" => opposite.OrderBy(Pips),
            "6" => opposite.OrderByDescending(Pips),
            _ => opposite.OrderBy(x => x.Time),
        };
    }

    // Closes qty of a position at price: books the profit and swap into cash and writes the execution.
    void Settle(Position x, decimal qty, decimal price, Order o, DateTime now)
    {
        var p = Pair(x.Symbol);
        var sign = x.Side == "1" ? 1 : -1;
        var yen = YenRate(p);
        var profit = (price - x.Price) * sign * qty * p.Lot * yen;
        var swap = x.Qty == 0 ? 0 : x.Swap * qty / x.Qty;
        Cash += profit + swap;
        Execs.Add(new Exec { Id = NextId(), PositionId = x.Id, OrderId = o?.Id ?? "", SubId = o?.SubId ?? "", Symbol = x.Symbol, SettleType = "2", Side = Other(x.Side),
            OrderType = o?.Type ?? "13", Straddle = o?.Straddle ?? "", Qty = qty, Rate = price, NewRate = x.Price, SettleRate = price, NewDate = x.Time, Time = now,
            Pips = (price - x.Price) * sign / p.Pip, YenRate = yen, Swap = swap, Settle = profit });
        x.Qty -= qty;
        x.Swap -= swap;
        x.Version++;
        changedPositions.Add(x);
        if (x.Qty > 0) return;
        x.Closed = true;
        Positions.Remove(x);
        foreach (var c in Orders.Where(c => c.Live && c.Close && c.PositionId == x.Id && c != o).ToList()) Finish(c, "8", now);
    }

    public void CloseAtMarket(Position x, decimal qty, string type, DateTime now)
    {
        var o = new Order { Symbol = x.Symbol, Side = Other(x.Side), OpenClose = "2", Type = type, SubId = "1", Qty = qty, PositionId = x.Id, Status = "1" };
        o.Id = NextId(); o.Group = new List<Order> { o }; o.Received = now;
        Orders.Add(o);
        Fill(o, Now(Pair(x.Symbol), o.Side), now);
    }

    public void Finish(Order o, string status, DateTime now)
    {
        o.Status = status;
        o.Cancelled = now;
        o.Version++;
        changedOrders.Add(o);
    }

    // A cancel of an order id cancels its legs that are still live.
    public void Cancel(string id, DateTime now)
    {
        var legs = Orders.Where(o => o.Id == id && o.Live).ToList();
        if (legs.Count == 0) throw new Fail("order " + id + " can not be cancelled");
        foreach (var o in legs) Finish(o, "8", now);
    }

    public void Touch(Position x) { x.Version++; changedPositions.Add(x); }
    public void Touch(Order o) { o.Version++; changedOrders.Add(o); }

    // The ORD frame for everything changed since the last one, or null.
    public JsonObject TakeOrd(DateTime now)
    {
        if (changedOrders.Count == 0 && changedPositions.Count == 0) return null;
        foreach (var o in changedOrders)
        {
            var row = o.Row(this);
            row["correctionCompleteDateTime"] = F.T(now);
            row["orderAmount"] = F.Y(o.Qty * Pair(o.Symbol).Lot);
            o.History.Add(row);
        }
        var ord = F.Arr(changedOrders.OrderBy(o => o.Id).ThenBy(o => o.Group.IndexOf(o)).Select(o => (JsonNode)o.Push(this)));
        var pos = F.Arr(changedPositions.Distinct().Select(x => (JsonNode)(x.Closed
            ? F.Obj(("id", x.Id), ("v", x.Version.ToString()), ("s", ""), ("bs", x.Side), ("q", "0"), ("epq", "0"))
            : F.Obj(("id", x.Id), ("v", x.Version.ToString()), ("s", x.Symbol), ("bs", x.Side), ("oid", x.EntryOrderId), ("ed", F.T(x.Time)),
                ("q", F.Y(x.Qty)), ("epq", F.Y(ExitPossible(x))), ("ep", Pair(x.Symbol).P(x.Price)), ("op", F.Y(x.Swap)), ("pls", x.Lock)))));
        changedOrders.Clear();
        changedPositions.Clear();
        return F.Obj(("kind", "ORD"), ("cf", ""), ("t", F.T(now)), ("ord", ord), ("pos", pos));
    }

    public JsonObject PositionRow(Position x)
    {
        var p = Pair(x.Symbol);
        var closing = Orders.Where(o => o.Active && o.Close && o.PositionId == x.Id).ToList();
        JsonArray prices(params string[] types) => F.Strs(closing.Where(o => types.Contains(o.Type)).Select(o => o.Price ?? o.Trigger ?? o.Adj ?? ""));
        var unfixed = Unfixed(x);
        return F.Obj(("positionId", x.Id), ("version", x.Version.ToString()), ("symbolCode", x.Symbol), ("side", x.Side), ("entryCiOrderId", x.EntryOrderId),
            ("execDateTime", F.T(x.Time)), ("positionQty", F.Y(x.Qty)), ("exitPossibleQty", F.Y(ExitPossible(x))), ("execPrice", p.P(x.Price)),
            ("evaluationPrice", p.P(Eval(x))), ("unfixedYenProfitLoss", F.Y(unfixed)), ("pipProfitLoss", F.N(Pips(x), 1)), ("openSwapProfitLoss", F.Y(x.Swap)),
            ("totalProfitLoss", F.Y(unfixed + x.Swap)), ("checkSettlementFlag", "0"), ("positionLockStatus", x.Lock),
            ("settleLimits", prices("2", "11", "14")), ("settleStops", prices("3", "12", "15", "17")), ("settleTrails", prices("9", "16")));
    }

    public JsonObject ExecRow(Exec e)
    {
        var p = Pair(e.Symbol);
        return F.Obj(("execID", e.Id), ("positionId", e.PositionId), ("orderId", e.OrderId), ("orderSubId", e.SubId), ("symbolCode", e.Symbol),
            ("settleType", e.SettleType), ("side", e.Side), ("execQty", F.Y(e.Qty)), ("totalProfitLoss", F.Y(e.Settle + e.Swap)), ("straddle", e.Straddle ?? ""),
            ("orderType", e.OrderType), ("rate", p.P(e.Rate)), ("newExecDate", F.T(e.NewDate)), ("settleExecDate", e.SettleType == "2" ? F.T(e.Time) : ""),
            ("newExecRate", p.P(e.NewRate)), ("settleExecRate", e.SettleType == "2" ? p.P(e.SettleRate) : ""), ("pipProfitLoss", F.N(e.Pips, 1)),
            ("yenConvertRate", F.N(e.YenRate, 3)), ("swapProfitLoss", F.Y(e.Swap)), ("settleProfitLoss", F.Y(e.Settle)), ("commission", "0"),
            ("channel", Set["channel"] ?? ""), ("channelName", Set["channelName"] ?? ""));
    }

    public JsonObject AccountInfo()
    {
        decimal unfixed = Positions.Sum(Unfixed), swap = Positions.Sum(x => x.Swap), required = PositionMargin, onOrder = OrderMargin, received = Received;
        decimal unlockedUnfixed = Positions.Where(x => x.Lock != "1").Sum(Unfixed), unlockedSwap = Positions.Where(x => x.Lock != "1").Sum(x => x.Swap);
        var market = Set.Obj("market");
        decimal alert = F.D(F.S(market, "alertRatio")) ?? 100, cut = F.D(F.S(market, "lossCutRatio")) ?? 50;
        var pending = Flows.Where(f => f.Status == "1" && f.Division == "2").Sum(f => f.Amount);
        var notional = Positions.Sum(x => x.Qty * Pair(x.Symbol).Lot * Pair(x.Symbol).Mid * YenRate(Pair(x.Symbol)));
        return F.Obj(("receivedMargin", F.Y(received)), ("marginMaintenanceRatio", required > 0 ? F.N(received * 100 / required, 2) : ""),
            ("cashAmount", F.Y(Cash)), ("paymentScheduledAmount", F.Y(pending)), ("positionProfitLoss", F.Y(unfixed)), ("openSwapProfitLoss", F.Y(swap)),
            ("orderRequiredMargin", F.Y(required)), ("onOrderRequirdMargin", F.Y(onOrder)), ("orderCapacity", F.Y(received - required - onOrder)),
            ("paymentPossibleAmount", F.Y(Math.Max(0, Math.Min(Cash, received - required - onOrder)))), ("alarmBaseAmount", F.Y(required * alert / 100)),
            ("lossCutBaseAmount", F.Y(required * cut / 100)), ("nowLeverage", received > 0 ? F.N(notional / received, 2) : "0.00"),
            ("marginCallAmount", F.Y(Math.Max(0, required * alert / 100 - received))), ("appropriationAmount", "0"),
            ("insufficientAmount", F.Y(Math.Max(0, required - received))), ("positionProfitLossWithoutLockPosition", F.Y(unlockedUnfixed)),
            ("openSwapProfitLossWithoutLockPosition", F.Y(unlockedSwap)));
    }
}
