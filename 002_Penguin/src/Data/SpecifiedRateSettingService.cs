using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    /// <summary>
    /// Represents the Service Class for the SpecifiedRateSetting App Service
    /// Implements the SpecifiedRateSetting IPDServices interface
    /// </summary>
    public class SpecifiedRateSettingService : PDBase
    {
        #region Constants
        // AppServices JSON keys for the SpecifiedRateSetting service
        private const string SPECIFIEDRATESETTINGDROSCNT = "specifiedRateSettingDtosCnt";  // SpecifiedRateSettingDtos object number
        /// <summary>
        /// The count key name differs from the constant name. The key text is what must match the
        /// server.
        /// </summary>
        private const string SPECIFIEDRATESETTINGDTOS = "specifiedRateSettingDtos";  // SpecifiedRateSettingDto
        private const string MAILADDRESS = "mailAddress";  // Mail address for notification
        private const string REGISTDATETIME = "registDateTime";  // Registration date and time
        private const string EXPIREDATE = "expireDate";  // Expiration date
        private const string SETTINGPRICE = "settingPrice";  // Setting price
        private const string SETTINGID = "settingId";  // Setting ID
        private const string SYMBOLCODE = "symbolCode";  // Symbol code
        private const string TRIGGERCONDITION = "triggerCondition";  // Trigger condition
        private const string SESSIONID = "sessionId";  // SessionId
        private const string OPERATIONNUMBER = "operationNumber";  // OperationNumber
        #endregion Constants

        #region Protected Fields
        private string operationNumber;  // Operation number
        private string specifiedRateSettingDtosCnt;  // SpecifiedRateSettingDtos object number
        private List<SpecifiedRateSettingDto> specifiedRateSettingDtos;  // Specified rate setting DTO
        #endregion Protected Fields

        #region Public Fields
        /// <summary>
        /// Operation number
        /// </summary>
        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        /// <summary>
        /// SpecifiedRateSettingDtos object number
        /// </summary>
        public string SpecifiedRateSettingDtosCnt
        {
            get { return specifiedRateSettingDtosCnt; }
            set { specifiedRateSettingDtosCnt = value; }
        }

        /// <summary>
        /// Specified rate setting DTO
        /// </summary>
        public List<SpecifiedRateSettingDto> SpecifiedRateSettingDtos
        {
            get { return specifiedRateSettingDtos; }
            set { specifiedRateSettingDtos = value; }
        }
        #endregion Public Fields

        #region IPDServices Implementations

        /// This function creates the JSON string from the properties and their values of this class
        ///If ignoreNullValue is true, only properties which are not null areconverted to JSON string
        ///otherwise all the properties (even if they are null) are copied
        ///@param [in] : ignoreNullValue ignore null value in properties - true/false
        ///@param [out] : Resulting JSON string
        public override string ToJson(bool ignoreNullValue)
        {
            // This listing request sends only the session id.
            JObject inputData = new JObject();

            //If ignoreNullValue is true, only the properties that are not null are copied to JSON format
            //If ignoreNullValue is false, a JSON format string is created with all the properties even they are null
            if (ignoreNullValue)
            {
                if (this._sessionId != null)
                    inputData.Add(new JProperty(SESSIONID, this._sessionId));  // SessionId
            }
            else
            {
                inputData.Add(new JProperty(SESSIONID, this._sessionId));  // SessionId
            }

            return JsonConvert.SerializeObject(inputData);
        }

        /// This function takes a JSON formatted data and copies the data to the properties of the classes
        /// @param [in] jsonData JSON formatted string
        public override void ParseJson(string jsonData)
        {
            // Null or empty input leaves the previous list and count untouched.
            if (jsonData != "" && jsonData != null)
            {
                JObject data = JObject.Parse(jsonData);

                this.operationNumber = (string)data[OPERATIONNUMBER];  // OperationNumber
                // The count is kept as the server's string and is not checked against the array
                // length.
                this.specifiedRateSettingDtosCnt = (string)data[SPECIFIEDRATESETTINGDROSCNT];  // SpecifiedRateSettingDtos object number
                // Any non-empty reply replaces the earlier list with a fresh one, even before the
                // array is read.
                this.specifiedRateSettingDtos = new System.Collections.Generic.List<SpecifiedRateSettingDto>();

                JArray jASpecifiedRateSettingDtos = data[SPECIFIEDRATESETTINGDTOS] as JArray;
                for (int i0 = 0; jASpecifiedRateSettingDtos != null && i0 < jASpecifiedRateSettingDtos.Count; i0++)
                {
                    // Each alert is a new struct value, and it is copied into the list by Add.
                    // Later changes to the local do not reach the list.
                    SpecifiedRateSettingDto specifiedRateSettingDto = new SpecifiedRateSettingDto();
                    specifiedRateSettingDto.mailAddress = (string)jASpecifiedRateSettingDtos[i0][MAILADDRESS];  // Mail address for notification
                    // registDateTime and settingId come only from the server; ToJson never sends
                    // them.
                    specifiedRateSettingDto.registDateTime = (string)jASpecifiedRateSettingDtos[i0][REGISTDATETIME];  // Registration date and time
                    specifiedRateSettingDto.expireDate = (string)jASpecifiedRateSettingDtos[i0][EXPIREDATE];  // Expiration date
                    specifiedRateSettingDto.settingId = (string)jASpecifiedRateSettingDtos[i0][SETTINGID];  // Setting ID
                    specifiedRateSettingDto.settingPrice = (string)jASpecifiedRateSettingDtos[i0][SETTINGPRICE];  // Setting price
                    specifiedRateSettingDto.symbolCode = (string)jASpecifiedRateSettingDtos[i0][SYMBOLCODE];  // Symbol code
                    specifiedRateSettingDto.triggerCondition = (string)jASpecifiedRateSettingDtos[i0][TRIGGERCONDITION];  // Trigger condition
                    this.SpecifiedRateSettingDtos.Add(specifiedRateSettingDto);
                }
            }
        }
        #endregion IPDServices Implementations
    }
}
