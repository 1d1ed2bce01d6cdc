/*
 * Message object whose kind defaults to "ARQ". When Json.NET serializes it, authKey, sessionId and
 * seq are left out while null, since null is their declared default.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace Penguin.Core.Websocket
{
    [JsonObject]
    internal class PushARQ
    {
        public string kind = "ARQ"; 
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue(null)]
        public string authKey;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue(null)]
        public string sessionId;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore), DefaultValue(null)]
        public long? seq;
    }
}
