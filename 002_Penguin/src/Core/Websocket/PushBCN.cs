/*
 * Message object holding only kind, initialized to "BCN" for Json.NET serialization.
 */
using Newtonsoft.Json;


namespace Penguin.Core.Websocket
{
    [JsonObject]
    internal class PushBCN
    {
        public string kind = "BCN";
    }
}
