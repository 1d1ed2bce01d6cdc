/*
 * Builds the request for the detail of one notice and reads the reply. ToJson sends the inherited
 * session id, InfomationID and InformationDataType. ParseJson takes operationNumber,
 * informationContent and an optional informationDto object from the reply, and callers read them
 * through the properties.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
 
namespace Penguin.Data
{
    public class CustomerInformationDetailService: PDBase 
    {

        //リクエスト用
        private string informationDataType;

        //レスポンス用
        private string operationNumber;

        //リクエスト用
        private string infomationID;
        /// <summary>
        /// This is filled only by ParseJson from informationContent; ToJson does not send it.
        /// </summary>
        private string infomationContent ;
        /// <summary>
        /// ParseJson replaces this with a new InformationDto only when the reply contains
        /// informationDto; otherwise the earlier value stays.
        /// </summary>
        private InformationDto infomationDto;

        //定義　開始//
        private const string INFORMATIONID = "informationId";
        private const string INFORMATIONCONTENT = "informationContent";
        /// <summary>
        /// INFPRMATIONDTO holds the key informationDto.
        /// </summary>
        private const string INFPRMATIONDTO = "informationDto";
        private const string DISPLAYSTARTDATETIME = "displayStartDateTime";
        private const string HEADLINE = "headLine";
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";
        private const string INFORMATIONDATATYPE = "informationDataType";
        //定義　終了//
        public string InformationDataType 
        {
            get { return informationDataType; }
            set { informationDataType = value; }
        }

        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        public string InfomationID
        {
            get { return infomationID; }
            set { infomationID = value; }
        }
        public string InfomationContent
        {
            get { return infomationContent; }
            set { infomationContent = value; }
        }
        public InformationDto InfomationDto 
        {
            get { return infomationDto; }
            set { infomationDto = value; }
        }

        //お知らせ詳細照会を定義　開始//
        public override string ToJson(Boolean ignoreNullValue)
        {
            // With ignoreNullValue true, each of the three keys is left out when its value is
            // null. With false, all three are written and nulls appear as JSON null, e.g.
            // {"sessionId":null,"informationId":"10","informationDataType":null}.
            JObject _outerNode = new JObject();
            if (ignoreNullValue)
            {
                if (this._sessionId != null) { _outerNode.Add(new JProperty(CustomerInformationDetailService.SESSIONID, this._sessionId)); }
                if (this.infomationID != null) { _outerNode.Add(new JProperty(CustomerInformationDetailService.INFORMATIONID, this.infomationID)); }
                if (this.informationDataType != null) { _outerNode.Add(new JProperty(CustomerInformationDetailService.INFORMATIONDATATYPE, this.informationDataType)); }
            }
            else
            {
                _outerNode.Add(new JProperty(CustomerInformationDetailService.SESSIONID, this._sessionId));
                _outerNode.Add(new JProperty(CustomerInformationDetailService.INFORMATIONID, this.infomationID));
                _outerNode.Add(new JProperty(CustomerInformationDetailService.INFORMATIONDATATYPE, this.informationDataType));
                
            }
            
            return JsonConvert.SerializeObject(_outerNode);
        }

        public override void ParseJson (string jsonData)
        {
           
            // Null or empty text leaves the object unchanged. Otherwise operationNumber and
            // infomationContent are overwritten on every parse, set to null when their keys are
            // absent.
            if (jsonData != "" && jsonData != null) 
            {
               
                JObject _outerNode = JObject.Parse(jsonData);
                if (_outerNode != null) 
                {
                    this.operationNumber = (string)_outerNode[CustomerInformationDetailService.OPERATIONNUMBER];
                    this.infomationContent = (string)_outerNode[CustomerInformationDetailService.INFORMATIONCONTENT];
                    JObject _informationDtoNode = (JObject)_outerNode[CustomerInformationDetailService.INFPRMATIONDTO];
                    if (_informationDtoNode != null) {
                        this.infomationDto = new InformationDto();
                        // The nested object uses the same informationId key that the request sends
                        // at the top level.
                        this.infomationDto.InfomationID = (string)_informationDtoNode[CustomerInformationDetailService.INFORMATIONID];
                        this.infomationDto.DisplayStartDateTime = (string)_informationDtoNode[CustomerInformationDetailService.DISPLAYSTARTDATETIME];
                        this.infomationDto.HeadLine = (string)_informationDtoNode[CustomerInformationDetailService.HEADLINE];
                    }
                    
                }
            }
        }
        //定義　終了//

    }



}
