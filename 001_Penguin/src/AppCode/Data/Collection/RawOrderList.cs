/*
 * Caches the account's orders and positions in two process-wide singletons, refreshes them through
 * API calls, and turns cached rows into parameter objects for other screens. Each Update method
 * builds a request carrying the current session id and posts it through PIXAPI to
 * C2Global.HttpsUrl plus an endpoint path. On the paths shown, it then swaps in the parsed service
 * object and keeps a shallow copy of its list in a _Copy field. The position summary rebuild reads
 * the cached position list, so UpdatePositionSearch is expected to run before
 * UpdatePositionSumary. The lookup helpers scan the cached lists linearly and take display pair
 * names from CurencyPairs.Instance().Master.
 */
using Penguin.AppCode.Business;
using Penguin.AppCode.Data.API;
using System;
using System.Collections.Generic;
using System.Linq;
using Penguin.Core.Data;
using Penguin.Core.HTTP;
using Penguin.Data;
using EvalResult = Penguin.Core.HTTP.PIXAPIResponse;


namespace Penguin.AppCode.Data.Collection
{
    /// <summary>
    /// Singleton holding the latest order search result; every member either reads or replaces the
    /// one _orderSearchService reference.
    /// </summary>
    class RawOrderList
    {
        //Field Name define
        const string FIELD_ORDER_ACCEPTANCE_DATETIME = "orderReceivedDate";
        const string FIELD_ORDER_ID = "orderId";
        const string FIELD_CURRENCY_PAIR = "symbolCode";
        const string FIELD_ORDER_METHOD = "orderSubId";
        const string FIELD_SELL_BUY = "buySellType";
        const string FIELD_ORDER_TYPE = "orderDiv";
        const string FIELD_CROSS_ORDER = "straddle";
        const string FIELD_LOT_NUMBER = "orderQty";
        const string FIELD_DEALT_LOT_NUMBER = "execQty";
        const string FIELD_EXECUTE_CONDITION = "orderType";
        const string FIELD_SPECIFIED_RATE = "orderPrice";
        const string FIELD_TRAIL = "adjPrice";
        const string FIELD_DEALT_PRICE = "execPrice";
        const string FIELD_DEALT_CANCEL_DATE = "executeDate";
        const string FIELD_ORDER_STATUS = "orderStatus";
        const string FIELD_EXPIRATION = "orderExpireType";
        const string FIELD_TIME_SPECIFIYING = "startTime";
        const string FIELD_ALLOWSLIP = "slippage";

        const string SORT_ORDER_ASCENDING = "ASC";
        const string SORT_ORDER_DESCENDING = "DESC";

        // Order status filter of the order search for every live order, and the order types whose
        // expiry is shown as the specified time.
        const string Order_ALL = "9999";
        /// <summary>
        /// These are compared with OrderType using ==, so the server must send them as the same
        /// plain digit strings.
        /// </summary>
        const string IFD = "10";
        const string OCO = "11";
        const string IFDONE = "17";

        /// <summary>
        /// These are compared with OrderExpireType through ToString, so the expire type must arrive
        /// as the plain digits "6" or "8".
        /// </summary>
        const int Expried_BY_SPECIFIYING = 6;
        const int Expried_BY_THE_END_OF_THE_TOKYO_MARKET = 8;

        /// <summary>
        /// Guards the lazy creation in Instance so that concurrent first calls build only one
        /// object; it does not guard the cached data itself.
        /// </summary>
        private static readonly object rawlock = new object(); //System

        private static RawOrderList _raw;
        /// <summary>
        /// Volatile, so a thread reading InitOrderSearchService sees the reference most recently
        /// stored by UpdateOrderInformation, which replaces the whole object rather than editing
        /// it.
        /// </summary>
        private volatile GetOrderInfomationByCondition _orderSearchService;
        /// <summary>
        /// Shallow copy of the order list, taken after each update. It is a separate List, so
        /// sorting or removing on it leaves the service's list untouched, but the elements are
        /// shared when OrderSearch is a reference type.
        /// </summary>
        List<OrderSearch> lstOrderSearch_Copy;

        private RawOrderList() //System
        {
            _orderSearchService = new GetOrderInfomationByCondition();
            lstOrderSearch_Copy = new List<OrderSearch>();
        }

        /// <summary>
        /// Creates the instance on the first call and seeds an empty order list, so
        /// createOrderParas can loop before any fetch has run.
        /// </summary>
        public static RawOrderList Instance()
        {
            lock (rawlock) //System
            {
                if (_raw == null)
                {
                    _raw = new RawOrderList();
                    _raw._orderSearchService.OrderSearchDtos = new List<OrderSearch>();
                }
                return _raw;
            }
        }

        /// <summary>
        /// Returns whichever service object is current; a caller that keeps this reference across
        /// an UpdateOrderInformation call keeps reading the older data.
        /// </summary>
        public GetOrderInfomationByCondition InitOrderSearchService
        {
            get
            {
                return _orderSearchService;
            }
        }

        public List<OrderSearch> LstOrderSearch_Copy
        {
            get { return lstOrderSearch_Copy; }
            set { lstOrderSearch_Copy = value; }
        }

        /// <summary>
        /// Fetches all orders, with no pair filter and no sort, and replaces the cached service
        /// object. The replacement happens even when the response code is not the success code. In that case
        /// the new service has not parsed anything, so its list is whatever the service type starts
        /// with.
        /// </summary>
        public EvalResult UpdateOrderInformation()
        {
            EvalResult result = new EvalResult {  };
            string url = C2Global.HttpsUrl + API.URL.GetOderInfo;
            PIXAPI client = new PIXAPI(); //Core
            // A new service object is built on every call and then swapped in as a whole, instead
            // of the cached one being edited.
            GetOrderInfomationByCondition service = new GetOrderInfomationByCondition();//Data
            service.SessionId = Penguin.Data.PDBase.Instance().SessionId;
            // An empty symbol code and empty sort fields ask for all pairs unsorted, and Order_ALL
            // is used as the status filter.
            service.OrderSearchConditionDto = new OrderSearchCondition { SymbolCode = string.Empty, OrderStatus = Order_ALL, tableResultConditionDto = new TableResultCondition { Sortname = string.Empty, Sortorder = string.Empty } };
            string param = service.ToJson(true);
            PIXAPIResponse output = client.WebMethod(param, url);
            if (output.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                service.ParseJson(output.sRespJson);
            }
            // Stored before the loop below, which reads through Instance().InitOrderSearchService,
            // so the trigger-price rewrite acts on the new list.
            _orderSearchService = service;
            result.sCode = output.sCode;
            result.sMessage = output.sMessage;
            result.sStatus = output.sStatus;
           // StartFF03EnhanceがStopの注文への対応
            for (int i = 0; i < Instance().InitOrderSearchService.OrderSearchDtos.Count; i++)
            {
                OrderSearch orderSearch = Instance().InitOrderSearchService.OrderSearchDtos[i];
                if (!string.IsNullOrEmpty(orderSearch.TriggerPrice))
                {
                    orderSearch.OrderPrice = orderSearch.TriggerPrice;
                }
                // Writing the element back keeps the change whether OrderSearch is a class or a
                // struct.
                Instance().InitOrderSearchService.OrderSearchDtos[i] = orderSearch;
            }
            // GetRange(0, Count) makes a new list holding the same elements; it is taken after the
            // rewrite so the copy carries the adjusted prices.
            lstOrderSearch_Copy = _orderSearchService.OrderSearchDtos.GetRange(0, _orderSearchService.OrderSearchDtos.Count);
            return result;
        }

        /// <summary>
        /// Builds display parameters for every cached row whose OrderId equals orderId, keyed by
        /// that row's OrderSubId, so one order id can yield several entries. Returns null rather
        /// than an empty dictionary when nothing matches. OrderSubId must be non-null and unique
        /// among the matching rows, because Dictionary.Add throws otherwise.
        /// </summary>
        public Dictionary<String, OrderParas> createOrderParas(String orderId)
        {
            Dictionary<String, OrderParas> dict = new Dictionary<string, OrderParas>();
            OrderParas obj = null;

            for (int i = 0; i < _orderSearchService.OrderSearchDtos.Count; i++)
            {
                if (_orderSearchService.OrderSearchDtos[i].OrderId.Equals(orderId))
                {
                    obj = new OrderParas();

                    obj.OrderID = _orderSearchService.OrderSearchDtos[i].OrderId;
                    obj.OrderStatus = _orderSearchService.OrderSearchDtos[i].OrderStatus;

                    obj.currencyPairCode = _orderSearchService.OrderSearchDtos[i].SymbolCode;
                    // Linear search of the pair master; if the code is not found, currencyPair
                    // stays unset.
                    for (int j = 0; j < CurencyPairs.Instance().Master.Count; j++)
                    {
                        if (_orderSearchService.OrderSearchDtos[i].SymbolCode == CurencyPairs.Instance().Master[j].SymbolCode)
                        {
                            obj.currencyPair = CurencyPairs.Instance().Master[j].SymbolText;
                            break;
                        }
                    }

                    // Each numeric code is parsed only when present. Null or empty leaves the
                    // field at its default, while a non-numeric string makes int.Parse throw a
                    // FormatException.
                    if (_orderSearchService.OrderSearchDtos[i].OrderSubId != null && _orderSearchService.OrderSearchDtos[i].OrderSubId != string.Empty)
                    {
                        obj.orderMethod = int.Parse(_orderSearchService.OrderSearchDtos[i].OrderSubId);
                    }

                    if (_orderSearchService.OrderSearchDtos[i].BuySellType != null && _orderSearchService.OrderSearchDtos[i].BuySellType != string.Empty)
                    {
                        obj.sellBuyType = int.Parse(_orderSearchService.OrderSearchDtos[i].BuySellType);
                    }

                    if (_orderSearchService.OrderSearchDtos[i].OrderDiv != null && _orderSearchService.OrderSearchDtos[i].OrderDiv != string.Empty)
                    {
                        obj.orderType = int.Parse(_orderSearchService.OrderSearchDtos[i].OrderDiv);
                    }

                    if (_orderSearchService.OrderSearchDtos[i].Straddle != null && _orderSearchService.OrderSearchDtos[i].Straddle != string.Empty)
                    {
                        obj.crossOrder = int.Parse(_orderSearchService.OrderSearchDtos[i].Straddle);
                    }

                    if (_orderSearchService.OrderSearchDtos[i].OrderType != null && _orderSearchService.OrderSearchDtos[i].OrderType != string.Empty)
                    {
                        obj.executionCondition = int.Parse(_orderSearchService.OrderSearchDtos[i].OrderType);
                    }

                    // A null or empty price becomes an empty string, so consumers never see null
                    // in specifiedRate.
                    if (!string.IsNullOrEmpty(_orderSearchService.OrderSearchDtos[i].OrderPrice))
                    {
                        obj.specifiedRate = _orderSearchService.OrderSearchDtos[i].OrderPrice;
                    }
                    else
                    {
                        obj.specifiedRate = string.Empty;
                    }

                    // The trail, lot number and margin are copied as raw strings, without parsing.
                    obj.trail = _orderSearchService.OrderSearchDtos[i].AdjPrice;

                    obj.lotNumber = _orderSearchService.OrderSearchDtos[i].OrderQty;
                    obj.orderMarginAmount = _orderSearchService.OrderSearchDtos[i].OrderRequiredMargin;
                    // Expects at least six dot-separated parts with a four-digit year first. For
                    // example, yyyy.MM.dd.HH.mm.ss becomes yy/MM/dd HH:mm:ss, with Substring(2, 2)
                    // dropping the century.
                    if (_orderSearchService.OrderSearchDtos[i].OrderReceivedDate != string.Empty)
                    {
                        string[] orderDateTime = _orderSearchService.OrderSearchDtos[i].OrderReceivedDate.Split('.');
                        obj.orderAcceptanceDateTime = orderDateTime[0].Substring(2, 2) + "/" + orderDateTime[1] + "/" + orderDateTime[2] + " " + orderDateTime[3] + ":" + orderDateTime[4] + ":" + orderDateTime[5];
                    }

                    // expirationType is set whenever the value is present. expirationText is set
                    // only for type 8 (date alone) and type 6 (date joined with time); any other
                    // type leaves it unset.
                    if (_orderSearchService.OrderSearchDtos[i].OrderExpireType != null && _orderSearchService.OrderSearchDtos[i].OrderExpireType != string.Empty)
                    {
                        obj.expirationType = int.Parse(_orderSearchService.OrderSearchDtos[i].OrderExpireType);
                        if (_orderSearchService.OrderSearchDtos[i].OrderExpireType.Equals(Expried_BY_THE_END_OF_THE_TOKYO_MARKET.ToString()))
                        {
                            var temp = _orderSearchService.OrderSearchDtos[i].OrderExpireDate;
                            // Passes 2 as the second argument to DateTexts.Format, where the
                            // date-and-time case below passes 0.
                            obj.expirationText = DateTexts.Format(temp, 2, "yyyy/MM/dd");
                        }
                        else if (_orderSearchService.OrderSearchDtos[i].OrderExpireType.Equals(Expried_BY_SPECIFIYING.ToString()))
                        {
                            var temp = _orderSearchService.OrderSearchDtos[i].OrderExpireDate + "." + _orderSearchService.OrderSearchDtos[i].OrderExpireTime;
                            obj.expirationText = DateTexts.Format(temp, 0, "yyyy/MM/dd HH:mm");
                        }
                    }

                    // Only these three execution conditions get a specifyingTime.
                    if (_orderSearchService.OrderSearchDtos[i].OrderType == IFDONE || _orderSearchService.OrderSearchDtos[i].OrderType == OCO || _orderSearchService.OrderSearchDtos[i].OrderType == IFD)
                    {
                        if (_orderSearchService.OrderSearchDtos[i].OrderExpireDate != null && _orderSearchService.OrderSearchDtos[i].OrderExpireDate != string.Empty)
                        {
                            string time = _orderSearchService.OrderSearchDtos[i].OrderExpireDate + "." + _orderSearchService.OrderSearchDtos[i].OrderExpireTime;
                            // Date and time are joined with a dot, and the part count picks the
                            // format. Three date parts plus HH.mm give 5 parts and a minute
                            // format; plus HH.mm.ss give 6 and a seconds format. Any other count
                            // leaves specifyingTime unset.
                            if (time.Split('.').Length == 5)
                            {
                                obj.specifyingTime = DateTexts.Format(time, 0, "yyyy/MM/dd HH:mm");
                            }
                            else if (time.Split('.').Length == 6)
                            {
                                obj.specifyingTime = DateTexts.Format(time, 0, "yyyy/MM/dd HH:mm:ss");
                            }
                        }
                    }

                    // The slip, spread and activation values are also copied without parsing.
                    obj.allowedSlip = _orderSearchService.OrderSearchDtos[i].Slippage;

                    obj.pipSpread = _orderSearchService.OrderSearchDtos[i].PipSpread;
                    obj.activePrice = _orderSearchService.OrderSearchDtos[i].ActivatePrice;
                    obj.activeDateTime = _orderSearchService.OrderSearchDtos[i].ActivateDateTime;

                    dict.Add(_orderSearchService.OrderSearchDtos[i].OrderSubId, obj);
                }
            }
            if (dict.Count > 0)
            {
                return dict;
            }
            return null;
        }
    }

    /// <summary>
    /// Singleton holding the latest position list and per-pair position summary, each with a copy.
    /// The summary's figures are rebuilt locally from the position list.
    /// </summary>
    class RawPosition
    {
        private static readonly object rawlock = new object(); //System

        private static RawPosition _raw;
        /// <summary>
        /// Replaced as a whole by UpdatePositionSearch or the public setter; volatile makes the
        /// newest reference visible to other threads.
        /// </summary>
        private volatile PositionInfomationByCondition _posSearchService;
        List<PositionSearch> lstPositionSearch_Copy;

        /// <summary>
        /// Replaced as a whole only by a successful UpdatePositionSumary.
        /// </summary>
        private volatile PositionSummary _posSummary;
        List<OtcPositionSummaryDto> lstPositionSummary_Copy;

        /// <summary>
        /// Subtracted before Math.Ceiling on the required margin, so a product that floating-point
        /// error pushes just above a whole number is not rounded up: 300.0000000001 gives 300
        /// instead of 301.
        /// </summary>
        const double m_dErrorDigit = 0.00001; // 計算誤差

        /// <summary>
        /// These are compared as strings via ToString, so lock status and Side must arrive as "1"
        /// or "2".
        /// </summary>
        const int POSITION_STATUS_NON_LOCK_POSITION = 1;
        const int BUY = 1;
        const int SELL = 2;

        /// <summary>
        /// Unlike RawOrderList, the position list is not seeded here, which is why the lookups
        /// check it for null.
        /// </summary>
        private RawPosition() //System
        {
            _posSearchService = new PositionInfomationByCondition();
            lstPositionSearch_Copy = new List<PositionSearch>();

            _posSummary = new PositionSummary();
            lstPositionSummary_Copy = new List<OtcPositionSummaryDto>();
        }

        public static RawPosition Instance()
        {
            lock (rawlock) //System 
            {
                if (_raw == null)
                {
                    _raw = new RawPosition();
                }
                return _raw;
            }
        }

        public PositionInfomationByCondition InitPositionSearchService
        {
            get { return _posSearchService; }
            set { _posSearchService = value; }
        }

        public List<PositionSearch> LstPositionSearch_Copy
        {
            get { return lstPositionSearch_Copy; }
            set { lstPositionSearch_Copy = value; }
        }

        public PositionSummary InitPositionSummary
        {
            get { return _posSummary; }
        }

        public List<OtcPositionSummaryDto> LstPositionSummary_Copy
        {
            get { return lstPositionSummary_Copy; }
            set { lstPositionSummary_Copy = value; }
        }

        /// <summary>
        /// Returns parameters for the first cached position whose PositionId equals posId, or null
        /// when there is none or the list is null. It reads _raw directly, so Instance() must have
        /// run first or this throws a NullReferenceException. Side must be a numeric string for
        /// int.Parse.
        /// </summary>
        public static PositionParas getPosParas(string posId, bool iSelect)
        {
            PositionParas obj = null;

            if (_raw.InitPositionSearchService.PositiontSearchDtos != null)
            {
                for (int i = 0; i < _raw.InitPositionSearchService.PositiontSearchDtos.Count; i++)
                {
                    if (_raw.InitPositionSearchService.PositiontSearchDtos[i].PositionId.Equals(posId))
                    {
                        obj = new PositionParas();
                        obj.IsSelected = iSelect;
                        obj.positionID = _raw.InitPositionSearchService.PositiontSearchDtos[i].PositionId;
                        obj.currencyPairCode = _raw.InitPositionSearchService.PositiontSearchDtos[i].SymbolCode;
                        for (int j = 0; j < CurencyPairs.Instance().Master.Count; j++)
                        {
                            if (CurencyPairs.Instance().Master[j].SymbolCode.Equals(_raw.InitPositionSearchService.PositiontSearchDtos[i].SymbolCode))
                            {
                                obj.currencyPair = CurencyPairs.Instance().Master[j].SymbolText;
                                break;
                            }
                        }
                        obj.sellBuyType = int.Parse(_raw.InitPositionSearchService.PositiontSearchDtos[i].Side);
                        obj.remainLotNumber = _raw.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty;
                        obj.dealingLotNumber = _raw.InitPositionSearchService.PositiontSearchDtos[i].PositionQty;
                        obj.dealingPrice = _raw.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice;
                        break;
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// Same lookup as getPosParas. closedLOT starts equal to remainedLOT, so the close defaults
        /// to the whole exit-possible quantity, and orderType carries the position's Side.
        /// </summary>
        public static CloseOrderParas getCloseOrderParas(string posId)
        {
            CloseOrderParas obj = null;

            if (_raw.InitPositionSearchService.PositiontSearchDtos != null)
            {
                for (int i = 0; i < _raw.InitPositionSearchService.PositiontSearchDtos.Count; i++)
                {
                    if (_raw.InitPositionSearchService.PositiontSearchDtos[i].PositionId.Equals(posId))
                    {
                        obj = new CloseOrderParas();
                        obj.positionID = _raw.InitPositionSearchService.PositiontSearchDtos[i].PositionId;
                        obj.currencyPairCode = _raw.InitPositionSearchService.PositiontSearchDtos[i].SymbolCode;
                        for (int j = 0; j < CurencyPairs.Instance().Master.Count; j++)
                        {
                            if (CurencyPairs.Instance().Master[j].SymbolCode.Equals(obj.currencyPairCode))
                            {
                                obj.currencyPairText = CurencyPairs.Instance().Master[j].SymbolText;
                                break;
                            }
                        }
                        obj.orderType = int.Parse(_raw.InitPositionSearchService.PositiontSearchDtos[i].Side);
                        obj.remainedLOT = _raw.InitPositionSearchService.PositiontSearchDtos[i].ExitPossibleQty;
                        obj.closedLOT = obj.remainedLOT;
                        obj.dealtPrice = _raw.InitPositionSearchService.PositiontSearchDtos[i].ExecPrice;
                        break;
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// Fetches the summary and then overwrites its per-pair figures from the cached position
        /// list. UpdatePositionSearch should therefore run first, or stale positions feed the
        /// totals.
        /// </summary>
        public EvalResult UpdatePositionSumary()
        {
            EvalResult result = new EvalResult { };

            string url = C2Global.HttpsUrl + API.URL.PositionSummary;
            PIXAPI client = new PIXAPI(); //Core
            PositionSummary service = new PositionSummary();
            service.SessionId = Penguin.Data.PDBase.Instance().SessionId; //Data 
            service.SymbloCode = "";
            string param = service.ToJson(true);
            PIXAPIResponse output = client.WebMethod(param, url);
            // Only a success replaces the summary and runs its local rebuild and copy. A failed
            // call keeps the old ones. The copy is taken after the rebuild, so it holds the
            // recalculated figures.
            if (output.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                service.ParseJson(output.sRespJson);
                _posSummary = service;
                InitPositionSummaryWhenLoad();
                lstPositionSummary_Copy = _posSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.GetRange(0, _posSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.Count);
            }
            result.sCode = output.sCode;
            result.sMessage = output.sMessage;
            result.sStatus = output.sStatus;
            return result;
        }

        /// <summary>
        /// Recomputes per-pair totals from the cached positions and writes them into the matching
        /// entries of the current summary. Positions are sorted by symbol, then Side, and scanned
        /// as a control break: rows of one symbol accumulate, and when the symbol changes the
        /// finished group is written out and the accumulators restart from the current row. The
        /// last group is written after the loop. Summary entries for pairs with no position keep
        /// the server's values.
        /// </summary>
        private void InitPositionSummaryWhenLoad()
        {
            if (Instance().InitPositionSearchService == null)
            {
                return;
            }
            List<PositionSearch> posSearch = Instance().InitPositionSearchService.PositiontSearchDtos;

            // Sorts the cached list itself, not the copy. Grouping depends on this sort, since a
            // symbol split into two runs would have its first run's figures overwritten by the
            // second. Side is compared as a string, so "1" sorts before "2".
            posSearch.Sort((p1, p2) =>
            {
                int getVal = p1.SymbolCode.CompareTo(p2.SymbolCode);
                if (getVal == 0)
                {
                    return p1.Side.CompareTo(p2.Side);
                }
                else
                {
                    return getVal;
                }
            });

            String comparator = "";
            double sellMargin = 0; //売証拁金通貨単
            double buyMargin = 0; //買証拁金通貨単

            double sumTotalProfitLoss = 0;
            double sumTotalOpenSwapProfitLoss = 0;

            double sumTotalProfitLossForNoLock = 0;
            double sumTotalOpenSwapProfitLossForNoLock = 0;
            double execSum = 0;
            int qty = 0;
            double execBuySum = 0;
            int qtyBuy = 0;
            double buyPaymentRequiredMarginAmount = 0; //買支払期限付き代金
            double sellPaymentRequiredMarginAmount = 0; //売支払期限付き代金

            double dOrderRequiredMargin = 0;
            // The first row's symbol seeds the comparator, so the first row accumulates instead of
            // triggering a write.
            if (posSearch.Count > 0)
            {
                comparator = posSearch[0].SymbolCode;
            }

            for (int i = 0; i < posSearch.Count; i++)
            {
                string symbolCode = posSearch[i].SymbolCode;

                if (symbolCode == comparator)
                {
                    sumTotalProfitLoss += double.Parse(posSearch[i].TotalProfitLoss);
                    sumTotalOpenSwapProfitLoss += double.Parse(posSearch[i].OpenSwapProfitLoss);

                    // This second pair of totals only takes rows whose PositionLockStatus is not
                    // "1".
                    if (posSearch[i].PositionLockStatus != POSITION_STATUS_NON_LOCK_POSITION.ToString())
                    {
                        sumTotalProfitLossForNoLock += double.Parse(posSearch[i].TotalProfitLoss);
                        sumTotalOpenSwapProfitLossForNoLock += double.Parse(posSearch[i].OpenSwapProfitLoss);
                    }

                    // Sell and buy are kept apart, each summing price times quantity plus total
                    // quantity for a later average. A Side other than "1" or "2" adds to neither.
                    if (posSearch[i].Side == SELL.ToString())
                    {
                        execSum += double.Parse(posSearch[i].ExecPrice) * double.Parse(posSearch[i].ExitPossibleQty);
                        // ExitPossibleQty is parsed as a double for the product but as an int for
                        // the count, so it must be an integer string.
                        qty += int.Parse(posSearch[i].ExitPossibleQty);
                    }
                    else if (posSearch[i].Side == BUY.ToString())
                    {
                        execBuySum += double.Parse(posSearch[i].ExecPrice) * double.Parse(posSearch[i].ExitPossibleQty);
                        qtyBuy += int.Parse(posSearch[i].ExitPossibleQty);
                    }
                }
                else
                {
                    // The group just finished belongs to comparator, and only the first summary
                    // entry with that code is updated.
                    for (int j = 0; j < InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.Count; j++)
                    {
                        OtcPositionSummaryDto eachPosSum = InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos[j];

                        if (eachPosSum.symbolCode == comparator)
                        {
                            //損益合計
                            eachPosSum.totalPositionProfitLoss = sumTotalProfitLoss.ToString() == null ? "" : sumTotalProfitLoss.ToString();
                            //スワップ損益計
                            eachPosSum.totalOpenSwapProfitLoss = sumTotalOpenSwapProfitLoss.ToString() == null ? "" : sumTotalOpenSwapProfitLoss.ToString();

                            eachPosSum.totalPositionProfitLossWithoutLockPosition = sumTotalProfitLossForNoLock.ToString() == null ? "" : sumTotalProfitLossForNoLock.ToString();
                            eachPosSum.totalOpenSwapProfitLossWithoutLockPosition = sumTotalOpenSwapProfitLossForNoLock.ToString() == null ? "" : sumTotalOpenSwapProfitLossForNoLock.ToString();
                            eachPosSum.buyExitpossibleQty = qtyBuy.ToString();
                            eachPosSum.sellExitPossibleQty = qty.ToString();

                            int decimalEffectiveDigitInt = 0;
                            int rate = 0;
                            MarketConditions mr = new MarketConditions();
                            // If the pair is absent from the master, mr stays a fresh
                            // MarketConditions and the digit count stays 0.
                            for (int a = 0; a < CurencyPairs.Instance().Master.Count; a++)
                            {
                                if (eachPosSum.symbolCode == CurencyPairs.Instance().Master[a].SymbolCode)
                                {
                                    mr = CurencyPairs.Instance().Master[a].MarketCondition;
                                    decimalEffectiveDigitInt = int.Parse(CurencyPairs.Instance().Master[a].DecimalEffectiveDigit);
                                    break;
                                }
                            }
                            // A null margin string becomes an empty string, which double.Parse
                            // rejects with a FormatException.
                            sellMargin = double.Parse(mr.SellMargin == null ? "" : mr.SellMargin);
                            buyMargin = double.Parse(mr.BuyMargin == null ? "" : mr.BuyMargin);
                            //小数点以下ありの場合の対応
                            if (buyMargin < 100)
                            {
                                buyMargin = 100;
                            }
                            // Margins below 100 are raised to 100 before multiplying: a buy margin
                            // of 40 with 3 lots gives 300.
                            buyPaymentRequiredMarginAmount = buyMargin * qtyBuy;
                            if (sellMargin < 100)
                            {
                                sellMargin = 100;
                            }
                            sellPaymentRequiredMarginAmount = sellMargin * qty;

                            // Required margin is the larger side, not the sum: buy 100 × 2 = 200
                            // against sell 100 × 5 = 500 gives 500.
                            if (buyPaymentRequiredMarginAmount >= sellPaymentRequiredMarginAmount)
                            {
                                dOrderRequiredMargin = buyPaymentRequiredMarginAmount;
                            }
                            else
                            {
                                dOrderRequiredMargin = sellPaymentRequiredMarginAmount;
                            }

                            eachPosSum.orderRequiredMargin = Math.Ceiling(dOrderRequiredMargin - m_dErrorDigit).ToString() == null ? "" : Math.Ceiling(dOrderRequiredMargin - m_dErrorDigit).ToString();
                            // With no sell quantity, the division is skipped and execSum is
                            // formatted as it is.
                            if (qty != 0)
                            {
                                // Average sell price, truncated rather than rounded to the pair's
                                // digit count: 300.251 over 2 lots is 150.1255, which becomes
                                // 150.125 with 3 digits.
                                double totalExecPrice = Math.Truncate((execSum / qty) * Math.Pow(10, decimalEffectiveDigitInt)) / Math.Pow(10, decimalEffectiveDigitInt);
                                eachPosSum.sellExecPrice = string.Format(Penguin.Util.Language.Init("NFW0242-000") + rate.ToString(Penguin.Util.Language.Init("NFW0101-022") + decimalEffectiveDigitInt.ToString()) + Penguin.Util.Language.Init("NFW0101-020"), totalExecPrice);
                            }
                            else
                            {
                                eachPosSum.sellExecPrice = string.Format(Penguin.Util.Language.Init("NFW0242-000") + rate.ToString(Penguin.Util.Language.Init("NFW0101-022") + decimalEffectiveDigitInt.ToString()) + Penguin.Util.Language.Init("NFW0101-020"), execSum);
                            }

                            if (qtyBuy != 0)
                            {

                                double totalBuyExecPrice = Math.Truncate((execBuySum / qtyBuy) * Math.Pow(10, decimalEffectiveDigitInt)) / Math.Pow(10, decimalEffectiveDigitInt);
                                eachPosSum.buyExecPrice = string.Format(Penguin.Util.Language.Init("NFW0242-000") + rate.ToString(Penguin.Util.Language.Init("NFW0101-022") + decimalEffectiveDigitInt.ToString()) + Penguin.Util.Language.Init("NFW0101-020"), totalBuyExecPrice);
                            }
                            else
                            {
                                eachPosSum.buyExecPrice = string.Format(Penguin.Util.Language.Init("NFW0242-000") + rate.ToString(Penguin.Util.Language.Init("NFW0101-022") + decimalEffectiveDigitInt.ToString()) + Penguin.Util.Language.Init("NFW0101-020"), execBuySum);
                            }
                            // Writing the element back keeps the change whether the summary DTO is
                            // a class or a struct.
                            Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos[j] = eachPosSum;
                            break;
                        }
                    }

                    // The row that broke the group starts the next one: totals restart from its
                    // values rather than from zero, and the side it does not belong to is cleared.
                    sumTotalProfitLoss = double.Parse(posSearch[i].TotalProfitLoss);
                    sumTotalOpenSwapProfitLoss = double.Parse(posSearch[i].OpenSwapProfitLoss);

                    sumTotalProfitLossForNoLock = 0;
                    sumTotalOpenSwapProfitLossForNoLock = 0;
                    if (posSearch[i].PositionLockStatus != POSITION_STATUS_NON_LOCK_POSITION.ToString())
                    {
                        sumTotalProfitLossForNoLock = double.Parse(posSearch[i].TotalProfitLoss);
                        sumTotalOpenSwapProfitLossForNoLock = double.Parse(posSearch[i].OpenSwapProfitLoss);
                    }

                    if (posSearch[i].Side == SELL.ToString())
                    {
                        execSum = double.Parse(posSearch[i].ExecPrice) * double.Parse(posSearch[i].ExitPossibleQty);
                        execBuySum = 0;
                        qty = int.Parse(posSearch[i].ExitPossibleQty);
                        qtyBuy = 0;
                    }
                    else if (posSearch[i].Side == BUY.ToString())
                    {
                        execBuySum = double.Parse(posSearch[i].ExecPrice) * double.Parse(posSearch[i].ExitPossibleQty);
                        execSum = 0;
                        qtyBuy = int.Parse(posSearch[i].ExitPossibleQty);
                        qty = 0;
                    }

                    // comparator moves on only after the old group is written, so the write above
                    // used the previous symbol.
                    comparator = symbolCode;
                }
            }

            // Writes the final group, which the loop never flushes because no later symbol change
            // follows it; the body repeats the per-group calculation above.
            for (int j = 0; j < InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.Count; j++)
            {
                OtcPositionSummaryDto eachPosSum = Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos[j];

                if (eachPosSum.symbolCode == comparator)
                {
                    //損益合計
                    eachPosSum.totalPositionProfitLoss = sumTotalProfitLoss.ToString() == null ? "" : sumTotalProfitLoss.ToString();
                    //スワップ損益計
                    eachPosSum.totalOpenSwapProfitLoss = sumTotalOpenSwapProfitLoss.ToString() == null ? "" : sumTotalOpenSwapProfitLoss.ToString();

                    eachPosSum.totalPositionProfitLossWithoutLockPosition = sumTotalProfitLossForNoLock.ToString() == null ? "" : sumTotalProfitLossForNoLock.ToString();
                    eachPosSum.totalOpenSwapProfitLossWithoutLockPosition = sumTotalOpenSwapProfitLossForNoLock.ToString() == null ? "" : sumTotalOpenSwapProfitLossForNoLock.ToString();

                    eachPosSum.sellExitPossibleQty = qty.ToString() == null ? "" : qty.ToString();
                    eachPosSum.buyExitpossibleQty = qtyBuy.ToString() == null ? "" : qtyBuy.ToString();

                    int decimalEffectiveDigitInt = 0;
                    int rate = 0;
                    MarketConditions mr = new MarketConditions();
                    for (int a = 0; a < CurencyPairs.Instance().Master.Count; a++)
                    {
                        if (eachPosSum.symbolCode == CurencyPairs.Instance().Master[a].SymbolCode)
                        {
                            mr = CurencyPairs.Instance().Master[a].MarketCondition;
                            decimalEffectiveDigitInt = int.Parse(CurencyPairs.Instance().Master[a].DecimalEffectiveDigit);
                            break;
                        }
                    }

                    sellMargin = double.Parse(mr.SellMargin == null ? "" : mr.SellMargin);
                    buyMargin = double.Parse(mr.BuyMargin == null ? "" : mr.BuyMargin);
                    //小数点以下ありの場合の対応
                    if (buyMargin < 100)
                    {
                        buyMargin = 100;
                    }
                    buyPaymentRequiredMarginAmount = buyMargin * qtyBuy;
                    if (sellMargin < 100)
                    {
                        sellMargin = 100;
                    }
                    sellPaymentRequiredMarginAmount = sellMargin * qty;

                    if (buyPaymentRequiredMarginAmount >= sellPaymentRequiredMarginAmount)
                    {
                        dOrderRequiredMargin = buyPaymentRequiredMarginAmount;
                    }
                    else
                    {
                        dOrderRequiredMargin = sellPaymentRequiredMarginAmount;
                    }

                    eachPosSum.orderRequiredMargin = Math.Ceiling(dOrderRequiredMargin - m_dErrorDigit).ToString() == null ? "" : Math.Ceiling(dOrderRequiredMargin - m_dErrorDigit).ToString();

                    if (qty != 0)
                    {

                        double totalExecPrice = Math.Truncate((execSum / qty) * Math.Pow(10, decimalEffectiveDigitInt)) / Math.Pow(10, decimalEffectiveDigitInt);
                        eachPosSum.sellExecPrice = string.Format(Penguin.Util.Language.Init("NFW0242-000") + rate.ToString(Penguin.Util.Language.Init("NFW0101-022") + decimalEffectiveDigitInt.ToString()) + Penguin.Util.Language.Init("NFW0101-020"), totalExecPrice);
                    }
                    else
                    {
                        eachPosSum.sellExecPrice = string.Format(Penguin.Util.Language.Init("NFW0242-000") + rate.ToString(Penguin.Util.Language.Init("NFW0101-022") + decimalEffectiveDigitInt.ToString()) + Penguin.Util.Language.Init("NFW0101-020"), execSum);
                    }

                    if (qtyBuy != 0)
                    {
                        double totalBuyExecPrice = Math.Truncate((execBuySum / qtyBuy) * Math.Pow(10, decimalEffectiveDigitInt)) / Math.Pow(10, decimalEffectiveDigitInt);
                        eachPosSum.buyExecPrice = string.Format(Penguin.Util.Language.Init("NFW0242-000") + rate.ToString(Penguin.Util.Language.Init("NFW0101-022") + decimalEffectiveDigitInt.ToString()) + Penguin.Util.Language.Init("NFW0101-020"), totalBuyExecPrice);
                    }
                    else
                    {
                        eachPosSum.buyExecPrice = string.Format(Penguin.Util.Language.Init("NFW0242-000") + rate.ToString(Penguin.Util.Language.Init("NFW0101-022") + decimalEffectiveDigitInt.ToString()) + Penguin.Util.Language.Init("NFW0101-020"), execBuySum);
                    }
                    Instance().InitPositionSummary.PositiontSummaryDto.otcPoisitionSummaryDtos[j] = eachPosSum;
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces the cached positions and their copy only when the code is the success code. A failed
        /// call leaves the previous data in place.
        /// </summary>
        public EvalResult UpdatePositionSearch()
        {
            EvalResult result = new EvalResult { };

            string url = C2Global.HttpsUrl + API.URL.GetPositionInfo;
            PIXAPI client = new PIXAPI(); //Core
            PositionInfomationByCondition service = new PositionInfomationByCondition();
            service.SessionId = Penguin.Data.PDBase.Instance().SessionId;
            service.PositionSearchConditionDto = new PositionSearchCondition { SymbolCode = string.Empty };
            string param = service.ToJson(true);
            PIXAPIResponse output = client.WebMethod(param, url);
            // Only a success response replaces the service. The copy is refreshed only when the
            // parsed list is non-null, so a success with no list keeps the older copy even though
            // the service is already new.
            if (output.sCode == HTTPRESULT.SUCCESS_CODE)
            {
                service.ParseJson(output.sRespJson);
                _posSearchService = service;

                if (_posSearchService.PositiontSearchDtos != null)
                {
                    lstPositionSearch_Copy = _posSearchService.PositiontSearchDtos.GetRange(0, _posSearchService.PositiontSearchDtos.Count);
                }
            }
            result.sCode = output.sCode;
            result.sMessage = output.sMessage;
            result.sStatus = output.sStatus;
            return result;
        }

        /// <summary>
        /// Sets YenConvertRate on each cached position whose pair text lacks
        /// InitPairs.Brand_Code_USD. The rate comes from the pair formed by joining the text after
        /// '/' with InitPairs.Brand_Code_JPY; the bid rate is used when UnfixedYenProfitLoss is
        /// zero or more, and the ask rate when it is negative. Positions with an empty value or no
        /// matching price row keep their previous rate. The pair text must contain '/'.
        /// </summary>
        public void UpdateYenConverRate()
        {
            for (int i = 0; i < _posSearchService.PositiontSearchDtos.Count; i++)
            {
                string symbolCodeText = Common.GetSymbolText(_posSearchService.PositiontSearchDtos[i].SymbolCode);
                if (!symbolCodeText.Contains(InitPairs.Brand_Code_USD))
                {
                    string currencyJpy = Common.getSymbolCode(symbolCodeText.Split('/')[1] + InitPairs.Brand_Code_JPY);

                    for (int j = 0; j < Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos.Count; j++)
                    {
                        // Only the first matching price row is used, since both branches break.
                        bool bIsFound = currencyJpy.Equals(Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].SymbolCode) && !String.IsNullOrEmpty(_posSearchService.PositiontSearchDtos[i].UnfixedYenProfitLoss);
                        if (bIsFound) //converter found
                        {
                            if (double.Parse(_posSearchService.PositiontSearchDtos[i].UnfixedYenProfitLoss) >= 0)
                            {
                                PositionSearch posSearch = _posSearchService.PositiontSearchDtos[i];
                                posSearch.YenConvertRate = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].BidRate;
                                _posSearchService.PositiontSearchDtos[i] = posSearch;
                                break;
                            }
                            else
                            {
                                PositionSearch posSearch = _posSearchService.PositiontSearchDtos[i];
                                posSearch.YenConvertRate = Raw.Instance().InitPriceListAndSetting.PriceAndQuotationDtos[j].AskRate;
                                _posSearchService.PositiontSearchDtos[i] = posSearch;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drops the summary entry for symbolCode once no cached position has that symbol; if any
        /// position still has it, nothing changes. Only the first matching entry is removed, and
        /// lstPositionSummary_Copy is a separate list, so it keeps the entry.
        /// </summary>
        public void RefreshPositionSumary(String symbolCode)
        {
            int index = 0;
            for (index = 0; index < _posSearchService.PositiontSearchDtos.Count; index++)
            {
                if (_posSearchService.PositiontSearchDtos[index].SymbolCode == symbolCode)
                {
                    break;
                }
            }

            // index reaches Count only when the search loop found no match.
            if (index >= _posSearchService.PositiontSearchDtos.Count)
            {
                // the symbolCode is not in position info "所有ポジション情報"
                for (int i = 0; i < _posSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.Count; i++)
                {
                    if (_posSummary.PositiontSummaryDto.otcPoisitionSummaryDtos[i].symbolCode == symbolCode)
                    {
                        _posSummary.PositiontSummaryDto.otcPoisitionSummaryDtos.RemoveAt(i);
                        return;
                    }
                }
            }
        }
    }

}
