/*
 * Builds a bond transfer request and reads its response. ToJson sends the session ID and a nested
 * bondTransferDto carrying only the transfer amount and cash flow type. ParseJson runs the base
 * parse, then fills the operation number, every bond transfer member and, when present, three
 * password settings. The BondTransfer object is created in the constructor, and ParseJson writes
 * into it in place.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
  public class ConfirmBondTransfer:PDBase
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
    //パスワード情報DTO
    protected PasswordInfo passwordInfoDto;
    //債券受渡し情報DTO
    protected BondTransfer bondTransferDto;


    public string OperationNumber { get => operationNumber; set => operationNumber = value; }
    public PasswordInfo PasswordInfoDto { get => passwordInfoDto; set => passwordInfoDto = value; }
    public BondTransfer BondTransferDto { get => bondTransferDto; set => bondTransferDto = value; }

    public ConfirmBondTransfer()
    {
      // Created here so ParseJson can assign its members and ToJson can read them from the start.
      bondTransferDto = new BondTransfer();

    }

    public override void ParseJson(string jsonData)
    {
      // The base parse runs first, before this class reads its own keys from the same text.
      base.ParseJson(jsonData);
      if (jsonData != null && jsonData != "")
      {

        var json = JObject.Parse(jsonData);


        //債券受渡し情報DTO
        var bondTransferDto = (JObject)json[BONDTRANSFERDTO];

        this.operationNumber = (string)json["operationNumber"];

        //債券受渡し情報DTOが返却された場合
        if (bondTransferDto != null)
        {
          // The local variable shadows the field, hence the this. prefix. Each missing key sets
          // its member to null, and an absent object leaves earlier values in place.
          this.bondTransferDto.transferAmount = (string)bondTransferDto[TRANSFERAMOUNT];
          this.bondTransferDto.cashFlowType = (string)bondTransferDto[CASHFLOWTYPE];
          this.bondTransferDto.cashFlowId = (string)bondTransferDto[CASHFLOWID];
          this.bondTransferDto.paymentPossibleAmount = (string)bondTransferDto[PAYMENTPOSSIBLEAMOUNT];
          this.bondTransferDto.instantlyUpperLimitAmount = (string)bondTransferDto[INSTANTLYUPPERLIMITAMOUNT];
          this.bondTransferDto.instantlyLowerLimitAmount = (string)bondTransferDto[INSTANTLYLOWERLIMITAMOUNT];
          this.bondTransferDto.validRatio = (string)bondTransferDto[VALIDRATIO];
          this.bondTransferDto.registFinancial = (string)bondTransferDto[REGISTFINANCIAL];
        }

        //パスワード情報
        var passwordInfoDto = (JObject)json["passwordInfoDto"];

        //パスワード情報が返却された場合
        if (passwordInfoDto != null)
        {
          // Only these three password settings are read from the response, and none of them is
          // sent back in the request.
          this.passwordInfoDto.withdrawalPasswordRegistStatus = (string)passwordInfoDto["withdrawalPasswordRegistStatus"];
          this.passwordInfoDto.requireWithdrawalPasswordSetting = (string)passwordInfoDto["requireWithdrawalPasswordSetting"];
          this.passwordInfoDto.useWithdrawalMfaFlag = (string)passwordInfoDto["useWithdrawalMfaFlag"];
        }
      }
    }

    /// <summary>
    /// jsonパラメータ作成
    /// </summary>
    /// <returns></returns>
    public override string ToJson(bool ignoreNullValue)
    {

      var json = new JObject();

      //キー項目「セッションID」がNULL以外の場合
      if (ignoreNullValue)
      {
        if (this._sessionId != null)
        {
          //キーのみの場合
          json.Add(SESSIONID, _sessionId);
        }

        // In ignoreNullValue mode the nested object is written only when HasValue is true. Either
        // way it holds just the transfer amount and cash flow type, even though parsing fills six
        // more members.
        if (bondTransferDto.HasValue)
        {
          var bondTransferJson = new JObject();
          bondTransferJson.Add(TRANSFERAMOUNT, bondTransferDto.transferAmount);
          bondTransferJson.Add(CASHFLOWTYPE, bondTransferDto.cashFlowType);

          //キー項目のみの場合
          json.Add(BONDTRANSFERDTO, bondTransferJson);
        }
      }
      else
      {
        //キーのみの場合
        json.Add(SESSIONID, _sessionId);

        // In this mode the nested object is always written, with JSON null for an unset amount or
        // type.
        var bondTransferJson = new JObject();
        bondTransferJson.Add(TRANSFERAMOUNT, bondTransferDto.transferAmount);
        bondTransferJson.Add(CASHFLOWTYPE, bondTransferDto.cashFlowType);

        //キー項目のみの場合
        json.Add(BONDTRANSFERDTO, bondTransferJson);
      }


      return JsonConvert.SerializeObject(json);
    }
  }
}
