/*
 * Holds the kind, message and code strings of an error payload. Parse reads them from JSON text
 * into a new value and leaves all three null when the text is null or empty.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Penguin.Core.Websocket;

namespace Penguin.Data
{
    public struct ErrorNotification
    {
        public string kind;

        public string message;

        public string code;

        public ErrorNotification Parse(string jsonData)
        {
            ErrorNotification result = default(ErrorNotification);
            bool flag = jsonData != "" && jsonData != null;
            if (flag)
            {
                JObject jobject = JObject.Parse(jsonData);
                result.kind = (string)jobject["kind"];
                result.message = (string)jobject["message"];
                result.code = (string)jobject["code"];
            }
            return result;
        }
    }
}
