/*
 * Builds the JSON request for an economic calendar lookup and turns the response into a list of
 * calendar entries. EconomicCalendarService, a PDBase, sends sessionId, companyCode, channel,
 * locale and economicCalendarType, plus a nested economicCalendarConditionDto holding the search
 * conditions. Its ParseJson reads operationNumber and rebuilds economicCalendarDtos from the
 * response array. Both structs are value types: the condition dto is never null, a default one has
 * all four fields null, and each parsed entry is copied into the list. Each struct's HasValue
 * inspects its public fields through reflection.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Penguin.Data;
using System;
using System.Collections.Generic;

namespace Penguin.Core.Data
{
    /// <summary>
    /// 経済指標照会リクエストを表す。
    /// </summary>
    public class EconomicCalendarService : PDBase
    {

        /// <summary>
        /// As a struct field this always holds a value; one never set has all four fields null.
        /// </summary>
        protected EconomicCalendarConditionDto economicCalendarConditionDto;

        /// <summary>
        /// Set only by ParseJson from the response; ToJson does not send it.
        /// </summary>
        protected String operationNumber;

        private string channel;

        private string locale;

        private string companyCode;

        private string economicCalendarType;


        /// <summary>
        /// Filled only by ParseJson and never sent by ToJson; each parse replaces it with a new
        /// list.
        /// </summary>
        private List<EconomicCalendarDto> economicCalendarDtos;

        public String OperationNumber
        {
            get { return this.operationNumber; }
            set { this.operationNumber = value; }
        }

        public EconomicCalendarConditionDto EconomicCalendarConditionDto
        {
            get { return this.economicCalendarConditionDto; }
            set { this.economicCalendarConditionDto = value; }
        }
        
        public string Channel
        {
            get
            {
                return this.channel;
            }

            set
            {
                this.channel = value;
            }
        }

        public string Locale
        {
            get
            {
                return this.locale;
            }

            set
            {
                this.locale = value;
            }
        }

        public string CompanyCode
        {
            get
            {
                return this.companyCode;
            }

            set
            {
                this.companyCode = value;
            }
        }

        public string EconomicCalendarType
        {
            get
            {
                return this.economicCalendarType;
            }

            set
            {
                this.economicCalendarType = value;
            }
        }

        public List<EconomicCalendarDto> EconomicCalendarDtos
        {
            get
            {
                return this.economicCalendarDtos;
            }

            set
            {
                this.economicCalendarDtos = value;
            }
        }

        public override String ToJson(bool ignoreNullValue)
        {
            JObject json = new JObject();
            // In this branch each top-level key appears only when its value is non-null, so a null
            // session key is left out rather than written as null.
            if (ignoreNullValue)
            {

                if (this._sessionId != null)
                {
                    json.Add(new JProperty("sessionId", this._sessionId));
                }

                if (this.companyCode != null)
                {
                    json.Add(new JProperty("companyCode", this.companyCode));
                }

                if (this.channel != null)
                {
                    json.Add(new JProperty("channel", this.channel));
                }

                if (this.locale != null)
                {
                    json.Add(new JProperty("locale", this.locale));
                }

                if (this.economicCalendarType != null)
                {
                    json.Add(new JProperty("economicCalendarType", this.economicCalendarType));
                }

                // HasValue decides whether the nested object is written at all; inside it, each of
                // the four conditions is again added only when non-null.
                if (this.economicCalendarConditionDto.HasValue)
                {
                    JObject _economicCalendarConditionDtoJson = new JObject();


                    if (this.economicCalendarConditionDto.announceDate != null)
                    {
                        _economicCalendarConditionDtoJson.Add(new JProperty("announceDate", this.economicCalendarConditionDto.announceDate));
                    }

                    if (this.economicCalendarConditionDto.giCurrencyCode != null)
                    {
                        _economicCalendarConditionDtoJson.Add(new JProperty("giCurrencyCode", this.economicCalendarConditionDto.giCurrencyCode));
                    }

                    if (this.economicCalendarConditionDto.importance != null)
                    {
                        _economicCalendarConditionDtoJson.Add(new JProperty("importance", this.economicCalendarConditionDto.importance));
                    }

                    if (this.economicCalendarConditionDto.resultAnnounce != null)
                    {
                        _economicCalendarConditionDtoJson.Add(new JProperty("resultAnnounce", this.economicCalendarConditionDto.resultAnnounce));
                    }


                    json.Add(new JProperty("economicCalendarConditionDto", _economicCalendarConditionDtoJson));
                }

            }
            else

            {
                // This branch writes every key, with nulls as JSON null.
                JObject _economicCalendarConditionDtoJson = new JObject();
                json.Add(new JProperty("sessionId", this._sessionId));
                json.Add(new JProperty("companyCode", this.companyCode));
                json.Add(new JProperty("channel", this.channel));
                json.Add(new JProperty("locale", this.locale));
                json.Add(new JProperty("economicCalendarType", this.economicCalendarType));
                // With a default condition struct the nested object still gets all four keys, each
                // null.
                _economicCalendarConditionDtoJson.Add(new JProperty("announceDate", this.economicCalendarConditionDto.announceDate));
                _economicCalendarConditionDtoJson.Add(new JProperty("giCurrencyCode", this.economicCalendarConditionDto.giCurrencyCode));
                _economicCalendarConditionDtoJson.Add(new JProperty("importance", this.economicCalendarConditionDto.importance));
                _economicCalendarConditionDtoJson.Add(new JProperty("resultAnnounce", this.economicCalendarConditionDto.resultAnnounce));
                json.Add(new JProperty("economicCalendarConditionDto", _economicCalendarConditionDtoJson));
            }

            return JsonConvert.SerializeObject(json);
        }

        public override void ParseJson(String jsonData)
        {
            // For null or empty input operationNumber and economicCalendarDtos keep their earlier
            // values.
            if (jsonData != null & jsonData != "")
            {
                JObject json = JObject.Parse(jsonData);
                this.operationNumber = (String)json["operationNumber"];

                // The response must carry economicCalendarDtos as an array. A missing key makes
                // the cast yield null, and reading Count then throws after the list has already
                // been replaced with an empty one.
                JArray jsonArray = (JArray)json["economicCalendarDtos"];
                this.economicCalendarDtos = new List<EconomicCalendarDto>();
                for (int index = 0; index < jsonArray.Count; index++)
                {
                    // Starting from default for each item means a key missing from that item
                    // leaves its field null, instead of carrying over a value from the previous
                    // item.
                    EconomicCalendarDto _economicCalendarDto = default(EconomicCalendarDto);
                    _economicCalendarDto.announceDate = (String)jsonArray[index]["announceDate"];
                    _economicCalendarDto.announceTime = (String)jsonArray[index]["announceTime"];
                    _economicCalendarDto.giCurrencyCode = (String)jsonArray[index]["giCurrencyCode"];
                    _economicCalendarDto.indicatorName = (String)jsonArray[index]["indicatorName"];
                    _economicCalendarDto.estimateValue = (String)jsonArray[index]["estimateValue"];
                    _economicCalendarDto.resultValue = (String)jsonArray[index]["resultValue"];
                    _economicCalendarDto.lastValue = (String)jsonArray[index]["lastValue"];
                    _economicCalendarDto.importance = (String)jsonArray[index]["importance"];
                    _economicCalendarDto.importanceName = (String)jsonArray[index]["importanceName"];

                    // Add stores a copy of the struct, so later changes to the local variable
                    // would not reach the list.
                    this.economicCalendarDtos.Add(_economicCalendarDto);
                    
                }
                
            }
        }
    }

    /// <summary>
	/// 経済指標検索条件Dto
	/// </summary>
	public struct EconomicCalendarConditionDto
    {

        /// <summary>
        /// 経済指標通知年月日
        /// </summary>
        public string announceDate;

        /// <summary>
        /// GI通貨ペア
        /// </summary>
        public string giCurrencyCode;

        /// <summary>
        /// 重要度
        /// </summary>
        public string importance;

        /// <summary>
        /// 結果通知可否
        /// </summary>
        public string resultAnnounce;

        /// <summary>
        /// Dtoが値を保持しているか
        /// </summary>
        public bool HasValue
        {
            // Reflection visits the four public string fields; HasValue itself is a property, not
            // a field, so it is not among them.
            get
            {
                //自身のフィールドを取得
                System.Reflection.FieldInfo[] fields = this.GetType().
                    GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);

                //1つでも値を保持していれば、propertyは値を持っていることになる（Json生成条件）
                foreach (System.Reflection.FieldInfo @field in fields)
                {
                    // The first non-null field returns true at once.
                    if (@field.GetValue(this) != null)
                    {
                        return true;
                    }
                }

                return true;
            }
        }
    }

    /// <summary>
    /// One calendar entry from the response array, filled field by field in ParseJson.
    /// </summary>
    public struct EconomicCalendarDto
    {

        /// <summary>
        /// 経済指標通知年月日
        /// </summary>
        public string announceDate;

        /// <summary>
        /// 経済指標通知時刻
        /// </summary>
        public string announceTime;

        /// <summary>
        /// GI通貨ペア
        /// </summary>
        public string giCurrencyCode;

        /// <summary>
        /// 経済指標名
        /// </summary>
        public string indicatorName;

        /// <summary>
        /// 事前予測値
        /// </summary>
        public string estimateValue;

        /// <summary>
        /// 結果実績値
        /// </summary>
        public string resultValue;

        /// <summary>
        /// 前回値
        /// </summary>
        public string lastValue;

        /// <summary>
        /// 重要度
        /// </summary>
        public string importance;

        /// <summary>
        /// 重要度名
        /// </summary>
        public string importanceName;


        /// <summary>
        /// Dtoが値を保持しているか
        /// </summary>
        public bool HasValue
        {
            // True only when all nine public string fields are non-null. A default entry, or one
            // parsed from an item that lacks any key such as resultValue, gives false.
            get {
                //自身のフィールドを取得
                System.Reflection.FieldInfo[] fields = this.GetType().
                    GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);



                //全てのフィールドが値を保持していればtrueを返す
                foreach (System.Reflection.FieldInfo @field in fields)
                {
                    // The first null field ends the scan with false.
                    if (@field.GetValue(this) == null)
                    {
                        return false;
                    }
                }

                return true;
            }
        }
    }




}
