namespace Penguin.AppCode.Data.Setting
{
    /// <summary>
    /// Singleton holding the paths, after Apiinfo.ApiURL, of the account and P/L requests that
    /// AccountInfoWorker repeats in the background. The server answers them with "success".
    /// </summary>
    public class CommunicationInfo
    {
        private static CommunicationInfo m_CommunicationInfo;

        public string ValueInfoTradingServerUrl
        {
            get { return "info/AccountReferenceService"; }
        }

        public string ValueInfoProfitLossQueryURL
        {
            get { return "info/GetProfitLossPeriodSummary"; }
        }

        public static CommunicationInfo Instance()
        {
            if (m_CommunicationInfo == null)
            {
                m_CommunicationInfo = new CommunicationInfo();
            }
            return m_CommunicationInfo;
        }
    }
}
