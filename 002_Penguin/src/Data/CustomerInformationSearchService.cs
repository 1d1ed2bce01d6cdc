/*
 * Builds the request for a paged list of notices and parses the paged reply. ToJson sends the
 * inherited session id, a delivery-date range and page settings. ParseJson reads operationNumber,
 * any echoed range and page settings, the InformationDto rows with their count, and the paging
 * summary. Each nested part is applied only when its node is present, so parts missing from a
 * reply keep whatever was stored before. Keys come from the constants at the top, which serve both
 * directions.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Penguin.Data
{
    public class CustomerInformationSearchService : PDBase
    {
        //定義　開始//
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";
        private const string INFOMATIONSEARCHCONDITIONDTO = "informationSearchConditionDto";
        private const string TABLERESULTCONDITIONDTO = "tableResultConditionDto";
        private const string INFOMATIONDTOS = "informationDtos";
        private const string INFOMATIONDTOSCNT = "informationDtosCnt";
        private const string PAGINGRESULTDTO = "pagingResultDto";
        private const string INFOMATIONID = "informationId";
        private const string DISPLAYSTARTDATETIME = "displayStartDateTime";
        private const string HEADLINE = "headLine";
        private const string CHANNEL = "channel";
        private const string DELIVERYDATEFROM = "deliveryDateFrom";
        /// <summary>
        /// ToJson and ParseJson both use this literal, delyveryDateTo, so changing it changes the
        /// key in both directions at once.
        /// </summary>
        private const string DELIVERYDATETO = "delyveryDateTo";
        /// <summary>
        /// These paging keys serve both the request's tableResultConditionDto and the reply's
        /// pagingResultDto; pageIndex and pageRowSize appear in both.
        /// </summary>
        public const string TOTALCOUNT = "totalCount";
        public const string COUNT = "count";
        public const string PAGEINDEX = "pageIndex";
        public const string PAGEROWSIZE = "pageRowSize";
        public const string TOTALPAGECOUNT = "totalPageCount";
        public const string CURRENTROWFROM = "currentRowFrom";
        public const string CURRENTROWTO = "currentRowTo";

        //定義　終了//

        //リクエスト用
        private string operationNumber;
        /// <summary>
        /// Holds the request criteria. ParseJson replaces it with a new instance when the reply
        /// echoes informationSearchConditionDto.
        /// </summary>
        private InformationSearchConditionDto infomationSearchConditionDto;
        /// <summary>
        /// The page settings are kept apart from the criteria, so the request puts
        /// tableResultConditionDto at the top level beside informationSearchConditionDto, not
        /// inside it.
        /// </summary>
        private TableResultCondition tableResultConditionDto;

        //レスポンス用
        private string infomationDtosCnt;
        /// <summary>
        /// ParseJson creates a new list only when the reply has an informationDtos array; otherwise
        /// the list stays as it was, which may be null.
        /// </summary>
        private List<InformationDto> infomationDtos;
        private PagingResult pagingResultDto;


        //プロパティ　開始//

        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }
     
        public InformationSearchConditionDto InfomationSearchConditionDto
        {
            get { return infomationSearchConditionDto; }
            set { infomationSearchConditionDto = value; }
        }
        public TableResultCondition TableResultConditionDto
        {
            get { return tableResultConditionDto; }
            set { tableResultConditionDto = value; }
        }
        public string InfomationDtosCnt
        {
            get { return infomationDtosCnt; }
            set { infomationDtosCnt = value; }
        }
        public List<InformationDto> InfomationDtos
        {
            get { return infomationDtos; }
            set { infomationDtos = value; }
        }
        public PagingResult PagingResultDto
        {
            get { return pagingResultDto; }
            set { pagingResultDto = value; }
        }
        //プロパティ　終了//

        //お知らせ一覧照会を定義　開始//
        public override string ToJson(Boolean ignoreNullValue)
        {
            // With ignoreNullValue true, sessionId is written only when non-null and each dto
            // block only when its HasValue is true. With false, all three parts are written. Only
            // pageRowSize and pageIndex are sent; no sort keys.
            JObject _outerNode = new JObject();
            if (ignoreNullValue)
            {
                if (this._sessionId != null) { _outerNode.Add(new JProperty(CustomerInformationSearchService.SESSIONID, this._sessionId)); }


                if (this.infomationSearchConditionDto.HasValue) {

                    JObject _infomationSearchConditionDto = new JObject();
                    _infomationSearchConditionDto.Add(new JProperty(CustomerInformationSearchService.DELIVERYDATEFROM, this.infomationSearchConditionDto.deliveryDateFrom));
                    _infomationSearchConditionDto.Add(new JProperty(CustomerInformationSearchService.DELIVERYDATETO, this.infomationSearchConditionDto.deliveryDateTo));
                  
                    _outerNode.Add(new JProperty(CustomerInformationSearchService.INFOMATIONSEARCHCONDITIONDTO, _infomationSearchConditionDto));
                }

                if (this.tableResultConditionDto.HasValue) {
                

                    JObject _tableResultConditionDto = new JObject();
                    _tableResultConditionDto.Add(new JProperty(CustomerInformationSearchService.PAGEROWSIZE, this.tableResultConditionDto.PageRowSize));
                    _tableResultConditionDto.Add(new JProperty(CustomerInformationSearchService.PAGEINDEX, this.tableResultConditionDto.PageIndex));
                   
                    _outerNode.Add(new JProperty(CustomerInformationSearchService.TABLERESULTCONDITIONDTO, _tableResultConditionDto));
                }
                
            }
            else
            {
                // In this branch the page-settings block is added before the criteria block, the
                // reverse of the branch above. The order of keys in the output therefore depends
                // on ignoreNullValue.
                _outerNode.Add(new JProperty(CustomerInformationSearchService.SESSIONID, this._sessionId));
              
                JObject _tableResultConditionDto = new JObject();
                _tableResultConditionDto.Add(new JProperty(CustomerInformationSearchService.PAGEROWSIZE, this.tableResultConditionDto.PageRowSize));
                _tableResultConditionDto.Add(new JProperty(CustomerInformationSearchService.PAGEINDEX, this.tableResultConditionDto.PageIndex));

                _outerNode.Add(new JProperty(CustomerInformationSearchService.TABLERESULTCONDITIONDTO, _tableResultConditionDto));

                JObject _infomationSearchConditionDto = new JObject();
                _infomationSearchConditionDto.Add(new JProperty(CustomerInformationSearchService.DELIVERYDATEFROM, this.infomationSearchConditionDto.deliveryDateFrom));
                _infomationSearchConditionDto.Add(new JProperty(CustomerInformationSearchService.DELIVERYDATETO, this.infomationSearchConditionDto.deliveryDateTo));
                
                _outerNode.Add(new JProperty(CustomerInformationSearchService.INFOMATIONSEARCHCONDITIONDTO, _infomationSearchConditionDto));

               
            }
            return JsonConvert.SerializeObject(_outerNode);
        }
        public override  void ParseJson(string jsonData) 
        {
            // Null or empty text changes nothing. Otherwise operationNumber and infomationDtosCnt
            // are overwritten on every parse, with null when missing, and each nested part below
            // is applied only if present.
            if (jsonData != "" && jsonData != null) 
            {
                JObject _outerNode = JObject.Parse(jsonData);
                if (_outerNode != null) {
                    this.operationNumber = (string)_outerNode[CustomerInformationSearchService.OPERATIONNUMBER];

                    //リクエスト情報
                    JObject _infomationSearchConditionDtoNode = (JObject)_outerNode[CustomerInformationSearchService.INFOMATIONSEARCHCONDITIONDTO];
                   
                    // This reads the echoed request criteria into a fresh object. Both dates are
                    // read with the same constants ToJson writes.
                    if (_infomationSearchConditionDtoNode != null) {
                        this.infomationSearchConditionDto = new InformationSearchConditionDto();
                        this.infomationSearchConditionDto.deliveryDateFrom = (string)_infomationSearchConditionDtoNode[CustomerInformationSearchService.DELIVERYDATEFROM];
                        this.infomationSearchConditionDto.deliveryDateTo = (string)_infomationSearchConditionDtoNode[CustomerInformationSearchService.DELIVERYDATETO];
                    }


                    //テーブルリザルト
                    JObject _tableResultConditionDtoNodes = (JObject)_outerNode[CustomerInformationSearchService.TABLERESULTCONDITIONDTO];
                   
                    // Both page values arrive as strings and are stored as strings on a new
                    // TableResultCondition.
                    if (_tableResultConditionDtoNodes != null) {
                        this.tableResultConditionDto = new TableResultCondition();
                        this.tableResultConditionDto.PageIndex = (string)_tableResultConditionDtoNodes[CustomerInformationSearchService.PAGEINDEX];
                        this.tableResultConditionDto.PageRowSize = (string)_tableResultConditionDtoNodes[CustomerInformationSearchService.PAGEROWSIZE];
                    }


                    this.infomationDtosCnt = (string)_outerNode[CustomerInformationSearchService.INFOMATIONDTOSCNT];

                    JArray _infomationDtosNodes = (JArray)_outerNode[CustomerInformationSearchService.INFOMATIONDTOS];
                    if (_infomationDtosNodes != null) {
                        this.infomationDtos = new List<InformationDto>();
                        // Rows keep reply order. For example, two elements give a list of two
                        // InformationDto objects, each holding its channel, displayStartDateTime,
                        // headLine and informationId, with null for any missing key.
                        for (int i = 0; i < _infomationDtosNodes.Count; ++i)
                        {
                            InformationDto informationDto = new InformationDto();
                            informationDto.Channel = (string)_infomationDtosNodes[i][CustomerInformationSearchService.CHANNEL];
                            informationDto.DisplayStartDateTime = (string)_infomationDtosNodes[i][CustomerInformationSearchService.DISPLAYSTARTDATETIME];
                            informationDto.HeadLine = (string)_infomationDtosNodes[i][CustomerInformationSearchService.HEADLINE];
                            informationDto.InfomationID = (string)_infomationDtosNodes[i][CustomerInformationSearchService.INFOMATIONID];
                            this.infomationDtos.Add(informationDto);
                        }
                    }
            
               
                    JObject _pagingResultNode = (JObject)_outerNode[CustomerInformationSearchService.PAGINGRESULTDTO];
                    if (_pagingResultNode != null) {
                        // A new PagingResult is made here, so none of the earlier paging values
                        // survive when the node is present. All seven values are then set, with
                        // null for any missing key.
                        this.pagingResultDto = new PagingResult();
                        this.pagingResultDto.Count = (string)_pagingResultNode[CustomerInformationSearchService.COUNT];
                        this.pagingResultDto.CurrentRowFrom = (string)_pagingResultNode[CustomerInformationSearchService.CURRENTROWFROM];
                        this.pagingResultDto.CurrentRowTo = (string)_pagingResultNode[CustomerInformationSearchService.CURRENTROWTO];
                        this.pagingResultDto.PageIndex = (string)_pagingResultNode[CustomerInformationSearchService.PAGEINDEX];
                        this.pagingResultDto.PageRowSize = (string)_pagingResultNode[CustomerInformationSearchService.PAGEROWSIZE];
                        this.pagingResultDto.TotalCount = (string)_pagingResultNode[CustomerInformationSearchService.TOTALCOUNT];
                        this.pagingResultDto.TotalPageCount = (string)_pagingResultNode[CustomerInformationSearchService.TOTALPAGECOUNT];
                    }                
                }
            }
        }
        //お知らせ一覧照会を定義　終了//



    }



}
