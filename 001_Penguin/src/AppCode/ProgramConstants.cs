/*
 * Holds the program's fixed values: product and web page strings, version-like strings, and many
 * path strings that js.bta produces when the type is initialised. Three values come from
 * configuration. TradingServer reads and normalises the app setting, TradingServerUrl stores the
 * result, and PushServerUrl and PushWebSocketUrl are built from that. Static readonly fields are
 * initialised in the order they are declared, so the fields that read TradingServerUrl must stay
 * below it. Const fields are copied into calling code when it is compiled, while static readonly
 * fields are read at run time.
 */
using System;

namespace Penguin.AppCode
{
    public sealed class ProgramConstants
    {
        public readonly static string bei = js.bta(284183);
        // The trading server's base URL comes from the setting TradingServer of the program's configuration
        // file (App.config); the push base is the same server and the WebSocket URL is ws:// on its host.
        public readonly static string TradingServerUrl = TradingServer();
        /// <summary>
        /// This works only because TradingServerUrl is declared above it; if the order were
        /// swapped, this would read null during initialisation.
        /// </summary>
        public readonly static string PushServerUrl = TradingServerUrl;
        /// <summary>
        /// As consts, these values are built into any assembly that uses them, so a change reaches
        /// those assemblies only after they are recompiled.
        /// </summary>
        public const string ProductName = "サンプル証券アクティブFX";
        public const string ProductSiteUrl = "https://active-fx.broker.example/";
        public const string ProductNameWin = "サンプル証券アクティブFX Win";
        public const bool beo = false;
        public const string bep = "https://active-fx.broker.example/richwin2/activefx/autoupdater.xml";
        public const string beq = "Version: 2013/07/09 18:00:00";
        public readonly static string PushWebSocketUrl = "ws://" + new Uri(TradingServerUrl).Authority + "/" + js.bta(284026);
        public const string MarketInfoUrl = "https://info.marketinfo.example/apl/marketnavi/info-sec01.jsp";
        public const string ServiceInfoUrl = "https://fxinfo.example/category/infolink/service.html";
        public const string HelpUrl = "https://fxinfo.example/category/infolink/help.html";
        public const string ManualUrl = "https://fxinfo.example/category/infolink/manual.html";
        public const string FaqUrl = "https://www.broker.example/faq/";
        
        public const string bex = "REPLACE_WITH_BASE64_KEY";

        /// <summary>
        /// Each js.bta call runs once, during type initialisation; if any of them throws, every
        /// member of this class becomes unusable.
        /// </summary>
        public readonly static string bew = js.bta(283961);
        public readonly static string bey = js.bta(283905);
        public readonly static string BusinessDayServicePath = js.bta(284136);
        public readonly static string bfa = js.bta(284110);
        public readonly static string bfb = js.bta(284051);
        
        public const int bgm = 4;
        public const string bgo = "1.4.0";
        public const string bgp = "37";
        public const string bgq = "0147100036";
        public const string bgr = "4";
        public const string bgs = "1";
        public const string bgt = "0";
        public readonly static string bfc = js.bta(283767);
        public readonly static string bfd = js.bta(283754);
        public readonly static string bfe = js.bta(283723);
        public readonly static string bff = js.bta(283678);
        public readonly static string bfg = js.bta(283881);
        public readonly static string bfh = js.bta(283855);
        public readonly static string bfi = js.bta(283792);
        public readonly static string bfj = js.bta(281442);
        public readonly static string GetBondTransferPath = js.bta(281420);
        public readonly static string bfl = js.bta(281364);
        public readonly static string ConfirmBondTransferPath = js.bta(281596);
        public readonly static string bfn = js.bta(281540);
        public readonly static string bfo = js.bta(281495);
        public readonly static string bfp = js.bta(281211);
        public readonly static string bfq = js.bta(281164);
        public readonly static string bfr = js.bta(281112);
        public readonly static string bfs = js.bta(281316);
        public readonly static string bft = js.bta(281293);
        public readonly static string bfu = js.bta(281220);
        public readonly static string PushLogoutPath = js.bta(282216);
        public readonly static string bfv = js.bta(280929);
        public readonly static string bfw = js.bta(280885);
        public readonly static string bfx = js.bta(280834);
        public readonly static string bfy = js.bta(281068);
        public readonly static string NewsSearchRequireVendorIdServicePath = js.bta(281033);
        public readonly static string bga = js.bta(280982);
        public readonly static string SecuritiesLiquidationLogServicePath = js.bta(280694);
        public readonly static string bgc = js.bta(280641);
        public readonly static string bgd = js.bta(280620);
        public readonly static string bge = js.bta(280820);
        public readonly static string bgf = js.bta(280793);
        public readonly static string bgg = js.bta(280766);
        public readonly static string bgh = js.bta(282480);
        public readonly static string bgi = js.bta(282437);
        public readonly static string bgj = js.bta(282411);
        public readonly static string OrderSearchDetailServicePath = js.bta(282381);
        public readonly static string bgl = js.bta(282560);
        public readonly static string bgn = js.bta(282538);
        public readonly static string bgv = js.bta(279271);
        public readonly static string PushConnectPath = js.bta(279257);
        public readonly static string bgx = js.bta(279237);
        public const string ToolRedirectUrl = "https://www.broker.example/fx_otc/tool_redirect/";
        public readonly static string bgz = js.bta(279221);
        public readonly static string bha = js.bta(279193);
        public readonly static string bhb = js.bta(278909);
        /// <summary>
        /// Four groups are separated by ';', and each group's names are separated by ','. The first
        /// three groups are identical four-name lists, and the last holds a single name.
        /// </summary>
        public const string NewsSourceCombos = "全配信元,SyleNex24,Klug,Dow Jones;全配信元,SyleNex24,Klug,Dow Jones;全配信元,SyleNex24,Klug,Dow Jones;SyleNex24";
        /// <summary>
        /// Pairs of number,name are separated by ';'. Two numbers map to the same name, so looking
        /// up a number by its name has no single answer.
        /// </summary>
        public const string NewsVendors = "1,Klug;6,SyleNex24;7,SyleNex24;8,Dow Jones";
        public readonly static string MaintenanceCheckPath = js.bta(278839);
        public readonly static string bhf = js.bta(279024);
        public readonly static string bhg = js.bta(279016);
        public readonly static string bhh = js.bta(278988);
        public readonly static string bhi = js.bta(278941);
        public readonly static string bhj = js.bta(278629);
        public readonly static string bhk = js.bta(278602);
        public readonly static string bhl = js.bta(278553);
        public readonly static string bhm = js.bta(278753);
        public readonly static string bhn = js.bta(278733);
        public const string DemoUrl = "https://www.broker.example/fx_otc/demo/index.html";
        public const string AccountSupportUrl = "https://www.broker.example/support/account/kojin/?acc=5";
        public readonly static string bhq = js.bta(278682);
        public readonly static string PositionLockServicePath = js.bta(280464);
        public readonly static string bhs = js.bta(280182);
        public readonly static string bht = js.bta(280127);
        public readonly static string bhu = js.bta(280311);
        public readonly static string bhv = js.bta(280248);
        public readonly static string bhw = js.bta(279900);
        public readonly static string bhx = js.bta(279869);
        public readonly static string bhy = js.bta(293701);
        public readonly static string bhz = js.bta(293664);
        public readonly static string bia = js.bta(293261);
        public readonly static string bib = js.bta(292955);
        public readonly static string bic = js.bta(292884);
        public readonly static string bid = js.bta(293118);
        public readonly static string bie = js.bta(293067);

        /// <summary>
        /// AppSettings returns null for a missing key, and IsNullOrEmpty also catches an empty
        /// value; in both cases the local fallback is used. A trailing '/' is added if it is
        /// missing, so "…:5080" and "…:5080/" give the same result, and paths can be appended
        /// directly.
        /// </summary>
        private static string TradingServer()
        {
            string url = System.Configuration.ConfigurationManager.AppSettings["TradingServer"];
            if (string.IsNullOrEmpty(url))
            {
                url = "http://127.0.0.1:5080/";
            }
            return url.EndsWith("/") ? url : url + "/";
        }
    }
}
