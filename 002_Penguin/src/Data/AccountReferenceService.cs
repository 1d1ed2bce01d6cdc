/*
 * Builds the account inquiry request and reads its response. ToJson sends only the session ID.
 * ParseJson takes the operation number and, when the response carries an accountMarginInfoDto
 * object, copies each of its keys into the AccountMarginInfo struct held by this instance. Callers
 * then read those values through AccountMarginInfoDto.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// 口座情報照会サービスレスポンスパケット定義クラス
/// </summary>
namespace Penguin.Data
{
  public class AccountReferenceService : PDBase
  {

    /// <summary>
    /// These three keys, and the two literal keys in ParseJson, are looked up inside the nested
    /// margin object, not at the top level of the response.
    /// </summary>
    private const string MARGINCALLAMOUNT = "marginCallAmount";
    private const string APPROPRIATIONAMOUNT = "appropriationAmount";
    private const string INSUFFICIENTAMOUNT = "insufficientAmount";

    //操作通番
    protected const string OPERATIONNUBMER = "operationNumber";
    //セッションID
    protected const string SESSIONID = "sessionId";
    //預かり証拠金
    protected const string RECEIVEDMARGIN = "receivedMargin";
    //証拠金維持率
    protected const string MARGINMAINTENANCERATIO = "marginMaintenanceRatio";
    //現金残高
    protected const string CASHAMOUNT = "cashAmount";
    //入出金予約額
    protected const string PAYMENTSCHEDULEDAMOUNT = "paymentScheduledAmount";
    //建玉評価損益
    protected const string POSITIONPROFITLOSS = "positionProfitLoss";
    //スワップ損益合計
    protected const string OPENSWAPPROFITLOSS = "openSwapProfitLoss";
    //注文中拘束証拠金
    protected const string ORDERREQUIREDMARGIN = "orderRequiredMargin";
    //注文中拘束証拠金(IFO1)
    protected const string ONORDERREQUIREMARGIN = "onOrderRequirdMargin";
    //注文可能額
    protected const string ORDERCAPACITY = "orderCapacity";
    //出金可能額
    protected const string PAYMENTPOSSIBLEAMOUNT = "paymentPossibleAmount";
    //警告アラート証拠金ベース額
    protected const string ALARMBASEAMOUNT = "alarmBaseAmount";
    //強制ロスカット証拠金ベース額
    protected const string LOSSCUTBASEAMOUNT = "lossCutBaseAmount";
    //現在レバレッジ
    protected const string NOWLEVERAGE = "nowLeverage";
    //口座一覧データDTO
    protected const string ACCOUNTMARGININFODTO = "accountMarginInfoDto";

    /// <summary>
    /// This is a struct held in a field, so ParseJson can assign its members in place. Reading it
    /// through the property returns a copy, and changing that copy does not change this instance.
    /// </summary>
    protected AccountMarginInfo accountMarginInfoDto;
    protected string operationNumber;


    #region プロパティ

    public string OperationNumber { get => operationNumber; set => operationNumber = value; }
    public AccountMarginInfo AccountMarginInfoDto { get => accountMarginInfoDto; set => accountMarginInfoDto = value; }

    #endregion

    /// <summary>
    /// jsonパラメータ作成
    /// </summary>
    /// <returns></returns>
    public override string ToJson(bool ignoreNullValue)
    {

      // With ignoreNullValue true, a null session ID leaves the key out and the result is {}. With
      // false, the key is always written, as JSON null when unset. For session ID "abc", either
      // mode gives {"sessionId":"abc"}.
      var json = new JObject();

      //キー項目「セッションID」がNULL以外の場合
      if (ignoreNullValue)
      {
        if (this._sessionId != null)
        {
          //キーのみの場合
          json.Add(SESSIONID, _sessionId);
        }
      }
      else
      {
        //キーのみの場合
        json.Add(SESSIONID, _sessionId);
      }

      return JsonConvert.SerializeObject(json);
    }

    /// <summary>
    /// jsonパラメータ解析
    /// </summary>
    /// <param name="jsonData"></param>
    public override void ParseJson(string jsonData)
    {
      // Null or empty input leaves every field untouched. Any other text must be valid JSON or
      // JObject.Parse throws, and a non-object value under accountMarginInfoDto makes the cast
      // throw.
      if (jsonData != null && jsonData != "")
      {

        var json = JObject.Parse(jsonData);

        //口座一覧データ
        var accountMarginInfoDto = (JObject)json[ACCOUNTMARGININFODTO];
        //操作番号
        this.operationNumber = (string)json[OPERATIONNUBMER];

        //口座情報が返却された場合
        if (accountMarginInfoDto != null)
        {
          // The local variable shadows the field, which is why each assignment uses this. A key
          // missing from the object, or holding JSON null, converts to null, so the matching field
          // becomes null and HasValue turns false. When the object is absent, values from an
          // earlier parse stay in place.
          this.accountMarginInfoDto.AlarmBaseAmount = (string)accountMarginInfoDto[ALARMBASEAMOUNT];
          this.accountMarginInfoDto.CashAmount = (string)accountMarginInfoDto[CASHAMOUNT];
          this.accountMarginInfoDto.LossCutBaseAmount = (string)accountMarginInfoDto[LOSSCUTBASEAMOUNT];
          this.accountMarginInfoDto.MarginMaintenanceRatio = (string)accountMarginInfoDto[MARGINMAINTENANCERATIO];
          this.accountMarginInfoDto.NowLeverage = (string)accountMarginInfoDto[NOWLEVERAGE];
          this.accountMarginInfoDto.OnOrderRequirdMargin = (string)accountMarginInfoDto[ONORDERREQUIREMARGIN];
          this.accountMarginInfoDto.OpenSwapProfitLoss = (string)accountMarginInfoDto[OPENSWAPPROFITLOSS];
          this.accountMarginInfoDto.OrderCapacity = (string)accountMarginInfoDto[ORDERCAPACITY];
          this.accountMarginInfoDto.OrderRequiredMargin = (string)accountMarginInfoDto[ORDERREQUIREDMARGIN];
          this.accountMarginInfoDto.PaymentPossibleAmount = (string)accountMarginInfoDto[PAYMENTPOSSIBLEAMOUNT];
          this.accountMarginInfoDto.PaymentScheduledAmount = (string)accountMarginInfoDto[PAYMENTSCHEDULEDAMOUNT];
          this.accountMarginInfoDto.PositionProfitLoss = (string)accountMarginInfoDto[POSITIONPROFITLOSS];
          this.accountMarginInfoDto.ReceivedMargin = (string)accountMarginInfoDto[RECEIVEDMARGIN];
          //一括返済対応
          this.accountMarginInfoDto.marginCallAmount = (string)accountMarginInfoDto[MARGINCALLAMOUNT];
          this.accountMarginInfoDto.appropriationAmount = (string)accountMarginInfoDto[APPROPRIATIONAMOUNT];
          this.accountMarginInfoDto.insufficientAmount = (string)accountMarginInfoDto[INSUFFICIENTAMOUNT];
          // These two keys are written inline rather than as constants, but they are read the same
          // way as the others.
          this.accountMarginInfoDto.PositionProfitLossWithoutLockPosition = (string)accountMarginInfoDto["positionProfitLossWithoutLockPosition"];
          this.accountMarginInfoDto.OpenSwapProfitLossWithoutLockPosition = (string)accountMarginInfoDto["openSwapProfitLossWithoutLockPosition"];
        }
      }
    }


  }
}
