/*
 * Builds a settlement request keyed by session ID, symbol code and buy/sell type, and reads the
 * order IDs it returns. ToJson sends those three values. ParseJson fills the operation number, the
 * order ID count, the time-out position flag and the order ID list.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Penguin.Data
{
  public class AllSettlementService:PDBase
  {
    //操作番号
    private const string OPERATIONNUMBER = "operationNumber";
    //キー項目：注文ID
    private const string ORDERIDS = "orderIds";
    //売買区分
    private const string BUYSELLTYPE = "buySellType";
    //時間外決済フラグ
    private const string TIMEOUTPOSITIONFLAG = "timeOutPositionFlag";
    //キー項目：通貨ペア
    private const string SYMBOLCODE = "symbolCode";
    //キー項目：セッションID
    private const string SESSIONID = "sessionId";
    //返却用（注文Idの数が入る）
    private const string ORDERIDCNT = "orderIdsCnt";

    //返却用（注文Idの数）
    protected string orderIdsCnt;
    //返却用（注文Idの数分）
    protected List<string> orderIds;
    //返却用（時間外決済フラグ）
    protected string timeOutPositionFlag;
    private string operationNumber;
    private string symbolCode;
    private string buySellType;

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
      // In ignoreNullValue mode each of the three keys is written only when its field is non-null.
      // In the other mode all three are written, with JSON null for unset ones, in the order
      // session, symbol, side.
      var json = new JObject();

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


      return JsonConvert.SerializeObject(json);
    }

    /// <summary>
    /// json文字列解析
    /// </summary>
    /// <param name="jsonData"></param>
    public override void ParseJson(string jsonData)
    {
      if (jsonData != "" && jsonData != null)
      {

        var json = JObject.Parse(jsonData);

        // A non-array value under orderIds makes this cast throw. A missing key gives null and
        // skips the list update below.
        var orderIdsArr = (JArray)json[ORDERIDS];
        this.operationNumber = (string)json[OPERATIONNUMBER];
        // The count arrives as a separate string and is never compared with the array length.
        this.orderIdsCnt = (string)json[ORDERIDCNT];
        this.timeOutPositionFlag = (string)json[TIMEOUTPOSITIONFLAG];

        // The list is rebuilt and swapped in only when the array is present, so an absent array
        // keeps the list from an earlier parse. An empty array yields an empty list, and ["1","2"]
        // gives a two-item list.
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
