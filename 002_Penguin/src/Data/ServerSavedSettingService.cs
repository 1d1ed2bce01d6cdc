using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Penguin.Data
{
    /// <summary>
    /// Represents the Service Class for the ServerSaveSetting App Service
    /// Implements the ServerSaveSetting IPDServices interface
    /// </summary>
    public class ServerSavedSettingService : PDBase
    {
        #region Constants
        // AppServices JSON keys for the ServerSavedSetting service
        private const string SESSIONID = "sessionId";  // SessionId
        /// <summary>
        /// Only the operation number and the four DTO keys below are read; the session id key is
        /// used for the request alone.
        /// </summary>
        private const string OPERATIONNUMBER = "operationNumber";  // OperationNumber
        private const string SERVERSAVEDSETTINGDTO = "serverSavedSettingDto";  // ServerSavedSettingDto
        private const string SERVERSAVEDSETTINGFLG = "serverSavedSettingFlg";  // Server setting flag
        private const string STRADDLE = "straddle";  // Straddle flag
        private const string CLOSESEQ = "closeSeq";  // Settlement order setting
        private const string CLOSEOPTION = "closeOption";  // Settlement option setting       
        #endregion Constants

        #region Protected Fields
        private string operationNumber;  // Operation number
        private string serverSavedSetting;  // Server setting flag
        private string straddle;  // Straddle flag
        private string closeSeq;  // Settlement order setting
        private string closeOption;  // Settlement option setting
        /// <summary>
        /// This is a struct, so the ParseJson writes below change this field in place. No
        /// allocation is needed before parsing.
        /// </summary>
        private ServerSavedSettingDto serverSavedSettingDto;
        #endregion Protected Fields

        #region Public Fields 

        /// <summary>
        /// Server saved setting DTO
        /// </summary>
        public ServerSavedSettingDto ServerSavedSettingDto
        {
            get { return serverSavedSettingDto; }
            set { serverSavedSettingDto = value; }
        }

        /// <summary>
        /// Operation number
        /// </summary>
        protected string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; }
        }

        /// <summary>
        /// Server setting flag
        /// </summary>
        protected string ServerSavedSetting
        {
            get { return serverSavedSetting; }
            set { serverSavedSetting = value; }
        }

        /// <summary>
        /// Straddle flag
        /// </summary>
        protected string Straddle
        {
            get { return straddle; }
            set { straddle = value; }
        }

        /// <summary>
        /// Settlement order setting
        /// </summary>
        protected string CloseSeq
        {
            get { return closeSeq; }
            set { closeSeq = value; }
        }

        /// <summary>
        /// Settlement option setting
        /// </summary>
        protected string CloseOption
        {
            get { return closeOption; }
            set { closeOption = value; }
        }

        #endregion Public Fields

        #region IPDServices Implementations

        ///   <summary>
        ///   Write the setting value of the property of the class to the JSON string and return
        ///   The value of the property of the class is obtained
        /// @param[in] : ignoreNullValue set value.
        ///  When true, set only non - empty property.
        ///  If false, set always even if null
        /// @param[out] : Data conversion processing result,
        ///  A returns JSON string of PDS
        ///  </ summary>
        public override string ToJson(bool ignoreNullValue)
        {
            // The request body is the session id alone. Server-side settings are fetched, not
            // sent.
            JObject inputData = new JObject();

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

        /// <summary>
        /// This function takes a JSON formatted data and copies the data to the properties
        /// of this class
        /// </summary>
        /// <param name="jsonData">JSON formatted string</param>
        public override void ParseJson(string jsonData)
        {
            // Null or empty input is ignored, and all fields keep their earlier values.
            if (jsonData != "" && jsonData != null)
            {

                JObject data = JObject.Parse(jsonData);
                JObject Jobject1 = (JObject)data[SERVERSAVEDSETTINGDTO];

                // The operation number is read whether or not the DTO object is present.
                this.operationNumber = (string)data[OPERATIONNUMBER];  // OperationNumber

                // Without a settings object in the reply, the DTO keeps its previous values. Keys
                // missing inside the object become null.
                if (Jobject1 != null)
                {
                    serverSavedSettingDto.serverSavedSettingFlg = (string)Jobject1[SERVERSAVEDSETTINGFLG];
                    serverSavedSettingDto.straddle = (string)Jobject1[STRADDLE];
                    serverSavedSettingDto.closeSeq = (string)Jobject1[CLOSESEQ];
                    serverSavedSettingDto.closeOption = (string)Jobject1[CLOSEOPTION];
                }
            }

        }

        #endregion IPDServices Implementations
    }
}
