/*
 * Builds a request from the session ID and consent document ID, and reads back the result, message
 * and operation number. The document ID is never filled from the response, so it must be set
 * before ToJson.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// 新規約事項取得サービスレスポンスパケット定義クラス
/// </summary>
namespace Penguin.Data
{
  public class AgreementService : PDBase
  {
    //キー項目：セッションID
    private const string SESSIONID = "sessionId";
    //キー項目：同意書ID
    private const string CONSENTDOCUMENTID = "consentDocumentId";
    //正常終了：「OK」／異常終了：それ以外
    private const string RESULT = "result";
    //メッセージ
    private const string MESSEAGE = "message";
    //操作通番
    private const string OPERATIONNUMBER = "operationNumber";

    private string consentDocumentId;
    private string result;
    private string message;
    private string operationNumber;


    #region プロパティ

    public string ConsentDocumentId { get => consentDocumentId; set => consentDocumentId = value; }
    public string Result { get => result; set => result = value; }
    public string Message { get => message; set => message = value; }
    public string OperationNumber { get => operationNumber; set => operationNumber = value; }

    #endregion
    public AgreementService() { }


    /// <summary>
    /// jsonパラメータ解析
    /// </summary>
    /// <param name="jsonData"></param>
    public override void ParseJson(string jsonData)
    {
      if (jsonData != null && jsonData != "")
      {
        var json = JObject.Parse(jsonData);

        // Each assignment overwrites its field, so a key absent from this response sets the field
        // to null rather than keeping an earlier value. Null or empty input skips all three
        // assignments.
        this.result = (string)json[RESULT];
        this.message = (string)json[MESSEAGE];
        this.operationNumber = (string)json[OPERATIONNUMBER];
      }
    }

    /// <summary>
    /// jsonパラメータ作成
    /// </summary>
    /// <returns></returns>
    public override string ToJson(bool ignoreNullValue)
    {

      // In ignoreNullValue mode the two keys are checked independently. With session ID "abc" and
      // no document ID the output is {"sessionId":"abc"}, while the other mode gives
      // {"sessionId":"abc","consentDocumentId":null}.
      var json = new JObject();

      //キー項目「セッションID」、キー項目「同意書ID」がNULL以外の場合
      if (ignoreNullValue)
      {
        if (this._sessionId != null)
        {
          //単一のキーの場合
          json.Add(SESSIONID, this._sessionId);
        }
        if (this.consentDocumentId != null)
        {
          //単一のキーの場合
          json.Add(CONSENTDOCUMENTID, this.consentDocumentId);
        }
      }
      else
      {
        //単一のキーの場合
        json.Add(SESSIONID, this._sessionId);
        //単一のキーの場合
        json.Add(CONSENTDOCUMENTID, this.consentDocumentId);
      }

      return JsonConvert.SerializeObject(json);
    }

  }
}
