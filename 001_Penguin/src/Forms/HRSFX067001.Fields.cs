namespace Penguin.Forms
{
    public partial class HRSFX067001
    {
        #region Resource keys
        // Keys of the texts of this window in the HRSFX067000, OrderToolTip and OrderMessages
        // resources; each key's value is its own name. The two lot unit formats are those of the
        // standard quick order.
        private readonly string _strACO = "ACO";
        private readonly string _strASOV = "ASOV";
        private readonly string _strASP = "ASP";
        private readonly string _strCB = "CB";
        private readonly string _strCBCTB = "CBCTB";
        private readonly string _strEDCFOAO = "EDCFOAO";
        private readonly string _strMNPJM = "MNPJM";
        private readonly string _strMNPJMP = "MNPJMP";
        private readonly string _strMRPPJM = "MRPPJM";
        private readonly string _strNM = "NM";
        private readonly string _strNOLS = "NOLS";
        private readonly string _strNORS = "NORS";
        private readonly string _strNOSO = "NOSO";
        private readonly string _strNOW = "NOW";
        private readonly string _strOB = "OB";
        private readonly string _strODRTAY = "ODRTAY";
        private readonly string _strOPL = "OPL";
        private readonly string _strOTA = "OTA";
        private readonly string _strOTH = "OTH";
        private readonly string _strSTOPD = "STOPD";
        private readonly string _strSTOPOL = "STOPOL";
        private readonly string _strSTOPOLP = "STOPOLP";
        private readonly string _strSTOPSPL = "STOPSPL";
        private readonly string _strSTOPTL = "STOPTL";
        private readonly string _strSTOPTR = "STOPTR";
        private readonly string _strSTOPTRP = "STOPTRP";
        private readonly string _strYOW = "YOW";
        private readonly string _strYRMOCTB = "YRMOCTB";
        private readonly string _strCLU = js.bta(166486);
        private readonly string _strJLU = js.bta(166450);
        #endregion
    }
}
