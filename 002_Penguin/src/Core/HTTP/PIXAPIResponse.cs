/*
 * Holds the outcome of one API call: result code, message, transport status, the reply's remaining
 * JSON and the HTTP status. The two-argument constructor with "json" parses the body, lifts
 * "result" and "message" into sCode and sMessage, and re-serializes the other properties into
 * sRespJson; any other type string leaves all fields null. The empty constructor serves error
 * results that the caller fills in field by field.
 */
namespace Penguin.Core.HTTP {
    using System;
    using System.Net;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class PIXAPIResponse {
        #region Public Fields

        public const string TYPE_XML = "xml";
        public const string TYPE_JSON = "json";

        #endregion Public Fields

        #region Protected Fields

        protected string _result;
        protected string _message;
        protected string _status;
        protected string _jsonResult; // if json response, it will put the response result in this property
        protected string _rawResponse;

        private HttpStatusCode _responseCode;

        #endregion Protected Fields

        #region Private Fields

        private const string fn_JSON_RESULT = "result";
        private const string fn_JSON_MESSAGE = "message";

        #endregion Private Fields

        #region Public Constructors

        public PIXAPIResponse() {
        }

        /// <summary>
        /// For {"result":"AUTH_SUCCESS","message":"ok","data":1} this gives sCode "AUTH_SUCCESS",
        /// sMessage "ok" and sRespJson {"data":1}. Both properties must exist, because Property
        /// returns null for a missing one and Remove then throws.
        /// </summary>
        public PIXAPIResponse(string responseString, string requestType) {
            if (requestType.Equals(PIXAPIResponse.TYPE_JSON)) {
                _rawResponse = responseString;
                JObject objects = JObject.Parse(responseString);
                _result = (string)objects["result"];
                _message = (string)objects["message"];
                JToken tokenObject1 = objects.Property("result");
                tokenObject1.Remove();
                JToken tokenObject = objects.Property("message");
                tokenObject.Remove();
                _jsonResult = JsonConvert.SerializeObject(objects);
            }  
        }

        #endregion Public Constructors

        #region Public Properties

        public string sCode {
            get {
                return this._result;
            }

            set {
                this._result = value;
            }
        }

        public string sMessage {
            get {
                return this._message;
            }

            set {
                this._message = value;
            }
        }

        public string sStatus {
            get {
                return this._status;
            }

            set {
                this._status = value;
            }
        }

        public string sRespJson {
            get {
                return this._jsonResult;
            }

            set {
                this._jsonResult = value;
            }
        }

        #endregion Public Properties

        #region Public Methods

        public object GetType() {
            return null;
        }

        /// <summary>
        /// Returns the raw reply body, or null for an instance built with the empty constructor.
        /// </summary>
        public override string ToString() {
            return this._rawResponse;
        }

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Stays 0 unless the caller sets it; WebMethod sets it only when a reply was read.
        /// </summary>
        public HttpStatusCode lResponseCode {
            get {
                return this._responseCode;
            }

            set {
                this._responseCode = value;
            }
        }

        #endregion Public Properties
    }
}
