namespace Penguin.AppCode
{
    /// <summary>
    /// Addresses of the mail delivery setting (MailSetting): the server base (ProgramConstants.TradingServerUrl) and, after
    /// it, the path of the get and of the update, both of which post the request class
    /// MailDelivery. The update has a folder of its own in front, so that the two can be told
    /// apart by their path.
    /// </summary>
    public static class HRSCConfigData
    {
        public static readonly string MASTER_SERVER = ProgramConstants.TradingServerUrl;
        public const string D_MAIL_DELIVERY_MASTER_GETDATA = "MailDelivery";
        public const string D_MAIL_DELIVERY_MASTER_UPDATEMAILSETTING = "mail/MailDelivery";
    }
}
