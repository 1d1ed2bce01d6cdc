/*
 * Builds a settlement request with quantity, price and rate-tick details, and reads the returned
 * order IDs. ToJson has two shapes: with ignoreNullValue it writes every set field plus the tick
 * calculation time, and otherwise it writes only session, symbol and side. ParseJson fills the
 * operation number, order ID count, time-out flag and order ID list, the same way as
 * AllSettlementService but under a different flag key.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

/// <summary>
/// 一括決済（IFD決済対応）サービスレスポンスパケット定義クラス
/// </summary>
namespace Penguin.Data
{
  public class ExecuteAllSettlementFOK:PDBase
  {
    //操作番号
    private const string OPERATIONNUMBER = "operationNumber";
    //キー項目：注文ID
    private const string ORDERIDS = "orderIds";
    //売買区分
    private const string BUYSELLTYPE = "buySellType";
    //時間外決済フラグ
    private const string TIMEOUTPOSITIONFLAG = "timeoutPositionFlg";
    //キー項目：通貨ペア
    private const string SYMBOLCODE = "symbolCode";
    //キー項目：セッションID
    private const string SESSIONID = "sessionId";
    //返却用（注文Idの数が入る）
    private const string ORDERIDCNT = "orderIdsCnt";
    //決済数量チェックフラグ
    private const string CHECK_QTY_FLG = "checkQtyFlg";
    /** 一括決済数量 */
    private const string ALL_SETTLEMENT_QTY = "allSettlementQty";
    /** 注文内部ID */
    private const string ORDER_SUB_ID = "orderSubId";
    /** 注文種類 */
    private const string ORDER_TYPE = "orderType";
    /** 約定値段 */
    private const string PRICE = "price";
    /** スリッページ値段 */
    private const string SLIPPAGE_PRICE = "slippagePrice";
    /** 配信基準日時 */
    private const string CLIENT_TICK_CALC_DATETIME = "clientTickCalcDateTime";
    /** 許容スプレッド（銭） */
    private const string ACCEPT_SPREAD = "acceptSpread";
    /** レート配信通番（ID） */
    private const string CLIENT_TICK_ID = "clientTickId";

    //返却用（注文Idの数）
    protected string orderIdsCnt;
    //返却用（注文Idの数分）
    protected List<string> orderIds;
    //返却用（時間外決済フラグ）
    protected string timeOutPositionFlag;
    private string operationNumber;
    private string symbolCode;
    private string buySellType;
    private string checkQtyFlg;
    private string allSettlementQty;
    private string orderSubId;
    private string orderType;
    private string price;
    private string slippagePrice;
    private string acceptSpread;
    /// <summary>
    /// These request fields are never set by ParseJson, so they must be assigned before ToJson.
    /// </summary>
    private string clientTickId;
    private string clientTickCalcDateTime;


    public string AcceptSpread { get => acceptSpread; set => acceptSpread = value; }
    public string ClientTickCalcDateTime { get => clientTickCalcDateTime; set => clientTickCalcDateTime = value; }
    public string ClientTickId { get => clientTickId; set => clientTickId = value; }
    public string SlippagePrice { get => slippagePrice; set => slippagePrice = value; }
    public string Price { get => price; set => price = value; }
    public string OrderType { get => orderType; set => orderType = value; }
    public string OrderSubId { get => orderSubId; set => orderSubId = value; }
    public string CheckQtyFlg { get => checkQtyFlg; set => checkQtyFlg = value; }
    public string AllSettlementQty { get => allSettlementQty; set => allSettlementQty = value; }
    public string OperationNumber { get => operationNumber; set => operationNumber = value; }
    public string SymbolCode { get => symbolCode; set => symbolCode = value; }
    public string BuySellType { get => buySellType; set => buySellType = value; }
    public string OrderIdsCnt { get => orderIdsCnt; set => orderIdsCnt = value; }
    public List<string> OrderIds { get => orderIds; set => orderIds = value; }
    public string TimeOutPositionFlag { get => timeOutPositionFlag; set => timeOutPositionFlag = value; }


    /// <summary>
    /// jsonパラメータ作成
    /// </summary>
    /// <returns></returns>
    public override string ToJson(bool ignoreNullValue)
    {
      // All request values are strings passed through unchanged; no quantity, price or spread is
      // parsed or checked here.
      var json = new JObject();

      // Every optional key below is skipped when its field is null. Example: session "s", symbol
      // "X", side "1" and price "2" with nothing else set gives
      // {"sessionId":"s","symbolCode":"X","buySellType":"1","price":"2","clientTickCalcDateTime":null}.
      if (ignoreNullValue)
      {
        if (this._sessionId != null)
        {
          //キーのみの場合
          json.Add(SESSIONID, _sessionId);
        }

        if (this.symbolCode != null)
        {
          //キーのみの場合
          json.Add(SYMBOLCODE, symbolCode);
        }

        if (this.buySellType != null)
        {
          //キーのみの場合
          json.Add(BUYSELLTYPE, buySellType);
        }

        if (this.checkQtyFlg != null)
        {
          json.Add(CHECK_QTY_FLG, checkQtyFlg);
        }

        if (this.allSettlementQty != null)
        {
          //キーのみの場合
          json.Add(ALL_SETTLEMENT_QTY, allSettlementQty);
        }

        if (this.orderSubId != null)
        {
          //キーのみの場合
          json.Add(ORDER_SUB_ID, orderSubId);
        }

        if (this.orderType != null)
        {
          //キーのみの場合
          json.Add(ORDER_TYPE, orderType);
        }

        if (this.price != null)
        {
          //キーのみの場合
          json.Add(PRICE, price);
        }

        if (this.acceptSpread != null)
        {
          //キーのみの場合
          json.Add(ACCEPT_SPREAD, acceptSpread);
        }
        //キーのみの場合
        json.Add(CLIENT_TICK_CALC_DATETIME, clientTickCalcDateTime);

        // The tick calculation time just above is added with no null check, so in this mode it is
        // always present, as JSON null when unset.
        if (this.clientTickId != null)
        {
          //キーのみの場合
          json.Add(CLIENT_TICK_ID, clientTickId);
        }
        // Keys are emitted in the order of these Add calls, so slippagePrice comes last.
        if (this.slippagePrice != null)
        {
          //キーのみの場合
          json.Add(SLIPPAGE_PRICE, slippagePrice);
        }
      }
      else
      {
        //キーのみの場合
        json.Add(SESSIONID, _sessionId);
        //キーのみの場合
        json.Add(SYMBOLCODE, symbolCode);
        //キーのみの場合
        json.Add(BUYSELLTYPE, buySellType);
      }


      // With ignoreNullValue false, the output carries only session, symbol and side, as JSON null
      // when unset. Quantities, prices and tick fields are left out entirely.
      return JsonConvert.SerializeObject(json);
    }

    /// <summary>
    /// json文字列解析
    /// </summary>
    /// <param name="jsonData"></param>
    public override void ParseJson(string jsonData)
    {
      // Null or empty input changes nothing, and invalid JSON makes JObject.Parse throw.
      if (jsonData != "" && jsonData != null)
      {

        var json = JObject.Parse(jsonData);

        var orderIdsArr = (JArray)json[ORDERIDS];
        this.operationNumber = (string)json[OPERATIONNUMBER];
        this.orderIdsCnt = (string)json[ORDERIDCNT];
        this.timeOutPositionFlag = (string)json[TIMEOUTPOSITIONFLAG];

        // The order ID list is replaced only when the array is present, so a response without
        // orderIds keeps the previous list. The separate count string is not checked against the
        // list.
        if (orderIdsArr != null)
        {
          List<string> tmpList = new List<string>();
          for (int i = 0; i < orderIdsArr.Count; i++)
          {
            tmpList.Add((string)orderIdsArr[i]);
          }
          this.orderIds = tmpList;
        }
      }
    }
  }
}
