using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    /// <summary>
    /// Represents the Service Class for the ConfirmOrder App Service
    /// Implements the ConfirmOrder IPDServices interface
    /// </summary>
    public class ConfirmAndUpdate : PDBase
    {
        #region Constants
        // AppServices JSON keys
        private const string SPECIFIEDRATESETTINGDTO = "specifiedRateSettingDto"; //SpecifiedRateSettingDto
        private const string EXPIREDATE = "expireDate"; //ExpireDate
        private const string SETTINGPRICE = "settingPrice"; //SettingPrice
        private const string SYMBOLCODE = "symbolCode"; //SymbolCode
        private const string TRIGGERCONDITION = "triggerCondition"; //TriggerCondition
        private const string SESSIONID = "sessionId"; //SessionId
        private const string OPERATIONNUMBER = "operationNumber"; //OperationNumber
        private const string MAILADDRESS = "mailAddress"; //MailAddress
        private const string SETTINGID = "settingId"; //SettingId
        #endregion Constants

        #region Protected Fields

        //SpecifiedRateSettingDto
        private SpecifiedRateSettingDto specifiedRateSetting;

        //Number of transactions
        private string operationNumber;

        //SpecifiedRateSettingDto2
        private SpecifiedRateSettingDto specifiedRateSettingDto;
        #endregion Protected Fields

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ConfirmAndUpdate() { }

        #endregion Constructor


        #region IPDServices Implementations
        /// <summary>
        ///  SpecifiedRateSettingDto
        /// </summary>
        public SpecifiedRateSettingDto SpecifiedRateSetting
        {
            get { return specifiedRateSetting; }
            set { specifiedRateSetting = value; }
        }

        /// <summary>
        ///  OperationNumber
        /// </summary>
        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        /// <summary>
        ///  specifiedRateSettingDto
        /// </summary>
        public SpecifiedRateSettingDto SpecifiedRateSettingDto
        {
            get { return specifiedRateSettingDto; }
            set { specifiedRateSettingDto = value; }
        }

        /// This function creates the JSON string from the properties and their values of this class
        ///If ignoreNullValue is true, only properties which are not null areconverted to JSON string
        ///otherwise all the properties (even if they are null) are copied
        ///@param [in] : ignoreNullValue ignore null value in properties - true/false
        ///@param [out] : Resulting JSON string
        public override string ToJson(bool ignoreNullValue)
        {
            // The request nests the five alert fields under specifiedRateSettingDto, next to the
            // session id.
            JObject inputData = new JObject();

            //If ignoreNullValue is true, only the properties that are not null are copied to JSON format
            //If ignoreNullValue is false, a JSON format string is created with all the properties even they are null
            if (ignoreNullValue)
            {
                if (this._sessionId != null)
                    inputData.Add(new JProperty(SESSIONID, this._sessionId));  //SessionId
                // HasValue on the struct first turns its null string fields into empty strings,
                // and it always returns true. So in this branch the nested object is always sent,
                // with "" in place of nulls.
                if (specifiedRateSetting.HasValue)
                {
                    JObject inputData1 = new JObject();
                    inputData1.Add(new JProperty(MAILADDRESS, this.specifiedRateSetting.mailAddress));    //MailAddress
                    inputData1.Add(new JProperty(SYMBOLCODE, this.specifiedRateSetting.symbolCode));    //SymbolCode
                    inputData1.Add(new JProperty(TRIGGERCONDITION, this.specifiedRateSetting.triggerCondition));    //TriggerCondition
                    inputData1.Add(new JProperty(SETTINGPRICE, this.specifiedRateSetting.settingPrice));    //SettingPrice
                    inputData1.Add(new JProperty(EXPIREDATE, this.specifiedRateSetting.expireDate));    //ExpireDate
                    inputData.Add(new JProperty(SPECIFIEDRATESETTINGDTO, inputData1));  //specifiedRateSetting
                }
            }
            else
            {
                // In this branch the nested fields are copied as they stand, so a null field is
                // sent as JSON null rather than "".
                inputData.Add(new JProperty(SESSIONID, this._sessionId));  //SessionId

                JObject inputData1 = new JObject();
                inputData1.Add(new JProperty(MAILADDRESS, this.specifiedRateSetting.mailAddress));    //MailAddress
                inputData1.Add(new JProperty(SYMBOLCODE, this.specifiedRateSetting.symbolCode));    //SymbolCode
                inputData1.Add(new JProperty(TRIGGERCONDITION, this.specifiedRateSetting.triggerCondition));    //TriggerCondition
                inputData1.Add(new JProperty(SETTINGPRICE, this.specifiedRateSetting.settingPrice));    //SettingPrice
                inputData1.Add(new JProperty(EXPIREDATE, this.specifiedRateSetting.expireDate));    //ExpireDate
                inputData.Add(new JProperty(SPECIFIEDRATESETTINGDTO, inputData1));  //specifiedRateSetting
            }
            return JsonConvert.SerializeObject(inputData);
        }

        /// This function takes a JSON formatted data and copies the data to the properties of the classes
        /// @param [in] jsonData JSON formatted string
        public override void ParseJson(string jsonData)
        {
            if (jsonData != "" && jsonData != null)
            {
                JObject data = JObject.Parse(jsonData);
                // From the reply, only the operation number and the new setting id are taken.
                operationNumber = (string)data[OPERATIONNUMBER];  //OperationNumber
                JObject Jobject1 = (JObject)data[SPECIFIEDRATESETTINGDTO];
                // The setting id is written into the struct field in place. The alert that was
                // sent in specifiedRateSetting is left unchanged.
                if (Jobject1 != null)
                    specifiedRateSettingDto.settingId = (string)Jobject1[SETTINGID];  //SettingId
            }
        }
        #endregion IPDServices Implementations
    }
}
