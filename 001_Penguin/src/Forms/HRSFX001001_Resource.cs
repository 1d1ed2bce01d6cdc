using Penguin.Core.HTTP;

namespace Penguin.Forms
{
    /// <summary>
    /// Texts, keys and fixed values of the login progress window (HRSFX001001) and the login request
    /// (HRSFX001000): the resource keys of its labels (HRSFX001000 language resource), the request
    /// values of the login and push session, the file of the error message kept for the next start,
    /// the query keys of the in-house (agency) login, and the layout loaded when no layout is saved.
    /// </summary>
    public static class HRSFX001001_Resource
    {
        #region Resource keys
        public const string LOADING = "LOADING";
        public const string LOADING1 = "LOADING1";
        public const string GETTINGMASTER = "GETTINGMASTER";
        public const string GETTINGMASTER1 = "GETTINGMASTER1";
        public const string COMPLETED = "COMPLETED";
        public const string COMPLETED1 = "COMPLETED1";
        public const string CONNECT = "CONNECT";
        public const string CONNECT1 = "CONNECT1";
        public const string Screen1 = "Screen1";
        public const string WindowFxName = "WindowFxName";
        public const string HTMLMarket = "HTMLMarket";
        public const string HTMLMarketChart = "HTMLMarketChart";
        public const string HTMLProductList = "HTMLProductList";
        public const string _0_String = "_0_String";
        #endregion

        #region Progress texts
        public const string GETTINGMASTER_FORMAT = "{0} {1}";
        public const string ZERO = "0%";
        public const string masterData = "Market data";
        public const string masterData1 = "Business days";
        public const string masterData2 = "Push server";
        public const string masterData3 = "Account";
        public const string masterData4 = "Orders";
        public const string masterData5 = "Positions";
        public const string masterData6 = "Margin";
        public const string masterData7 = "Notices";
        public const string masterData8 = masterData;
        public const string masterData9 = masterData1;
        public const string masterData10 = masterData2;
        public const string masterData11 = masterData3;
        public const string masterData12 = masterData4;
        public const string masterData13 = masterData5;
        public const string masterData14 = masterData6;
        public const string masterData15 = masterData7;
        #endregion

        #region Requests
        public const string SUCCESS_CODE = HTTPRESULT.SUCCESS_CODE;
        public const string COMPANY_ID = "SE";
        public const string CHANNEL = "0";
        public const string LOCALE = "ja_JP";
        public const string PUSHCONNECT_COMPANY_ID = COMPANY_ID;
        public const string PUSHCONNECT_CHANNEL = CHANNEL;
        public const string AppliVer = "10";
        public const string VERSION = AppliVer;
        public const string LASTNUMBER = "";
        public const string TOSTRING = "00";
        public const string PLUS = "+";
        public const string SEQUENCE = "1";
        public const string MetaMax = "10";
        public const string CHARTTYPE_OHLC = "1";
        /// <summary>
        /// The value of a price not yet known; the OHLC and price lists compare it as a number.
        /// </summary>
        public const string PDNULL = "0";
        public const string ASKLOWPRICE_ZERO = "0";
        /// <summary>
        /// The agreement's deadline flags: 3 agreed (trade screen), 2 may agree later.
        /// </summary>
        public const string THREE = "3";
        public const string TWO = "2";
        #endregion

        #region Files, start-up
        public const string HRSFX_STRING = "\\";
        public const string PATH = "\\mess";
        public const string PATH1 = "\\mess";
        public const string REGEX_CHECKHTML5 = "<[^>]*>";
        public const string SPACE = " ";
        public const string CurrentCulture = "ja-JP";
        public const string flagLogin = "0";
        public const string flagLogin1 = "1";
        /// <summary>
        /// Query keys of the in-house login (mode, id, time) and the mode value of the agency login.
        /// </summary>
        public const string key = "mode";
        public const string key1 = "id";
        public const string key2 = "time";
        public const string HRSFX_AGENCY = "agency";
        #endregion

        #region Designer
        public const string FormName = "HRSFX001001";
        public const string FormText = "";
        public const string Panel1Name = "panel1";
        public const string Label1Name = "label1";
        public const string Label2Name = "label2";
        public const string Label3Name = "label3";
        public const string ProgressBar1Name = "progressBar1";
        public const string PictureBox1Name = "pictureBox1";
        #endregion

        #region Default layout
        /// <summary>
        /// The layout loaded when none is saved (Workspace.Load): the window at 1280x800 and one
        /// workspace, named after the WindowFxName text, with every window closed.
        /// </summary>
        public const string workspaceTrade = "fontSize=2;toolTip=true;toolBar=true;windowState=0;locationX=0;locationY=0;sizeWidth=1280;sizeHeight=800!WindowFxName,0,0,0,0,400,300,0,True,0,False,0,-1,False,400,300!WindowFxName,0,0,0,0,400,300,0,True,0,False,0,-1,False,400,300!WindowFxName,0,0,0,0,400,300,0,True,0,False,0,-1,False,400,300!WindowFxName,0,0,0,0,400,300,0,True,0,False,0,-1,False,400,300!WindowFxName,0,0,0,0,400,300,0,True,0,False,0,-1,False,400,300!WindowFxName,0,0,0,0,400,300,0,True,0,False,0,-1,False,400,300!WindowFxName,0,0,0,0,400,300,0,True,0,False,0,-1,False,400,300!WindowFxName,0,0,0,0,400,300,0,True,0,False,0,-1,False,400,300!WindowFxName,0,0,0,0,400,300,0,True,0,False,0,-1,False,400,300!!!";
        public const string workspaceGE1001 = workspaceTrade;
        public const string workspaceTradeAgency = workspaceTrade;
        #endregion
    }
}
