/*
 * Builds request bodies and reads response bodies for four position-related calls: a position
 * search by condition, a per-symbol position summary, a check of whether positions can be settled,
 * and a push delivery registration. It also has two static helpers that turn a pushed rate into a
 * Rate and back into JSON. Each class derives from PDBase and overrides ToJson and ParseJson.
 * ToJson assembles a JObject from the request fields and the inherited _sessionId, which it writes
 * under sessionId. ParseJson parses a response string into the class's own fields, which callers
 * then read through the plain properties. Every value read from a response is kept as a string
 * through a (string) cast on the JToken, counts and prices included.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Penguin.Data
{
    // ポジション情報取得（検索条件）
    public class PositionInfomationByCondition : PDBase
    {
        /// <summary>
        /// Key for the inherited session id; ToJson writes _sessionId under it, and ParseJson never
        /// reads it back.
        /// </summary>
        protected const string SESSIONID = "sessionId";

        // リクエスト情報
        protected const string POSITIONSEARCHCONDITIONDTO = "positionSearchConditionDto";
        protected const string SYMBOLCODE = "symbolCode";
        protected const string SIDE = "side";
        protected const string TABLERESULTCONDITIONDTO = "tableResultConditionDto";
        protected const string PAGEROWSIZE = "pageRowSize";
        /// <summary>
        /// JObject lookups compare keys case-sensitively, so the capital P in "PageIndex" is part
        /// of the key. The same key is used both when the table condition is sent and when
        /// pagingResultDto is read.
        /// </summary>
        protected const string PAGEINDEX = "PageIndex";
        protected const string SORTNAME = "sortname";
        protected const string SORTORDER = "sortorder";

        // レスポンス情報
        protected const string LOSSCUTOTCFLG = "losscutOTCFlg";
        /// <summary>
        /// These two keys are spelled positiontSearchDtosCnt and positiontSearchDtos, and ParseJson
        /// looks them up with exactly that spelling.
        /// </summary>
        protected const string POSITIONSEARCHDTOSCNT = "positiontSearchDtosCnt";
        protected const string POSITIONSEARCHDTOS = "positiontSearchDtos";
        /// <summary>
        /// The private keys from here on are used only inside ParseJson, to read each position
        /// entry and the paging result.
        /// </summary>
        private const string POSITIONID = "positionId";
        private const string VERSION = "version";
        private const string ENTRYCIORDERID = "entryCiOrderId";
        private const string EXECDATETIME = "execDateTime";
        private const string POSITIONQTY = "positionQty";
        private const string EXITPOSSIBLEQTY = "exitPossibleQty";
        private const string EXECPRICE = "execPrice";
        private const string EVALUATIONPRICE = "evaluationPrice";
        private const string UNFIXEDYENPROFITLOSS = "unfixedYenProfitLoss";
        private const string PIPPROFITLOSS = "pipProfitLoss";
        private const string OPENSWAPPROFITLOSS = "openSwapProfitLoss";
        private const string TOTALPROFITLOSS = "totalProfitLoss";
        private const string CHECKSETTLEMENTFLAG = "checkSettlementFlag";
        private const string SETTLELIMITS = "settleLimits";
        private const string SETTLESTOPS = "settleStops";
        private const string SETTLETRAILS = "settleTrails";
        private const string PAGINGRESULTDTO = "pagingResultDto";
        private const string POSITION_LOCK_STATUS = "positionLockStatus";
        private const string COUNT = "count";
        private const string TOTALCOUNT = "totalCount";
        private const string TOTALPAGECOUNT = "totalPageCount";
        private const string CURRENTROWFROM = "currentRowFrom";
        private const string CURRENTROWTO = "currentRowTo";
        private const string POSITIONIDS = "positionIds";

        /// <summary>
        /// The search condition is shared by both directions. ToJson reads it to build the request,
        /// and ParseJson writes the echoed condition back into it. In the ignoreNullValue path, its
        /// HasValue flag decides whether the condition is sent at all.
        /// </summary>
        private PositionSearchCondition positionSearchConditionDto;
        /// <summary>
        /// The count as the server sent it, stored as text. Nothing compares it with the list
        /// length, and the list can be shorter because ParseJson drops some entries.
        /// </summary>
        private string positiontSearchDtosCnt;
        /// <summary>
        /// Rebuilt by each ParseJson that finds the positiontSearchDtos array. When the array is
        /// absent, the list from an earlier parse or setter stays.
        /// </summary>
        private List<PositionSearch> positiontSearchDtos;
        /// <summary>
        /// Replaced only when a response contains pagingResultDto. Its counts and row numbers stay
        /// strings.
        /// </summary>
        private PagingResult pagingResultDto;

        // コンストラクタ
        public PositionInfomationByCondition() : base() { }

        // ポジション検索条件
        public PositionSearchCondition PositionSearchConditionDto
        {
            get { return positionSearchConditionDto; }
            set { positionSearchConditionDto = value; }
        }

        // ポジション情報取得件数
        public string PositiontSearchDtosCnt
        {
            get { return positiontSearchDtosCnt; }
            set { positiontSearchDtosCnt = value; }
        }

        // ポジション情報リスト
        public List<PositionSearch> PositiontSearchDtos
        {
            get { return positiontSearchDtos; }
            set { positiontSearchDtos = value; }
        }

        // 一覧テーブル結果
        public PagingResult PagingResultDto
        {
            get { return pagingResultDto; }
            set { pagingResultDto = value; }
        }

        // リクエストボディもjson形式で返却する
        public override string ToJson(bool ignoreNullValue)
        {
            JObject json = new JObject();

            // With ignoreNullValue true, sessionId and the whole condition object are optional.
            // With false, every key is written, nulls included, and the condition and its table
            // condition are read without any HasValue check.
            if (ignoreNullValue)
            {
                // The test reads the SessionId property, while the value written comes from the
                // _sessionId field.
                if (SessionId != null)
                {
                    json.Add(new JProperty(SESSIONID, _sessionId));
                }

                if (positionSearchConditionDto.HasValue)
                {
                    JObject request = new JObject();
                    JArray positionIds = new JArray();
                    // In this path positionIds is left out when the list is null. symbolCode and
                    // side below are still written even when they are null, so they appear as JSON
                    // null.
                    if (positionSearchConditionDto.PositionIds != null)
                    {
                        for (int i = 0; i < positionSearchConditionDto.PositionIds.Count; i++)
                        {
                            positionIds.Add(positionSearchConditionDto.PositionIds[i]);
                        }
                        request.Add(new JProperty(POSITIONIDS, positionIds));
                    }

                    request.Add(new JProperty(SYMBOLCODE, positionSearchConditionDto.SymbolCode));
                    request.Add(new JProperty(SIDE, positionSearchConditionDto.Side));
                    JObject table = new JObject();
                    // The paging and sort settings go under tableResultConditionDto only when that
                    // nested condition has a value. Otherwise the key is omitted from the request.
                    if (positionSearchConditionDto.TableResultConditionDto.HasValue)
                    {
                        table.Add(new JProperty(PAGEROWSIZE, positionSearchConditionDto.TableResultConditionDto.PageRowSize));
                        table.Add(new JProperty(PAGEINDEX, positionSearchConditionDto.TableResultConditionDto.PageIndex));
                        table.Add(new JProperty(SORTNAME, positionSearchConditionDto.TableResultConditionDto.Sortname));
                        table.Add(new JProperty(SORTORDER, positionSearchConditionDto.TableResultConditionDto.Sortorder));
                        request.Add(new JProperty(TABLERESULTCONDITIONDTO, table));
                    }
                    // Example: session "s1", no ID list, symbolCode "X", side "1" and no table
                    // condition give
                    // {"sessionId":"s1","positionSearchConditionDto":{"symbolCode":"X","side":"1"}}.
                    JProperty property2 = new JProperty(POSITIONSEARCHCONDITIONDTO, request);
                    json.Add(property2);
                }
            }
            else
            {
                // Here sessionId is always written, and becomes JSON null when _sessionId is null.
                json.Add(new JProperty(SESSIONID, _sessionId));

                JObject request = new JObject();
                JArray positionIds = new JArray();
                // A null ID list still yields an empty positionIds array, so in this path the key
                // is present in every request.
                if (positionSearchConditionDto.PositionIds != null)
                {
                    for (int i = 0; i < positionSearchConditionDto.PositionIds.Count; i++)
                    {
                        positionIds.Add(positionSearchConditionDto.PositionIds[i]);
                    }
                }
                request.Add(new JProperty(POSITIONIDS, positionIds));
                request.Add(new JProperty(SYMBOLCODE, positionSearchConditionDto.SymbolCode));
                request.Add(new JProperty(SIDE, positionSearchConditionDto.Side));

                JObject table = new JObject();
                // The table condition is read unconditionally here, so pageRowSize, PageIndex,
                // sortname and sortorder always appear, possibly as null.
                table.Add(new JProperty(PAGEROWSIZE, positionSearchConditionDto.TableResultConditionDto.PageRowSize));
                table.Add(new JProperty(PAGEINDEX, positionSearchConditionDto.TableResultConditionDto.PageIndex));
                table.Add(new JProperty(SORTNAME, positionSearchConditionDto.TableResultConditionDto.Sortname));
                table.Add(new JProperty(SORTORDER, positionSearchConditionDto.TableResultConditionDto.Sortorder));
                request.Add(new JProperty(TABLERESULTCONDITIONDTO, table));
                JProperty property2 = new JProperty(POSITIONSEARCHCONDITIONDTO, request);

                json.Add(property2);
            }
            // JsonConvert.SerializeObject with default settings produces compact JSON text, with
            // properties in the order they were added.
            return JsonConvert.SerializeObject(json);
        }

        // パースをして、格納する先はメンバ変数、メンバ変数のGetterを使う
        public override void ParseJson(string jsonData)
        {
            // Null or empty input leaves every field as it was. Any other text goes to
            // JObject.Parse.
            if (jsonData != null && jsonData != "")
            {
                JObject obj = JObject.Parse(jsonData);

                // The response must echo positionSearchConditionDto with a positionIds array. Both
                // are cast and then used directly, and Count is read on the array with no null
                // check.
                JObject positionSearchCondition = (JObject)obj[POSITIONSEARCHCONDITIONDTO];
                // PositionIds gets a new list rather than being appended to, so the IDs sent in
                // the request are replaced by those in the response.
                positionSearchConditionDto.PositionIds = new List<string>();
                JArray positionIds = (JArray)positionSearchCondition[POSITIONIDS];
                for (int i = 0; i < positionIds.Count; i++)
                {
                    positionSearchConditionDto.PositionIds.Add((string)positionIds[i]);
                }
                positionSearchConditionDto.SymbolCode = (string)positionSearchCondition[SYMBOLCODE];
                positionSearchConditionDto.Side = (string)positionSearchCondition[SIDE];

                // A (string) cast on a JToken yields null when the key is missing, and the
                // number's text when the value is numeric.
                positiontSearchDtosCnt = (string)obj[POSITIONSEARCHDTOSCNT];

                JArray positiotnSearchDtos = (JArray)obj[POSITIONSEARCHDTOS];

                if (positiotnSearchDtos != null)
                {
                    // The capacity is set to the array length. That length is an upper bound,
                    // because entries can be dropped further down.
                    positiontSearchDtos = new List<PositionSearch>(positiotnSearchDtos.Count);

                    for (int i = 0; i < positiotnSearchDtos.Count; i++)
                    {
                        // Each array element becomes a new PositionSearch, filled field by field
                        // with text values. A missing key leaves that field null.
                        PositionSearch positionSerach = new PositionSearch();
                        positionSerach.PositionId = (string)positiotnSearchDtos[i][POSITIONID];
                        positionSerach.Version = (string)positiotnSearchDtos[i][VERSION];
                        positionSerach.SymbolCode = (string)positiotnSearchDtos[i][SYMBOLCODE];
                        positionSerach.Side = (string)positiotnSearchDtos[i][SIDE];
                        positionSerach.EntryCiOrderId = (string)positiotnSearchDtos[i][ENTRYCIORDERID];
                        positionSerach.ExecDateTime = (string)positiotnSearchDtos[i][EXECDATETIME];
                        positionSerach.PositionQty = (string)positiotnSearchDtos[i][POSITIONQTY];
                        positionSerach.ExitPossibleQty = (string)positiotnSearchDtos[i][EXITPOSSIBLEQTY];
                        positionSerach.ExecPrice = (string)positiotnSearchDtos[i][EXECPRICE];
                        positionSerach.EvaluationPrice = (string)positiotnSearchDtos[i][EVALUATIONPRICE];
                        positionSerach.UnfixedYenProfitLoss = (string)positiotnSearchDtos[i][UNFIXEDYENPROFITLOSS];
                        positionSerach.PipProfitLoss = (string)positiotnSearchDtos[i][PIPPROFITLOSS];
                        positionSerach.OpenSwapProfitLoss = (string)positiotnSearchDtos[i][OPENSWAPPROFITLOSS];
                        positionSerach.TotalProfitLoss = (string)positiotnSearchDtos[i][TOTALPROFITLOSS];
                        positionSerach.CheckSettlementFlag = (string)positiotnSearchDtos[i][CHECKSETTLEMENTFLAG];
                        positionSerach.PositionLockStatus = (string)positiotnSearchDtos[i][POSITION_LOCK_STATUS];
                        // Each entry must carry settleLimits, settleStops and settleTrails arrays,
                        // because their Count is read without a null check. An empty array yields
                        // an empty list, and the order of the array elements is kept.
                        positionSerach.SettleLimits = new List<string>();
                        JArray settleLimits = (JArray)positiotnSearchDtos[i][SETTLELIMITS];
                        for (int j = 0; j < settleLimits.Count; j++)
                        {
                            positionSerach.SettleLimits.Add((string)settleLimits[j]);
                        }
                        positionSerach.SettleStops = new List<string>();
                        JArray settleStops = (JArray)positiotnSearchDtos[i][SETTLESTOPS];
                        for (int j = 0; j < settleStops.Count; j++)
                        {
                            positionSerach.SettleStops.Add((string)settleStops[j]);
                        }
                        positionSerach.SettleTrails = new List<string>();
                        JArray settleTrails = (JArray)positiotnSearchDtos[i][SETTLETRAILS];
                        for (int j = 0; j < settleTrails.Count; j++)
                        {
                            positionSerach.SettleTrails.Add((string)settleTrails[j]);
                        }
                        // An entry is added only when its symbolCode differs from the text
                        // "losscutOTCFlg". Example: a three-element array with one such entry
                        // gives a list of two, while positiontSearchDtosCnt still holds whatever
                        // the server sent.
                        if (positionSerach.SymbolCode != LOSSCUTOTCFLG)
                        {
                            positiontSearchDtos.Add(positionSerach);
                        }
                    }
                }
                // A missing pagingResultDto leaves the previous PagingResultDto untouched. When it
                // is present, a fresh object is built, so no value carries over from an earlier
                // parse.
                JObject pagingResult = (JObject)obj[PAGINGRESULTDTO];
                if (pagingResult != null)
                {
                    pagingResultDto = new PagingResult();
                    pagingResultDto.Count = (string)pagingResult[COUNT];
                    pagingResultDto.TotalCount = (string)pagingResult[TOTALCOUNT];
                    // Read under "PageIndex", the same case-sensitive key used in the request's
                    // table condition.
                    pagingResultDto.PageIndex = (string)pagingResult[PAGEINDEX];
                    pagingResultDto.PageRowSize = (string)pagingResult[PAGEROWSIZE];
                    pagingResultDto.TotalPageCount = (string)pagingResult[TOTALPAGECOUNT];
                    pagingResultDto.CurrentRowFrom = (string)pagingResult[CURRENTROWFROM];
                    pagingResultDto.CurrentRowTo = (string)pagingResult[CURRENTROWTO];
                }
            }
        }
    }

    // ポジションサマリー取得
    public class PositionSummary : PDBase
    {
        /// <summary>
        /// Keys for the summary request and response. The summary object key is spelled
        /// positiontSummaryDto and is looked up exactly as written.
        /// </summary>
        private const string SYMBOLCODE = "symbolCode";
        private const string POSITIONSUMMARYDTO = "positiontSummaryDto";
        private const string OTCPOSITIONSUMMARYDTOSCNT = "otcPositionSummaryDtosCnt";
        private const string OTCPOSITIONSUMMARYDTOS = "otcPositionSummaryDtos";
        private const string BUYEXITPOSSIBLEQTY = "buyExitPossibleQty";
        private const string BUYEXECPRICE = "buyExecPrice";
        private const string BUYEVALUATIONPRICE = "buyEvaluationPrice";
        private const string BUYPIPPROFITLOSS = "buyPipProfitLoss";
        private const string BUYUNFIXEDYENPROFIT = "buyUnfixedYenProfit";
        private const string BUYOPENSWAPPROFITLOSS = "buyOpenSwapProfitLoss";
        private const string BUYPOSITIONPROFITLOSS = "buyPositionProfitLoss";
        private const string BUYSETTLEMENTFLAG = "buySettlementFlag";
        private const string SELLEXITPOSSIBLEQTY = "sellExitPossibleQty";
        private const string SELLEXECPRICE = "sellExecPrice";
        private const string SELLEVALUTIONPRICE = "sellEvaluationPrice";
        private const string SELLPIPPROFITLOSS = "sellPipProfitLoss";
        private const string SELLUNFIXEDYENPROFIT = "sellUnfixedYenProfit";
        private const string SELLOPENSWAPPROFITLOSS = "sellOpenSwapProfitLoss";
        private const string SELLPOSITIONPROFITLOSS = "sellPositionProfitLoss";
        private const string SELLSETTLEMENTFLAG = "sellSettlementFlag";
        private const string TOTALUNFIXEDYENPROFIT = "totalUnfixedYenProfit";
        private const string TOTALOPENSWAPPROFITLOSS = "totalOpenSwapProfitLoss";
        private const string TOTALPOSOTIONPROFITLOSS = "totalPositionProfitLoss";
        private const string ORDERREQUIREDMARGIN = "orderRequiredMargin";
        private const string OTCTOTALPROFITLOSS = "otcTotalProfitLoss";
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";

        // リクエスト情報
        private string operationNumber;
        /// <summary>
        /// The symbol code sent in the request. ParseJson overwrites it with the symbolCode the
        /// response carries, or with null when the response has none.
        /// </summary>
        private string symbloCode;

        // レスポンス情報
        private PositionSummaryDto positiontSummaryDto;

        // 業務処理結果番号
        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        // 銘柄コード
        public string SymbloCode
        {
            get { return symbloCode; }
            set { symbloCode = value; }
        }

        // ポジションサマリー情報
        public PositionSummaryDto PositiontSummaryDto
        {
            get { return positiontSummaryDto; }
            set { positiontSummaryDto = value; }
        }

        // リクエストボディもjson形式で返却する
        public override string ToJson(bool ignoreNullValue)
        {
            // The request carries only sessionId and symbolCode. Example: session "s1" and a null
            // symbol give {"sessionId":"s1"} with ignoreNullValue true, and
            // {"sessionId":"s1","symbolCode":null} with false.
            JObject json = new JObject();

            if (ignoreNullValue)
            {
                if (_sessionId != null)
                {
                    json.Add(new JProperty(SESSIONID, _sessionId));
                }
                if (symbloCode != null)
                {
                    json.Add(new JProperty(SYMBOLCODE, symbloCode));
                }
            }
            else
            {
                json.Add(new JProperty(SESSIONID, _sessionId));
                json.Add(new JProperty(SYMBOLCODE, symbloCode));
            }
            return JsonConvert.SerializeObject(json);
        }

        // パースをして、格納する先はメンバ変数、メンバ変数のGetterを使う
        public override void ParseJson(string jsonData)
        {
            // Null or empty input changes nothing. Otherwise operationNumber and symbloCode are
            // always overwritten, and become null when their keys are absent.
            if (jsonData != "" && jsonData != null)
            {
                JObject obj = JObject.Parse(jsonData);

                operationNumber = (string)obj[OPERATIONNUMBER];
                symbloCode = (string)obj[SYMBOLCODE];

                JObject positionSummaryDto = (JObject)obj[POSITIONSUMMARYDTO];
                // The summary is rebuilt only when positiontSummaryDto is present. When it is
                // absent, the previous summary stays.
                if (positionSummaryDto != null)
                {
                    positiontSummaryDto = new PositionSummaryDto();
                    // The count and the overall profit-loss are copied as text. The count is not
                    // checked against the number of elements in the array.
                    positiontSummaryDto.otcPositionSummaryDtosCnt = (string)positionSummaryDto[OTCPOSITIONSUMMARYDTOSCNT];
                    positiontSummaryDto.otcTotalProfitLoss = (string)positionSummaryDto[OTCTOTALPROFITLOSS];
                    // Once the summary object exists, its otcPositionSummaryDtos array is
                    // required, since Count is read directly. Each element becomes one
                    // OtcPositionSummaryDto, appended in array order.
                    JArray otcPositionSummaryDtos = (JArray)positionSummaryDto[OTCPOSITIONSUMMARYDTOS];
                    positiontSummaryDto.otcPoisitionSummaryDtos = new List<OtcPositionSummaryDto>();
                    for (int i = 0; i < otcPositionSummaryDtos.Count; i++)
                    {
                        OtcPositionSummaryDto otcPositionSummaryDto = new OtcPositionSummaryDto();
                        otcPositionSummaryDto.symbolCode = (string)otcPositionSummaryDtos[i][SYMBOLCODE];
                        otcPositionSummaryDto.buyExitpossibleQty = (string)otcPositionSummaryDtos[i][BUYEXITPOSSIBLEQTY];
                        otcPositionSummaryDto.buyExecPrice = (string)otcPositionSummaryDtos[i][BUYEXECPRICE];
                        otcPositionSummaryDto.buyEvaluationPrice = (string)otcPositionSummaryDtos[i][BUYEVALUATIONPRICE];
                        otcPositionSummaryDto.buyPipProfitLoss = (string)otcPositionSummaryDtos[i][BUYPIPPROFITLOSS];
                        otcPositionSummaryDto.buyUnfixedYenProfit = (string)otcPositionSummaryDtos[i][BUYUNFIXEDYENPROFIT];
                        otcPositionSummaryDto.buyOpenSwapProfitLoss = (string)otcPositionSummaryDtos[i][BUYOPENSWAPPROFITLOSS];
                        otcPositionSummaryDto.buyPositionProfitLoss = (string)otcPositionSummaryDtos[i][BUYPOSITIONPROFITLOSS];
                        otcPositionSummaryDto.buySettlementFlag = (string)otcPositionSummaryDtos[i][BUYSETTLEMENTFLAG];
                        otcPositionSummaryDto.sellExitPossibleQty = (string)otcPositionSummaryDtos[i][SELLEXITPOSSIBLEQTY];
                        otcPositionSummaryDto.sellExecPrice = (string)otcPositionSummaryDtos[i][SELLEXECPRICE];
                        otcPositionSummaryDto.sellEvaluationPrice = (string)otcPositionSummaryDtos[i][SELLEVALUTIONPRICE];
                        otcPositionSummaryDto.sellPipProfitLoss = (string)otcPositionSummaryDtos[i][SELLPIPPROFITLOSS];
                        otcPositionSummaryDto.sellUnfixedYenProfit = (string)otcPositionSummaryDtos[i][SELLUNFIXEDYENPROFIT];
                        otcPositionSummaryDto.sellOpenSwapProfitLoss = (string)otcPositionSummaryDtos[i][SELLOPENSWAPPROFITLOSS];
                        otcPositionSummaryDto.sellPositionProfitLoss = (string)otcPositionSummaryDtos[i][SELLPOSITIONPROFITLOSS];
                        otcPositionSummaryDto.sellSettlementFlag = (string)otcPositionSummaryDtos[i][SELLSETTLEMENTFLAG];
                        otcPositionSummaryDto.totalOpenSwapProfitLoss = (string)otcPositionSummaryDtos[i][TOTALOPENSWAPPROFITLOSS];
                        otcPositionSummaryDto.totalPositionProfitLoss = (string)otcPositionSummaryDtos[i][TOTALPOSOTIONPROFITLOSS];
                        otcPositionSummaryDto.totalUnfixedYenProfit = (string)otcPositionSummaryDtos[i][TOTALUNFIXEDYENPROFIT];
                        otcPositionSummaryDto.orderRequiredMargin = (string)otcPositionSummaryDtos[i][ORDERREQUIREDMARGIN];

                        // These ten values use keys written inline rather than the constants
                        // above. A missing key leaves the matching field null, just as for the
                        // other fields.
                        otcPositionSummaryDto.buyOpenSwapProfitLossWithoutLockPosition = (string)otcPositionSummaryDtos[i]["buyOpenSwapProfitLossWithoutLockPosition"];
                        otcPositionSummaryDto.buyPositionProfitLossWithoutLockPosition = (string)otcPositionSummaryDtos[i]["buyPositionProfitLossWithoutLockPosition"];
                        otcPositionSummaryDto.buyUnfixedYenProfitWithoutLockPosition = (string)otcPositionSummaryDtos[i]["buyUnfixedYenProfitWithoutLockPosition"];
                        otcPositionSummaryDto.sellExitPossibleQtyWithoutLockPosition = (string)otcPositionSummaryDtos[i]["sellExitPossibleQtyWithoutLockPosition"];
                        otcPositionSummaryDto.sellOpenSwapProfitLossWithoutLockPosition = (string)otcPositionSummaryDtos[i]["sellOpenSwapProfitLossWithoutLockPosition"];
                        otcPositionSummaryDto.sellPositionProfitLossWithoutLockPosition = (string)otcPositionSummaryDtos[i]["sellPositionProfitLossWithoutLockPosition"];
                        otcPositionSummaryDto.sellUnfixedYenProfitWithoutLockPosition = (string)otcPositionSummaryDtos[i]["sellUnfixedYenProfitWithoutLockPosition"];
                        otcPositionSummaryDto.totalOpenSwapProfitLossWithoutLockPosition = (string)otcPositionSummaryDtos[i]["totalOpenSwapProfitLossWithoutLockPosition"];
                        otcPositionSummaryDto.totalPositionProfitLossWithoutLockPosition = (string)otcPositionSummaryDtos[i]["totalPositionProfitLossWithoutLockPosition"];
                        otcPositionSummaryDto.totalUnfixedYenProfitWithoutLockPosition = (string)otcPositionSummaryDtos[i]["totalUnfixedYenProfitWithoutLockPosition"];

                        positiontSummaryDto.otcPoisitionSummaryDtos.Add(otcPositionSummaryDto);
                    }
                }
            }
        }
    }

    // ポジション決済可否確認
    public class ValidationPositionSettlement : PDBase
    {
        /// <summary>
        /// Keys for the settlement check. positionIds is both sent in the request and read back
        /// from the response.
        /// </summary>
        private const string POSITIONIDS = "positionIds";
        private const string POSITIONSETTLEMENTDTOSCNT = "positionSettlementDtosCnt";
        private const string POSITIONSETTLEMENTDTOS = "positionSettlementDtos";
        private const string POSITIONID = "positionId";
        private const string VERSION = "version";
        private const string SYMBOLCODE = "symbolCode";
        private const string SIDE = "side";
        private const string POSITIONQTY = "positionQty";
        private const string EXITPOSSIBLEQTY = "exitPossibleQty";
        private const string EXECDATETIME = "execDateTime";
        private const string EXECPRICE = "execPrice";
        private const string UNFIXEDTYENPROFITLOSS = "unfixedYenProfitLoss";
        private const string OPENSWAPPROFITLOSS = "openSwapProfitLoss";
        private const string EVALUATIONPRICE = "evaluationPrice";
        private const string CHECKSETTLEMENTFLAG = "checkSettlementFlag";
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";

        // レスポンス情報
        private string operationNumber;
        /// <summary>
        /// Position IDs to check. Set before ToJson as the request, and replaced by ParseJson only
        /// when the response carries a positionIds array.
        /// </summary>
        private List<string> positionIds;
        /// <summary>
        /// The count as sent by the server, kept as text and never compared with the list length.
        /// </summary>
        private string positionSettlementDtosCnt;
        private List<PositionSettlementDto> positionSettlementDtos;


        // 業務処理結果番号
        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        // ポジションID
        public List<string> PositionIds
        {
            get { return positionIds; }
            set { positionIds = value; }
        }

        // ポジション決済可否取得件数
        public string PositionSettlementDtosCnt
        {
            get { return positionSettlementDtosCnt; }
            set { positionSettlementDtosCnt = value; }
        }

        // ポジションリスト
        public List<PositionSettlementDto> PositionSettlementDtos
        {
            get { return positionSettlementDtos; }
            set { positionSettlementDtos = value; }
        }

        // リクエストボディもjsopn形式で返却する
        public override string ToJson(bool ignoreNullValue)
        {
            JObject json = new JObject();

            // With ignoreNullValue true, sessionId and positionIds are skipped when null. With
            // false, both are always written, and positionIds must be non-null because its Count
            // is read.
            if (ignoreNullValue)
            {
                if (_sessionId != null)
                {
                    json.Add(new JProperty(SESSIONID, _sessionId));
                }
                if (positionIds != null)
                {
                    JArray position = new JArray();
                    for (int i = 0; i < positionIds.Count; i++)
                    {
                        position.Add(positionIds[i]);
                    }
                    // The list itself is passed to JProperty. Newtonsoft turns an enumerable value
                    // into a JSON array of its elements, so the request carries the IDs as an
                    // array.
                    json.Add(new JProperty(POSITIONIDS, positionIds));
                }
            }
            else
            {
                json.Add(new JProperty(SESSIONID, _sessionId));                JArray position = new JArray();
                for (int i = 0; i < positionIds.Count; i++)
                {
                    position.Add(positionIds[i]);
                }
                json.Add(new JProperty(POSITIONIDS, positionIds));

            }
            return JsonConvert.SerializeObject(json);
        }

        // パースをして、格納する先はメンバ変数、メンバ変数のGetterを使う
        public override void ParseJson(string jsonData)
        {
            if (jsonData != "" && jsonData != null)
            {
                JObject obj = JObject.Parse(jsonData);
                // operationNumber is overwritten on every non-empty response, and becomes null
                // when the key is missing.
                operationNumber = (string)obj[OPERATIONNUMBER];
                JArray positionId = (JArray)obj[POSITIONIDS];
                // positionIds is replaced only when the response holds that array. Otherwise the
                // list set for the request stays.
                if (positionId != null)
                {
                    positionIds = new List<string>();
                    for (int i = 0; i < positionId.Count; i++)
                    {
                        positionIds.Add((string)positionId[i]);
                    }
                }


                positionSettlementDtosCnt = (string)obj[POSITIONSETTLEMENTDTOSCNT];
                JArray positiotnSettlementDtos = (JArray)obj[POSITIONSETTLEMENTDTOS];
                // Unlike the position search, no entries are filtered here: the list gets one
                // element per array element, in the same order. A missing array leaves the earlier
                // list in place.
                if (positiotnSettlementDtos != null)
                {
                    positionSettlementDtos = new List<PositionSettlementDto>();

                    for (int i = 0; i < positiotnSettlementDtos.Count; i++)
                    {
                        // Each entry is copied field by field as text. Keys absent from an element
                        // leave the matching field null.
                        PositionSettlementDto positionSettlement = new PositionSettlementDto();
                        positionSettlement.positionId = (string)positiotnSettlementDtos[i][POSITIONID];
                        positionSettlement.version = (string)positiotnSettlementDtos[i][VERSION];
                        positionSettlement.symbolCode = (string)positiotnSettlementDtos[i][SYMBOLCODE];
                        positionSettlement.side = (string)positiotnSettlementDtos[i][SIDE];
                        positionSettlement.positionQty = (string)positiotnSettlementDtos[i][POSITIONQTY];
                        positionSettlement.exitPossibleQty = (string)positiotnSettlementDtos[i][EXITPOSSIBLEQTY];
                        positionSettlement.execDateTime = (string)positiotnSettlementDtos[i][EXECDATETIME];
                        positionSettlement.execPrice = (string)positiotnSettlementDtos[i][EXECPRICE];
                        positionSettlement.unfixedYenProfitLoss = (string)positiotnSettlementDtos[i][UNFIXEDTYENPROFITLOSS];
                        positionSettlement.openSwapProfitLoss = (string)positiotnSettlementDtos[i][OPENSWAPPROFITLOSS];
                        positionSettlement.evaluationPrice = (string)positiotnSettlementDtos[i][EVALUATIONPRICE];
                        positionSettlement.checkSettlementFlag = (string)positiotnSettlementDtos[i][CHECKSETTLEMENTFLAG];

                        positionSettlementDtos.Add(positionSettlement);
                    }
                }
            }
        }
    }
    // プッシュ配信サービス登録
    public class PushService : PDBase
    {
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";

        // リクエスト
        private string operationNumber;

        // 業務処理結果番号
        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        // リクエストボディもjson形式で返却する
        public override string ToJson(bool ignoreNullValue)
        {
            JObject json = new JObject();

            // The registration request carries sessionId and operationNumber. True skips whichever
            // is null, and false writes both, with nulls as JSON null.
            if (ignoreNullValue)
            {
                if (_sessionId != null)
                {
                    json.Add(new JProperty(SESSIONID, _sessionId));
                }
                if (operationNumber != null)
                {
                    json.Add(new JProperty(OPERATIONNUMBER, operationNumber));
                }
            }
            else
            {
                json.Add(new JProperty(SESSIONID, _sessionId));
                json.Add(new JProperty(OPERATIONNUMBER, operationNumber));
            }
            return JsonConvert.SerializeObject(json);
        }

        // パースをして、格納する先はメンバ変数、メンバ変数のGetterを使う
        public override void ParseJson(string jsonData)
        {
            // Only operationNumber is read from the response, and any other keys are ignored. Null
            // or empty input leaves the field unchanged.
            if (jsonData != "" && jsonData != null)
            {
                JObject obj = JObject.Parse(jsonData);
                operationNumber = (string)obj["operationNumber"];
            }
        }

        // レート配信サービスに登録されたレートを解析、構造体にセットする
        public static Rate ParceRateObject(string jsonData)
        {
            // The Rate starts as new Rate(), so null or empty input returns it with no field set.
            Rate returnRate = new Rate();
            if (jsonData != "" && jsonData != null)
            {
                // Six fields are read as text, and a missing key gives null for that field. No key
                // is required, so a partial rate message still yields a Rate.
                JObject obj = JObject.Parse(jsonData);

                returnRate.askRate = (string)obj["askRate"];
                returnRate.bidRate = (string)obj["bidRate"];
                returnRate.calcTime = (string)obj["calcTime"];
                returnRate.kind = (string)obj["kind"];
                returnRate.seq = (string)obj["seq"];
                returnRate.symbolCode = (string)obj["symbolCode"];
            }

            return returnRate;
        }

        // 構造体に保存されているレートをJsonにする
        public static string RateToJson(Rate rate)
        {
            JObject json = new JObject();
            // Only a Rate whose HasValue is true is written; otherwise the result is "{}". Keys
            // are written in the order bidRate, askRate, calcTime, kind, seq, symbolCode, and
            // ParceRateObject matches them by name regardless of order.
            if (rate.HasValue)
            {
                json.Add(new JProperty("bidRate", rate.bidRate));
                json.Add(new JProperty("askRate", rate.askRate));
                json.Add(new JProperty("calcTime", rate.calcTime));
                json.Add(new JProperty("kind", rate.kind));
                json.Add(new JProperty("seq", rate.seq));
                json.Add(new JProperty("symbolCode", rate.symbolCode));
            }

            return JsonConvert.SerializeObject(json);
        }
    }
}
