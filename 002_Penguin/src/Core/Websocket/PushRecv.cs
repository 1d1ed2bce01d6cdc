/*
 * Json.NET binding targets for received messages. PushRecv holds the top-level fields, with nested
 * OrderDetailDtos and PositionSettlementDto arrays under ord and pos. Every scalar field is a
 * string, so numbers arrive as text for callers to convert. Keys absent from the JSON leave their
 * fields null.
 */
using Newtonsoft.Json;

namespace Penguin.Core.Websocket
{
    [JsonObject]
    public class PushRecv
    {
        public string kind;
        public string message;
        public string code;
        public string result;
        public string r;
        public string type;
        public string status;
        public string[] target;
        public string[] targetSub;
        public string[] targetSub2;
        public string[] targetSub3;
        public string[] targetSub4;
        public string[] targetSub5;
        public string[] targetSub6;
        public string[] targetSub7;
        public string[] targetSub8;
        public string[] targetSub9;
        public string registrationDateTime;
        public string cf;
        /// <summary>
        /// Stays null when the message has no ord key. An empty JSON array gives a zero-length
        /// array instead.
        /// </summary>
        public OrderDetailDtos[] ord;
        public PositionSettlementDto[] pos;
        public string t;
        public string vid;
        public string nid;
        public string ud;
        public string ad;
        public string hl;
        public string def;
    }

    [JsonObject]
    public class OrderDetailDtos
    {
        public string id;
        public string v;
        public string ids;
        public string od;
        public string ed;
        public string s;
        public string q;
        public string t;
        public string p;
        public string dv;
        public string tr;
        public string bs;
        public string oc;
        public string os;
        public string sl;
        public string ps;
        public string ety;
        public string eda;
        public string eti;
        public string a;
        public string ac;
        public string ad;
        public string asc;
        public string ar;
        public string ep;
        public string eq;
        public string pid;
        public string cd;
        public string st;
        public string cs;
        public string cop;
        public string co;
        public string ca;
        /// <summary>
        /// "as" is a C# keyword, so the field is named as_ and JsonProperty binds it to the JSON
        /// key "as".
        /// </summary>
        [JsonProperty("as")]
        public string as_;
        public string ri;
        public string red;
    }

    [JsonObject]
    public class PositionSettlementDto
    {
        public string id;
        public string v;
        public string s;
        public string bs;
        public string oid;
        public string ed;
        public string q;
        public string epq;
        public string ep;
        public string op;
        public string pls;
    }
}
