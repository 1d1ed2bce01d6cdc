using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    /// <summary> 
    /// Represents the Service Class for the CancelSetting App Service 
    /// Implements the CancelSetting IPDServices interface 
    /// </summary> 
    public class CancelSetting : PDBase
    {
        #region Constants 
        // AppServices JSON keys 
        private const string SESSIONID = "sessionId"; // SessionId 
        /// <summary>
        /// The cancel request identifies the alert only by its settingId, nested under
        /// specifiedRateSettingDto.
        /// </summary>
        private const string OPERATIONNUMBER = "operationNumber"; //OperationNumber 
        private const string SETTINGID = "settingId"; //SettingId 
        private const string SPECIFIEDRATESETTINGDTO = "specifiedRateSettingDto"; //SpecifiedRateSettingDto
        #endregion Constants 

        #region Protected Fields 
        //SpecifiedRateSettingDto
        private SpecifiedRateSettingDto specifiedRateSettingDto;

        //Operation number 
        private string operationNumber;

        // Setting ID 
        private string settingId;

        #endregion Protected Fields 

        #region Constructor 
        /// <summary> 
        /// Constructor 
        /// </summary> 
        public CancelSetting() { }

        #endregion Constructor

        #region IPDServices Implementations 
        /// <summary> 
        ///  SpecifiedRateSettingDto
        /// </summary> 
        public SpecifiedRateSettingDto SpecifiedRateSettingDto
        {
            get { return specifiedRateSettingDto; }
            set { specifiedRateSettingDto = value; }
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
        ///  SettingId 
        /// </summary> 
        public string SettingId
        {
            get { return settingId; }
            set { settingId = value; }
        }

        /// This function creates the JSON string from the properties and their values of this class
        ///If ignoreNullValue is true, only properties which are not null areconverted to JSON string
        ///otherwise all the properties (even if they are null) are copied
        ///@param [in] : ignoreNullValue ignore null value in properties - true/false
        ///@param [out] : Resulting JSON string
        public override string ToJson(bool ignoreNullValue)
        {
            JObject inputData = new JObject();

            if (ignoreNullValue)
            {
                if (this._sessionId != null)
                    inputData.Add(new JProperty(SESSIONID, this._sessionId));  //SessionId
                // HasValue always returns true after turning null strings into "". A null
                // settingId is therefore sent as "" here.
                if (specifiedRateSettingDto.HasValue)
                {
                    JObject inputData1 = new JObject();
                    inputData1.Add(new JProperty(SETTINGID, this.specifiedRateSettingDto.settingId));    //SettingId
                    inputData.Add(new JProperty(SPECIFIEDRATESETTINGDTO, inputData1));  //specifiedRateSetting
                }
            }
            else
            {
                inputData.Add(new JProperty(SESSIONID, this._sessionId));  //SessionId
                JObject inputData1 = new JObject();
                // In this branch a null settingId goes out as JSON null.
                inputData1.Add(new JProperty(SETTINGID, this.specifiedRateSettingDto.settingId));    //SettingId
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
                // Only the operation number is read from the reply.
                this.operationNumber = (string)data[OPERATIONNUMBER];  //OperationNumber
            }
        }

        #endregion IPDServices Implementations 
    }
}
