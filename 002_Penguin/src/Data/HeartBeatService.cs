/*
 * Sends the inherited session id and an operation number, and reads the operation number from the
 * reply back into the same field. Neither direction carries any other data.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class HeartBeatService :PDBase 
    {
        //定義　開始//
        private const string SESSIONID= "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";
        //定義　終了//

        //リクエスト用
        private string operationNumber;

        //プロパティ　開始//
        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }
        //プロパティ　終了//

        public override string ToJson(Boolean ignoreNullValue )
        {
            // With ignoreNullValue true, a null sessionId or operationNumber is left out. With
            // false, both keys always appear, as JSON null when unset.
            JObject _outerNode = new JObject();
            if(ignoreNullValue) 
            {
                if(this._sessionId != null) { _outerNode.Add(new JProperty(HeartBeatService.SESSIONID, this._sessionId)); }
                if(this.operationNumber != null) { _outerNode.Add(new JProperty(HeartBeatService.OPERATIONNUMBER, this.operationNumber)); }
            }
            else 
            {
                _outerNode.Add(new JProperty(HeartBeatService.SESSIONID, this._sessionId));
                _outerNode.Add(new JProperty(HeartBeatService.OPERATIONNUMBER, this.operationNumber));
            }
            return JsonConvert.SerializeObject(_outerNode);
        }

        public override void ParseJson(string jsonData) 
        {
            if (jsonData != "" && jsonData != null) 
            {
                JObject _outerNode = JObject.Parse(jsonData);
                if (_outerNode != null) 
                {
                    // The reply's value replaces the one that was sent, so afterwards
                    // OperationNumber holds the reply's value, or null if the key is missing.
                    this.operationNumber = (string)_outerNode[HeartBeatService.OPERATIONNUMBER];
                }
            }
        }

    }



}
