/*
 * Builds the JSON request for a news headline search and reads the reply, both through
 * Newtonsoft's JObject model. A caller fills HeadLineSearchConditionDto, then ToJson writes the
 * inherited session id and a headLineSearchConditionDto object holding the delivery date range,
 * the vendor id list and a nested tableResultConditionDto with page size and index. ParseJson
 * takes the reply text and updates operationNumber, newsDtosCnt, the echoed search condition, a
 * newly built headline list and the paging result. The search condition and the paging result are
 * written into in place rather than replaced. Both methods share the same element-name constants,
 * so renaming one changes both the request and what is read back.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    /// <summary>
    /// 株価・ニュース参照に係る各API
    /// </summary>
    public class NewsSearchRequireVendorIdService : PDBase
    {
        /// <summary>
        /// 送信用要素名
        /// </summary>
        private const string HEADLINESEARCHCONDITIONDTO = "headLineSearchConditionDto";
        /// <summary>
        /// DELIVERYDATEFROM through TABLERESULTCONDITIONDTO are also the keys ParseJson looks for
        /// in the echoed condition, so request and reply stay in step.
        /// </summary>
        private const string DELIVERYDATEFROM = "deliveryDateFrom";
        private const string DELIVERYDATETO = "deliveryDateTo";
        private const string VENDORIDs = "vendorIds";
        private const string VENDORID = "vendorId";
        private const string TABLERESULTCONDITIONDTO = "tableResultConditionDto";

        /// <summary>
        /// 受信用要素名
        /// </summary>
        private const string HEADLINEDTOS = "headLineDtos";
        /// <summary>
        /// PAGEINDEX and PAGEROWSIZE serve two places: the nested tableResultConditionDto of the
        /// condition and the top-level paging result. SESSIONID is only written by ToJson and
        /// OPERATIONNUMBER only read by ParseJson.
        /// </summary>
        private const string NEWSDTOSCNT = "newsDtosCnt";
        private const string NEWSID = "newsId";
        private const string ANNOUNCEDATE = "announceDate";
        private const string HEADLINE = "headLine";
        private const string REGISTRATIONDATETIME = "registrationDateTime";
        private const string CORRECTIONDATETIME = "correctionDateTime";
        private const string DETAILEXISTFLG = "detailExistFlg";
        private const string PAGINGRESULTDOT = "pagingResultDto";
        private const string TOTALCOUNT = "totalCount";
        private const string COUNT = "count";
        private const string PAGEINDEX = "pageIndex";
        private const string PAGEROWSIZE = "pageRowSize";
        private const string TOTALPAGECOUNT = "totalPageCount";
        private const string CURRENTROWFROM = "currentRowFrom";
        private const string CURRENTROWTO = "currentRowTo";
        private const string SESSIONID = "sessionId";
        private const string OPERATIONNUMBER = "operationNumber";

        //送受信用変数
        //送信用変数
        protected HeadLineSearchConditionDto headLineSearchConditionDto;


        //受信用変数
        protected string operationNumber;
        /// <summary>
        /// Replaced by a new list on each ParseJson whose reply carries a headLineDtos array; left
        /// as it was when the array is absent.
        /// </summary>
        protected List<HeadLineDto> headLineDtos;
        /// <summary>
        /// ParseJson sets this object's properties one by one instead of assigning a new
        /// PagingResult.
        /// </summary>
        protected PagingResult pagingResultDto;
        /// <summary>
        /// Kept as the text the server sent; nothing compares it with headLineDtos.Count.
        /// </summary>
        private string newsDtosCnt;

        public NewsSearchRequireVendorIdService()
        {
        }

        public string NewsDtosCnt
        {
            get
            {
                return newsDtosCnt;
            }
            set
            {
                newsDtosCnt = value;
            }
        }

        public HeadLineSearchConditionDto HeadLineSearchConditionDto
        {
            get
            {
                return headLineSearchConditionDto;
            }
            set
            {
                headLineSearchConditionDto = value;
            }
        }
        public string OperationNumber
        {
            get
            {
                return operationNumber;
            }
            set
            {
                operationNumber = value;
            }
        }

        public List<HeadLineDto> HeadLineDtos
        {
            get
            {
                return headLineDtos;
            }
            set
            {
                headLineDtos = value;
            }
        }

        /// <summary>
        /// JSON文字列解析
        /// </summary>
        /// <param name="jsonData">JSON文字列</param>
        public override void ParseJson(string jsonData)
        {
            // A null or empty reply returns without touching any field, so earlier results stay
            // readable; other text goes to JObject.Parse, which throws on malformed JSON before
            // anything is assigned.
            if (jsonData != "" && jsonData != null)
            {
                //パースしてからオブジェクト化
                JObject schedulesArray = JObject.Parse(jsonData);
                //operationNumber要素上位要素オブジェクト
                operationNumber = (string)schedulesArray[OPERATIONNUMBER];
                //newsDtosCnt要素
                newsDtosCnt = (string)schedulesArray[NEWSDTOSCNT];

                //headLineSearchConditionDto要素上位要素オブジェクト
                JObject headLineSearchConditionDtoObject = (JObject)schedulesArray[HEADLINESEARCHCONDITIONDTO];
                // The indexer returns null for a missing key, so the echoed condition is skipped
                // and the values set for the request are kept; a key holding a non-object fails
                // the JObject cast with InvalidCastException.
                if (headLineSearchConditionDtoObject != null)
                {
                    headLineSearchConditionDto.deliveryDateFrom = (string)headLineSearchConditionDtoObject[DELIVERYDATEFROM];
                    headLineSearchConditionDto.deliveryDateTo = (string)headLineSearchConditionDtoObject[DELIVERYDATETO];
                    // This replaces the previous vendorIds. A JSON array is read element by
                    // element; a single scalar is read with a string cast.
                    JToken vendorIdsToken = headLineSearchConditionDtoObject[VENDORIDs];
                    // Cleared before refilling so ids from the request or an earlier reply do not
                    // accumulate; vendorIds must already be a list here.
                    headLineSearchConditionDto.vendorIds.Clear();
                    // For example "vendorIds": ["a","b"] leaves two entries, while "vendorIds":
                    // "a" leaves one.
                    if (vendorIdsToken is JArray)
                    {
                        foreach (JToken vendorIdToken in (JArray)vendorIdsToken)
                        {
                            headLineSearchConditionDto.vendorIds.Add((string)vendorIdToken);
                        }
                    }
                    else
                    {
                        headLineSearchConditionDto.vendorIds.Add((string)vendorIdsToken);
                    }

                    JObject tableResultConditionDtoObject = (JObject)headLineSearchConditionDtoObject[TABLERESULTCONDITIONDTO];
                    // Page size and index stay strings; if the nested object is absent the values
                    // used for the request remain.
                    if (tableResultConditionDtoObject != null)
                    {
                        headLineSearchConditionDto.tableResultConditionDto.pageRowSize = (string)tableResultConditionDtoObject[PAGEROWSIZE];
                        headLineSearchConditionDto.tableResultConditionDto.pageIndex = (string)tableResultConditionDtoObject[PAGEINDEX];
                    }
                }

                //headLineDtos要素上位要素オブジェクトの配列
                JArray headLineDtosArray = (JArray)schedulesArray[HEADLINEDTOS];
                if (headLineDtosArray != null)
                {
                    // The new list is assigned before the loop, so an exception part way through
                    // leaves headLineDtos holding only the entries parsed so far.
                    headLineDtos = new List<HeadLineDto>();
                    for(int index = 0;index < headLineDtosArray.Count; index++)
                    {
                        HeadLineDto upperObject;
                        upperObject = new HeadLineDto();

                        // vendorId and detailExistFlg must be digit text or JSON numbers: the
                        // number 12 casts to "12" and parses to 12, a missing key passes null and
                        // int.Parse throws ArgumentNullException, and other text throws
                        // FormatException.
                        upperObject.vendorId = int.Parse((string)headLineDtosArray[index][VENDORID]);
                        upperObject.newsId = (string)headLineDtosArray[index][NEWSID];
                        upperObject.annouceDate = (string)headLineDtosArray[index][ANNOUNCEDATE];
                        upperObject.headLine = (string)headLineDtosArray[index][HEADLINE];
                        upperObject.registrationDateTime = (string)headLineDtosArray[index][REGISTRATIONDATETIME];
                        upperObject.correctionDateTime = (string)headLineDtosArray[index][CORRECTIONDATETIME];
                        upperObject.detailExistFlg = int.Parse((string)headLineDtosArray[index][DETAILEXISTFLG]);

                        headLineDtos.Add(upperObject);
                    }

                }
                //pagingResultDto要素上位要素オブジェクト
                JObject pagingResultDtoObject = (JObject)schedulesArray[PAGINGRESULTDOT];
                // An absent pagingResultDto keeps the previous paging values; a present one
                // overwrites all seven properties, each with null where its key is missing.
                if (pagingResultDtoObject != null)
                {
                    pagingResultDto.Count = (string)pagingResultDtoObject[COUNT];
                    pagingResultDto.TotalCount = (string)pagingResultDtoObject[TOTALCOUNT];
                    pagingResultDto.PageIndex = (string)pagingResultDtoObject[PAGEINDEX];
                    pagingResultDto.PageRowSize = (string)pagingResultDtoObject[PAGEROWSIZE];
                    pagingResultDto.TotalPageCount = (string)pagingResultDtoObject[TOTALPAGECOUNT];
                    pagingResultDto.CurrentRowFrom =(string)pagingResultDtoObject[CURRENTROWFROM];
                    pagingResultDto.CurrentRowTo = (string)pagingResultDtoObject[CURRENTROWTO];
                }
            }
        }

        /// <summary>
        /// データをJSON文字列へ変換する
        /// </summary>
        /// <param name="ignoreNullValue">nullを表現しない</param>
        public override string ToJson(bool ignoreNullValue)
        {
            JObject root = new JObject();

            // With ignoreNullValue set, sessionId is written only when non-null and the condition
            // only when HasValue reports true, so the body can be just {}; fields inside a written
            // condition are added whatever their values, nulls becoming JSON null.
            if (ignoreNullValue)
            {
                //有効な場合で分岐
                if (_sessionId != null)
                {
                    root.Add(new JProperty(SESSIONID, _sessionId));
                }

                if (headLineSearchConditionDto.HasValue)
                {
                    JObject headLineSearchConditionDtochild = new JObject();

                    {
                        headLineSearchConditionDtochild.Add(new JProperty(DELIVERYDATEFROM, headLineSearchConditionDto.deliveryDateFrom));

                        headLineSearchConditionDtochild.Add(new JProperty(DELIVERYDATETO, headLineSearchConditionDto.deliveryDateTo));

                        // Given a List<string>, JProperty builds a JSON array from it, so two ids
                        // give ["a","b"] and an empty list gives [].
                        headLineSearchConditionDtochild.Add(new JProperty(VENDORIDs, headLineSearchConditionDto.vendorIds));
 
                        JObject tableResultConditionDtochild = new JObject();

                        {
                            tableResultConditionDtochild.Add(new JProperty(PAGEROWSIZE, headLineSearchConditionDto.tableResultConditionDto.pageRowSize));

                            tableResultConditionDtochild.Add(new JProperty(PAGEINDEX, headLineSearchConditionDto.tableResultConditionDto.pageIndex));
                        }

                        // Nested under the condition object, the same place ParseJson reads page
                        // size and index from.
                        headLineSearchConditionDtochild.Add(new JProperty(TABLERESULTCONDITIONDTO, tableResultConditionDtochild));
                    }

                    root.Add(new JProperty(HEADLINESEARCHCONDITIONDTO, headLineSearchConditionDtochild)); 
                }
            }
            else
            {
                //指定なしなら、フィールドは常に用意
                root.Add(new JProperty(SESSIONID, _sessionId));

                // Without ignoreNullValue the same shape is always produced: sessionId may be
                // null, and the condition is read whatever HasValue says.
                JObject headLineSearchConditionDtochild = new JObject();

                {
                    headLineSearchConditionDtochild.Add(new JProperty(DELIVERYDATEFROM, headLineSearchConditionDto.deliveryDateFrom));

                    headLineSearchConditionDtochild.Add(new JProperty(DELIVERYDATETO, headLineSearchConditionDto.deliveryDateTo));

                    headLineSearchConditionDtochild.Add(new JProperty(VENDORIDs, headLineSearchConditionDto.vendorIds));

                    JObject tableResultConditionDtochild = new JObject();

                    {
                        tableResultConditionDtochild.Add(new JProperty(PAGEROWSIZE, headLineSearchConditionDto.tableResultConditionDto.pageRowSize));

                        tableResultConditionDtochild.Add(new JProperty(PAGEINDEX, headLineSearchConditionDto.tableResultConditionDto.pageIndex));
                    }

                    headLineSearchConditionDtochild.Add(new JProperty(TABLERESULTCONDITIONDTO, tableResultConditionDtochild));
                }

                root.Add(new JProperty(HEADLINESEARCHCONDITIONDTO, headLineSearchConditionDtochild));
            }

            // Nothing is added after this point, so key order in the text follows the Add order
            // above.
            return JsonConvert.SerializeObject(root);
        }

        /// <summary>
        /// Returns the same object ParseJson fills, so assigning a different one here changes what
        /// the next parse writes into.
        /// </summary>
        public PagingResult PagingResultDto
        {
            get
            {
                return pagingResultDto;
            }
            set
            {
                pagingResultDto = value;
            }
        }
    }
}
