/*
 * Narrows ExecuteBondTransfer's request to the session ID alone while keeping its constructor and
 * response parsing. The bond transfer details therefore come back through the same fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// 債券受渡し実行サービスレスポンスパケット定義クラス
/// </summary>
namespace Penguin.Data
{
  public class GetBondTransfer : ExecuteBondTransfer
  {

    public GetBondTransfer() { }

    /// <summary>
    /// jsonパラメータ作成
    /// </summary>
    /// <returns></returns>
    public override string ToJson(bool ignoreNullValue)
    {
      // Unlike the base class, no bond transfer or password keys are sent, even when they are set.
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
  }
}
