/*
 * Builds a bond transfer request that carries the session ID, a nested bondTransferDto and two
 * password values, and reads back the operation number and the full bond transfer details. The
 * BondTransfer object is created in the constructor, and ParseJson writes into it in place after
 * the base parse. GetBondTransfer derives from this class and reuses its parsing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// 債券受渡し実行サービスレスポンスパケット定義クラス
/// </summary>
namespace Penguin.Data
{
  public class ExecuteBondTransfer : PDBase
  {
    //操作通番
    protected const string OPERATIONNUMBER = "operationNumber";
    //キー項目：セッションID
    protected const string SESSIONID = "sessionId";

    //債券受渡し情報DTO
    public string BONDTRANSFERDTO = "bondTransferDto";
    //振替金額
    public string TRANSFERAMOUNT = "transferAmount";
    //資金移動出金種別
    public string CASHFLOWTYPE = "cashFlowType";
    //資金移動ステータス
    public string CASHFLOWID = "cashFlowId";
    //出金可能額
    public string PAYMENTPOSSIBLEAMOUNT = "paymentPossibleAmount";
    //即日入出金可能額上限
    public string INSTANTLYUPPERLIMITAMOUNT = "instantlyUpperLimitAmount";
    //即日入出金可能額下限
    public string INSTANTLYLOWERLIMITAMOUNT = "instantlyLowerLimitAmount";
    //即日入出金可能計算割合
    public string VALIDRATIO = "validRatio";
    //債券受渡し依頼済み
    public string REGISTFINANCIAL = "registFinancial";

    //操作通番
    protected string operationNumber;
    //お客さま取引パスワード
    protected string securePassword;
    //ワンタイムパスワード
    protected string pinCode;
    //債券受渡し情報DTO
    protected BondTransfer bondTransferDto;


    public string OperationNumber { get => operationNumber; set => operationNumber = value; }
    public string SecurePassword { get => securePassword; set => securePassword = value; }
    public string PinCode { get => pinCode; set => pinCode = value; }
    public BondTransfer BondTransferDto { get => bondTransferDto; set => bondTransferDto = value; }

    public ExecuteBondTransfer()
    {
      // Created here so parsing can assign its members directly. GetBondTransfer gets it through
      // its implicit base constructor call.
      bondTransferDto = new BondTransfer();
    }

    /// <summary>
    /// jsonパース
    /// </summary>
    /// <param name="jsonData"></param>
    public override void ParseJson(string jsonData)
    {
      // The base parse runs before this class reads its own keys from the same text.
      base.ParseJson(jsonData);
      if (jsonData != null && jsonData != "")
      {
        var json = JObject.Parse(jsonData);

        // A non-object value here makes the cast throw. A missing key gives null and skips the
        // copy below, leaving earlier values in place.
        var bondTransferDto = (JObject)json[BONDTRANSFERDTO];

        this.operationNumber = (string)json[OPERATIONNUMBER];

        //債券受渡し情報DTOが返却された場合
        if (bondTransferDto != null)
        {
          // The local variable shadows the field, hence the this. prefix. Each missing key sets
          // its member to null.
          this.bondTransferDto.transferAmount = (string)bondTransferDto[TRANSFERAMOUNT];
          this.bondTransferDto.cashFlowType = (string)bondTransferDto[CASHFLOWTYPE];
          this.bondTransferDto.cashFlowId = (string)bondTransferDto[CASHFLOWID];
          this.bondTransferDto.paymentPossibleAmount = (string)bondTransferDto[PAYMENTPOSSIBLEAMOUNT];
          this.bondTransferDto.instantlyUpperLimitAmount = (string)bondTransferDto[INSTANTLYUPPERLIMITAMOUNT];
          this.bondTransferDto.instantlyLowerLimitAmount = (string)bondTransferDto[INSTANTLYLOWERLIMITAMOUNT];
          this.bondTransferDto.validRatio = (string)bondTransferDto[VALIDRATIO];
          this.bondTransferDto.registFinancial = (string)bondTransferDto[REGISTFINANCIAL];
        }

      }
    }

    /// <summary>
    /// jsonパラメータ作成
    /// </summary>
    /// <returns></returns>
    public override string ToJson(bool ignoreNullValue)
    {
      // In ignoreNullValue mode, each of session, bond transfer, securePassword and pinCode is
      // skipped when unset. In the other mode all four are written, with JSON null for unset
      // strings. Key order follows the Add calls: session, bond transfer, securePassword, pinCode.
      var json = new JObject();

      //キー項目「セッションID」がNULL以外の場合
      if (ignoreNullValue)
      {
        if (this._sessionId != null)
        {
          //キーのみの場合
          json.Add(SESSIONID, _sessionId);
        }

        // In this mode the nested object is written only when HasValue is true, and only
        // transferAmount and cashFlowType go into it.
        if (bondTransferDto.HasValue)
        {
          var bondTransferJson = new JObject();
          bondTransferJson.Add(TRANSFERAMOUNT, bondTransferDto.transferAmount);
          bondTransferJson.Add(CASHFLOWTYPE, bondTransferDto.cashFlowType);

          //キー項目のみの場合
          json.Add(BONDTRANSFERDTO, bondTransferJson);
        }

        //キー項目「お客さま取引パスワード」がNULL以外の場合
        if (securePassword != null)
        {
          //キーのみの場合
          json.Add("securePassword", securePassword);
        }

        //キー項目「ワンタイムパスワード」がNULL以外の場合
        if (pinCode != null)
        {
          //キーのみの場合
          json.Add("pinCode", pinCode);
        }
      }
      else
      {
        //キーのみの場合
        json.Add(SESSIONID, _sessionId);

        // In this mode the nested object is always built, even when both of its values are null.
        var bondTransferJson = new JObject();
        bondTransferJson.Add(TRANSFERAMOUNT, bondTransferDto.transferAmount);
        bondTransferJson.Add(CASHFLOWTYPE, bondTransferDto.cashFlowType);

        //キー項目のみの場合
        json.Add(BONDTRANSFERDTO, bondTransferJson);
        //キーのみの場合
        json.Add("securePassword", securePassword);
        //キーのみの場合
        json.Add("pinCode", pinCode);
      }

      // The password and one-time code are placed into the request text as given. ParseJson never
      // sets them, so they must be assigned before this call.
      return JsonConvert.SerializeObject(json);
    }
  }
}
